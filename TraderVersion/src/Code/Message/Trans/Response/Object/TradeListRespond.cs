/*
 * Turns one server trade message into a TradeListRespondField record plus an insert, update or
 * delete flag. The caller passes AssignValue the already split message slots: the base class reads
 * the header, slot 4 chooses the flag, and slot 5 is stored raw and then parsed pair by pair into
 * a newly created record. Callers reach the record only through GetFieldData. Each parse replaces
 * it, so read it after AssignValue returns. Numbers are converted through StringUtil, and any
 * exception during parsing is swallowed, which can leave a partly filled record.
 */
using System;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// One executed trade. QtyShares and QtyLeaves are 64-bit to hold large share counts; Side and
    /// OrderType are stored as the server's integer codes.
    /// </summary>
    public class TradeListRespondField
    {
        /// <summary>
        /// Tags 0 to 15 fill these fields in declaration order. Any field whose tag is absent stays
        /// null or zero, so a zero Price or Side cannot be told apart from a missing one.
        /// </summary>
        private string fTradeID;
        private string fTradeDate;
        private string fTradeTime;
        private string fJatsTradeTime;
        private string fTradeStatus;
        private string fJatsTradeNo;
        private string fJatsOrderNo;
        private string fRefBrokerCode;
        /// <summary>
        /// Holds a binary double from tag 8. A value such as "12.5" is stored exactly, but one such
        /// as "0.1" is only approximated.
        /// </summary>
        private double fPrice;
        /// <summary>
        /// Filled from tag 9 and QtyLeaves from tag 10, both through StringUtil.ToLong. A count
        /// such as "3000000000" fits here, although it is beyond int's 2,147,483,647.
        /// </summary>
        private long fQtyShares;
        private long fQtyLeaves;
        private string fOrderID;
        private string fCustomerID;
        /// <summary>
        /// Holds the integer code from tag 13 as sent. This class maps no code to a named side.
        /// </summary>
        private int fSide;
        private string fBoardCode;
        private string fInputBy;
        /// <summary>
        /// These two are declared before Stock, OrderType and UserExecutor, but their tags are 19
        /// and 20. Declaration order here does not follow tag order after InputBy.
        /// </summary>
        private string fCustomerIDName;
        private string fInputByName;
        private string fStock;
        /// <summary>
        /// Integer code from tag 17, kept unmapped like Side.
        /// </summary>
        private int fOrderType;
        private string fUserExecutor;
        private string fUserExecName;
        private string fClientAccName;
        private string fClientAccType;
        private string fUserFullName;

        public string GetTradeID()
        {
            return this.fTradeID;
        }

        public void SetTradeID(string fTradeID)
        {
            this.fTradeID = fTradeID;
        }
        public string GetTradeDate()
        {
            return this.fTradeDate;
        }

        public void SetTradeDate(string fTradeDate)
        {
            this.fTradeDate = fTradeDate;
        }
        public string GetTradeTime()
        {
            return this.fTradeTime;
        }

        public void SetTradeTime(string fTradeTime)
        {
            this.fTradeTime = fTradeTime;
        }
        public string GetJatsTradeTime()
        {
            return this.fJatsTradeTime;
        }

        public void SetJatsTradeTime(string fJatsTradeTime)
        {
            this.fJatsTradeTime = fJatsTradeTime;
        }
        public string GetTradeStatus()
        {
            return this.fTradeStatus;
        }

        public void SetTradeStatus(string fTradeStatus)
        {
            this.fTradeStatus = fTradeStatus;
        }
        public string GetJatsTradeNo()
        {
            return this.fJatsTradeNo;
        }

        public void SetJatsTradeNo(string fJatsTradeNo)
        {
            this.fJatsTradeNo = fJatsTradeNo;
        }
        public string GetJatsOrderNo()
        {
            return this.fJatsOrderNo;
        }

        public void SetJatsOrderNo(string fJatsOrderNo)
        {
            this.fJatsOrderNo = fJatsOrderNo;
        }
        public string GetRefBrokerCode()
        {
            return this.fRefBrokerCode;
        }

        public void SetRefBrokerCode(string fRefBrokerCode)
        {
            this.fRefBrokerCode = fRefBrokerCode;
        }
        public double GetPrice()
        {
            return this.fPrice;
        }

        public void SetPrice(double fPrice)
        {
            this.fPrice = fPrice;
        }
        public long GetQtyShares()
        {
            return this.fQtyShares;
        }

        public void SetQtyShares(long fQtyShares)
        {
            this.fQtyShares = fQtyShares;
        }
        public long GetQtyLeaves()
        {
            return this.fQtyLeaves;
        }

        public void SetQtyLeaves(long fQtyLeaves)
        {
            this.fQtyLeaves = fQtyLeaves;
        }
        public string GetOrderID()
        {
            return this.fOrderID;
        }

        public void SetOrderID(string fOrderID)
        {
            this.fOrderID = fOrderID;
        }
        public string GetCustomerID()
        {
            return this.fCustomerID;
        }

        public void SetCustomerID(string fCustomerID)
        {
            this.fCustomerID = fCustomerID;
        }
        public int GetSide()
        {
            return this.fSide;
        }

        public void SetSide(int fSide)
        {
            this.fSide = fSide;
        }
        public string GetBoardCode()
        {
            return this.fBoardCode;
        }

        public void SetBoardCode(string fBoardCode)
        {
            this.fBoardCode = fBoardCode;
        }
        public string GetInputBy()
        {
            return this.fInputBy;
        }

        public void SetInputBy(string fInputBy)
        {
            this.fInputBy = fInputBy;
        }
        public string GetCustomerIDName()
        {
            return this.fCustomerIDName;
        }

        public void SetCustomerIDName(string fCustomerIDName)
        {
            this.fCustomerIDName = fCustomerIDName;
        }
        public string GetInputByName()
        {
            return this.fInputByName;
        }

        public void SetInputByName(string fInputByName)
        {
            this.fInputByName = fInputByName;
        }
        public string GetStock()
        {
            return this.fStock;
        }

        public void SetStock(string fStock)
        {
            this.fStock = fStock;
        }
        public int GetOrderType()
        {
            return this.fOrderType;
        }

        public void SetOrderType(int fOrderType)
        {
            this.fOrderType = fOrderType;
        }
        public string GetUserExecutor()
        {
            return this.fUserExecutor;
        }

        public void SetUserExecutor(string fUserExecutor)
        {
            this.fUserExecutor = fUserExecutor;
        }
        public string GetUserExecName()
        {
            return this.fUserExecName;
        }

        public void SetUserExecName(string fUserExecName)
        {
            this.fUserExecName = fUserExecName;
        }
        public string GetClientAccName()
        {
            return this.fClientAccName;
        }

        public void SetClientAccName(string fClientAccName)
        {
            this.fClientAccName = fClientAccName;
        }
        public string GetClientAccType()
        {
            return this.fClientAccType;
        }

        public void SetClientAccType(string fClientAccType)
        {
            this.fClientAccType = fClientAccType;
        }
        public string GetUserFullName()
        {
            return this.fUserFullName;
        }

        public void SetUserFullName(string fUserFullName)
        {
            this.fUserFullName = fUserFullName;
        }

    }

    /// <summary>
    /// Decodes a trade message; layout and flag handling match the other response messages.
    /// </summary>
    public class TradeListRespond : TransactionMessage
    {
        /// <summary>
        /// Holds the enum's default value until AssignValue runs. After that it is only ever
        /// INSERT, UPDATE or DELETE.
        /// </summary>
        private TransactionMessage.ResponseFlagType responseType;
        /// <summary>
        /// Null until AssignValue copies slot 5 in. The undecoded text stays here even when parsing
        /// stops early.
        /// </summary>
        private String msgFieldRaw;

        /// <summary>
        /// Not null after construction unless SetFieldData(null) is called. ParseField swaps in a
        /// new object on every parse, so a reference taken earlier from GetFieldData keeps the
        /// earlier message's values.
        /// </summary>
        private TradeListRespondField field;

        /// <summary>
        /// An empty record is created up front, so GetFieldData returns an object with null and
        /// zero members before any message has been parsed.
        /// </summary>
        public TradeListRespond()
        {
            this.field = new TradeListRespondField();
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

        public TradeListRespondField GetFieldData()
        {
            return this.field;
        }

        /// <summary>
        /// The record stored here is dropped by the next AssignValue, because ParseField always
        /// creates its own record.
        /// </summary>
        public void SetFieldData(TradeListRespondField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Needs at least six slots, with slot 4 the flag and slot 5 the tagged record; always
        /// returns true.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            // The base class reads the header before the flag and record slots are used.
            base.AssignHeaderValue(arrData);

            if (arrData[4] != null)
            {
                // Matching is exact and case-sensitive, so "U" or " u" falls to the default case
                // and reads as INSERT.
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

            // If slot 5 is null it is stored as null. Split then throws inside ParseField's try,
            // and the record stays empty.
            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(this.GetMsgFieldRaw());

            return true;
        }


        /// <summary>
        /// Returns an empty string whatever has been parsed. GetMsgFieldRaw is the way to get the
        /// text.
        /// </summary>
        public string MsgToString()
        {

            return "";
        }

        /// <summary>
        /// EOT-separated "tag ETX value" pairs, e.g. "9\x03" + "500" sets QtyShares to 500 and
        /// "8\x03" + "12.5" sets Price to 12.5.
        /// </summary>
        private void ParseField(string raw)
        {
            try{
            // New record each call; if a conversion throws, every pair after it is dropped without
            // notice.
            this.field = new TradeListRespondField();

            // The text is split on EOT (char 4). An empty string yields one empty piece, which
            // holds no ETX and is skipped, so the record keeps its defaults.
            foreach (string val in raw.Split((char)4))
            {
                // Only token[0] and token[1] are read. For example, "4\x03A\x03B" stores
                // TradeStatus as "A" and drops "B".
                String[] token = val.Split((char)3);
                if (token.Length > 1)
                {
                    // Tags are compared as exact strings, so "09" or " 9" matches no case and is
                    // ignored. A repeated tag overwrites the earlier value.
                    switch (token[0])
                    {
                        case "0":
                            this.field.SetTradeID(token[1]);
                            break;
                        case "1":
                            this.field.SetTradeDate(token[1]);
                            break;
                        case "2":
                            this.field.SetTradeTime(token[1]);
                            break;
                        case "3":
                            this.field.SetJatsTradeTime(token[1]);
                            break;
                        case "4":
                            this.field.SetTradeStatus(token[1]);
                            break;
                        case "5":
                            this.field.SetJatsTradeNo(token[1]);
                            break;
                        case "6":
                            this.field.SetJatsOrderNo(token[1]);
                            break;
                        case "7":
                            this.field.SetRefBrokerCode(token[1]);
                            break;
                        case "8":
                            this.field.SetPrice(StringUtil.ToDouble(token[1]));
                            break;
                        case "9":
                            this.field.SetQtyShares(StringUtil.ToLong(token[1]));
                            break;
                        case "10":
                            this.field.SetQtyLeaves(StringUtil.ToLong(token[1]));
                            break;
                        case "11":
                            this.field.SetOrderID(token[1]);
                            break;
                        case "12":
                            this.field.SetCustomerID(token[1]);
                            break;
                        case "13":
                            // Side is stored as whatever integer StringUtil.ToInt returns, with no
                            // check against a set of allowed codes.
                            this.field.SetSide(StringUtil.ToInt(token[1]));
                            break;
                        case "14":
                            this.field.SetBoardCode(token[1]);
                            break;
                        case "15":
                            this.field.SetInputBy(token[1]);
                            break;
                        case "16":
                            this.field.SetStock(token[1]);
                            break;
                        case "17":
                            this.field.SetOrderType(StringUtil.ToInt(token[1]));
                            break;
                        case "18":
                            this.field.SetUserExecutor(token[1]);
                            break;
                        // Tags 19 and 20 are listed out of order but matched by value: 19 is
                        // CustomerIDName, 20 InputByName.
                        case "20":
                            this.field.SetInputByName(token[1]);
                            break;
                        case "19":
                            this.field.SetCustomerIDName(token[1]);
                            break;
                        case "21":
                            this.field.SetUserExecName(token[1]);
                            break;
                        case "22":
                            this.field.SetClientAccName(token[1]);
                            break;
                        case "23":
                            this.field.SetClientAccType(token[1]);
                            break;
                        case "24":
                            this.field.SetUserFullName(token[1]);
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
