/*
 * Turns one negotiated deal into a request line and reads it back. MsgToString writes the header
 * values, the request type and a field block built from NegDealRequestField, with pairs separated
 * by U+0004 and each key separated from its value by U+0003. AssignValue takes an array that is
 * already split, passes the header to the base class, keeps slot 5 raw and lets ParseField rebuild
 * the field object from it. The key numbers written by MsgToString and the cases in ParseField
 * must stay in step, because a value is found only by its key.
 */
using System;
using TraderVersion.Message.Util;
using Newtonsoft.Json;
using TraderVersion.Utililty;
using TraderVersion.Code.Message;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Values for a negotiated deal request, sent under keys 0 to 12 in declaration order.
    /// </summary>
    public class NegDealRequestField
    {
        private string orderFlag;
        private string orderCode;
        /// <summary>
        /// Key 2. It is read back through StringUtil.ToInt and stays 0 when the key is missing from
        /// the line.
        /// </summary>
        private int orderSide;
        /// <summary>
        /// Key 3. It is held as a long and read back through StringUtil.ToLong.
        /// </summary>
        private long orderQuantity;
        private double orderPrice;
        private string userID;
        private string userAccount;
        private string account;
        private string counterPartyUserID;
        private string jatsCounterPart;
        private string counterPartAcc;
        private string settleDate;
        private string instruction;
        public string GetOrderFlag()
        {
            return this.orderFlag;
        }

        public void SetOrderFlag(string orderFlag)
        {
            this.orderFlag = orderFlag;
        }

        public string GetOrderCode()
        {
            return this.orderCode;
        }

        public void SetOrderCode(string orderCode)
        {
            this.orderCode = orderCode;
        }

        public int GetOrderSide()
        {
            return this.orderSide;
        }

        public void SetOrderSide(int orderSide)
        {
            this.orderSide = orderSide;
        }

        public long GetOrderQuantity()
        {
            return this.orderQuantity;
        }

        public void SetOrderQuantity(long orderQuantity)
        {
            this.orderQuantity = orderQuantity;
        }

        public double GetOrderPrice()
        {
            return this.orderPrice;
        }

        public void SetOrderPrice(double orderPrice)
        {
            this.orderPrice = orderPrice;
        }

        public string GetUserID()
        {
            return this.userID;
        }

        public void SetUserID(string userID)
        {
            this.userID = userID;
        }

        public string GetUserAccount()
        {
            return this.userAccount;
        }

        public void SetUserAccount(string userAccount)
        {
            this.userAccount = userAccount;
        }

        public string GetAccount()
        {
            return this.account;
        }

        public void SetAccount(string account)
        {
            this.account = account;
        }

        public string GetCounterPartyUserID()
        {
            return this.counterPartyUserID;
        }

        public void SetCounterPartyUserID(string counterPartyUserID)
        {
            this.counterPartyUserID = counterPartyUserID;
        }

        public string GetJATSCounterPart()
        {
            return this.jatsCounterPart;
        }

        public void SetJATSCounterPart(string jatsCounterPart)
        {
            this.jatsCounterPart = jatsCounterPart;
        }

        public string GetCounterPartAcc()
        {
            return this.counterPartAcc;
        }

        public void SetCounterPartAcc(string counterPartAcc)
        {
            this.counterPartAcc = counterPartAcc;
        }

        public string GetSettleDate()
        {
            return this.settleDate;
        }

        public void SetSettleDate(string settleDate)
        {
            this.settleDate = settleDate;
        }

        public string GetInstruction()
        {
            return this.instruction;
        }

        public void SetInstruction(string instruction)
        {
            this.instruction = instruction;
        }

        public NegDealRequestField()
        {
        }

    }

    /// <summary>
    /// Request with command "odnr": one negotiated deal, with thirteen keyed fields in the last
    /// slot.
    /// </summary>
    public class NegDealRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        /// <summary>
        /// ParseField replaces this with a new object on every AssignValue, so a reference taken
        /// earlier from GetFieldData keeps the old values.
        /// </summary>
        private NegDealRequestField field;

        public NegDealRequest()
            : base()
        {
            this.SetMsgCommand("odnr");
            // Starting with an empty object means GetFieldData on a fresh request returns a holder
            // whose strings are null and numbers are 0, so MsgToString can run before any setter.
            this.field = new NegDealRequestField();
        }

        public void SetRequestType(string reqType)
        {
            this.requestType = reqType;
        }
        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }
        public string GetRequestType()
        {
            return this.requestType;
        }
        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public NegDealRequestField GetFieldData()
        {
            return this.field;
        }
        /// <summary>
        /// This replaces the object MsgToString reads. Passing null makes the next MsgToString
        /// throw when it calls GetOrderFlag.
        /// </summary>
        public void SetFieldData(NegDealRequestField _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);

            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            // Parsing works on the stored copy, so GetMsgFieldRaw still returns the text exactly
            // as received, even when parsing stops early.
            ParseField(GetMsgFieldRaw());

            return true;
        }

        public string MsgToString()
        {
            // The four header values are added before the request type, so it lands in slot 4 and
            // the field block in slot 5, which is where AssignValue reads them.
            MsgBuilder _msg = new MsgBuilder("|");
            _msg.AddData(this.GetMsgRef());
            _msg.AddData(this.GetMsgType());
            _msg.AddData(this.GetMsgCommand());
            _msg.AddData(this.GetUserRequest());
            _msg.AddData(this.GetRequestType());

            string strField = "";

            MsgFieldBuilder fieldStrBuilder;
            // The pair separator comes first and the key/value separator second. ParseField splits
            // on the same two characters in that order, so a value containing either character is
            // cut at that point when it is read back.
            fieldStrBuilder = new MsgFieldBuilder('\u0004'.ToString(), '\u0003'.ToString());
            fieldStrBuilder.AddData("0",
                GetFieldData().GetOrderFlag());
            fieldStrBuilder.AddData("1",
                                    GetFieldData().GetOrderCode());
            // Side, quantity and price go through the builder's int, long and double overloads.
            // The text these produce has to be readable by StringUtil for the round trip through
            // ParseField.
            fieldStrBuilder.AddData("2",
                                    GetFieldData().GetOrderSide());
            fieldStrBuilder.AddData("3",
                                    GetFieldData().GetOrderQuantity());
            fieldStrBuilder.AddData("4",
                                    GetFieldData().GetOrderPrice());
            fieldStrBuilder.AddData("5",
                                    GetFieldData().GetUserID());
            fieldStrBuilder.AddData("6",
                                    GetFieldData().GetUserAccount());
            fieldStrBuilder.AddData("7",
                                    GetFieldData().GetAccount());
            fieldStrBuilder.AddData("8",
                                    GetFieldData().GetCounterPartyUserID());
            fieldStrBuilder.AddData("9",
                                    GetFieldData().GetJATSCounterPart());
            // Keys 10 to 12 are compared as whole strings when parsed, so "10" never matches case
            // "1".
            fieldStrBuilder.AddData("10",
                                    GetFieldData().GetCounterPartAcc());
            fieldStrBuilder.AddData("11",
                                    GetFieldData().GetSettleDate());
            fieldStrBuilder.AddData("12",
                                    GetFieldData().GetInstruction());
            strField = fieldStrBuilder.ToString();
            // The whole keyed block goes in as a single slot.
            _msg.AddData(strField);
            return _msg.ToString();
        }

        /// <summary>
        /// Rebuilds the field object from keyed text. Each segment between U+0004 characters is
        /// split at U+0003. Segments with no U+0003 are skipped, such as the single empty segment
        /// an empty string gives, and unknown keys fall to default. A key that appears twice keeps
        /// its later value.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // A fresh field object means keys missing from the line keep their defaults: null
                // strings and 0 for side, quantity and price.
                this.field = new NegDealRequestField();

                // A null raw makes Split throw here. The catch absorbs it after the field has
                // already been reset, so every value is left at its default.
                string[] arrField = raw.Split('\u0004');
                string[] arrData;

                foreach (string item in arrField)
                {
                    arrData = item.Split('\u0003');

                    if (arrData.Length > 1)
                    {
                        // Keys are matched as exact strings, so "01" or " 1" matches no case and
                        // is ignored.
                        switch (arrData[0])
                        {
                            case "0":
                                this.field.SetOrderFlag(arrData[1]);
                                break;
                            case "1":
                                this.field.SetOrderCode(arrData[1]);
                                break;
                            case "2":
                                // How an unreadable number comes back depends on StringUtil. Any
                                // exception is swallowed by the catch below, leaving the fields
                                // parsed so far.
                                this.field.SetOrderSide(StringUtil.ToInt(arrData[1]));
                                break;
                            case "3":
                                // This uses the same StringUtil path as key 2. A throw here leaves
                                // quantity, and every pair after it in the line, at its default.
                                this.field.SetOrderQuantity(StringUtil.ToLong(arrData[1]));
                                break;
                            case "4":
                                // The price is parsed only when key 4 is present. Otherwise it
                                // stays 0.
                                this.field.SetOrderPrice(StringUtil.ToDouble(arrData[1]));
                                break;
                            case "5":
                                this.field.SetUserID(arrData[1]);
                                break;
                            case "6":
                                this.field.SetUserAccount(arrData[1]);
                                break;
                            case "7":
                                this.field.SetAccount(arrData[1]);
                                break;
                            case "8":
                                this.field.SetCounterPartyUserID(arrData[1]);
                                break;
                            case "9":
                                this.field.SetJATSCounterPart(arrData[1]);
                                break;
                            case "10":
                                this.field.SetCounterPartAcc(arrData[1]);
                                break;
                            case "11":
                                this.field.SetSettleDate(arrData[1]);
                                break;
                            case "12":
                                this.field.SetInstruction(arrData[1]);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
