/*
 * Turns a split stock-name reply into a TSStockNameRespondField. AssignValue sets the shared
 * header, maps element 4 to an insert, update or delete flag, keeps element 5 as raw text and
 * hands it to ParseField. ParseField splits the raw text into entries on character 0x04 and each
 * entry into key and value on 0x03. It then stores the values by key 0 to 8 into a newly created
 * field object, which GetFieldData returns.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class TSStockNameRespond : TransactionMessage
    {
        private TransactionMessage.ResponseFlagType responseType;
        private String msgFieldRaw;

        /// <summary>
        /// Replaced by a new instance on every parse, so an object passed to SetFieldData or
        /// returned earlier is not updated by later messages.
        /// </summary>
        private TSStockNameRespondField field;

        public TSStockNameRespond()
        {
            field = new TSStockNameRespondField();
        }

        public void SetResponseType(TransactionMessage.ResponseFlagType reqType)
        {
            responseType = reqType;
        }

        public void SetMsgFieldRaw(String raw)
        {
            msgFieldRaw = raw;
        }

        public TransactionMessage.ResponseFlagType GetResponseType()
        {
            return responseType;
        }

        public String GetMsgFieldRaw()
        {
            return msgFieldRaw;
        }

        public TSStockNameRespondField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(TSStockNameRespondField _field)
        {
            this.field = _field;
        }

        public override Boolean AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);
            switch (arrData[4])
            {
                case "i":
                    SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
                    break;
                case "u":
                    SetResponseType(TransactionMessage.ResponseFlagType.UPDATE);
                    break;
                case "d":
                    SetResponseType(TransactionMessage.ResponseFlagType.DELETE);
                    break;
                // Any other flag text, null included, is treated as an insert.
                default:
                    SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
                    break;
            }
            // Element 5 must exist, so the array needs at least six elements.
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());
            return true;
        }

        public String MsgToString()
        {
            return "";
        }

        private void ParseField(String raw)
        {
            // If anything here throws, for example Split on a null raw string, the exception is
            // discarded and field keeps only the values set before it.
            try
            {
                field = new TSStockNameRespondField();
                // Example: "0" 0x03 "ABC" 0x04 "5" 0x03 "100" gives two entries, setting the stock
                // to ABC and shares per lot to StringUtil.ToInt of "100".
                String[] arrRaw = raw.Split((char)0x04);
                String[] arrRaw1;

                foreach (String msg in arrRaw)
                {
                    arrRaw1 = msg.Split((char)0x03);
                    // Entries without a 0x03 separator are skipped, text after a second separator
                    // is ignored, and a repeated key keeps its last value.
                    if (arrRaw1.Length > 1)
                    {
                        // Keys outside 0 to 8 fall through with no effect.
                        switch (arrRaw1[0])
                        {
                            case "0":
                                field.SetStock(arrRaw1[1]);
                                break;
                            case "1":
                                field.SetStockName(arrRaw1[1]);
                                break;
                            case "2":
                                field.SetSecurityStatus(arrRaw1[1]);
                                break;
                            case "3":
                                field.SetSecurityType(arrRaw1[1]);
                                break;
                            case "4":
                                field.SetSectorType(arrRaw1[1]);
                                break;
                            case "5":
                                field.SetSharesPerLot(StringUtil.ToInt(arrRaw1[1]));
                                break;
                            case "6":
                                field.SetBoardRG(arrRaw1[1]);
                                break;
                            case "7":
                                field.SetBoardTN(arrRaw1[1]);
                                break;
                            case "8":
                                field.SetBoardNG(arrRaw1[1]);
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
