/*
 * Turns one split transaction message that lists rule-based orders into typed values, tagged as an
 * insert, update or delete. RuleOrderListRespond.AssignValue reads the header through the base
 * class and maps the flag at index 4 to a response type. It then keeps the raw payload from index
 * 5 and hands it to ParseField. ParseField fills a fresh RuleOrderListRespondField by matching
 * numbered keys to setters. Callers read the result through GetResponseType and GetFieldData.
 */
using System;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Holds one rule order as ParseField decodes it; the getters and setters only store and
    /// return, with no checks or conversion.
    /// </summary>
    public class RuleOrderListRespondField
    {
        /// <summary>
        /// Each string field stays null until its numbered key appears in a payload, so a field
        /// left out of the message reads back as null rather than empty.
        /// </summary>
        private string fOrderRuleID;
        private string fCustomerName;
        private string fSecurityCode;
        private string fInputByName;
        /// <summary>
        /// Side, lot quantity, split quantity and price are the only values converted from text, in
        /// ParseField through StringUtil; they default to 0 when their keys are absent.
        /// </summary>
        private int fSide;
        private string fOrderSession;
        private string fBoardCode;
        private int fQtyLot;
        private double fPrice;
        private int fSplitQty;
        private string fPriceRule;
        private string fOrderCommand;
        /// <summary>
        /// Dates and times are kept as the text received, so any format checks or comparisons are
        /// up to the reader.
        /// </summary>
        private string fRuleDate;
        private string fRuleExpDate;
        private string fRuleMatchTime;
        private string fWithdrawTime;
        private string fUserWithdrawName;
        private string fClientAccountID;
        private string fAmendTime;
        private string fUserAmendName;
        private string fNextOrderRuleID;

        public string GetOrderRuleID()
        {
            return this.fOrderRuleID;
        }

        public void SetOrderRuleID(string fOrderRuleID)
        {
            this.fOrderRuleID = fOrderRuleID;
        }
        public string GetCustomerName()
        {
            return this.fCustomerName;
        }

        public void SetCustomerName(string fCustomerName)
        {
            this.fCustomerName = fCustomerName;
        }
        public string GetSecurityCode()
        {
            return this.fSecurityCode;
        }

        public void SetSecurityCode(string fSecurityCode)
        {
            this.fSecurityCode = fSecurityCode;
        }
        public string GetInputByName()
        {
            return this.fInputByName;
        }

        public void SetInputByName(string fInputByName)
        {
            this.fInputByName = fInputByName;
        }
        public int GetSide()
        {
            return this.fSide;
        }

        public void SetSide(int fSide)
        {
            this.fSide = fSide;
        }
        public string GetOrderSession()
        {
            return this.fOrderSession;
        }

        public void SetOrderSession(string fOrderSession)
        {
            this.fOrderSession = fOrderSession;
        }
        public string GetBoardCode()
        {
            return this.fBoardCode;
        }

        public void SetBoardCode(string fBoardCode)
        {
            this.fBoardCode = fBoardCode;
        }
        public int GetQtyLot()
        {
            return this.fQtyLot;
        }

        public void SetQtyLot(int fQtyLot)
        {
            this.fQtyLot = fQtyLot;
        }
        public double GetPrice()
        {
            return this.fPrice;
        }

        public void SetPrice(double fPrice)
        {
            this.fPrice = fPrice;
        }
        public int GetSplitQty()
        {
            return this.fSplitQty;
        }

        public void SetSplitQty(int fSplitQty)
        {
            this.fSplitQty = fSplitQty;
        }
        public string GetPriceRule()
        {
            return this.fPriceRule;
        }

        public void SetPriceRule(string fPriceRule)
        {
            this.fPriceRule = fPriceRule;
        }
        public string GetOrderCommand()
        {
            return this.fOrderCommand;
        }

        public void SetOrderCommand(string fOrderCommand)
        {
            this.fOrderCommand = fOrderCommand;
        }
        public string GetRuleDate()
        {
            return this.fRuleDate;
        }

        public void SetRuleDate(string fRuleDate)
        {
            this.fRuleDate = fRuleDate;
        }
        public string GetRuleExpDate()
        {
            return this.fRuleExpDate;
        }

        public void SetRuleExpDate(string fRuleExpDate)
        {
            this.fRuleExpDate = fRuleExpDate;
        }
        public string GetRuleMatchTime()
        {
            return this.fRuleMatchTime;
        }

        public void SetRuleMatchTime(string fRuleMatchTime)
        {
            this.fRuleMatchTime = fRuleMatchTime;
        }
        public string GetWithdrawTime()
        {
            return this.fWithdrawTime;
        }

        public void SetWithdrawTime(string fWithdrawTime)
        {
            this.fWithdrawTime = fWithdrawTime;
        }
        public string GetUserWithdrawName()
        {
            return this.fUserWithdrawName;
        }

        public void SetUserWithdrawName(string fUserWithdrawName)
        {
            this.fUserWithdrawName = fUserWithdrawName;
        }
        public string GetClientAccountID()
        {
            return this.fClientAccountID;
        }

        public void SetClientAccountID(string fClientAccountID)
        {
            this.fClientAccountID = fClientAccountID;
        }
        public string GetAmendTime()
        {
            return this.fAmendTime;
        }

        public void SetAmendTime(string fAmendTime)
        {
            this.fAmendTime = fAmendTime;
        }
        public string GetUserAmendName()
        {
            return this.fUserAmendName;
        }

        public void SetUserAmendName(string fUserAmendName)
        {
            this.fUserAmendName = fUserAmendName;
        }
        public string GetNextOrderRuleID()
        {
            return this.fNextOrderRuleID;
        }

        public void SetNextOrderRuleID(string fNextOrderRuleID)
        {
            this.fNextOrderRuleID = fNextOrderRuleID;
        }

    }

    /// <summary>
    /// One received message maps to one instance, which keeps the response kind, the raw payload
    /// and the decoded record side by side.
    /// </summary>
    public class RuleOrderListRespond : TransactionMessage
    {
        /// <summary>
        /// Stays at the enum's default until AssignValue runs; after that it is INSERT unless the
        /// flag is exactly "u" or "d".
        /// </summary>
        private TransactionMessage.ResponseFlagType responseType;
        /// <summary>
        /// The payload exactly as received at index 5, kept so it can be read back or parsed again.
        /// </summary>
        private String msgFieldRaw;

        /// <summary>
        /// Replaced, not updated in place, on each parse, so earlier references held by callers
        /// keep the old values.
        /// </summary>
        private RuleOrderListRespondField field;

        /// <summary>
        /// Creates an empty record so GetFieldData returns an object, not null, even before any
        /// message is assigned.
        /// </summary>
        public RuleOrderListRespond()
        {
            this.field = new RuleOrderListRespondField();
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

        /// <summary>
        /// Returns the live instance, so changes a caller makes to it are seen by this message too.
        /// </summary>
        public RuleOrderListRespondField GetFieldData()
        {
            return this.field;
        }

        /// <summary>
        /// Accepts any record, including null; a later AssignValue swaps it out again.
        /// </summary>
        public void SetFieldData(RuleOrderListRespondField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Expects arrData to hold at least six entries; indexes 4 and 5 are read directly, and a
        /// shorter array throws here, because this part has no try block. Returns true whatever the
        /// payload contains.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            // The header goes first so the base class state is set before the flag and payload are
            // read.
            base.AssignHeaderValue(arrData);

            // A null flag cannot go into the switch as a real value, so it takes the else branch
            // and also becomes INSERT.
            if (arrData[4] != null)
            {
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
                    // An unknown flag, for example "x" or an empty string, is treated the same as
                    // "i".
                    default:
                        this.SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
                        break;
                }

            }
            else
            {
                this.SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
            }

            // The raw payload is stored before parsing, so it is kept even when parsing stops
            // early.
            this.SetMsgFieldRaw(arrData[5]);
            // Parses the stored copy, so GetMsgFieldRaw and the decoded record always come from
            // the same text.
            this.ParseField(this.GetMsgFieldRaw());

            return true;
        }


        public string MsgToString()
        {

            return "";
        }

        /// <summary>
        /// The payload is a list of pairs. Pairs are separated by character code 4, and a key and
        /// its value by character code 3. For example, key "0", char 3, "R1", char 4, key "2", char
        /// 3, "ABC" sets OrderRuleID to "R1" and SecurityCode to "ABC". Any exception, including a
        /// null raw, is caught and ignored, leaving whatever was set before it was thrown.
        /// </summary>
        private void ParseField(string raw)
        {
            try{
            // A new record is made before looping, so keys missing from this payload never carry
            // over values from an earlier message.
            this.field = new RuleOrderListRespondField();

            foreach (string val in raw.Split((char)4))
            {
                String[] token = val.Split((char)3);
                // A segment with no code-3 separator, such as an empty trailing piece, gives one
                // token and is skipped. Text after a second separator is ignored, because only
                // token[1] is used.
                if (token.Length > 1)
                {
                    // Keys are matched as exact strings, so " 4" or "04" match nothing and are
                    // dropped. A repeated key overwrites the earlier value, because pairs are
                    // applied in order.
                    switch (token[0])
                    {
                        case "0":
                            this.field.SetOrderRuleID(token[1]);
                            break;
                        case "1":
                            this.field.SetCustomerName(token[1]);
                            break;
                        case "2":
                            this.field.SetSecurityCode(token[1]);
                            break;
                        case "3":
                            this.field.SetInputByName(token[1]);
                            break;
                        case "4":
                            // Side is stored as a number, and what each value means is not decoded
                            // here.
                            this.field.SetSide(StringUtil.ToInt(token[1]));
                            break;
                        case "5":
                            this.field.SetOrderSession(token[1]);
                            break;
                        case "6":
                            this.field.SetBoardCode(token[1]);
                            break;
                        case "7":
                            this.field.SetQtyLot(StringUtil.ToInt(token[1]));
                            break;
                        case "8":
                            this.field.SetPrice(StringUtil.ToDouble(token[1]));
                            break;
                        case "9":
                            this.field.SetSplitQty(StringUtil.ToInt(token[1]));
                            break;
                        case "10":
                            this.field.SetPriceRule(token[1]);
                            break;
                        case "11":
                            this.field.SetRuleDate(token[1]);
                            break;
                        case "12":
                            this.field.SetRuleExpDate(token[1]);
                            break;
                        case "13":
                            this.field.SetRuleMatchTime(token[1]);
                            break;
                        case "14":
                            this.field.SetWithdrawTime(token[1]);
                            break;
                        case "15":
                            this.field.SetUserWithdrawName(token[1]);
                            break;
                        case "16":
                            this.field.SetClientAccountID(token[1]);
                            break;
                        case "17":
                            this.field.SetAmendTime(token[1]);
                            break;
                        case "18":
                            this.field.SetUserAmendName(token[1]);
                            break;
                        // Key 19 is the last key handled. Higher keys fall through the switch with
                        // no effect, so new fields need both a setter and a case here.
                        case "19":
                            this.field.SetNextOrderRuleID(token[1]);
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
