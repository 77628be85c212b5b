/*
 * Builds the "spmo" request line, which splits one order across up to three client accounts.
 * OrderMatchSplitRequestField holds the split kind, the order id, three accounts and three share
 * quantities. MsgToString writes these as keyed pairs in slot 5 and sends the kind as a letter.
 * AssignValue stores the header, the request type and the raw slot 5 text, and ParseField replaces
 * the field object with a new one.
 */
using System;
using TraderVersion.Message.Util;
using Newtonsoft.Json;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Split of one order across up to three client accounts, each with its own share quantity.
    /// </summary>
    public class OrderMatchSplitRequestField
    {
        /// <summary>
        /// The numbers are fixed, and INSERT is 0, so INSERT is the value a new field object starts
        /// with.
        /// </summary>
        public enum ESplitRequestType
        {
            INSERT = 0,
            DELETE = 1
        }

        /// <summary>
        /// This defaults to INSERT because enum values start at 0. Set it to DELETE before
        /// MsgToString to send "D".
        /// </summary>
        public OrderMatchSplitRequestField.ESplitRequestType eSplitRequestType
        {
            get;
            set;
        }

        /// <summary>
        /// Wire form of the request kind: "I" for INSERT. Every other value, including DELETE,
        /// gives "D".
        /// </summary>
        public string SplitRequestType
        {
            get
            {
                if (eSplitRequestType == ESplitRequestType.INSERT)
                {
                    return "I";
                }
                else
                {
                    return "D";
                }
            }
        }

        public string OrderID
        {
            get;
            set;
        }

        public string ClientAcc1
        {
            get;
            set;
        }

        public string ClientAcc2
        {
            get;
            set;
        }

        public string ClientAcc3
        {
            get;
            set;
        }

        /// <summary>
        /// Key 5 is the quantity for ClientAcc1, which is sent at key 2. QtyShares2 and QtyShares3
        /// pair with keys 3 and 4 in the same way. A quantity that is never set stays 0.
        /// </summary>
        public long QtyShares1
        {
            get;
            set;
        }

        public long QtyShares2
        {
            get;
            set;
        }

        public long QtyShares3
        {
            get;
            set;
        }
        
        public OrderMatchSplitRequestField()
        {

        }
    }

    /// <summary>
    /// Request with command "spmo": the split kind, order id, three accounts and three quantities,
    /// keyed 0 to 7.
    /// </summary>
    public class OrderMatchSplitRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        /// <summary>
        /// Each AssignValue replaces this with a fresh object.
        /// </summary>
        private OrderMatchSplitRequestField field;

        public OrderMatchSplitRequest()
            : base()
        {
            this.SetMsgCommand("spmo");
            this.field = new OrderMatchSplitRequestField();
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

        public OrderMatchSplitRequestField GetFieldData()
        {
            return this.field;
        }
        /// <summary>
        /// Null here makes the next MsgToString throw when it reads SplitRequestType.
        /// </summary>
        public void SetFieldData(OrderMatchSplitRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Reads the header, then slot 4 as request type and slot 5 as raw field text.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);

            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            // The slot 5 text remains available through GetMsgFieldRaw.
            ParseField(GetMsgFieldRaw());

            return true;
        }

        public string MsgToString()
        {
            // The four header values come before the request type, so it lands in slot 4 and the
            // field block in slot 5.
            MsgBuilder _msg = new MsgBuilder("|");
            _msg.AddData(this.GetMsgRef());
            _msg.AddData(this.GetMsgType());
            _msg.AddData(this.GetMsgCommand());
            _msg.AddData(this.GetUserRequest());
            _msg.AddData(this.GetRequestType());

            string strField = "";

            MsgFieldBuilder fieldStrBuilder;
            // U+0004 separates pairs and U+0003 separates a key from its value. These are the same
            // characters ParseField splits on.
            fieldStrBuilder = new MsgFieldBuilder('\u0004'.ToString(), '\u0003'.ToString());
            // Key 0 carries the "I"/"D" letter, not the enum number.
            fieldStrBuilder.AddData("0", GetFieldData().SplitRequestType);
            fieldStrBuilder.AddData("1", GetFieldData().OrderID);
            fieldStrBuilder.AddData("2", GetFieldData().ClientAcc1);
            fieldStrBuilder.AddData("3", GetFieldData().ClientAcc2);
            fieldStrBuilder.AddData("4", GetFieldData().ClientAcc3);
            // Keys 5 to 7 are the quantities paired with accounts 2 to 4 in the same order.
            // Quantity 1 belongs to ClientAcc1.
            fieldStrBuilder.AddData("5", GetFieldData().QtyShares1);
            fieldStrBuilder.AddData("6", GetFieldData().QtyShares2);
            fieldStrBuilder.AddData("7", GetFieldData().QtyShares3);

            strField = fieldStrBuilder.ToString();
            // The whole keyed block goes in as one slot.
            _msg.AddData(strField);
            return _msg.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // A new object starts with INSERT, null accounts and order id, and zero
                // quantities.
                this.field = new OrderMatchSplitRequestField();

                string[] arrField = raw.Split('\u0004');
                string[] arrData;

                foreach (string item in arrField)
                {
                    arrData = item.Split('\u0003');

                    if (arrData.Length > 1)
                    {
                        
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
