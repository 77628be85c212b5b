/*
 * Parses one part of a report file from a split transaction message. AssignValue lets the base
 * class handle the header, turns element 4 into an insert, update or delete flag, and passes
 * element 5 to ParseField. ParseField fills a new FileReportRespondField from tagged records,
 * giving callers the report type, part counters, data lengths and the content text for that part.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class FileReportRespond : TransactionMessage
    {
        private TransactionMessage.ResponseFlagType responseType;
        private String msgFieldRaw;
        private FileReportRespondField field;

        public FileReportRespond()
        {
            // Creating the field object here means GetFieldData returns a non-null, empty record
            // even before AssignValue runs.
            this.field = new FileReportRespondField();
        }

        public void SetResponseType(TransactionMessage.ResponseFlagType reqType)
        {
            this.responseType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }

        public TransactionMessage.ResponseFlagType GetResponseType()
        {
            return this.responseType;
        }

        public String GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public FileReportRespondField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(FileReportRespondField _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            AssignHeaderValue(arrData);
            // Any letter other than lowercase i, u or d is treated as INSERT.
            switch (arrData[4])
            {
                case "i":
                    this.SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
                    break;
                case "u":
                    this.SetResponseType(TransactionMessage.ResponseFlagType.UPDATE);
                    break;
                case "d":
                    this.SetResponseType(TransactionMessage.ResponseFlagType.DELETE);
                    break;
                default:
                    this.SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
                    break;
            }
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());

            return (true);
        }

        public string MsgToString()
        {
            // Always yields an empty string; no text is built from the parsed values.
            return ("");
        }

        private void ParseField(string raw)
        {
            // Any exception, such as a null raw string failing in Split, is caught and dropped,
            // leaving the field object with whatever was set before it.
            try
            {
                this.field = new FileReportRespondField();
                String[] tmp = raw.Split((char)4);
                foreach (String content in tmp)
                {
                    // Tags 0 to 5 fill the report type, current and maximum part number, current
                    // and maximum data length, and the content text, all as unparsed strings; a
                    // record without char 3 or with an unknown tag is skipped.
                    String[] endText = content.Split((char)3);
                    if (endText.Length > 1)
                    {
                        switch (endText[0])
                        {
                            case "0":
                                this.field.SetReportType(endText[1]);
                                break;
                            case "1":
                                this.field.SetCurrentPartNumber(endText[1]);
                                break;
                            case "2":
                                this.field.SetMaxPartNumber(endText[1]);
                                break;
                            case "3":
                                this.field.SetCurrentDataLength(endText[1]);
                                break;
                            case "4":
                                this.field.SetMaxDataLength(endText[1]);
                                break;
                            case "5":
                                this.field.SetDatContentBase64(endText[1]);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }

        }
    }
}
