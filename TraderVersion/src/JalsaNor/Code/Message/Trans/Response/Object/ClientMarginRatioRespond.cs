/*
 * Parses a client margin-ratio message into a ClientMarginRatioRespondField with a change flag.
 * AssignValue calls AssignHeaderValue, maps element 4 to INSERT, UPDATE or DELETE, then ParseField
 * fills the field from the body's numbered key/value rows. It derives CurrentRatioReal from
 * CurrentRatio as it goes.
 */
using System;
using TraderVersion.Code.Message.Trans.Request;
using TraderVersion.Utililty;
using TraderVersion.Code.Message.Trans;

namespace JalsaNor.Code.Message.Trans.Response.Object
{
    public class ClientMarginRatioRespondField
    {
        public String ClientID { get; set; }
        public String ClientName { get; set; }
        public Double RunningBalance { get; set; }
	    public Double LqPortfolio { get; set; }

        public Double CurrentRatio { get; set; }
        /// <summary>
        /// Set only when key 4 is parsed, as |CurrentRatio| / 100; stays 0 if key 4 never arrives.
        /// </summary>
        public Double CurrentRatioReal { get; set; }
        
	    public Double MarginDays { get; set; }
	    public Double MarketPortfolio { get; set; }
	    public Double ForceSell { get; set; }
	    public Double MarginRatio { get; set; }
        
    }

    /// <summary>
    /// Message object for the margin-ratio response; ParseField replaces its field object on every
    /// message.
    /// </summary>
    public class ClientMarginRatioRespond : TransactionMessage
    {
        private ResponseFlagType responseType;
        private String msgFieldRaw;
        private ClientMarginRatioRespondField field;


        /// <summary>
        /// Gives GetFieldData an empty object until the first message is parsed.
        /// </summary>
        public ClientMarginRatioRespond()
        {
            field = new ClientMarginRatioRespondField();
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
        public ClientMarginRatioRespondField GetFieldData() { return field; }

        //sets
        public void SetFieldData(ClientMarginRatioRespondField _field) { field = _field; }


        /// <summary>
        /// "u" gives UPDATE, "d" gives DELETE, and "i" or anything else gives INSERT. Elements 4
        /// and 5 must exist or this throws.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            base.AssignHeaderValue(arrData);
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
                field = new ClientMarginRatioRespondField();
                String[] arrField = raw.Split('\u0004');
                String[] arrFieldRow;
                foreach (String strRow in arrField)
                {
                    arrFieldRow = strRow.Split('\u0003');
                    if (arrFieldRow.Length > 1)
                    {
                        switch (arrFieldRow[0])
                        {
                            case "0":
                                // Keys 0 and 1 are stored as received, with no conversion.
                                field.ClientID = arrFieldRow[1];
                                break;
                            case "1":
                                field.ClientName = arrFieldRow[1];
                                break;
                            case "2":
                                field.RunningBalance = StringUtil.ToDouble(arrFieldRow[1]);
                                break;
                            case "3":
                                field.LqPortfolio = StringUtil.ToDouble(arrFieldRow[1]);
                                break;
                            case "4":
                                field.CurrentRatio = StringUtil.ToDouble(arrFieldRow[1]);
                                // Derived right after CurrentRatio: -150 gives 1.5, and 150 also
                                // gives 1.5 because the sign is dropped.
                                field.CurrentRatioReal = Math.Abs(field.CurrentRatio) / 100;
                                break;
                            case "5":
                                field.MarginDays = StringUtil.ToDouble( arrFieldRow[1]);
                                break;
                            case "6":
                                field.MarketPortfolio = StringUtil.ToDouble( arrFieldRow[1]);
                                break;
                            case "7":
                                field.ForceSell = StringUtil.ToDouble(arrFieldRow[1]);
                                break;
                            case "8":
                                field.MarginRatio = StringUtil.ToDouble(arrFieldRow[1]);
                                break;
                        }
                    }

                }

            }
            catch (Exception ee)
            {

            }
        }
    }
}
