/*
 * Turns a holiday-list record into header values, an insert, update or delete flag, and a date and
 * description parsed from its field block. AssignValue drives the whole path: header first, then
 * the flag at index 4, then the raw block at index 5, which ParseField splits into a new
 * HolidayListRespondField.
 */
using System;

namespace TraderVersion.Message.Trans.Response.Object
{
    public class HolidayListRespond : TraderVersion.Code.Message.Trans.TransactionMessage
    {
        ResponseFlagType responseType;
        string msgFieldRaw;
        /// <summary>
        /// Created in the constructor, so GetFieldData is never null before a parse.
        /// </summary>
        HolidayListRespondField field;
        public HolidayListRespond()
            : base()
        {
            field = new HolidayListRespondField();
        }
        public void SetResponseType(ResponseFlagType reqType)
        {
            this.responseType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            msgFieldRaw = raw;
        }

        public ResponseFlagType GetResponseType()
        {
            return responseType;

        }
        public string GetMsgFieldRaw()
        {
            return msgFieldRaw;

        }
        public HolidayListRespondField GetFieldData()
        {
            return field;

        }
        public void SetFieldData(HolidayListRespondField _field)
        {
            this.field = _field;

        }

        public override bool AssignValue(String[] arrData)
        {
            this.AssignHeaderValue(arrData);

            // The match is case-sensitive. "I", an empty string or any other unknown value reaches
            // the default and is treated as INSERT.
            switch (arrData[3 + 1])
            {
                case "i":
                    this.SetResponseType(ResponseFlagType.INSERT);
                    break;

                case "u":
                    this.SetResponseType(ResponseFlagType.UPDATE);
                    break;

                case "d":
                    this.SetResponseType(ResponseFlagType.DELETE);
                    break;

                default:
                    this.SetResponseType(ResponseFlagType.INSERT);
                    break;
            }
            // arrData needs at least six entries. Index 5 is the raw field block of rows and
            // columns.
            this.SetMsgFieldRaw(arrData[3 + 2]);
            ParseField(this.GetMsgFieldRaw());

            return true;
        }

        public string MsgToString()
        {
            return "";
        }
        private void ParseField(string raw)
        {
            try
            {
                // A fresh object per parse means a key missing from raw leaves that property at
                // its initial state rather than an earlier record's value. Key "0" sets the date
                // and key "1" the description. Rows without a column delimiter and all other keys
                // are ignored, and a repeated key lets the last row win.
                field = new HolidayListRespondField();
                String[] raws = raw.Split(HOPSROW_DELIMITER);
                foreach (String row in raws)
                {
                    String[] fields = row.Split(HOPSCOL_DELIMITER);
                    if (fields.Length > 1)
                    {
                        switch (fields[0])
                        {
                            case "0":
                                field.SetDate(fields[1]);
                                break;
                            case "1":
                                field.SetHolidayDescription(fields[1]);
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
