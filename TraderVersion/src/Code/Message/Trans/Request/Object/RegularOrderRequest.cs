/*
 * Carries a new regular order in both directions: RegularOrderField holds eighteen order values,
 * and RegularOrderRequest writes them into a message or rebuilds them from one. MsgToString writes
 * four header pieces, then the request type, then one block of numbered key-value pairs with keys
 * 0 to 17. AssignValue goes the other way: AssignHeaderValue takes the header, slots 4 and 5 give
 * the request type and the raw block, and ParseField fills a new RegularOrderField from that
 * block. Parsing swaps in a new object, so a field reference taken from GetFieldData before
 * AssignValue does not see the parsed values.
 */
using JalsaNor.Code.Config;
using System;
using TraderVersion.Message.Trans;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Every value of a regular order as sent in fields 0 to 17 of an "odrr" request.
    /// </summary>
    public class RegularOrderField
    {
        /// <summary>
        /// Sent as key 0 and read back as the raw string, with no trimming or conversion.
        /// </summary>
        private string orderCode;
        /// <summary>
        /// Board, side and type are plain ints that go out as keys 1, 2 and 4; this class checks no
        /// range for them on either side.
        /// </summary>
        private int orderBoard;
        private int orderSide;
        /// <summary>
        /// Key 3; kept as a long, like the split bounds and the partner order ID, and read back
        /// through StringUtil.ToLong.
        /// </summary>
        private long orderQuantity;
        private int orderType;
        private double orderPrice;
        private string userID;
        /// <summary>
        /// Split, splitStart and splitStop travel as keys 7, 8 and 9; this class enforces no
        /// relation between start and stop.
        /// </summary>
        private int split;
        private long splitStart;
        private long splitStop;
        private int sendTo;
        /// <summary>
        /// sendToTime, orderRule and orderRuleExprDate (keys 11 to 13) stay text: they are never
        /// parsed into dates or times here, so their format is whatever the caller stores.
        /// </summary>
        private string sendToTime;
        private string orderRule;
        private string orderRuleExprDate;
        /// <summary>
        /// account and userAccount go out as keys 14 and 15 and are read back unchanged.
        /// </summary>
        private string account;
        private string userAccount;
        /// <summary>
        /// The constructor always overwrites this initial value, so "DESKTOP" never survives
        /// construction; only SetOrderSource can set another value.
        /// </summary>
        private String orderSource = "DESKTOP";
        /// <summary>
        /// Key 17; stays 0 when it is never set, or when key 17 is missing from a parsed message.
        /// </summary>
        private long orderIDPartner;

        /// <summary>
        /// AppType.AppTypeVersion is read at every construction, including the one inside
        /// ParseField. A parsed message that lacks key 16 therefore gets the running application's
        /// tag, not a value from the message.
        /// </summary>
        public RegularOrderField()
        {
            // Full version orders are tagged "REMOTE", all others "OLT".
            if (AppType.AppTypeVersion == ApplicationTypeVersion.FullVersion)
            {
                orderSource = "REMOTE";
            }
            else
            {
                orderSource = "OLT";
            }
        }

        public string GetOrderCode()
        {
            return orderCode;
        }

        public void SetOrderCode(string orderCode)
        {
            this.orderCode = orderCode;
        }

        public int GetOrderBoard()
        {
            return orderBoard;
        }

        public void SetOrderBoard(int orderBoard)
        {
            this.orderBoard = orderBoard;
        }

        public int GetOrderSide()
        {
            return orderSide;
        }

        public void SetOrderSide(int orderSide)
        {
            this.orderSide = orderSide;
        }

        public long GetOrderQuantity()
        {
            return orderQuantity;
        }

        public void SetOrderQuantity(long orderQuantity)
        {
            this.orderQuantity = orderQuantity;
        }

        public int GetOrderType()
        {
            return orderType;
        }

        public void SetOrderType(int orderType)
        {
            this.orderType = orderType;
        }

        public double GetOrderPrice()
        {
            return orderPrice;
        }

        public void SetOrderPrice(double orderPrice)
        {
            this.orderPrice = orderPrice;
        }

        public string GetUserID()
        {
            return userID;
        }

        public void SetUserID(string userID)
        {
            this.userID = userID;
        }

        public int GetSplit()
        {
            return split;
        }

        public void SetSplit(int split)
        {
            this.split = split;
        }

        public long GetSplitStart()
        {
            return splitStart;
        }

        public void SetSplitStart(long splitStart)
        {
            this.splitStart = splitStart;
        }

        public long GetSplitStop()
        {
            return splitStop;
        }

        public void SetSplitStop(long splitStop)
        {
            this.splitStop = splitStop;
        }

        public int GetSendTo()
        {
            return sendTo;
        }

        public void SetSendTo(int sendTo)
        {
            this.sendTo = sendTo;
        }

        public string GetSendToTime()
        {
            return sendToTime;
        }

        public void SetSendToTime(string sendToTime)
        {
            this.sendToTime = sendToTime;
        }

        public string GetOrderRule()
        {
            return orderRule;
        }

        public void SetOrderRule(string orderRule)
        {
            this.orderRule = orderRule;
        }

        public string GetOrderRuleExprDate()
        {
            return orderRuleExprDate;
        }

        public void SetOrderRuleExprDate(string orderRuleExprDate)
        {
            this.orderRuleExprDate = orderRuleExprDate;
        }

        public string GetAccount()
        {
            return account;
        }

        public void SetAccount(string account)
        {
            this.account = account;
        }

        public string GetUserAccount()
        {
            return userAccount;
        }

        public void SetUserAccount(string userAccount)
        {
            this.userAccount = userAccount;
        }
        public String GetOrderSource()
        {
            return orderSource;
        }
        public void SetOrderSource(String orderSource) { this.orderSource = orderSource; }
        public long GetOrderIDPartner() { return orderIDPartner; }
        public void SetOrderIDPartner(long orderIDPartner) { this.orderIDPartner = orderIDPartner; }
    }

    /// <summary>
    /// New regular order request, sent under command "odrr".
    /// </summary>
    public class RegularOrderRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        /// <summary>
        /// Set in the constructor and replaced by SetFieldData or by each ParseField call.
        /// MsgToString reads it once per key, so setting it to null makes MsgToString throw.
        /// </summary>
        private RegularOrderField field;

        public RegularOrderRequest()
        {
            SetMsgCommand("odrr");
            // Built here so that MsgToString and GetFieldData work before any message has been
            // parsed.
            this.field = new RegularOrderField();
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
            return requestType;
        }

        public String GetMsgFieldRaw()
        {
            return msgFieldRaw;
        }

        public RegularOrderField GetFieldData()
        {
            return field;
        }

        /// <summary>
        /// Keeps the caller's object itself, not a copy, so later changes made through that
        /// reference appear in the next MsgToString.
        /// </summary>
        public void SetFieldData(RegularOrderField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Slot 4 is the request type and slot 5 the raw field block; arrData must hold at least
        /// six entries.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            this.SetRequestType(arrData[4]);
            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(this.GetMsgFieldRaw());
            // Reports true whenever the indexing above succeeds, because ParseField catches every
            // exception it meets.
            return true;
        }

        public String MsgToString()
        {
            // The four header pieces come first, so the request type is added fifth and the field
            // block sixth, matching slots 4 and 5 that AssignValue reads back.
            MsgBuilder builder = new MsgBuilder("|");
            //header
            builder.AddData(this.GetMsgRef());
            builder.AddData(this.GetMsgType());
            builder.AddData(this.GetMsgCommand());
            builder.AddData(this.GetUserRequest());

            builder.AddData(this.GetRequestType());
            String msgData = "";

            // Keys 0 to 17 are written in order and each must match its case in ParseField; a
            // number reused or shifted on one side moves a value into the wrong property, such as
            // quantity into price.
            MsgFieldBuilder msgFieldBuilder = new MsgFieldBuilder((char)0x04 + "", (char)0x03
                    + "");

            //construct data
            msgFieldBuilder.AddData("0", this.GetFieldData().GetOrderCode());
            msgFieldBuilder.AddData("1", this.GetFieldData().GetOrderBoard());
            msgFieldBuilder.AddData("2", this.GetFieldData().GetOrderSide());
            msgFieldBuilder.AddData("3", this.GetFieldData().GetOrderQuantity());
            msgFieldBuilder.AddData("4", this.GetFieldData().GetOrderType());
            msgFieldBuilder.AddData("5", this.GetFieldData().GetOrderPrice());
            msgFieldBuilder.AddData("6", this.GetFieldData().GetUserID());
            msgFieldBuilder.AddData("7", this.GetFieldData().GetSplit());
            msgFieldBuilder.AddData("8", this.GetFieldData().GetSplitStart());
            msgFieldBuilder.AddData("9", this.GetFieldData().GetSplitStop());
            msgFieldBuilder.AddData("10", this.GetFieldData().GetSendTo());
            msgFieldBuilder.AddData("11", this.GetFieldData().GetSendToTime());
            msgFieldBuilder.AddData("12", this.GetFieldData().GetOrderRule());
            msgFieldBuilder.AddData("13", this.GetFieldData().GetOrderRuleExprDate());
            msgFieldBuilder.AddData("14", this.GetFieldData().GetAccount());
            msgFieldBuilder.AddData("15", this.GetFieldData().GetUserAccount());
            // Writes whatever source the field holds: the constructor's REMOTE or OLT choice, or a
            // value given to SetOrderSource or parsed from key 16.
            msgFieldBuilder.AddData("16", this.GetFieldData().GetOrderSource());
            msgFieldBuilder.AddData("17", this.GetFieldData().GetOrderIDPartner());

            msgData = msgFieldBuilder.ToString();
            builder.AddData(msgData);


            return builder.ToString();
        }

        private void ParseField(String raw)
        {
            try
            {
                // Starting from a fresh field object means keys absent from raw fall back to zero,
                // null, or the source tag the constructor chose.
                this.field = new RegularOrderField();
                // A null raw throws here after the fresh object is already in place, so the catch
                // leaves every value at its default. An empty raw splits into one empty part,
                // which the length test below skips.
                String[] objData = raw.Split((char)0x04);
                foreach (String strData in objData)
                {
                    // Each part is key, 0x03, value; a part without 0x03 is ignored.
                    String[] data = strData.Split((char)0x03);
                    // Only data[1] is used. In a part made of key, 0x03, "A", 0x03, "B", the value
                    // read is just "A", so a value must not contain 0x03 or 0x04 if it is to come
                    // back whole.
                    if (data.Length > 1)
                    {
                        // Keys that match no case are dropped. If a key appears twice, the later
                        // value overwrites the earlier one.
                        switch (data[0])
                        {
                            case "0":
                                this.field.SetOrderCode(data[1]);
                                break;
                            case "1":
                                // Numeric keys go through StringUtil conversions; an exception
                                // anywhere in the loop stops parsing and leaves later keys at
                                // their defaults.
                                this.field.SetOrderBoard(StringUtil.ToInt(data[1]));
                                break;
                            case "2":
                                this.field.SetOrderSide(StringUtil.ToInt(data[1]));
                                break;
                            case "3":
                                this.field.SetOrderQuantity(StringUtil.ToLong(data[1]));
                                break;
                            case "4":
                                this.field.SetOrderType(StringUtil.ToInt(data[1]));
                                break;
                            case "5":
                                this.field.SetOrderPrice(StringUtil.ToDouble(data[1]));
                                break;
                            case "6":
                                this.field.SetUserID(data[1]);
                                break;
                            case "7":
                                this.field.SetSplit(StringUtil.ToInt(data[1]));
                                break;
                            case "8":
                                this.field.SetSplitStart(StringUtil.ToLong(data[1]));
                                break;
                            case "9":
                                this.field.SetSplitStop(StringUtil.ToLong(data[1]));
                                break;
                            case "10":
                                this.field.SetSendTo(StringUtil.ToInt(data[1]));
                                break;
                            case "11":
                                this.field.SetSendToTime(data[1]);
                                break;
                            case "12":
                                this.field.SetOrderRule(data[1]);
                                break;
                            case "13":
                                this.field.SetOrderRuleExprDate(data[1]);
                                break;
                            case "14":
                                this.field.SetAccount(data[1]);
                                break;
                            case "15":
                                this.field.SetUserAccount(data[1]);
                                break;
                            case "16":
                                // A source read from the message replaces the one the constructor
                                // picked.
                                this.field.SetOrderSource(data[1]);
                                break;
                            case "17":
                                // Key 17 is the last case. A key added to MsgToString needs a
                                // matching case here, or its value is dropped when the message is
                                // parsed.
                                this.field.SetOrderIDPartner(StringUtil.ToLong(data[1])); break;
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
