/*
 * Turns one negotiated deal message, given as an array of text entries, into a NegDealListRespond
 * holding one NegDealListRespondField. AssignValue reads the header, maps the flag at index 4 to
 * INSERT, UPDATE or DELETE, stores index 5 as the raw field block and passes it to ParseField,
 * which builds a fresh row from keys "0" to "20". Most values are stored as text; price and the
 * two quantities are converted to numbers. Several getters on the row derive their result:
 * GetOrderStatus lets the deal status override the order status, and StatusInternal and StatusJats
 * turn that effective status, the matched quantity and the deal number into short display codes.
 */
using System;
using TraderVersion.Utililty;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Holds one negotiated deal row; several getters derive values instead of returning the stored
    /// field.
    /// </summary>
    public class NegDealListRespondField
    {

        String negDealID;
        String orderID;
        string jastNegDealTime;
        string jatsDealNo;
        string jatsContraBroker;
        string jatsContraTrader;
        /// <summary>
        /// Price and the two quantities start at zero and stay zero when their keys are absent.
        /// </summary>
        double price;
        long qtyShares;
        string securityCode;
        string side;
        string account;
        string dealStatus;
        string msgText;
        string customerName;
        string settleDate;
        /// <summary>
        /// Holds the raw instruction code; GetInstruction never returns it, only "VP" or "FOP".
        /// </summary>
        string instruction;
        string clientAccountnName;
        /// <summary>
        /// Empty until key "17" arrives or GetBoard fills in "NG".
        /// </summary>
        string board;
        long qtySharesMatch;
        /// <summary>
        /// Raw order status from key "19"; GetOrderStatus may return the deal status in its place.
        /// </summary>
        string orderStatus;
        string customerFullName;

        public String GetNegDealID()
        {
            return this.negDealID;
        }
        public void SetNegDealID(String negDealID)
        {
            this.negDealID = negDealID;
        }
        public String GetOrderID()
        {
            return this.orderID;
        }
        public void SetOrderID(String orderID)
        {
            this.orderID = orderID;
        }

        public string GetJastNegDealTime()
        {
            return this.jastNegDealTime;
        }
        public void SetJastNegDealTime(string jastNegDealTime)
        {
            this.jastNegDealTime = jastNegDealTime;
        }
        public string GetJatsDealNo()
        {
            return this.jatsDealNo;
        }
        public void SetJatsDealNo(string jatsDealNo)
        {
            this.jatsDealNo = jatsDealNo;
        }
        public string GetJatsContraBroker()
        {
            return this.jatsContraBroker;
        }
        public void SetJatsContraBroker(string jatsContraBroker)
        {
            this.jatsContraBroker = jatsContraBroker;
        }
        public string GetJatsContraTrader()
        {
            return this.jatsContraTrader;
        }
        public void SetJatsContraTrader(string jatsContraTrader)
        {
            this.jatsContraTrader = jatsContraTrader;
        }
        public double GetPrice()
        {
            return this.price;
        }
        public void SetPrice(double price)
        {
            this.price = price;
        }
        public long GetQtyShares()
        {
            return this.qtyShares;
        }

        public void SetQtyShares(long qtyShares)
        {
            this.qtyShares = qtyShares;
        }
        public string GetSecurityCode()
        {
            return this.securityCode;
        }
        public void SetSecurityCode(string securityCode)
        {
            this.securityCode = securityCode;
        }
        public string GetSide()
        {
            return this.side;
        }
        public void SetSide(string side)
        {
            this.side = side;
        }
        public string GetAccount()
        {
            return this.account;
        }
        public void SetAccount(string account)
        {
            this.account = account;
        }
        public string GetDealStatus()
        {
            return this.dealStatus;
        }
        public void SetDealStatus(string dealStatus)
        {
            this.dealStatus = dealStatus;
        }
        public string GetMsgText()
        {
            return this.msgText;
        }
        public void SetMsgText(string msgText)
        {
            this.msgText = msgText;
        }
        public string GetCustomerName()
        {
            return this.customerName;
        }
        public void SetCustomerName(string customerName)
        {
            this.customerName = customerName;
        }
        public string GetSettleDate()
        {
            return this.settleDate;
        }
        public void SetSettleDate(string settleDate)
        {
            this.settleDate = settleDate;
        }
        /// <summary>
        /// Only the exact value "0" gives "VP"; every other value, including null or empty, gives
        /// "FOP".
        /// </summary>
        public string GetInstruction()
        {
            // String equality is exact, so " 0" or "00" gives "FOP".
            if (this.instruction == "0")
                return "VP";
            return "FOP";
        }
        public void SetInstruction(string instruction)
        {
            this.instruction = instruction;
        }
        public string GetClientAccountName()
        {
            return this.clientAccountnName;
        }
        public void SetClientAccountName(string clientAccountnName)
        {
            this.clientAccountnName = clientAccountnName;
        }

        /// <summary>
        /// An empty board is read as "NG" and stored that way, so after the first read the field is
        /// never empty again.
        /// </summary>
        public string GetBoard()
        {
            // The getter writes the field, so reading GetBoard changes what the object holds. A
            // later SetBoard still replaces "NG".
            if (string.IsNullOrEmpty(this.board))
                this.board = "NG";
            return this.board;
        }

        public void SetBoard(string board)
        {
            this.board = board;

        }
        public long GetQtySharesMatch()
        {
            return this.qtySharesMatch;
        }
        public void SetQtySharesMatch(long qtySharesMatch)
        {
            this.qtySharesMatch = qtySharesMatch;
        }
        /// <summary>
        /// A deal status of "4" or "2" overrides the order status and is returned in its place; any
        /// other deal status passes the order status through.
        /// </summary>
        public string GetOrderStatus()
        {
            // The deal status is checked before the order status, so a deal status of "2" with an
            // order status of "0" returns "2".
            if (this.dealStatus == "4")
                return this.dealStatus;

            if (this.dealStatus == "2")
                return this.dealStatus;

            return this.orderStatus;
        }
        public void SetOrderStatus(string orderStatus)
        {
            this.orderStatus = orderStatus;
        }
        public string GetCustomerFullName()
        {
            return this.customerFullName;
        }
        public void SetCustomerFullName(string customerFullName)
        {
            this.customerFullName = customerFullName;
        }

        /// <summary>
        /// Maps the effective order status from GetOrderStatus to a short code; an unlisted status
        /// gives an empty string.
        /// </summary>
        public string StatusInternal
        {

            get
            {
                string status = "";
                // Every branch compares GetOrderStatus, so the deal status override reaches here.
                // A deal status of "2" gives "M" whatever the order status. A deal status of "4"
                // gives "W", or "W-P" once qtySharesMatch is at least 1.
                if (this.GetOrderStatus() == "20" || this.GetOrderStatus() == "16" || this.GetOrderStatus() == "8" || this.GetOrderStatus() == "13")
                    status = "N";
                else if (this.GetOrderStatus() == "22" || this.GetOrderStatus() == "4" || this.GetOrderStatus() == "14")
                {
                    // Waiting statuses turn into "W-P" once any shares have matched, so a matched
                    // quantity of 0 stays "W".
                    if (this.qtySharesMatch > 0)
                        status = "W-P";
                    else
                        status = "W";
                }
                else if (this.GetOrderStatus() == "21" || this.GetOrderStatus() == "5" || this.GetOrderStatus() == "15")
                    status = "A";
                else if (this.GetOrderStatus() == "0")
                    status = "O";
                else if (this.GetOrderStatus() == "1")
                    status = "O-P";
                else if (this.GetOrderStatus() == "2")
                    status = "M";

                // An unlisted status such as "3", or a null one, returns "".
                return status;
            }
        }
        /// <summary>
        /// A deal number longer than one character gives "C" whatever the status, so a
        /// single-character deal number is treated as absent.
        /// </summary>
        public string StatusJats
        {

            get
            {
                string status = "";
                // For example, deal number "12345" gives "C". Deal number "7", with an order
                // status of "8" and a deal status other than "2" or "4", gives "X".
                if (!String.IsNullOrEmpty(this.jatsDealNo) && this.jatsDealNo.Length > 1)
                    status = "C";
                else if (this.GetOrderStatus() == "13" || this.GetOrderStatus() == "15" || this.GetOrderStatus() == "14")
                    status = "S..";
                else if (this.GetOrderStatus() == "8")
                    status = "X";

                // With a deal status of "4" or "2", the effective status matches none of the
                // branches, so without a long deal number the result is "".
                return status;
            }
        }

    }

    /// <summary>
    /// Wraps one negotiated deal message: the insert/update/delete flag plus one deal row.
    /// </summary>
    public class NegDealListRespond : TransactionMessage
    {
        ResponseFlagType responseType;
        string msgFieldRaw;
        NegDealListRespondField field;
        public NegDealListRespond()
            : base()
        {
            // An empty row object from the start keeps GetFieldData non-null before any message.
            field = new NegDealListRespondField();
        }
        public void SetResponseType(ResponseFlagType reqType)
        {
            this.responseType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            msgFieldRaw = raw;
        }

        public ResponseFlagType GetResponseType()
        {
            return responseType;

        }
        public string GetMsgFieldRaw()
        {
            return msgFieldRaw;

        }
        public NegDealListRespondField GetFieldData()
        {
            return this.field;

        }
        public void SetFieldData(NegDealListRespondField _field)
        {
            this.field = _field;

        }

        public override bool AssignValue(String[] arrData)
        {
            // The reads at index 4 and 5 are outside ParseField's try, so a short array throws to
            // the caller.
            AssignHeaderValue(arrData);

            // Index 4 holds the flag and index 5 the field block; unknown or empty flags count as
            // insert.
            switch (arrData[3 + 1])
            {
                // Matching is case-sensitive; "U" or "D" fall to the default and become INSERT.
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
            // The raw block is kept before parsing, so it can still be read when ParseField fails
            // partway.
            SetMsgFieldRaw(arrData[3 + 2]);
            ParseField(GetMsgFieldRaw());

            // True is returned whenever the indexing succeeds, regardless of how much ParseField
            // filled.
            return true;
        }

        public string MsgToString()
        {
            return "";
        }
        /// <summary>
        /// Keys "0" to "20" map one to one onto the deal fields; parse errors are swallowed and
        /// leave a partly filled row.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // A new row replaces the old one on each call, so no value carries over from a
                // previous message. A null block throws at the Split that follows and leaves the
                // row empty.
                field = new NegDealListRespondField();
                String[] raws = raw.Split(HOPSROW_DELIMITER);
                foreach (String row in raws)
                {
                    // Only fields[0] and fields[1] are read, so a value containing the column
                    // delimiter keeps just its first piece.
                    String[] fields = row.Split(HOPSCOL_DELIMITER);
                    // Rows without a column delimiter, such as an empty trailing row, are skipped.
                    if (fields.Length > 1)
                    {
                        switch (fields[0])
                        {
                            case "0":
                                // Rows are matched one by one, so keys may come in any order.
                                field.SetNegDealID(fields[1]);
                                break;
                            case "1":
                                field.SetOrderID(fields[1]);
                                break;
                            case "2":
                                field.SetJastNegDealTime(fields[1]);
                                break;
                            case "3":
                                // The deal number is stored as sent; StatusJats reads its length.
                                field.SetJatsDealNo(fields[1]);
                                break;
                            case "4":
                                field.SetJatsContraBroker(fields[1]);
                                break;
                            case "5":
                                field.SetJatsContraTrader(fields[1]);
                                break;
                            case "6":
                                // Price and both quantities go through StringUtil conversions,
                                // while every other field is kept as text.
                                field.SetPrice(StringUtil.ToDouble(fields[1]));
                                break;
                            case "7":
                                field.SetQtyShares(StringUtil.ToLong(fields[1]));
                                break;
                            case "8":
                                field.SetSecurityCode(fields[1]);
                                break;
                            case "9":
                                field.SetSide(fields[1]);
                                break;
                            case "10":
                                field.SetAccount(fields[1]);
                                break;
                            case "11":
                                // Key "11" sets the deal status that GetOrderStatus checks first,
                                // so it decides whether the order status from key "19" is ever
                                // returned.
                                field.SetDealStatus(fields[1]);
                                break;
                            case "12":
                                field.SetMsgText(fields[1]);
                                break;
                            case "13":
                                field.SetCustomerName(fields[1]);
                                break;
                            case "14":
                                field.SetSettleDate(fields[1]);
                                break;
                            case "15":
                                // The instruction code is stored raw and only translated when
                                // GetInstruction is read.
                                field.SetInstruction(fields[1]);
                                break;
                            case "16":
                                field.SetClientAccountName(fields[1]);
                                break;
                            case "17":
                                // An empty value here is stored as is and turned into "NG" only
                                // when GetBoard is read.
                                field.SetBoard(fields[1]);
                                break;
                            case "18":
                                // Stored as a number so that StatusInternal can compare it with
                                // zero to choose between "W" and "W-P".
                                field.SetQtySharesMatch(StringUtil.ToLong(fields[1]));
                                break;
                            case "19":
                                field.SetOrderStatus(fields[1]);
                                break;
                            case "20":
                                field.SetCustomerFullName(fields[1]);
                                break;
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
