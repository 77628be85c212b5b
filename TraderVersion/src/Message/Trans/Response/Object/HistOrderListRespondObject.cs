/*
 * Turns one historical order record from a transaction response into typed accessors.
 * HistOrderListRespond.AssignValue passes the whole array to AssignHeaderValue, maps the flag
 * letter at arrData[4] to a ResponseFlagType, and stores arrData[5] as the raw payload. It then
 * calls ParseField, which splits that payload into tag/value pairs and copies each recognised tag
 * into a fresh HistOrderListRespondField. Callers read the result through GetFieldData after
 * AssignValue has run. Until then GetFieldData returns the empty object made by the constructor,
 * unless SetFieldData replaced it. Every value is kept as the text received, except Side, which
 * goes through StringUtil.ToInt.
 */
using System;

using TraderVersion.Code.Message.Trans;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Trans.Response.Object
{
    /// <summary>
    /// Plain holder for one order row: 71 private fields, each with a getter and a setter and no
    /// validation, so setters accept null or any text. ParseField fills it by mapping numeric tags
    /// 0 through 70 onto these fields in the same order they are declared.
    /// </summary>
    public class HistOrderListRespondField
    {
        #region Private Field
        /// <summary>
        /// Tag 0. Each field below takes the next tag number in declaration order, so a field's tag
        /// is its zero-based position in this list; for example fSide is the eleventh field and
        /// comes from tag 10. A field whose tag never arrives in a payload stays null.
        /// </summary>
        private String fOrderID;
        private String fClientUsername;
        private String fSecurityCode;
        private String fBrokerCode;
        private String fOrderGroupID;
        private String fSalesCode;
        private String fOrderDate;
        private String fOrderTime;
        private String fJatsOrderTime;
        private String fJatsOrderNo;
        /// <summary>
        /// Tag 10, the only numeric field. It holds whatever StringUtil.ToInt returns for the
        /// received text, and reads 0 when the tag is absent from the payload.
        /// </summary>
        private int fSide;
        private String fOrderStatus;
        private String fOrderSession;
        private String fBoardCode;
        /// <summary>
        /// Quantity (tag 14) and price (tag 15) are kept as the exact text received. Any arithmetic
        /// has to convert them first, and a missing tag leaves null rather than zero.
        /// </summary>
        private String fQtyShares;
        private String fPrice;
        private String fHandlInst;
        private String fBrokerRef;
        /// <summary>
        /// Tag 18, stored as text; nothing in this class parses it as a timestamp or compares it
        /// with the other time fields.
        /// </summary>
        private String fLastUpdate;
        private String fPrevOrderID;
        private String fMsgStatus;
        private String fQtySharesMatch;
        private String fApprovedBy;
        private String fApprovedDate;
        private String fApprovedTime;
        private String fUserAmend;
        private String fUserWithdraw;
        private String fUserSplit;
        private String fTradingLimit;
        private String fStockBalance;
        private String fPriceMatch;
        private String fShortSell;
        private String fPrevJatsOrderNo;
        private String fOrderIDPartner;
        private String fInBasket;
        /// <summary>
        /// Tags 35 to 39: the send and arrive times for withdraw and amend, plus the last match
        /// time. They are separate strings in whatever format the sender uses, and nothing here
        /// checks their order.
        /// </summary>
        private String fWithdrawSendTime;
        private String fWithdrawArriveTime;
        private String fAmendSendTime;
        private String fAmendArriveTime;
        private String fLastMatchTime;
        private String fSplitQty;
        private String fUserType;
        private String fNextJatsOrderNo;
        private String fNextOrderID;
        /// <summary>
        /// Tag 44, kept as text; no quantity in this class is derived from it.
        /// </summary>
        private String fSharePerLot;
        private String fMarketType;
        private String fCurrency;
        private String fPrevDoneVol;
        private String fLiquidity;
        private String fCurrentRatio;
        private String fOfficeID;
        private String fSalesPersonID;
        private String fControllerID;
        private String fDealerID;
        private String fSendTime;
        /// <summary>
        /// Tags 55 and 56 are stored as received, with no address parsing or format check.
        /// </summary>
        private String fClientIP;
        private String fClientLocalIP;
        private String fClientCompInfo;
        private String fInputBy;
        private String fPreOpening;
        private String fGlobalOrderID;
        private String fOpenTime;
        private String fContraBroker;
        private String fNeedApproveBy;
        private String fInvestorID;
        private String fOrderRuleID;
        private String fUserAccountID;
        private String fAccount;
        private String fUserReject;
        private String fUserExecutor;

        /// <summary>
        /// Tag 70, the highest tag ParseField recognises. SetClientID writes here even though its
        /// parameter has a different name.
        /// </summary>
        private String fClientID;

        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every string field null and Side at 0. HistOrderListRespond builds one of these
        /// when it is constructed and again at the start of every ParseField call.
        /// </summary>
        public HistOrderListRespondField()
        {
           
        }
        #endregion

        #region Setter/Getter

        /// <summary>
        /// The accessors below are direct reads and writes of a single field, with no copying,
        /// trimming or validation. ParseField is the caller that uses the setters.
        /// </summary>
        public String GetOrderID()
        {
            return fOrderID;
        }
        public void SetOrderID(String fOrderID)
        {
            this.fOrderID = fOrderID;
        }
        public String GetClientUsername()
        {
            return fClientUsername;
        }
        public void SetClientUsername(String fClientUsername)
        {
            this.fClientUsername = fClientUsername;
        }
        public String GetSecurityCode()
        {
            return fSecurityCode;
        }
        public void SetSecurityCode(String fSecurityCode)
        {
            this.fSecurityCode = fSecurityCode;
        }
        public String GetBrokerCode()
        {
            return fBrokerCode;
        }
        public void SetBrokerCode(String fBrokerCode)
        {
            this.fBrokerCode = fBrokerCode;
        }
        public String GetOrderGroupID()
        {
            return fOrderGroupID;
        }
        public void SetOrderGroupID(String fOrderGroupID)
        {
            this.fOrderGroupID = fOrderGroupID;
        }
        public String GetSalesCode()
        {
            return fSalesCode;
        }
        public void SetSalesCode(String fSalesCode)
        {
            this.fSalesCode = fSalesCode;
        }
        public String GetOrderDate()
        {
            return fOrderDate;
        }
        public void SetOrderDate(String fOrderDate)
        {
            this.fOrderDate = fOrderDate;
        }
        public String GetOrderTime()
        {
            return fOrderTime;
        }
        public void SetOrderTime(String fOrderTime)
        {
            this.fOrderTime = fOrderTime;
        }
        public String GetJatsOrderTime()
        {
            return fJatsOrderTime;
        }
        public void SetJatsOrderTime(String fJatsOrderTime)
        {
            this.fJatsOrderTime = fJatsOrderTime;
        }
        public String GetJatsOrderNo()
        {
            return fJatsOrderNo;
        }
        public void SetJatsOrderNo(String fJatsOrderNo)
        {
            this.fJatsOrderNo = fJatsOrderNo;
        }
        /// <summary>
        /// Returns the converted tag 10 value, or 0 when tag 10 was not in the last parsed payload.
        /// </summary>
        public int GetSide()
        {
            return fSide;
        }
        public void SetSide(int fSide)
        {
            this.fSide = fSide;
        }
        public String GetOrderStatus()
        {
            return fOrderStatus;
        }
        public void SetOrderStatus(String fOrderStatus)
        {
            this.fOrderStatus = fOrderStatus;
        }
        public String GetOrderSession()
        {
            return fOrderSession;
        }
        public void SetOrderSession(String fOrderSession)
        {
            this.fOrderSession = fOrderSession;
        }
        public String GetBoardCode()
        {
            return fBoardCode;
        }
        public void SetBoardCode(String fBoardCode)
        {
            this.fBoardCode = fBoardCode;
        }
        /// <summary>
        /// Returns the tag 14 text unchanged, or null if the tag was absent.
        /// </summary>
        public String GetQtyShares()
        {
            return fQtyShares;
        }
        public void SetQtyShares(String fQtyShares)
        {
            this.fQtyShares = fQtyShares;
        }
        /// <summary>
        /// Returns the tag 15 text unchanged. A caller needing a number must parse it and handle
        /// null.
        /// </summary>
        public String GetPrice()
        {
            return fPrice;
        }
        public void SetPrice(String fPrice)
        {
            this.fPrice = fPrice;
        }
        public String GetHandlInst()
        {
            return fHandlInst;
        }
        public void SetHandlInst(String fHandlInst)
        {
            this.fHandlInst = fHandlInst;
        }
        public String GetBrokerRef()
        {
            return fBrokerRef;
        }
        public void SetBrokerRef(String fBrokerRef)
        {
            this.fBrokerRef = fBrokerRef;
        }
        public String GetLastUpdate()
        {
            return fLastUpdate;
        }
        public void SetLastUpdate(String fLastUpdate)
        {
            this.fLastUpdate = fLastUpdate;
        }
        public String GetPrevOrderID()
        {
            return fPrevOrderID;
        }
        public void SetPrevOrderID(String fPrevOrderID)
        {
            this.fPrevOrderID = fPrevOrderID;
        }
        public String GetMsgStatus()
        {
            return fMsgStatus;
        }
        public void SetMsgStatus(String fMsgStatus)
        {
            this.fMsgStatus = fMsgStatus;
        }
        public String GetQtySharesMatch()
        {
            return fQtySharesMatch;
        }
        public void SetQtySharesMatch(String fQtySharesMatch)
        {
            this.fQtySharesMatch = fQtySharesMatch;
        }
        public String GetApprovedBy()
        {
            return fApprovedBy;
        }
        public void SetApprovedBy(String fApprovedBy)
        {
            this.fApprovedBy = fApprovedBy;
        }
        public String GetApprovedDate()
        {
            return fApprovedDate;
        }
        public void SetApprovedDate(String fApprovedDate)
        {
            this.fApprovedDate = fApprovedDate;
        }
        public String GetApprovedTime()
        {
            return fApprovedTime;
        }
        public void SetApprovedTime(String fApprovedTime)
        {
            this.fApprovedTime = fApprovedTime;
        }
        /// <summary>
        /// UserAmend, UserWithdraw and UserSplit (tags 25 to 27) are independent strings; setting
        /// one leaves the others untouched.
        /// </summary>
        public String GetUserAmend()
        {
            return fUserAmend;
        }
        public void SetUserAmend(String fUserAmend)
        {
            this.fUserAmend = fUserAmend;
        }
        public String GetUserWithdraw()
        {
            return fUserWithdraw;
        }
        public void SetUserWithdraw(String fUserWithdraw)
        {
            this.fUserWithdraw = fUserWithdraw;
        }
        public String GetUserSplit()
        {
            return fUserSplit;
        }
        public void SetUserSplit(String fUserSplit)
        {
            this.fUserSplit = fUserSplit;
        }
        public String GetTradingLimit()
        {
            return fTradingLimit;
        }
        public void SetTradingLimit(String fTradingLimit)
        {
            this.fTradingLimit = fTradingLimit;
        }
        public String GetStockBalance()
        {
            return fStockBalance;
        }
        public void SetStockBalance(String fStockBalance)
        {
            this.fStockBalance = fStockBalance;
        }
        public String GetPriceMatch()
        {
            return fPriceMatch;
        }
        public void SetPriceMatch(String fPriceMatch)
        {
            this.fPriceMatch = fPriceMatch;
        }
        public String GetShortSell()
        {
            return fShortSell;
        }
        public void SetShortSell(String fShortSell)
        {
            this.fShortSell = fShortSell;
        }
        public String GetPrevJatsOrderNo()
        {
            return fPrevJatsOrderNo;
        }
        public void SetPrevJatsOrderNo(String fPrevJatsOrderNo)
        {
            this.fPrevJatsOrderNo = fPrevJatsOrderNo;
        }
        public String GetOrderIDPartner()
        {
            return fOrderIDPartner;
        }
        public void SetOrderIDPartner(String fOrderIDPartner)
        {
            this.fOrderIDPartner = fOrderIDPartner;
        }
        public String GetInBasket()
        {
            return fInBasket;
        }
        public void SetInBasket(String fInBasket)
        {
            this.fInBasket = fInBasket;
        }
        /// <summary>
        /// GetWithdrawSendTime and GetWithdrawArriveTime return the two strings exactly as
        /// received; no duration between them is computed here.
        /// </summary>
        public String GetWithdrawSendTime()
        {
            return fWithdrawSendTime;
        }
        public void SetWithdrawSendTime(String fWithdrawSendTime)
        {
            this.fWithdrawSendTime = fWithdrawSendTime;
        }
        public String GetWithdrawArriveTime()
        {
            return fWithdrawArriveTime;
        }
        public void SetWithdrawArriveTime(String fWithdrawArriveTime)
        {
            this.fWithdrawArriveTime = fWithdrawArriveTime;
        }
        public String GetAmendSendTime()
        {
            return fAmendSendTime;
        }
        public void SetAmendSendTime(String fAmendSendTime)
        {
            this.fAmendSendTime = fAmendSendTime;
        }
        public String GetAmendArriveTime()
        {
            return fAmendArriveTime;
        }
        public void SetAmendArriveTime(String fAmendArriveTime)
        {
            this.fAmendArriveTime = fAmendArriveTime;
        }
        public String GetLastMatchTime()
        {
            return fLastMatchTime;
        }
        public void SetLastMatchTime(String fLastMatchTime)
        {
            this.fLastMatchTime = fLastMatchTime;
        }
        public String GetSplitQty()
        {
            return fSplitQty;
        }
        public void SetSplitQty(String fSplitQty)
        {
            this.fSplitQty = fSplitQty;
        }
        public String GetUserType()
        {
            return fUserType;
        }
        public void SetUserType(String fUserType)
        {
            this.fUserType = fUserType;
        }
        public String GetNextJatsOrderNo()
        {
            return fNextJatsOrderNo;
        }
        public void SetNextJatsOrderNo(String fNextJatsOrderNo)
        {
            this.fNextJatsOrderNo = fNextJatsOrderNo;
        }
        public String GetNextOrderID()
        {
            return fNextOrderID;
        }
        public void SetNextOrderID(String fNextOrderID)
        {
            this.fNextOrderID = fNextOrderID;
        }
        /// <summary>
        /// Returns the tag 44 text unchanged.
        /// </summary>
        public String GetSharePerLot()
        {
            return fSharePerLot;
        }
        public void SetSharePerLot(String fSharePerLot)
        {
            this.fSharePerLot = fSharePerLot;
        }
        public String GetMarketType()
        {
            return fMarketType;
        }
        public void SetMarketType(String fMarketType)
        {
            this.fMarketType = fMarketType;
        }
        public String GetCurrency()
        {
            return fCurrency;
        }
        public void SetCurrency(String fCurrency)
        {
            this.fCurrency = fCurrency;
        }
        public String GetPrevDoneVol()
        {
            return fPrevDoneVol;
        }
        public void SetPrevDoneVol(String fPrevDoneVol)
        {
            this.fPrevDoneVol = fPrevDoneVol;
        }
        public String GetLiquidity()
        {
            return fLiquidity;
        }
        public void SetLiquidity(String fLiquidity)
        {
            this.fLiquidity = fLiquidity;
        }
        public String GetCurrentRatio()
        {
            return fCurrentRatio;
        }
        public void SetCurrentRatio(String fCurrentRatio)
        {
            this.fCurrentRatio = fCurrentRatio;
        }
        public String GetOfficeID()
        {
            return fOfficeID;
        }
        public void SetOfficeID(String fOfficeID)
        {
            this.fOfficeID = fOfficeID;
        }
        public String GetSalesPersonID()
        {
            return fSalesPersonID;
        }
        public void SetSalesPersonID(String fSalesPersonID)
        {
            this.fSalesPersonID = fSalesPersonID;
        }
        public String GetControllerID()
        {
            return fControllerID;
        }
        public void SetControllerID(String fControllerID)
        {
            this.fControllerID = fControllerID;
        }
        public String GetDealerID()
        {
            return fDealerID;
        }
        public void SetDealerID(String fDealerID)
        {
            this.fDealerID = fDealerID;
        }
        public String GetSendTime()
        {
            return fSendTime;
        }
        public void SetSendTime(String fSendTime)
        {
            this.fSendTime = fSendTime;
        }
        /// <summary>
        /// Returns the tag 55 text; the local address from tag 56 is kept separately.
        /// </summary>
        public String GetClientIP()
        {
            return fClientIP;
        }
        public void SetClientIP(String fClientIP)
        {
            this.fClientIP = fClientIP;
        }
        public String GetClientLocalIP()
        {
            return fClientLocalIP;
        }
        public void SetClientLocalIP(String fClientLocalIP)
        {
            this.fClientLocalIP = fClientLocalIP;
        }
        public String GetClientCompInfo()
        {
            return fClientCompInfo;
        }
        public void SetClientCompInfo(String fClientCompInfo)
        {
            this.fClientCompInfo = fClientCompInfo;
        }
        public String GetInputBy()
        {
            return fInputBy;
        }
        public void SetInputBy(String fInputBy)
        {
            this.fInputBy = fInputBy;
        }
        public String GetPreOpening()
        {
            return fPreOpening;
        }
        public void SetPreOpening(String fPreOpening)
        {
            this.fPreOpening = fPreOpening;
        }
        public String GetGlobalOrderID()
        {
            return fGlobalOrderID;
        }
        public void SetGlobalOrderID(String fGlobalOrderID)
        {
            this.fGlobalOrderID = fGlobalOrderID;
        }
        public String GetOpenTime()
        {
            return fOpenTime;
        }
        public void SetOpenTime(String fOpenTime)
        {
            this.fOpenTime = fOpenTime;
        }
        public String GetContraBroker()
        {
            return fContraBroker;
        }
        public void SetContraBroker(String fContraBroker)
        {
            this.fContraBroker = fContraBroker;
        }
        public String GetNeedApproveBy()
        {
            return fNeedApproveBy;
        }
        public void SetNeedApproveBy(String fNeedApproveBy)
        {
            this.fNeedApproveBy = fNeedApproveBy;
        }
        public String GetInvestorID()
        {
            return fInvestorID;
        }
        public void SetInvestorID(String fInvestorID)
        {
            this.fInvestorID = fInvestorID;
        }
        public String GetOrderRuleID()
        {
            return fOrderRuleID;
        }
        public void SetOrderRuleID(String fOrderRuleID)
        {
            this.fOrderRuleID = fOrderRuleID;
        }
        public String GetUserAccountID()
        {
            return fUserAccountID;
        }
        public void SetUserAccountID(String fUserAccountID)
        {
            this.fUserAccountID = fUserAccountID;
        }
        public String GetAccount()
        {
            return fAccount;
        }
        public void SetAccount(String fAccount)
        {
            this.fAccount = fAccount;
        }
        public String GetUserReject()
        {
            return fUserReject;
        }
        public void SetUserReject(String fUserReject)
        {
            this.fUserReject = fUserReject;
        }
        public String GetUserExecutor()
        {
            return fUserExecutor;
        }
        public void SetUserExecutor(String fUserExecutor)
        {
            this.fUserExecutor = fUserExecutor;
        }
        /// <summary>
        /// Returns the value stored from tag 70.
        /// </summary>
        public String GetClientID()
        {
            return fClientID;
        }

        public void SetClientID(String fCustomerID)
        {
            this.fClientID = fCustomerID;
        }
        #endregion
    }

    /// <summary>
    /// Message wrapper that owns one HistOrderListRespondField, together with the response flag and
    /// raw payload it was built from. Every call to AssignValue replaces all three.
    /// </summary>
    public class HistOrderListRespond : TransactionMessage
    {
        #region Constructor
        public HistOrderListRespond()
        {
            // Gives GetFieldData a non-null, all-empty object before any message is assigned.
            field = new HistOrderListRespondField();
        }
        #endregion

        #region Setter and Getter
        /// <summary>
        /// Set from arrData[4] in AssignValue. Until then it holds the enum's default value.
        /// </summary>
        private ResponseFlagType responseType;
        /// <summary>
        /// The unsplit tag/value payload from arrData[5], kept so callers can re-read exactly what
        /// ParseField was given.
        /// </summary>
        private String msgFieldRaw;
        /// <summary>
        /// Replaced by a new instance on every ParseField call, so a reference obtained earlier
        /// from GetFieldData keeps the previous message's data.
        /// </summary>
        private HistOrderListRespondField field;

        /// <summary>
        /// Public, so a caller can change the flag that AssignValue derived; the next AssignValue
        /// overwrites it again.
        /// </summary>
        public void SetResponseType(ResponseFlagType reqType)
        {
            responseType = reqType;
        }

        /// <summary>
        /// Only stores the text and does not re-run ParseField, so GetFieldData keeps reflecting
        /// the last payload that was actually parsed.
        /// </summary>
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

        /// <summary>
        /// Returns the live object rather than a copy, so calling its setters changes this
        /// message's data.
        /// </summary>
        public HistOrderListRespondField GetFieldData()
        {
            return field;
        }

        /// <summary>
        /// Swaps in a caller-built object. The next AssignValue discards it, because ParseField
        /// allocates a new one first thing.
        /// </summary>
        public void SetFieldData(HistOrderListRespondField _field)
        {
            field = _field;
        }
        #endregion

        #region IMessage Interface
        /// <summary>
        /// Expects arrData to have at least six entries. The whole array goes to AssignHeaderValue
        /// first, then index 4 supplies the flag and index 5 the payload. A shorter array throws
        /// IndexOutOfRangeException here, outside ParseField's catch. Returns true once it reaches
        /// the end, even when the payload yielded no recognised tags.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);

            // Flag letters are matched case-sensitively. For example "u" gives UPDATE, while "U",
            // an empty string, null or any other text falls to the default and is treated as
            // INSERT.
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

            // The raw payload is stored before parsing, so GetMsgFieldRaw returns it even if
            // ParseField stops part way.
            SetMsgFieldRaw(arrData[5]);
            // ParseField reads the payload back through the getter, so it parses exactly the
            // stored string.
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
            // Any exception is swallowed, for instance a null raw string making Split throw. The
            // field object then keeps only the tags set before the throw, and AssignValue still
            // returns true.
            try
            {
                // Starting from a new object means tags missing from this payload read as null or
                // 0, instead of carrying over values from an earlier message.
                field = new HistOrderListRespondField();


                String[] arrRawPerTag = raw.Split('\u0004');
                String[] temp;


                foreach (String item in arrRawPerTag)
                {
                    temp = item.Split('\u0003');
                    if (temp.Length > 1)
                    {
                        // Tags not listed here, such as "71" or " 0" with a leading space, match
                        // no case and are ignored. A tag repeated within one payload keeps its
                        // last value.
                        switch (temp[0])
                        {
                            case "0":   //ORDER ID
                                field.SetOrderID(temp[1]);
                                break;
                            case "1":   //CLIENT USERNAME
                                field.SetClientUsername(temp[1]);
                                break;
                            case "2":   //SECURITY CODE
                                field.SetSecurityCode(temp[1]);
                                break;
                            case "3":   //BROKER CODE
                                field.SetBrokerCode(temp[1]);
                                break;
                            case "4":   //ORDER GROUP ID
                                field.SetOrderGroupID(temp[1]);
                                break;
                            case "5":   //SALES CODE
                                field.SetSalesCode(temp[1]);
                                break;
                            case "6":   //ORDER DATE
                                field.SetOrderDate(temp[1]);
                                break;
                            case "7":   //ORDER TIME
                                field.SetOrderTime(temp[1]);
                                break;
                            case "8":   //JATS ORDER TIME
                                field.SetJatsOrderTime(temp[1]);
                                break;
                            case "9":   //JATS ORDER NO
                                field.SetJatsOrderNo(temp[1]);
                                break;
                            case "10":  //SIDE
                                // Side is the only tag converted at parse time; every other case
                                // stores the exact text received.
                                field.SetSide(StringUtil.ToInt(temp[1]));
                                break;
                            case "11":  //ORDER STAUS
                                field.SetOrderStatus(temp[1]);
                                break;
                            case "12":  //ORDER SESSION
                                field.SetOrderSession(temp[1]);
                                break;
                            case "13":  //BOARD CODE
                                field.SetBoardCode(temp[1]);
                                break;
                            case "14":  //QTY SHARES
                                field.SetQtyShares(temp[1]);
                                break;
                            case "15":  //PRICE
                                field.SetPrice(temp[1]);
                                break;
                            case "16":  //HANDL INST
                                field.SetHandlInst(temp[1]);
                                break;
                            case "17":  //BROKER REF
                                field.SetBrokerRef(temp[1]);
                                break;

                            case "18":  //LAST UPDATE
                                field.SetLastUpdate(temp[1]);
                                break;

                            case "19":  //PREV ORDER ID
                                field.SetPrevOrderID(temp[1]);
                                break;

                            case "20":  //MSG STATUS
                                field.SetMsgStatus(temp[1]);
                                break;

                            case "21":  //QTY SHARES MATCH
                                field.SetQtySharesMatch(temp[1]);
                                break;

                            case "22":  //APPROVED BY
                                field.SetApprovedBy(temp[1]);
                                break;

                            case "23":  //APPROVED DATE
                                field.SetApprovedDate(temp[1]);
                                break;

                            case "24":  //APPROVED TIME
                                field.SetApprovedTime(temp[1]);
                                break;

                            case "25":  //USER AMEND
                                field.SetUserAmend(temp[1]);
                                break;

                            case "26":  //USER WITHDRAW
                                field.SetUserWithdraw(temp[1]);
                                break;

                            case "27":  //USER SPLIT
                                field.SetUserSplit(temp[1]);
                                break;

                            case "28":  //TRADING LIMIT
                                field.SetTradingLimit(temp[1]);
                                break;

                            case "29":  //STOCK BALANCE
                                field.SetStockBalance(temp[1]);
                                break;

                            case "30":  //PRICE MATCH
                                field.SetPriceMatch(temp[1]);
                                break;

                            case "31":  //SHORT SELL
                                field.SetShortSell(temp[1]);
                                break;

                            case "32":  //PREV JATS ORDER NO
                                field.SetPrevJatsOrderNo(temp[1]);
                                break;

                            case "33":  //ORDER ID PARTNER
                                field.SetOrderIDPartner(temp[1]);
                                break;

                            case "34":  //IN BASKET
                                field.SetInBasket(temp[1]);
                                break;

                            case "35":  //WITHDRAW SEND TIME
                                field.SetWithdrawSendTime(temp[1]);
                                break;

                            case "36":  //WITHDRAW ARRIVE TIME
                                field.SetWithdrawArriveTime(temp[1]);
                                break;

                            case "37":  //AMEND SEND TIME
                                field.SetAmendSendTime(temp[1]);
                                break;

                            case "38":  //AMEND ARRIVE TIME
                                field.SetAmendArriveTime(temp[1]);
                                break;

                            case "39":  //LAST MATCH TIME
                                field.SetLastMatchTime(temp[1]);
                                break;

                            case "40":  //SPLIT QTY
                                field.SetSplitQty(temp[1]);
                                break;

                            case "41":  //USER TYPE
                                field.SetUserType(temp[1]);
                                break;

                            case "42":  //NEXT JATS ORDER NO
                                field.SetNextJatsOrderNo(temp[1]);
                                break;

                            case "43":  //NEXT ORDER ID
                                field.SetNextOrderID(temp[1]);
                                break;

                            case "44":  //SHARE PER LOT
                                field.SetSharePerLot(temp[1]);
                                break;

                            case "45":  //MARKET TYPE
                                field.SetMarketType(temp[1]);
                                break;

                            case "46":  //CURRENCY
                                field.SetCurrency(temp[1]);
                                break;

                            case "47":  //PREV DONE VOL
                                field.SetPrevDoneVol(temp[1]);
                                break;

                            case "48":  //LIQUIDITY
                                field.SetLiquidity(temp[1]);
                                break;

                            case "49":  //CURRENT RATIO
                                field.SetCurrentRatio(temp[1]);
                                break;

                            case "50":  //OFFICE ID
                                field.SetOfficeID(temp[1]);
                                break;

                            case "51":  //SALES PERSON ID
                                field.SetSalesPersonID(temp[1]);
                                break;

                            case "52":  //CONTROLLER ID
                                field.SetControllerID(temp[1]);
                                break;

                            case "53":  //DEALER ID
                                field.SetDealerID(temp[1]);
                                break;

                            case "54":  //SEND TIME
                                field.SetSendTime(temp[1]);
                                break;

                            case "55":  //CLIENT IP
                                field.SetClientIP(temp[1]);
                                break;

                            case "56":  //CLIENT LOCAL IP
                                field.SetClientLocalIP(temp[1]);
                                break;

                            case "57":  //CLIENT COMP. INFO
                                field.SetClientCompInfo(temp[1]);
                                break;

                            case "58":  //INPUT BY
                                field.SetInputBy(temp[1]);
                                break;

                            case "59":  //PRE OPENING
                                field.SetPreOpening(temp[1]);
                                break;

                            case "60":  //GLOBAL ORDER ID
                                field.SetGlobalOrderID(temp[1]);
                                break;

                            case "61":  //OPEN TIME
                                field.SetOpenTime(temp[1]);
                                break;

                            case "62":  //CONTRA BROKER
                                field.SetContraBroker(temp[1]);
                                break;

                            case "63":  //NEED APPROVE BY
                                field.SetNeedApproveBy(temp[1]);
                                break;

                            case "64":  //INVESTOR ID
                                field.SetInvestorID(temp[1]);
                                break;

                            case "65":  //ORDER RULE ID
                                field.SetOrderRuleID(temp[1]);
                                break;

                            case "66":  //USER ACCOUNT ID
                                field.SetUserAccountID(temp[1]);
                                break;

                            case "67":  //ACCOUNT
                                field.SetAccount(temp[1]);
                                break;

                            case "68":  //USER REJECT
                                field.SetUserReject(temp[1]);
                                break;

                            case "69":  //USER EXECUTOR
                                field.SetUserExecutor(temp[1]);
                                break;

                            // Last case in the table. Any tag number above 70 falls through the
                            // switch without effect.
                            case "70":  //Client ID
                                field.SetClientID(temp[1]);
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
