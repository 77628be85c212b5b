using System;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Trading limit line for one broker; cash amounts are doubles, and the UseLimit flags are kept
    /// as the raw strings sent.
    /// </summary>
    public class TradingLimitRespondField
    {
        private string fBrokerID;
        /// <summary>
        /// Set from tag 1 through StringUtil.ToInt. It reads zero both when the tag is absent and
        /// when it is sent as 0.
        /// </summary>
        private int fSeqNum;
        private string fCurrency;
        private string fDescription;
        /// <summary>
        /// Cash values use double, so sums such as 0.1 + 0.2 can carry rounding error.
        /// ShareClientPositionRespondField uses decimal for its amounts instead.
        /// </summary>
        private double fOpenCashBal;
        private double fCurrentCashPos;
        private double fPlannedCashPos;
        private double fLimit1;
        /// <summary>
        /// Stored as sent from tag 8. Nothing in this file tests the value or links it to Limit1.
        /// </summary>
        private string fUseLimit1;
        private double fLimit2;
        private string fUseLimit2;

        public string GetBrokerID()
        {
            return this.fBrokerID;
        }

        public void SetBrokerID(string fBrokerID)
        {
            this.fBrokerID = fBrokerID;
        }
        public int GetSeqNum()
        {
            return this.fSeqNum;
        }

        public void SetSeqNum(int fSeqNum)
        {
            this.fSeqNum = fSeqNum;
        }
        public string GetCurrency()
        {
            return this.fCurrency;
        }

        public void SetCurrency(string fCurrency)
        {
            this.fCurrency = fCurrency;
        }
        public string GetDescription()
        {
            return this.fDescription;
        }

        public void SetDescription(string fDescription)
        {
            this.fDescription = fDescription;
        }
        public double GetOpenCashBal()
        {
            return this.fOpenCashBal;
        }

        public void SetOpenCashBal(double fOpenCashBal)
        {
            this.fOpenCashBal = fOpenCashBal;
        }
        public double GetCurrentCashPos()
        {
            return this.fCurrentCashPos;
        }

        public void SetCurrentCashPos(double fCurrentCashPos)
        {
            this.fCurrentCashPos = fCurrentCashPos;
        }
        public double GetPlannedCashPos()
        {
            return this.fPlannedCashPos;
        }

        public void SetPlannedCashPos(double fPlannedCashPos)
        {
            this.fPlannedCashPos = fPlannedCashPos;
        }
        public double GetLimit1()
        {
            return this.fLimit1;
        }

        public void SetLimit1(double fLimit1)
        {
            this.fLimit1 = fLimit1;
        }
        public string GetUseLimit1()
        {
            return this.fUseLimit1;
        }

        public void SetUseLimit1(string fUseLimit1)
        {
            this.fUseLimit1 = fUseLimit1;
        }
        public double GetLimit2()
        {
            return this.fLimit2;
        }

        public void SetLimit2(double fLimit2)
        {
            this.fLimit2 = fLimit2;
        }
        public string GetUseLimit2()
        {
            return this.fUseLimit2;
        }

        public void SetUseLimit2(string fUseLimit2)
        {
            this.fUseLimit2 = fUseLimit2;
        }

    }

    /// <summary>
    /// Decodes a trading-limit message with the same header, flag and field layout as the other
    /// responses.
    /// </summary>
    public class TradingLimitRespond : TransactionMessage
    {
        /// <summary>
        /// Holds the enum's default value until AssignValue sets INSERT, UPDATE or DELETE.
        /// </summary>
        private TransactionMessage.ResponseFlagType responseType;
        private String msgFieldRaw;

        /// <summary>
        /// Replaced by ParseField on each AssignValue. To keep an earlier message's values, hold on
        /// to the object GetFieldData returned before the next call.
        /// </summary>
        private TradingLimitRespondField field;

        public TradingLimitRespond()
        {
            this.field = new TradingLimitRespondField();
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

        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public TradingLimitRespondField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(TradingLimitRespondField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Needs at least six slots and always returns true; unknown or missing flags become
        /// INSERT.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            base.AssignHeaderValue(arrData);

            if (arrData[4] != null)
            {
                // Matching is exact, so "D" maps to INSERT, not DELETE.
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

            }
            else
            {
                this.SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
            }

            // Slot 5 is saved before parsing. A null there makes Split throw inside ParseField's
            // try and leaves an empty record.
            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(this.GetMsgFieldRaw());

            return true;
        }


        /// <summary>
        /// Returns an empty string whatever the record holds.
        /// </summary>
        public string MsgToString()
        {

            return "";
        }

        /// <summary>
        /// Tags 0 to 10 map in order to the limit fields, e.g. "7\x03" + "1000000" sets Limit1 to
        /// 1000000; other tags are ignored.
        /// </summary>
        private void ParseField(string raw)
        {
            try{
            // Reset per call; a failing number conversion stops the loop and leaves later fields
            // at their defaults.
            this.field = new TradingLimitRespondField();

            // Pieces without ETX are skipped, including the empty piece after a trailing EOT.
            foreach (string val in raw.Split((char)4))
            {
                String[] token = val.Split((char)3);
                if (token.Length > 1)
                {
                    switch (token[0])
                    {
                        case "0":
                            this.field.SetBrokerID(token[1]);
                            break;
                        case "1":
                            this.field.SetSeqNum(StringUtil.ToInt(token[1]));
                            break;
                        case "2":
                            this.field.SetCurrency(token[1]);
                            break;
                        case "3":
                            this.field.SetDescription(token[1]);
                            break;
                        case "4":
                            // For example, "4\x03" + "2500.75" sets OpenCashBal to 2500.75. If a
                            // conversion throws, pairs after it in the string are never read,
                            // whatever their tag numbers.
                            this.field.SetOpenCashBal(StringUtil.ToDouble(token[1]));
                            break;
                        case "5":
                            this.field.SetCurrentCashPos(StringUtil.ToDouble(token[1]));
                            break;
                        case "6":
                            this.field.SetPlannedCashPos(StringUtil.ToDouble(token[1]));
                            break;
                        case "7":
                            this.field.SetLimit1(StringUtil.ToDouble(token[1]));
                            break;
                        case "8":
                            this.field.SetUseLimit1(token[1]);
                            break;
                        case "9":
                            this.field.SetLimit2(StringUtil.ToDouble(token[1]));
                            break;
                        case "10":
                            this.field.SetUseLimit2(token[1]);
                            break;

                    }

                }
            }
            }
            catch (Exception){
            }
        }


    }

}
