using System;
using TraderVersion.Utililty;
using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// One split entry from an order-split-list response. Quantities are counted in shares and the
    /// numeric fields are converted with StringUtil.
    /// </summary>
    public class OrderSplitListFieldRespond
    {
        /// <summary>
        /// Tags 0 to 9 map to these properties in declaration order, for example tag 2 to
        /// TOrderQtyInShares and tag 9 to SplitDate. Strings that are never set stay null and
        /// numbers stay 0.
        /// </summary>
        public string SplitID { get; set; }
        public string OrderID { get; set; }
        public long TOrderQtyInShares { get; set; }
        public long TDoneQtyInShares { get; set; }
        public long SplitQtyInShares { get; set; }
        public string ClientName { get; set; }
        public string ClientAccName { get; set; }
        public int UserSplit { get; set; }
        public int SplitCount { get; set; }
        public string SplitDate { get; set; }

    }

    /// <summary>
    /// Holds the change flag, the raw field block and the parsed split record for one message. The
    /// constructor's empty record is what GetFieldData returns before AssignValue runs.
    /// </summary>
    public class OrderSplitListRespond : TransactionMessage
    {

        private ResponseFlagType responseType;
        private string msgFieldRaw;
        private OrderSplitListFieldRespond field;

        public OrderSplitListRespond()
        {
            field = new OrderSplitListFieldRespond();
        }

        public void SetResponseType(ResponseFlagType reqType)
        {
            this.responseType = reqType;
        }
        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }

        public ResponseFlagType GetResponseType()
        {
            return this.responseType;
        }
        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        /// <summary>
        /// Returns the held reference, not a copy. Each AssignValue call swaps in a new record, so
        /// a record taken earlier keeps the earlier message's values.
        /// </summary>
        public OrderSplitListFieldRespond GetFieldData()
        {
            return this.field;
        }
        public void SetFieldData(OrderSplitListFieldRespond _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Needs at least six elements. Indexes 4 and 5 are read outside ParseField's try block, so
        /// a shorter array throws from here. The method returns true even when parsing stopped
        /// partway.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            AssignHeaderValue(arrData);

            switch (arrData[4])
            {
                case "i": this.SetResponseType(ResponseFlagType.INSERT) ; break;
                case "u": this.SetResponseType(ResponseFlagType.UPDATE); break;
                case "d": this.SetResponseType(ResponseFlagType.DELETE); break;
                default: this.SetResponseType(ResponseFlagType.INSERT); break;
            }
            this.SetMsgFieldRaw(arrData[5]);
            ParseField(this.GetMsgFieldRaw());
            return true;

        }

        public string MsgToString()
        {
            return "";
        }

        #region Helper Function Methods

        /// <summary>
        /// Builds a new split record on each call; tags 0 to 9 are read, and unknown tags or pairs
        /// with no separator are ignored.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // Replaced before parsing, so when an exception is swallowed the caller gets a
                // partly filled record, not the previous one.
                this.field = new OrderSplitListFieldRespond();
                string[] dataParam = raw.Split(new char[] { '\u0004' });

                foreach (string item in dataParam)
                {
                    string[] itemSplitted = item.Split(new char[] { '\u0003' });
                    if (itemSplitted.Length > 1)
                    {
                        switch (itemSplitted[0])
                        {
                            case "0": field.SplitID = StringUtil.CastToString(itemSplitted[1]); break;
                            case "1": field.OrderID = StringUtil.CastToString(itemSplitted[1]); break;
                            case "2": field.TOrderQtyInShares = StringUtil.ToLong(itemSplitted[1]); break;
                            case "3": field.TDoneQtyInShares = StringUtil.ToLong(itemSplitted[1]); break;
                            case "4": field.SplitQtyInShares = StringUtil.ToLong(itemSplitted[1]); break;
                            case "5": field.ClientName = StringUtil.CastToString(itemSplitted[1]); break;
                            case "6": field.ClientAccName = StringUtil.CastToString(itemSplitted[1]); break;
                            case "7": field.UserSplit = StringUtil.ToInt(itemSplitted[1]); break;
                            case "8": field.SplitCount = StringUtil.ToInt(itemSplitted[1]); break;
                            case "9": field.SplitDate = StringUtil.CastToString(itemSplitted[1]); break;
                   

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
