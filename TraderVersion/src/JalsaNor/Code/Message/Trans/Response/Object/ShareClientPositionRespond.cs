/*
 * Decodes one client share-position message into ShareClientPositionRespondField, whose members
 * are auto-properties rather than get and set methods. AssignValue follows the same sequence as
 * the sibling responses: base header, slot 4 flag, then slot 5 saved and parsed.
 * StringUtil.ToDecimal converts the balances, prices and values, and ToLong converts the account
 * ID. The remaining tags are kept as strings. The file uses a different namespace, so it names
 * TransactionMessage and StringUtil by their full paths.
 */
using System;
using TraderVersion.Code.Message.Trans;

namespace JalsaNor.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Position record for one client and stock; decimal amounts keep the server's decimal digits
    /// exactly, unlike the double fields in the other messages.
    /// </summary>
    public class ShareClientPositionRespondField
    {
        /// <summary>
        /// Filled from tag 0 through StringUtil.ToLong. It is 0 when the tag is absent.
        /// </summary>
        public Int64 AccountID { get; set; }
        public string ClientFullName { get; set; }
        public string StockID { get; set; }
        /// <summary>
        /// Tags 3 to 15 fill the decimal members in declaration order, from BeginBalance through
        /// Script. Each is 0 when its tag is absent.
        /// </summary>
        public decimal BeginBalance { get; set; }
        public decimal QtyDone { get; set; }
        public decimal NetBalance { get; set; }
        public decimal OpenBuy { get; set; }
        public decimal OpenSell { get; set; }
        public decimal Available { get; set; }
        public decimal AvgBuy { get; set; }
        public decimal LastPrice { get; set; }
        public decimal LQ { get; set; }
        public decimal MarketValue { get; set; }
        public decimal LQValue { get; set; }
        public decimal UnrealizedGL { get; set; }
        public decimal Script { get; set; }
        /// <summary>
        /// Tags 16 to 19 fill these four strings in order. Each stays null when its tag is absent.
        /// </summary>
        public string AccountName { get; set; }
        public string AccountType { get; set; }
        public string StockType { get; set; }
        public string StockName { get; set; }

    }

    /// <summary>
    /// Same header, flag and slot-5 layout as the other response messages, but its parse errors are
    /// written to the console instead of discarded.
    /// </summary>
    public class ShareClientPositionRespond : TraderVersion.Code.Message.Trans.TransactionMessage
    {
        /// <summary>
        /// Holds the enum's default value until AssignValue sets INSERT, UPDATE or DELETE.
        /// </summary>
        private TraderVersion.Code.Message.Trans.TransactionMessage.ResponseFlagType responseType;
        private String msgFieldRaw;

        /// <summary>
        /// Not null after construction unless SetFieldData(null) is called. Each parse swaps in a
        /// new object, so a reference taken earlier keeps the old values.
        /// </summary>
        private ShareClientPositionRespondField field;

        /// <summary>
        /// Starts with an empty record, so GetFieldData returns zeros and nulls before any message
        /// has been parsed.
        /// </summary>
        public ShareClientPositionRespond()
        {
            this.field = new ShareClientPositionRespondField();
        }

        public void SetResponseType(TraderVersion.Code.Message.Trans.TransactionMessage.ResponseFlagType reqType)
        {
            this.responseType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }

        public TraderVersion.Code.Message.Trans.TransactionMessage.ResponseFlagType GetResponseType()
        {
            return this.responseType;
        }

        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public ShareClientPositionRespondField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(ShareClientPositionRespondField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Needs at least six slots; returns true regardless of parse outcome. Unknown or missing
        /// flags become INSERT.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            base.AssignHeaderValue(arrData);

            if (arrData[4] != null)
            {
                // Matching is case-sensitive, so "I", "U" and "D" all fall to the default and
                // become INSERT.
                switch (arrData[4])
                {
                    case "i":
                        this.SetResponseType(TraderVersion.Code.Message.Trans.TransactionMessage.ResponseFlagType.INSERT);
                        break;
                    case "u":
                        this.SetResponseType(TraderVersion.Code.Message.Trans.TransactionMessage.ResponseFlagType.UPDATE);
                        break;
                    case "d":
                        this.SetResponseType(TraderVersion.Code.Message.Trans.TransactionMessage.ResponseFlagType.DELETE);
                        break;
                    default:
                        this.SetResponseType(TraderVersion.Code.Message.Trans.TransactionMessage.ResponseFlagType.INSERT);
                        break;
                }

            }
            else
            {
                this.SetResponseType(TraderVersion.Code.Message.Trans.TransactionMessage.ResponseFlagType.INSERT);
            }

            // If slot 5 is null, Split throws inside ParseField's try. The exception message goes
            // to the console and the record stays empty.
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
        /// Same EOT/ETX tag-value layout, e.g. "0\x03" + "42" sets AccountID to 42 and "3\x03" +
        /// "1000" sets BeginBalance to 1000.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // Replaced on every call, so SetFieldData before AssignValue has no lasting
                // effect.
                this.field = new ShareClientPositionRespondField();

                // The char literals '\x04' and '\x03' are the same EOT and ETX separators that the
                // sibling parsers write as (char)4 and (char)3.
                foreach (string foo in raw.Split('\x04'))
                {
                    String[] token = foo.Split('\x03');
                    // Pieces with no ETX, such as an empty string or a trailing empty piece, are
                    // skipped. Any text after a second ETX in a piece is dropped.
                    if (token.Length > 1)
                    {
                        // Tags match only as exact strings, and a repeated tag overwrites the
                        // earlier value.
                        switch (token[0])
                        {
                            case "0":
                                // AccountID is a 64-bit integer, so IDs beyond the int range still
                                // fit.
                                this.field.AccountID = TraderVersion.Utililty.StringUtil.ToLong(token[1]);
                                break;
                            case "1":
                                this.field.ClientFullName = token[1];
                                break;
                            case "2":
                                this.field.StockID = token[1];
                                break;
                            case "3":
                                // For example, "3\x03" + "1500.25" sets BeginBalance to 1500.25,
                                // with its decimal digits kept exactly.
                                this.field.BeginBalance = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "4":
                                this.field.QtyDone = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "5":
                                this.field.NetBalance = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "6":
                                this.field.OpenBuy = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "7":
                                this.field.OpenSell = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "8":
                                this.field.Available = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "9":
                                this.field.AvgBuy = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "10":
                                this.field.LastPrice = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "11":
                                this.field.LQ = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "12":
                                this.field.MarketValue = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "13":
                                this.field.LQValue = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "14":
                                this.field.UnrealizedGL = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "15":
                                this.field.Script = TraderVersion.Utililty.StringUtil.ToDecimal(token[1]);
                                break;
                            case "16":
                                this.field.AccountName = token[1];
                                break;
                            case "17":
                                this.field.AccountType = token[1];
                                break;
                            case "18":
                                this.field.StockType = token[1];
                                break;
                            case "19":
                                this.field.StockName = token[1];
                                break;

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // On failure only the message text is printed; fields read before the error remain
                // set and the rest stay zero or null.
                Console.Write(ex.Message);
            }
        }
    }

}
