/*
 * Parses a historical order-rule response into a HistOrderRuleRespondField, following the same
 * path as the order list. AssignValue hands the array to AssignHeaderValue, maps arrData[4] to a
 * ResponseFlagType, stores arrData[5], and passes it to ParseField. ParseField splits the payload
 * into tag/value pairs and fills a new field object. Unlike the order list, several values are
 * converted during parsing: Side and OrderSession to int, Lot to long and Price to double, each
 * through StringUtil.
 */
using System;

using TraderVersion.Code.Message.Trans;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Trans.Response.Object
{
    /// <summary>
    /// Holds 20 values keyed by tags 0 to 19. The block comment below lists them in the order
    /// ParseField's cases appear, not in numeric order.
    /// </summary>
    public class HistOrderRuleRespondField
    {
        #region Private Field
        /*
            0. OrderRuleID
            6. Customer Name
            1. Stock
            7. Input By Name
            2. Side
            9. Order Session
            8. Board
            5. Lot
            3. Price
            10. Qty Split
            4. Price Rule
            11. Rule Date
            12. Rule Exp Date
            13. Match Time
            15. Withdraw Time
            14. User Withdraw Name
            16. Client Account ID
            17. Amend Time
            18. User Amend Name
            19. Next Order Rule ID
        */
        private string fOrderRuleID;
        /// <summary>
        /// Tag 6, stored as text.
        /// </summary>
        private string fCustomerName;
        /// <summary>
        /// Filled from tag 1 through SetStock and read by GetStock; the accessor names differ from
        /// this field's name.
        /// </summary>
        private string fSecurityCode;
        private string fInputByName;
        /// <summary>
        /// Tag 2. This and the other numeric fields read 0 when their tag is absent from the
        /// payload.
        /// </summary>
        private int fSide;
        /// <summary>
        /// Tag 9, converted to int during parsing, unlike the order-list session field, which stays
        /// text.
        /// </summary>
        private int fOrderSession;
        private string fBoard;
        /// <summary>
        /// Tag 5, converted with StringUtil.ToLong and exposed through GetLot and SetLot.
        /// </summary>
        private long fQtyLot;
        /// <summary>
        /// Tag 3, held as a double, so decimal prices carry binary floating-point rounding.
        /// </summary>
        private double fPrice;
        /// <summary>
        /// Tag 10 stays text, unlike the lot count.
        /// </summary>
        private string fQtySplit;
        private string fPriceRule;
        private string fRuleDate;
        private string fRuleExpDate;
        private string fMatchTime;
        private string fWithdrawTime;
        private string fUserWithdrawName;
        private string fClientAccountID;
        private string fAmendTime;
        private string fUserAmendName;
        /// <summary>
        /// Tag 19, the highest tag ParseField recognises.
        /// </summary>
        private string fNextOrderRuleID;

        #endregion

        #region Constructor
        /// <summary>
        /// Leaves string fields null and numeric fields 0.
        /// </summary>
        public HistOrderRuleRespondField()
        {
           
        }
        #endregion

        #region Setter/Getter

        public string GetOrderRuleId()
        {
            return fOrderRuleID;
        }
        public void SetOrderRuleId(string fOrderRuleID)
        {
            this.fOrderRuleID = fOrderRuleID;
        }

        public string GetCustomerName()
        {
            return fCustomerName;
        }
        public void SetCustomerName(string fCustomerName)
        {
            this.fCustomerName = fCustomerName;
        }

        /// <summary>
        /// Returns fSecurityCode, the tag 1 value.
        /// </summary>
        public string GetStock()
        {
            return fSecurityCode;
        }
        public void SetStock(string stock)
        {
            fSecurityCode = stock;
        }

        public string GetInputByName()
        {
            return fInputByName;
        }
        public void SetInputByName(string fInputByName)
        {
            this.fInputByName = fInputByName;
        }

        public int GetSide()
        {
            return fSide;
        }
        public void SetSide(int side)
        {
            fSide = side;
        }

        public int GetOrderSession()
        {
            return fOrderSession;
        }
        public void SetOrderSession(int fOrderSession)
        {
            this.fOrderSession = fOrderSession;
        }

        public string GetBoard()
        {
            return fBoard;
        }
        public void SetBoard(string board)
        {
            fBoard = board;
        }

        /// <summary>
        /// Returns the tag 5 value as converted by StringUtil.ToLong.
        /// </summary>
        public long GetLot()
        {
            return fQtyLot;
        }
        public void SetLot(long lot)
        {
            fQtyLot = lot;
        }

        public double GetPrice()
        {
            return fPrice;
        }
        public void SetPrice(double price)
        {
            fPrice = price;
        }

        public string GetQtySplit()
        {
            return fQtySplit;
        }
        public void SetQtySplit(string fQtySplit)
        {
            this.fQtySplit = fQtySplit;
        }

        public string GetPriceRule()
        {
            return fPriceRule;
        }
        public void SetPriceRule(string fPriceRule)
        {
            this.fPriceRule = fPriceRule;
        }

        public string GetRuleDate()
        {
            return fRuleDate;
        }
        public void SetRuleDate(string fRuleDate)
        {
            this.fRuleDate = fRuleDate;
        }

        public string GetRuleExpDate()
        {
            return fRuleExpDate;
        }
        public void SetRuleExpDate(string fRuleExpDate)
        {
            this.fRuleExpDate = fRuleExpDate;
        }

        public string GetMatchTime()
        {
            return fMatchTime;
        }
        public void SetMatchTime(string matchTime)
        {
            fMatchTime = matchTime;
        }

        public string GetWithdrawTime()
        {
            return fWithdrawTime;
        }
        public void SetWithdrawTime(string withdrawTime)
        {
            fWithdrawTime = withdrawTime;
        }

        public string GetUserWithdrawName()
        {
            return fUserWithdrawName;
        }
        public void SetUserWithdrawName(string fUserWithdrawName)
        {
            this.fUserWithdrawName = fUserWithdrawName;
        }

        public string GetClientAccountID()
        {
            return fClientAccountID;
        }
        public void SetClientAccountID(string fClientAccountID)
        {
            this.fClientAccountID = fClientAccountID;
        }

        public string GetAmendTime()
        {
            return fAmendTime;
        }
        public void SetAmendTime(string fAmendTime)
        {
            this.fAmendTime = fAmendTime;
        }

        public string GetUserAmendName()
        {
            return fUserAmendName;
        }
        public void SetUserAmendName(string fUserAmendName)
        {
            this.fUserAmendName = fUserAmendName;
        }

        public string GetNextOrderRuleID()
        {
            return fNextOrderRuleID;
        }
        public void SetNextOrderRuleID(string fNextOrderRuleID)
        {
            this.fNextOrderRuleID = fNextOrderRuleID;
        }

        #endregion
    }

    /// <summary>
    /// Uses the same flag mapping, payload storage and error handling as HistOrderListRespond; only
    /// the field type and tag table differ.
    /// </summary>
    public class HistOrderRuleRespond : TransactionMessage
    {
        #region Constructor
        public HistOrderRuleRespond()
        {
            field = new HistOrderRuleRespondField();
        }
        #endregion

        #region Setter and Getter
        private ResponseFlagType responseType;
        private String msgFieldRaw;
        private HistOrderRuleRespondField field;

        public void SetResponseType(ResponseFlagType reqType)
        {
            responseType = reqType;
        }

        public void SetMsgFieldRaw(String raw)
        {
            msgFieldRaw = raw;
        }

        public ResponseFlagType GetResponseType()
        {
            return responseType;
        }

        public String GetMsgFieldRaw()
        {
            return msgFieldRaw;
        }

        public HistOrderRuleRespondField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(HistOrderRuleRespondField _field)
        {
            field = _field;
        }
        #endregion

        #region IMessage Interface
        /// <summary>
        /// Needs arrData with at least six entries: index 4 is the flag letter and index 5 the
        /// payload. A shorter array throws here, because the read happens outside ParseField's try
        /// block.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);

            // Any flag other than "i", "u" or "d", including null, is treated as INSERT.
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

                default:
                    SetResponseType(ResponseFlagType.INSERT);
                    break;
            }

            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());

            return true;
        }

        public String MsgToString()
        {
            return "";
        }
        #endregion

        #region Private Method
        private void ParseField(String raw)
        {
            // Exceptions are swallowed, so a null payload leaves an empty field object and a throw
            // part way through keeps only the tags set before it.
            try
            {
                // A fresh object per call keeps tags from an earlier message from leaking into
                // this one.
                field = new HistOrderRuleRespondField();


                String[] arrRawPerTag = raw.Split('\u0004');
                String[] temp;

                foreach (String item in arrRawPerTag)
                {
                    temp = item.Split('\u0003');
                    if (temp.Length > 1)
                    {
                        // A string switch matches by value, so listing the cases out of numeric
                        // order changes nothing. Unknown tags are ignored, and a repeated tag
                        // keeps its last value.
                        switch (temp[0])
                        {
                            case "0":
                                field.SetOrderRuleId(temp[1]);
                                break;
                            case "6":
                                field.SetCustomerName(temp[1]);
                                break;
                            case "1":
                                field.SetStock(temp[1]);
                                break;
                            case "7":
                                field.SetInputByName(temp[1]);
                                break;
                            case "2":
                                field.SetSide(StringUtil.ToInt(temp[1]));
                                break;
                            case "9":
                                field.SetOrderSession(StringUtil.ToInt(temp[1]));
                                break;
                            case "8":
                                field.SetBoard(temp[1]);
                                break;
                            case "5":
                                // Lot and price are converted here; whatever StringUtil returns
                                // for text it cannot parse is what gets stored.
                                field.SetLot(StringUtil.ToLong(temp[1]));
                                break;
                            case "3":
                                field.SetPrice(StringUtil.ToDouble(temp[1]));
                                break;
                            case "10":
                                field.SetQtySplit(temp[1]);
                                break;
                            case "4":
                                field.SetPriceRule(temp[1]);
                                break;
                            case "11":
                                field.SetRuleDate(temp[1]);
                                break;
                            case "12":
                                field.SetRuleExpDate(temp[1]);
                                break;
                            case "13":
                                field.SetMatchTime(temp[1]);
                                break;
                            case "15":
                                field.SetWithdrawTime(temp[1]);
                                break;
                            case "14":
                                field.SetUserWithdrawName(temp[1]);
                                break;
                            case "16":
                                field.SetClientAccountID(temp[1]);
                                break;
                            case "17":
                                field.SetAmendTime(temp[1]);
                                break;
                            case "18":
                                field.SetUserAmendName(temp[1]);
                                break;
                            case "19":
                                field.SetNextOrderRuleID(temp[1]);
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
