using System;
using TraderVersion.Code.Message.Trans.Request;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class ClientAccountPositionRespondField
    {
        /// <summary>
        /// Keys 0 to 3 pass through StringUtil.CastToString; key 7 (ClientName) is stored as
        /// received.
        /// </summary>
        public String ClientID { get; set; }
        public String ClientAccID { get; set; }
        public String ClientAccName { get; set; }
        public String OfficeID { get; set; }
        
        public Double CashEndBalance { get; set; }
        public Double LqValue { get; set; }
        public Double MpValue { get; set; }

        public String ClientName { get; set; }
        public Double MarginRatio { get; set; }
        public Double TopupRatio { get; set; }
        public Double ForcedSellRatio { get; set; }
        

        /// <summary>
        /// Size of a negative cash balance as a percentage of LqValue: CashEndBalance -500 with
        /// LqValue 2000 gives |(-500 / 2000) * 100| = 25. A balance of zero or above gives 0, and a
        /// zero LqValue is replaced by 1 so the division can run, making -500 give 50000.
        /// </summary>
        public Double RatioLq
        {
            get
            {
                Double lqValue = this.LqValue;
                if (lqValue == 0)
                {
                    lqValue = 1;
                }

                if (this.CashEndBalance >= 0)
                {
                    return 0;
                }

                Double lq = Math.Abs((this.CashEndBalance / lqValue) * 100);

                return lq;
            }
        }

        /// <summary>
        /// Same calculation against MpValue: CashEndBalance -300 with MpValue 1200 gives 25; a zero
        /// MpValue counts as 1 and a non-negative balance gives 0. The local lqValue here holds
        /// MpValue.
        /// </summary>
        public Double RatioMp
        {
            get
            {
                Double lqValue = this.MpValue;
                if (lqValue == 0)
                {
                    lqValue = 1;
                }

                if (CashEndBalance >= 0)
                {
                    return 0;
                }

                Double lq = Math.Abs((CashEndBalance / lqValue) * 100);

                return lq;
            }
        }
        
    }

    public class ClientAccountPositionRespond : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;
        private ClientAccountPositionRespondField field;


        /// <summary>
        /// Starts with an empty field object, so GetFieldData returns an object before any message
        /// is assigned.
        /// </summary>
        public ClientAccountPositionRespond()
        {
            field = new ClientAccountPositionRespondField();
        }

        public void SetRequestType(String reqType)
        {
            requestType = reqType;
        }
        public void SetMsgFieldRaw(String raw)
        {
            this.msgFieldRaw = raw;
        }

        //gets
        public String GetRequestType() { return requestType; }
        public String GetMsgFieldRaw() { return msgFieldRaw; }
        public ClientAccountPositionRespondField GetFieldData() { return field; }

        //sets
        public void SetFieldData(ClientAccountPositionRespondField _field) { field = _field; }


        /// <summary>
        /// Indices 4 and 5 must exist or this throws; the body is stored and then parsed.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            base.AssignHeaderValue(arrData);
            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            this.ParseField(GetMsgFieldRaw());
            return true;
        }

        public String MsgToString()
        {
            String retval = "";

            return retval;
        }

        private void ParseField(String raw)
        {
            try
            {
                field = new ClientAccountPositionRespondField();
                String[] arrField = raw.Split('\u0004');
                String[] arrFieldRow;
                foreach (String strRow in arrField)
                {
                    arrFieldRow = strRow.Split('\u0003');
                    if (arrFieldRow.Length > 1)
                    {
                        try
                        {
                            switch (arrFieldRow[0])
                            {
                                case "0":
                                    field.ClientID = StringUtil.CastToString(arrFieldRow[1]);
                                    break;
                                case "1":
                                    field.ClientAccID = StringUtil.CastToString(arrFieldRow[1]);
                                    break;
                                case "2":
                                    field.ClientAccName = StringUtil.CastToString( arrFieldRow[1]);
                                    break;
                                case "3":
                                    field.OfficeID = StringUtil.CastToString( arrFieldRow[1]);
                                    break;
                                case "4":
                                    field.CashEndBalance = StringUtil.ToDouble(arrFieldRow[1]);
                                    break;
                                case "5":
                                    field.LqValue = StringUtil.ToDouble(arrFieldRow[1]);
                                    break;
                                case "6":
                                    field.MpValue = StringUtil.ToDouble(arrFieldRow[1]);
                                    break;
                                case "7":
                                    field.ClientName = arrFieldRow[1];
                                    break;
                                case "8":
                                    field.MarginRatio = StringUtil.ToDouble(arrFieldRow[1]);
                                    break;
                                case "9":
                                    field.TopupRatio = StringUtil.ToDouble(arrFieldRow[1]);
                                    break;
                                case "10":
                                    field.ForcedSellRatio = StringUtil.ToDouble(arrFieldRow[1]);
                                    break;
                            }
                        }
                        catch (Exception ee) 
                        {
                            // A row whose conversion throws is printed, and the remaining rows are
                            // still processed.
                            Console.WriteLine(ee.Message);
                        }
                        
                    }

                }

            }
            catch(Exception ee)
            {

            }
        }
    }
}
