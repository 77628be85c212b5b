using System;
using TraderVersion.Utililty;
using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Message.Trans.Response.Object
{
    /// <summary>
    /// One order record from an order-list response; all values arrive as text tagged by number and
    /// are filled in by OrderListRespond.ParseField.
    /// </summary>
    public class OrderListRespondField
    {
        /// <summary>
        /// Strings start as null and numbers as 0 until ParseField sets them. Each field maps to
        /// one numbered tag, for example fOrderID to tag 0 and fQtySharesMatch to tag 21.
        /// </summary>
        private string fOrderID;
        private string fClientUsername;
        private string fSecurityCode;
        private string fBrokerCode;
        private string fOrderGroupID;
        private string fSalesCode;
        private string fOrderDate;
        private string fOrderTime;
        private string fJatsOrderTime;
        private string fJatsOrderNo;
        private int fSide;
        private string fOrderStatus;
        private string fOrderSession;
        private string fBoardCode;
        private long fQtyShares;
        private double fPrice;
        private string fHandlInst;
        private string fBrokerRef;
        private string fLastUpdate;
        private string fPrevOrderID;
        private string fMsgStatus;
        private long fQtySharesMatch;
        private string fApprovedBy;
        private string fApprovedDate;
        private string fApprovedTime;
        private string fUserAmend;
        private string fUserWithdraw;
        private string fUserSplit;
        private double fTradingLimit;
        private double fStockBalance;
        private double fPriceMatch;
        private double fShortSell;
        private string fPrevJatsOrderNo;
        private string fOrderIDPartner;
        private string fInBasket;
        private string fWithdrawSendTime;
        private string fWithdrawArriveTime;
        private string fAmendSendTime;
        private string fAmendArriveTime;
        private string fLastMatchTime;
        private int fSplitQty;
        private string fUserType;
        private string fNextJatsOrderNo;
        private string fNextOrderID;
        private int fSharePerLot;
        private string fMarketType;
        private string fCurrency;
        private long fPrevDoneVol;
        private double fLiquidity;
        private double fCurrentRatio;
        private string fOfficeID;
        private string fSalesPersonID;
        private string fControllerID;
        private string fDealerID;
        private string fSendTime;
        private string fClientIP;
        private string fClientLocalIP;
        private string fClientCompInfo;
        private string fInputBy;
        private string fPreOpening;
        private string fGlobalOrderID;
        private string fOpenTime;
        private string fContraBroker;
        private string fNeedApproveBy;
        private string fInvestorID;
        private string fOrderRuleID;
        private string fUserAccountID;
        private string fAccount;
        private string fUserReject;
        private string fUserExecutor;
        private string fClientID;
        private long fQtySharesTradeDone;
        private string fSettleDate;
        private string fInstruction;
        private string fClientAccountName;

        /// <summary>
        /// These three start as empty strings rather than null, so their getters return "" when the
        /// server omits the tags.
        /// </summary>
        private string fOrderSource = "";
        private string fClientFullName = "";
        /// <summary>
        /// This field is public, so code can write it directly as well as through SetTSMode.
        /// GetTSMode reads whatever was stored last.
        /// </summary>
        public string fTSMode = "";

        /// <summary>
        /// Each plain Get/Set pair stores and returns its value unchanged, with no checks. Only
        /// GetSharePerLot, GetInstruction and GetTSMode alter the value on read.
        /// </summary>
        public string GetOrderID()
        {
            return fOrderID;
        }
        public void SetOrderID(string fOrderID)
        {
            this.fOrderID = fOrderID;
        }
        public string GetClientUsername()
        {
            return fClientUsername;
        }
        public void SetClientUsername(string fClientUsername)
        {
            this.fClientUsername = fClientUsername;
        }
        public string GetSecurityCode()
        {
            return fSecurityCode;
        }
        public void SetSecurityCode(string fSecurityCode)
        {
            this.fSecurityCode = fSecurityCode;
        }
        public string GetBrokerCode()
        {
            return fBrokerCode;
        }
        public void SetBrokerCode(string fBrokerCode)
        {
            this.fBrokerCode = fBrokerCode;
        }
        public string GetOrderGroupID()
        {
            return fOrderGroupID;
        }
        public void SetOrderGroupID(string fOrderGroupID)
        {
            this.fOrderGroupID = fOrderGroupID;
        }
        public string GetSalesCode()
        {
            return fSalesCode;
        }
        public void SetSalesCode(string fSalesCode)
        {
            this.fSalesCode = fSalesCode;
        }
        public string GetOrderDate()
        {
            return fOrderDate;
        }
        public void SetOrderDate(string fOrderDate)
        {
            this.fOrderDate = fOrderDate;
        }
        public string GetOrderTime()
        {
            return fOrderTime;
        }
        public void SetOrderTime(string fOrderTime)
        {
            this.fOrderTime = fOrderTime;
        }
        public string GetJatsOrderTime()
        {
            return fJatsOrderTime;
        }
        public void SetJatsOrderTime(string fJatsOrderTime)
        {
            this.fJatsOrderTime = fJatsOrderTime;
        }
        /// <summary>
        /// StatusJats reads this number. A one-character value such as "7" counts there the same as
        /// an empty one.
        /// </summary>
        public string GetJatsOrderNo()
        {
            return fJatsOrderNo;
        }
        public void SetJatsOrderNo(string fJatsOrderNo)
        {
            this.fJatsOrderNo = fJatsOrderNo;
        }
        /// <summary>
        /// Side is held as an int converted from tag 10 by StringUtil.ToInt. This class gives no
        /// meaning to its values.
        /// </summary>
        public int GetSide()
        {
            return fSide;
        }
        public void SetSide(int fSide)
        {
            this.fSide = fSide;
        }
        /// <summary>
        /// The raw status code drives both StatusInternal and StatusJats, which recompute on every
        /// read, so setting it changes both labels at once.
        /// </summary>
        public string GetOrderStatus()
        {
            return fOrderStatus;
        }
        public void SetOrderStatus(string fOrderStatus)
        {
            this.fOrderStatus = fOrderStatus;
        }
        public string GetOrderSession()
        {
            return fOrderSession;
        }
        public void SetOrderSession(string fOrderSession)
        {
            this.fOrderSession = fOrderSession;
        }
        public string GetBoardCode()
        {
            return fBoardCode;
        }
        public void SetBoardCode(string fBoardCode)
        {
            this.fBoardCode = fBoardCode;
        }
        /// <summary>
        /// Share quantity from tag 14, converted with StringUtil.ToLong. It is kept in shares and
        /// not divided by the lot size here.
        /// </summary>
        public long GetQtyShares()
        {
            return fQtyShares;
        }
        public void SetQtyShares(long fQtyShares)
        {
            this.fQtyShares= fQtyShares;
        }
        public double GetPrice()
        {
            return fPrice;
        }
        public void SetPrice(double fPrice)
        {
            this.fPrice = fPrice;
        }
        public string GetHandlInst()
        {
            return fHandlInst;
        }
        public void SetHandlInst(string fHandlInst)
        {
            this.fHandlInst = fHandlInst;
        }
        public string GetBrokerRef()
        {
            return fBrokerRef;
        }
        public void SetBrokerRef(string fBrokerRef)
        {
            this.fBrokerRef = fBrokerRef;
        }
        public string GetLastUpdate()
        {
            return fLastUpdate;
        }
        public void SetLastUpdate(string fLastUpdate)
        {
            this.fLastUpdate = fLastUpdate;
        }
        public string GetPrevOrderID()
        {
            return fPrevOrderID;
        }
        public void SetPrevOrderID(string fPrevOrderID)
        {
            this.fPrevOrderID = fPrevOrderID;
        }
        public string GetMsgStatus()
        {
            return fMsgStatus;
        }
        public void SetMsgStatus(string fMsgStatus)
        {
            this.fMsgStatus = fMsgStatus;
        }
        /// <summary>
        /// Matched share count from tag 21. StatusInternal uses only whether it is above zero, to
        /// tell "W-P" from "W".
        /// </summary>
        public long GetQtySharesMatch()
        {
            return fQtySharesMatch;
        }
        public void SetQtySharesMatch(long fQtySharesMatch)
        {
            this.fQtySharesMatch = fQtySharesMatch;
        }
        public string GetApprovedBy()
        {
            return fApprovedBy;
        }
        public void SetApprovedBy(string fApprovedBy)
        {
            this.fApprovedBy = fApprovedBy;
        }
        public string GetApprovedDate()
        {
            return fApprovedDate;
        }
        public void SetApprovedDate(string fApprovedDate)
        {
            this.fApprovedDate = fApprovedDate;
        }
        public string GetApprovedTime()
        {
            return fApprovedTime;
        }
        public void SetApprovedTime(string fApprovedTime)
        {
            this.fApprovedTime = fApprovedTime;
        }
        public string GetUserAmend()
        {
            return fUserAmend;
        }
        public void SetUserAmend(string fUserAmend)
        {
            this.fUserAmend = fUserAmend;
        }
        public string GetUserWithdraw()
        {
            return fUserWithdraw;
        }
        public void SetUserWithdraw(string fUserWithdraw)
        {
            this.fUserWithdraw = fUserWithdraw;
        }
        /// <summary>
        /// Kept as a string here, unlike the int UserSplit of the split-list record.
        /// </summary>
        public string GetUserSplit()
        {
            return fUserSplit;
        }
        public void SetUserSplit(string fUserSplit)
        {
            this.fUserSplit = fUserSplit;
        }
        public double GetTradingLimit()
        {
            return fTradingLimit;
        }
        public void SetTradingLimit(double fTradingLimit)
        {
            this.fTradingLimit = fTradingLimit;
        }
        public double GetStockBalance()
        {
            return fStockBalance;
        }
        public void SetStockBalance(double fStockBalance)
        {
            this.fStockBalance = fStockBalance;
        }
        public double GetPriceMatch()
        {
            return fPriceMatch;
        }
        public void SetPriceMatch(double fPriceMatch)
        {
            this.fPriceMatch = fPriceMatch;
        }
        public double GetShortSell()
        {
            return fShortSell;
        }
        public void SetShortSell(double fShortSell)
        {
            this.fShortSell = fShortSell;
        }
        public string GetPrevJatsOrderNo()
        {
            return fPrevJatsOrderNo;
        }
        public void SetPrevJatsOrderNo(string fPrevJatsOrderNo)
        {
            this.fPrevJatsOrderNo = fPrevJatsOrderNo;
        }
        public string GetOrderIDPartner()
        {
            return fOrderIDPartner;
        }
        public void SetOrderIDPartner(string fOrderIDPartner)
        {
            this.fOrderIDPartner = fOrderIDPartner;
        }
        public string GetInBasket()
        {
            return fInBasket;
        }
        public void SetInBasket(string fInBasket)
        {
            this.fInBasket = fInBasket;
        }
        public string GetWithdrawSendTime()
        {
            return fWithdrawSendTime;
        }
        public void SetWithdrawSendTime(string fWithdrawSendTime)
        {
            this.fWithdrawSendTime = fWithdrawSendTime;
        }
        public string GetWithdrawArriveTime()
        {
            return fWithdrawArriveTime;
        }
        public void SetWithdrawArriveTime(string fWithdrawArriveTime)
        {
            this.fWithdrawArriveTime = fWithdrawArriveTime;
        }
        public string GetAmendSendTime()
        {
            return fAmendSendTime;
        }
        public void SetAmendSendTime(string fAmendSendTime)
        {
            this.fAmendSendTime = fAmendSendTime;
        }
        public string GetAmendArriveTime()
        {
            return fAmendArriveTime;
        }
        public void SetAmendArriveTime(string fAmendArriveTime)
        {
            this.fAmendArriveTime = fAmendArriveTime;
        }
        public string GetLastMatchTime()
        {
            return fLastMatchTime;
        }
        public void SetLastMatchTime(string fLastMatchTime)
        {
            this.fLastMatchTime = fLastMatchTime;
        }
        /// <summary>
        /// Split quantity as an int from tag 40, while the share quantities in this record are
        /// longs.
        /// </summary>
        public int GetSplitQty()
        {
            return fSplitQty;
        }
        public void SetSplitQty(int fSplitQty)
        {
            this.fSplitQty = fSplitQty;
        }
        public string GetUserType()
        {
            return fUserType;
        }
        public void SetUserType(string fUserType)
        {
            this.fUserType = fUserType;
        }
        public string GetNextJatsOrderNo()
        {
            return fNextJatsOrderNo;
        }
        public void SetNextJatsOrderNo(string fNextJatsOrderNo)
        {
            this.fNextJatsOrderNo = fNextJatsOrderNo;
        }
        public string GetNextOrderID()
        {
            return fNextOrderID;
        }
        public void SetNextOrderID(string fNextOrderID)
        {
            this.fNextOrderID = fNextOrderID;
        }

        /// <summary>
        /// A missing or zero lot size reads back as 1, so callers dividing share quantities by lots
        /// never divide by zero; e.g. 500 shares with lot 0 read as 500 lots.
        /// </summary>
        public int GetSharePerLot()
        {
            if (fSharePerLot == 0) return 1;
            return fSharePerLot;
        }
        /// <summary>
        /// Stores 0 as given. Because the getter reports 1 for it, copying GetSharePerLot into
        /// another record stores 1, not 0.
        /// </summary>
        public void SetSharePerLot(int fSharePerLot)
        {
            this.fSharePerLot = fSharePerLot;
        }
        public string GetMarketType()
        {
            return fMarketType;
        }
        public void SetMarketType(string fMarketType)
        {
            this.fMarketType = fMarketType;
        }
        public string GetCurrency()
        {
            return fCurrency;
        }
        public void SetCurrency(string fCurrency)
        {
            this.fCurrency = fCurrency;
        }
        /// <summary>
        /// Previous done volume from tag 47, held as a long.
        /// </summary>
        public long GetPrevDoneVol()
        {
            return fPrevDoneVol;
        }
        public void SetPrevDoneVol(long fPrevDoneVol)
        {
            this.fPrevDoneVol = fPrevDoneVol;
        }
        public double GetLiquidity()
        {
            return fLiquidity;
        }
        public void SetLiquidity(double fLiquidity)
        {
            this.fLiquidity = fLiquidity;
        }
        public double GetCurrentRatio()
        {
            return fCurrentRatio;
        }
        public void SetCurrentRatio(double fCurrentRatio)
        {
            this.fCurrentRatio = fCurrentRatio;
        }
        public string GetOfficeID()
        {
            return fOfficeID;
        }
        public void SetOfficeID(string fOfficeID)
        {
            this.fOfficeID = fOfficeID;
        }
        public string GetSalesPersonID()
        {
            return fSalesPersonID;
        }
        public void SetSalesPersonID(string fSalesPersonID)
        {
            this.fSalesPersonID = fSalesPersonID;
        }
        public string GetControllerID()
        {
            return fControllerID;
        }
        public void SetControllerID(string fControllerID)
        {
            this.fControllerID = fControllerID;
        }
        public string GetDealerID()
        {
            return fDealerID;
        }
        public void SetDealerID(string fDealerID)
        {
            this.fDealerID = fDealerID;
        }
        public string GetSendTime()
        {
            return fSendTime;
        }
        public void SetSendTime(string fSendTime)
        {
            this.fSendTime = fSendTime;
        }
        public string GetClientIP()
        {
            return fClientIP;
        }
        public void SetClientIP(string fClientIP)
        {
            this.fClientIP = fClientIP;
        }
        public string GetClientLocalIP()
        {
            return fClientLocalIP;
        }
        public void SetClientLocalIP(string fClientLocalIP)
        {
            this.fClientLocalIP = fClientLocalIP;
        }
        public string GetClientCompInfo()
        {
            return fClientCompInfo;
        }
        public void SetClientCompInfo(string fClientCompInfo)
        {
            this.fClientCompInfo = fClientCompInfo;
        }
        public string GetInputBy()
        {
            return fInputBy;
        }
        public void SetInputBy(string fInputBy)
        {
            this.fInputBy = fInputBy;
        }
        public string GetPreOpening()
        {
            return fPreOpening;
        }
        public void SetPreOpening(string fPreOpening)
        {
            this.fPreOpening = fPreOpening;
        }
        public string GetGlobalOrderID()
        {
            return fGlobalOrderID;
        }
        public void SetGlobalOrderID(string fGlobalOrderID)
        {
            this.fGlobalOrderID = fGlobalOrderID;
        }
        public string GetOpenTime()
        {
            return fOpenTime;
        }
        public void SetOpenTime(string fOpenTime)
        {
            this.fOpenTime = fOpenTime;
        }
        public string GetContraBroker()
        {
            return fContraBroker;
        }
        public void SetContraBroker(string fContraBroker)
        {
            this.fContraBroker = fContraBroker;
        }
        public string GetNeedApproveBy()
        {
            return fNeedApproveBy;
        }

        public void SetNeedApproveBy(string fNeedApproveBy)
        {
            this.fNeedApproveBy = fNeedApproveBy;
        }
        public string GetInvestorID()
        {
            return fInvestorID;
        }
        public void SetInvestorID(string fInvestorID)
        {
            this.fInvestorID = fInvestorID;
        }
        public string GetOrderRuleID()
        {
            return fOrderRuleID;
        }
        public void SetOrderRuleID(string fOrderRuleID)
        {
            this.fOrderRuleID = fOrderRuleID;
        }
        public string GetUserAccountID()
        {
            return fUserAccountID;
        }
        public void SetUserAccountID(string fUserAccountID)
        {
            this.fUserAccountID = fUserAccountID;
        }
        public string GetAccount()
        {
            return fAccount;
        }
        public void SetAccount(string fAccount)
        {
            this.fAccount = fAccount;
        }
        public string GetUserReject()
        {
            return fUserReject;
        }
        public void SetUserReject(string fUserReject)
        {
            this.fUserReject = fUserReject;
        }
        public string GetUserExecutor()
        {
            return fUserExecutor;
        }
        public void SetUserExecutor(string fUserExecutor)
        {
            this.fUserExecutor = fUserExecutor;
        }
        /// <summary>
        /// Client identifier from tag 70, separate from fClientUsername (tag 1) and fClientFullName
        /// (tag 77).
        /// </summary>
        public string GetClientID()
        {
            return fClientID;
        }
        public void SetClientID(string fCustomerID)
        {
            this.fClientID = fCustomerID;
        }

        /// <summary>
        /// Traded share quantity from tag 71. The status properties do not read it; they look only
        /// at fQtySharesMatch.
        /// </summary>
        public long GetQtySharesTradeDone()
        {
            return fQtySharesTradeDone;
        }
        public void SetQtySharesTradeDone(long fQtySharesTradeDone)
        {
            this.fQtySharesTradeDone = fQtySharesTradeDone;
        }
        public string GetSettleDate()
        {
            return fSettleDate;
        }
        public void SetSettleDate(string fSettleDate)
        {
            this.fSettleDate = fSettleDate;
        }

        /// <summary>
        /// Translates the stored code on read: "0" gives "VP", "1" gives "FOP", and anything else,
        /// including null, gives an empty string.
        /// </summary>
        public string GetInstruction()
        {
            if (fInstruction == "0") return "VP";
            else if (fInstruction == "1") return "FOP";
            else return "";
        }
        /// <summary>
        /// Stores the raw code, and reading it back goes through the translation in GetInstruction.
        /// So storing "VP" reads back as an empty string, not "VP".
        /// </summary>
        public void SetInstruction(string fInstruction)
        {
            this.fInstruction = fInstruction;
        }
        public string GetClientAccountName()
        {
            return fClientAccountName;
        }
        public void SetClientAccountName(string fClientAccountName)
        {
            this.fClientAccountName = fClientAccountName;
        }

        public string GetOrderSource()
        {
            return fOrderSource;
        }
        /// <summary>
        /// Null is accepted and replaces the empty default, after which the getter returns null.
        /// </summary>
        public void SetOrderSource(string fOrderSource)
        {
            this.fOrderSource = fOrderSource;
        }

        public string GetClientFullName()
        {
            return fClientFullName;
        }
        public void SetClientFullName(string fClientFullName)
        {
            this.fClientFullName = fClientFullName;
        }

        /// <summary>
        /// Only the stored value "1" maps to "OUCH"; every other value, including the empty
        /// default, reads as "FIX".
        /// </summary>
        public string GetTSMode()
        {
            if (fTSMode == "1") return "OUCH";
            return "FIX";
        }
        /// <summary>
        /// Stores the raw code. Storing "OUCH" reads back as "FIX", because only "1" maps to
        /// "OUCH".
        /// </summary>
        public void SetTSMode(string fTSMode)
        {
            this.fTSMode = fTSMode;
        }

        /// <summary>
        /// Worked cases: status "20" gives "N", "5" gives "A", "0" gives "O", "1" gives "O-P" and
        /// "2" gives "M". The result is computed from fOrderStatus and fQtySharesMatch on every
        /// read, with nothing cached.
        /// </summary>
        public string StatusInternal
        {
            get
            {
                // Maps the raw exchange order status code to a short internal label; the order of
                // the checks matters only because each code appears in exactly one branch.
                string status = "E";
                // Every status code not listed in the branches below falls through to "E", so an
                // unknown or unset (null) order status shows as needing approval rather than as
                // blank.
                if (fOrderStatus == "20" || // active
                     fOrderStatus == "16" ||
                    fOrderStatus == "8" || //p-order
                    fOrderStatus == "13") // Order being amend
                {
                    // Statuses "20", "16", "8" and "13" all give "N", regardless of the matched
                    // quantity.
                    status = "N";
                }
                else if (fOrderStatus == "22" ||// Request Withdraw
                    fOrderStatus == "4" ||
                    fOrderStatus == "14") // Withdrawn
                {
                    // Splits withdrawn orders by whether any shares matched first, e.g. status
                    // "14" with 300 shares matched gives "W-P", with 0 matched gives "W".
                    if (fQtySharesMatch > 0)
                    {
                        status = "W-P";
                    }
                    else status = "W";
                }
                else if (fOrderStatus == "21" || // Amend Order
                    fOrderStatus == "5" ||
                    fOrderStatus == "15") // Order amend
                {
                    // Amend codes give "A" without looking at the matched quantity, unlike the
                    // withdraw branch.
                    status = "A";
                }
                else if (fOrderStatus == "0") // sent order
                {
                    // Code "0" gives "O", which StatusInternalDesc shows as "Open Order".
                    status = "O";
                }
                else if (fOrderStatus == "1")
                {
                    // Code "1" gives "O-P", shown as "Partial Matched". This branch does not check
                    // fQtySharesMatch.
                    status = "O-P";
                }
                else if (fOrderStatus == "2")
                {
                    // Code "2" gives "M", shown as "Matched".
                    status = "M";
                }
                // Status "8" gives "N" here while StatusJats gives "X". The two labels are worked
                // out separately, so one order can read as "New Order" and "Rejected" at once.
                return status;
            }
        }

        /// <summary>
        /// Example: status "22" with 0 shares matched gives "W" and so "Withdraw"; with 100 matched
        /// it gives "Withdraw Partial".
        /// </summary>
        public string StatusInternalDesc
        {
            get
            {
                // Derived from StatusInternal on every read, so it always agrees with the current
                // order status; the default branch is reached by no label StatusInternal produces
                // today.
                switch (StatusInternal)
                {
                    case "E": return "Need Approve";
                    case "N": return "New Order";
                    case "O": return "Open Order";
                    case "O-P": return "Partial Matched";
                    case "M": return "Matched";
                    case "W": return "Withdraw";
                    case "W-P": return "Withdraw Partial";
                    case "A": return "Amend";
                    default: return "";
                }
            }
        }

        /// <summary>
        /// Worked cases: number "12345" with status "2" gives "C"; an empty number with status "13"
        /// gives "S.."; status "8" gives "X" whatever the number; an empty number with status "0"
        /// gives "".
        /// </summary>
        public string StatusJats
        {
            get
            {
                // Empty string is the result when no branch applies, which StatusJatsDesc turns
                // into an empty description.
                string status = "";
                // Checked first, so any order carrying an exchange order number longer than one
                // character shows as confirmed even when its status is "13", "14" or "15"; status
                // "8" is excluded here so that it always reaches the rejected branch.
                if (!string.IsNullOrEmpty(fJatsOrderNo) && fJatsOrderNo.Length > 1 && fOrderStatus != "8")//P-Order
                {
                    // Status "14" with number "12345" lands here. With no matched shares,
                    // StatusInternal then says "W" while this property says "C".
                    status = "C";
                }
                else if (fOrderStatus == "13" || // order being amend
                    fOrderStatus == "15" || // order amend
                    fOrderStatus == "14") // all done withdraw
                {
                    // Reached only when the exchange number is missing or one character long, for
                    // example "7" with status "15".
                    status = "S..";
                }
                else if (fOrderStatus == "8") // p-order
                {
                    // Reached by every status "8" order, since the first branch excludes that
                    // code.
                    status = "X";
                }
                return status;

            }
        }

        /// <summary>
        /// Example: status "14" with no exchange number gives "S.." and so "Pending".
        /// </summary>
        public string StatusJatsDesc
        {
            get
            {
                // Derived from StatusJats on every read; any label other than the three below
                // yields an empty description.
                switch (StatusJats)
                {
                    case "C": return "Confirmed";
                    case "S..": return "Pending";
                    case "X": return "Rejected";
                    default: return "";
                }
            }
        }


    }
    /// <summary>
    /// Wraps one order-list message: the header fields, the insert/update/delete flag, the raw
    /// field block, and the parsed order record.
    /// </summary>
    public class OrderListRespond : TransactionMessage
    {
        /// <summary>
        /// Holds the flag, the raw block and the parsed record, each replaced on every AssignValue
        /// call.
        /// </summary>
        private ResponseFlagType responseType;
        private string msgFieldRaw;
        private OrderListRespondField field;

        /// <summary>
        /// Starts with an empty record, so GetFieldData is not null before the first AssignValue
        /// unless SetFieldData is given null.
        /// </summary>
        public OrderListRespond()
        {
            field = new OrderListRespondField();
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
        /// Returns the held reference. ParseField swaps in a new record rather than editing this
        /// one, so a record taken earlier keeps its values after the next message.
        /// </summary>
        public OrderListRespondField GetFieldData()
        {
            return this.field;
        }
        /// <summary>
        /// Replaces the record wholesale. A later AssignValue discards it in favour of a freshly
        /// parsed one.
        /// </summary>
        public void SetFieldData(OrderListRespondField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Expects at least six elements: index 4 holds the change flag and index 5 the tagged
        /// field block; a shorter array throws here, before parsing starts.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            // Runs before the flag and field block are read, so any header work is done even if
            // parsing later fails.
            AssignHeaderValue(arrData);

            // Any flag other than "i", "u" or "d" is treated as an insert.
            switch (arrData[4])
            {
                case "i": this.SetResponseType(ResponseFlagType.INSERT) ; break;
                case "u": this.SetResponseType(ResponseFlagType.UPDATE); break;
                case "d": this.SetResponseType(ResponseFlagType.DELETE); break;
                default: this.SetResponseType(ResponseFlagType.INSERT); break;
            }
            // The raw block is stored before parsing, so GetMsgFieldRaw still returns it when
            // ParseField stops partway.
            this.SetMsgFieldRaw(arrData[5]);
            ParseField(this.GetMsgFieldRaw());
            // Always returns true, because ParseField swallows its own errors.
            return true;

        }

        public string MsgToString()
        {
            return "";
        }

        #region Helper Function Methods

        /// <summary>
        /// Replaces the current record with a fresh one and fills only the tags that appear, so
        /// fields whose tags are absent keep their defaults.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                this.field = new OrderListRespondField();
                string[] dataParam = raw.Split(new char[] { '\u0004' });


                foreach (string item in dataParam)
                {
                    string[] itemSplitted = item.Split(new char[] { '\u0003' });
                    if (itemSplitted.Length > 1)
                    {
                        // Unknown tags are ignored. Tags must match these exact strings, so "09"
                        // would not set the exchange order number.
                        switch (itemSplitted[0])
                        {
                            case "0": field.SetOrderID(itemSplitted[1]); break;
                            case "1": field.SetClientUsername(itemSplitted[1]); break;
                            case "2": field.SetSecurityCode(itemSplitted[1]); break;
                            case "3": field.SetBrokerCode(itemSplitted[1]); break;
                            case "4": field.SetOrderGroupID(itemSplitted[1]); break;
                            case "5": field.SetSalesCode(itemSplitted[1]); break;
                            case "6": field.SetOrderDate(itemSplitted[1]); break;
                            case "7": field.SetOrderTime(itemSplitted[1]); break;
                            case "8": field.SetJatsOrderTime(itemSplitted[1]); break;
                            case "9": field.SetJatsOrderNo(itemSplitted[1]); break;
                            // Numeric tags such as this one go through StringUtil conversions,
                            // while text tags are stored exactly as received.
                            case "10": field.SetSide(StringUtil.ToInt(itemSplitted[1])); break;
                            // This single tag feeds both StatusInternal and StatusJats.
                            case "11": field.SetOrderStatus(itemSplitted[1]); break;
                            case "12": field.SetOrderSession(itemSplitted[1]); break;
                            case "13": field.SetBoardCode(itemSplitted[1]); break;
                            case "14": field.SetQtyShares(StringUtil.ToLong(itemSplitted[1])); break;
                            case "15": field.SetPrice(StringUtil.ToDouble(itemSplitted[1])); break;
                            case "16": field.SetHandlInst(itemSplitted[1]); break;
                            case "17": field.SetBrokerRef(itemSplitted[1]); break;
                            case "18": field.SetLastUpdate(itemSplitted[1]); break;
                            case "19": field.SetPrevOrderID(itemSplitted[1]); break;
                            case "20": field.SetMsgStatus(itemSplitted[1]); break;
                            case "21": field.SetQtySharesMatch(StringUtil.ToLong(itemSplitted[1])); break;
                            case "22": field.SetApprovedBy(itemSplitted[1]); break;
                            case "23": field.SetApprovedDate(itemSplitted[1]); break;
                            case "24": field.SetApprovedTime(itemSplitted[1]); break;
                            case "25": field.SetUserAmend(itemSplitted[1]); break;
                            case "26": field.SetUserWithdraw(itemSplitted[1]); break;
                            case "27": field.SetUserSplit(itemSplitted[1]); break;
                            case "28": field.SetTradingLimit(StringUtil.ToDouble(itemSplitted[1])); break;
                            case "29": field.SetStockBalance(StringUtil.ToDouble(itemSplitted[1])); break;
                            case "30": field.SetPriceMatch(StringUtil.ToDouble(itemSplitted[1])); break;
                            case "31": field.SetShortSell(StringUtil.ToDouble(itemSplitted[1])); break;
                            case "32": field.SetPrevJatsOrderNo(itemSplitted[1]); break;
                            case "33": field.SetOrderIDPartner(itemSplitted[1]); break;
                            case "34": field.SetInBasket(itemSplitted[1]); break;
                            case "35": field.SetWithdrawSendTime(itemSplitted[1]); break;
                            case "36": field.SetWithdrawArriveTime(itemSplitted[1]); break;
                            case "37": field.SetAmendSendTime(itemSplitted[1]); break;
                            case "38": field.SetAmendArriveTime(itemSplitted[1]); break;
                            case "39": field.SetLastMatchTime(itemSplitted[1]); break;
                            case "40": field.SetSplitQty(StringUtil.ToInt(itemSplitted[1])); break;
                            case "41": field.SetUserType(itemSplitted[1]); break;
                            case "42": field.SetNextJatsOrderNo(itemSplitted[1]); break;
                            case "43": field.SetNextOrderID(itemSplitted[1]); break;
                            // A 0 arriving here is stored as 0 but reported as 1 by
                            // GetSharePerLot.
                            case "44": field.SetSharePerLot(StringUtil.ToInt(itemSplitted[1])); break;
                            case "45": field.SetMarketType(itemSplitted[1]); break;
                            case "46": field.SetCurrency(itemSplitted[1]); break;
                            case "47": field.SetPrevDoneVol(StringUtil.ToLong(itemSplitted[1])); break;
                            case "48": field.SetLiquidity(StringUtil.ToDouble(itemSplitted[1])); break;
                            case "49": field.SetCurrentRatio(StringUtil.ToDouble(itemSplitted[1])); break;
                            case "50": field.SetOfficeID(itemSplitted[1]); break;
                            case "51": field.SetSalesPersonID(itemSplitted[1]); break;
                            case "52": field.SetControllerID(itemSplitted[1]); break;
                            case "53": field.SetDealerID(itemSplitted[1]); break;
                            case "54": field.SetSendTime(itemSplitted[1]); break;
                            case "55": field.SetClientIP(itemSplitted[1]); break;
                            case "56": field.SetClientLocalIP(itemSplitted[1]); break;
                            case "57": field.SetClientCompInfo(itemSplitted[1]); break;
                            case "58": field.SetInputBy(itemSplitted[1]); break;
                            case "59": field.SetPreOpening(itemSplitted[1]); break;
                            case "60": field.SetGlobalOrderID(itemSplitted[1]); break;
                            case "61": field.SetOpenTime(itemSplitted[1]); break;
                            case "62": field.SetContraBroker(itemSplitted[1]); break;
                            case "63": field.SetNeedApproveBy(itemSplitted[1]); break;
                            case "64": field.SetInvestorID(itemSplitted[1]); break;
                            case "65": field.SetOrderRuleID(itemSplitted[1]); break;
                            case "66": field.SetUserAccountID(itemSplitted[1]); break;
                            case "67": field.SetAccount(itemSplitted[1]); break;
                            case "68": field.SetUserReject(itemSplitted[1]); break;
                            case "69": field.SetUserExecutor(itemSplitted[1]); break;
                            case "70": field.SetClientID(itemSplitted[1]); break;
                            case "71": field.SetQtySharesTradeDone(StringUtil.ToLong(itemSplitted[1])); break;
                            case "72": field.SetSettleDate(itemSplitted[1]); break;
                            // Stores the raw code; GetInstruction translates it to "VP", "FOP" or
                            // "" on read.
                            case "73": field.SetInstruction(itemSplitted[1]); break;
                            case "74": field.SetClientAccountName(itemSplitted[1]); break;

                            // Tags 76 to 78 fill the fields that start as empty strings. When the
                            // tags are absent, those getters return "", or "FIX" for the mode.
                            case "76": field.SetOrderSource(itemSplitted[1]); break;
                            case "77": field.SetClientFullName(itemSplitted[1]); break;
                            // Any exception, such as a null raw string, is swallowed, leaving the
                            // record partly filled or empty.
                            case "78": field.SetTSMode(itemSplitted[1]); break;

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
