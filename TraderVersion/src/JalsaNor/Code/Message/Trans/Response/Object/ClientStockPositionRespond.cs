using System;
using TraderVersion.Code.Message.Trans.Request;
using TraderVersion.Utililty;
using TraderVersion.Code.Message.Trans;

namespace JalsaNor.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Holds one stock holding for an account. Quantities and prices are decimals while AccountID
    /// is a long.
    /// </summary>
    public class ClientStockPositionRespondField
    {
        /// <summary>
        /// Filled from key "0" through StringUtil.ToLong, unlike the other numeric values, which go
        /// through ToDecimal.
        /// </summary>
        public Int64 AccountID { get; set; }
        public String ClientFullName { get; set; }
        public String StockID { get; set; }
        public Decimal BeginBalance { get; set; }
        public Decimal QtyDone { get; set; }
        public Decimal NetBalance { get; set; }
        public Decimal OpenBuy { get; set; }
        public Decimal OpenSell { get; set; }
        public Decimal Available { get; set; }
        
        public Decimal AvgBuy { get; set; }
        public Decimal LastPrice { get; set; }
        public Decimal LQ { get; set; }
        public Decimal MarketValue { get; set; }
        public Decimal LQValue { get; set; }
        public Decimal UnrealizedGL { get; set; }
        public Decimal Script { get; set; }
        public String AccountName { get; set; }
        public String AccountType { get; set; }
        
    }

    /// <summary>
    /// Stock position reply. Element 4 is the change flag and element 5 is the field block.
    /// </summary>
    public class ClientStockPositionRespond : TransactionMessage
    {
       

        /// <summary>
        /// Holds the flag chosen in AssignValue. Before that call it keeps the enum's default
        /// value.
        /// </summary>
        private ResponseFlagType responseType;
        private String msgFieldRaw;
        /// <summary>
        /// ParseField assigns a new object here rather than changing the old one, so a reference
        /// taken earlier from GetFieldData keeps the earlier reply's values.
        /// </summary>
        private ClientStockPositionRespondField field;


        /// <summary>
        /// Creating an empty field here means GetFieldData is not null even before any message is
        /// assigned.
        /// </summary>
        public ClientStockPositionRespond()
        {
            field = new ClientStockPositionRespondField();
        }

        public void SetResponseType(ResponseFlagType reqType)
        {
            responseType = reqType;
        }
        public void SetMsgFieldRaw(String raw)
        {
            this.msgFieldRaw = raw;
        }

        //gets
        public ResponseFlagType GetResponseType() { return responseType; }
        public String GetMsgFieldRaw() { return msgFieldRaw; }
        public ClientStockPositionRespondField GetFieldData() { return field; }

        //sets
        public void SetFieldData(ClientStockPositionRespondField _field) { field = _field; }


        /// <summary>
        /// Flags other than i, u or d count as INSERT. The array needs at least six elements.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            base.AssignHeaderValue(arrData);
            // The match is case-sensitive. "u" gives UPDATE, but "U", "" or any other text falls
            // to the default and gives INSERT.
            switch (arrData[4])
            {
                case "i":
                    SetResponseType(ResponseFlagType.INSERT);
                    break;
                case "u":
                    SetResponseType(ResponseFlagType.UPDATE);
                    break;
                case "d":
                    SetResponseType(ResponseFlagType.DELETE);
                    break;
                default:                // snapshot
                    SetResponseType(ResponseFlagType.INSERT);
                    break;
            }

            // The raw block is kept, so GetMsgFieldRaw still returns the unparsed text after
            // ParseField has read it.
            SetMsgFieldRaw(arrData[5]);
            this.ParseField(GetMsgFieldRaw());
            // The result is true even when ParseField stopped early, because ParseField catches
            // its own exceptions.
            return true;
        }

        public String MsgToString()
        {
            String retval = "";

            return retval;
        }

        /// <summary>
        /// One try covers the whole loop. An exception stops parsing at that row and is written to
        /// the console, while earlier rows stay set.
        /// </summary>
        private void ParseField(String raw)
        {
            try
            {
                // Fresh per parse, so keys that are absent stay null or 0 and never carry over
                // from an earlier reply.
                field = new ClientStockPositionRespondField();
                    String[] arrField = raw.Split('\u0004');
                String[] arrFieldRow;
                foreach (String strRow in arrField)
                {
                    arrFieldRow = strRow.Split('\u0003');
                    if (arrFieldRow.Length > 1)
                    {
                        // Keys not listed are ignored. A key that appears twice is overwritten by
                        // its later row.
                        switch (arrFieldRow[0])
                        {
                            case "0":
                                field.AccountID = StringUtil.ToLong(arrFieldRow[1]);
                                break;
                            case "1":
                                // The string values for keys 1, 2, 16 and 17 are stored exactly as
                                // received, with no conversion.
                                field.ClientFullName = arrFieldRow[1];
                                break;
                            case "2":
                                field.StockID = arrFieldRow[1];
                                break;
                            case "3":
                                field.BeginBalance = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "4":
                                field.QtyDone = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "5":
                                field.NetBalance = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "6":
                                field.OpenBuy = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "7":
                                field.OpenSell = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "8":
                                field.Available = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "9":
                                field.AvgBuy = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "10":
                                field.LastPrice = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "11":
                                field.LQ = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "12":
                                field.MarketValue = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "13":
                                field.LQValue = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "14":
                                field.UnrealizedGL = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "15":
                                field.Script = StringUtil.ToDecimal(arrFieldRow[1]);
                                break;
                            case "16":
                                field.AccountName = arrFieldRow[1];
                                break;
                            case "17":
                                field.AccountType = arrFieldRow[1];
                                break;
                        }
                    }

                }

            }
            catch (Exception ee)
            {
                Console.Write(ee.Message);
            }
        }
    }
}
