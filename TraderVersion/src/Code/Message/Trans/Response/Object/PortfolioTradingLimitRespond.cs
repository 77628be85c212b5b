/*
 * Turns a trading limit reply into a PortfolioTradingLimitRespondField holding an account's
 * margins, limits and ratios. AssignValue lets the base message read the header, keeps element 4
 * as the request type and element 5 raw, then ParseField replaces the field object and fills its
 * backing values by numeric keys 0 to 20. The read-only properties mostly pass those values
 * through, but some adjust them on read. The method code is mapped to an enum, a negative trading
 * limit is clamped to 0 and stored back, two liquidity figures lose their sign, and the ratios are
 * scaled to percentages.
 */
#define TRACE
using System;
using TraderVersion.Message.Util;
using System.Diagnostics;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Summary description for PortfolioTradingLimitRespondField
    /// </summary>
    public class PortfolioTradingLimitRespondField
    {
        /// <summary>
        /// COLLATERAL takes value 0 and RATIO follows as 1.
        /// </summary>
        public enum TradingLimitMethod
        {
            COLLATERAL = 0,
            RATIO
        }
        public string fClientID { get; set; }
        public string fClientAccID { get; set; }
        /// <summary>
        /// Kept as the raw code string; TradeLimitMethod interprets it on each read and never
        /// changes it.
        /// </summary>
        public string fTradeLimitMethod { get; set; }
        public double fCashMargin { get; set; }
        public double fStockMargin { get; set; }
        public double fMinTradeLimit { get; set; }
        public double fAdjustedLimit { get; set; }
        public double fMarginRatio { get; set; }
        public double fTopupRatio { get; set; }
        public double fForcedSellRatio { get; set; }
        public double fCreditLimit { get; set; }
        /// <summary>
        /// May hold a negative server value until TradingLimit is first read, after which it holds
        /// 0.
        /// </summary>
        public double fTradingLimit { get; set; }
        public double fRatioMP { get; set; }
        public double fRatioLQ { get; set; }
        public double fForcedSell { get; set; }
        public double fMaxTradeLimit { get; set; }
        public double fTopupLQ { get; set; }
        public double fForcedSellLQ { get; set; }
        public double fCurRatio { get; set; }
        public double fPotRatio { get; set; }
        public double fLqVal { get; set; }


        
        /// <summary>
        /// A method code of "R", in any case, maps to COLLATERAL; every other value, including a
        /// missing one, maps to RATIO.
        /// </summary>
        public TradingLimitMethod TradeLimitMethod
        {
            get
            {
                // ToUpper makes "r" and "R" both give COLLATERAL, while "C" or "M" give RATIO.
                if (StringUtil.CastToString(fTradeLimitMethod).ToUpper() == "R")
                {
                    return TradingLimitMethod.COLLATERAL;
                }
                else
                {
                    return TradingLimitMethod.RATIO;
                }
            }
            
        }
        public double CashMargin
        {
            get
            {
                return fCashMargin;
            }
        }
        public double StockMargin
        {
            get
            {
                return fStockMargin;
            }
        }
        public double MinTradeLimit
        {
            get
            {
                return fMinTradeLimit;
            }
        }
        public double AdjustedLimit
        {
            get
            {
                return fAdjustedLimit;
            }
        }
        public double MarginRatio
        {
            get
            {
                return fMarginRatio;
            }
        }
        public double TopupRatio
        {
            get
            {
                return fTopupRatio;
            }
        }
        public double ForcedSellRatio
        {
            get
            {
                return fForcedSellRatio;
            }
        }
        public double CreditLimit
        {
            get
            {
                return fCreditLimit;
            }
        }
        /// <summary>
        /// A negative limit is clamped to 0 and stored back, so the raw field also becomes 0 after
        /// the first read.
        /// </summary>
        public double TradingLimit
        {
            get
            {
                // Traced: -5,000,000 becomes 0 and stays 0 in the field; 2,000,000 is returned
                // unchanged.
                if (fTradingLimit < 0)
                {
                    fTradingLimit = 0;
                }
                return fTradingLimit;
            }
        }
        public double RatioMP
        {
            get
            {
                return fRatioMP;
            }
        }
        public double RatioLQ
        {
            get
            {
                return fRatioLQ;
            }
        }
        public double ForcedSell
        {
            get
            {
                return fForcedSell;
            }
        }
        /// <summary>
        /// TopupLQ and ForcedSellLQ are shown as magnitudes, so their sign from the server is
        /// dropped.
        /// </summary>
        public double TopupLQ
        {
            get
            {
                // A server value of -250,000 is shown as 250,000, the same as +250,000, so the two
                // cannot be told apart from this property.
                return Math.Abs(fTopupLQ);
            }
        }
        public double ForcedSellLQ
        {
            get
            {
                return Math.Abs(fForcedSellLQ);
            }
        }
        public double CurrentRatio
        {
            get
            {
                return fCurRatio;
            }
        }
        public double PotentialRatio
        {
            get
            {
                return fPotRatio;
            }
        }


        /// <summary>
        /// The ratios arrive as fractions; 0.65 is shown as 65.
        /// </summary>
        public double CashMarginPercent
        {
            get
            {
                return CashMargin * 100;
            }
        }

        public double StockMarginPercent
        {
            get
            {
                return StockMargin * 100;
            }
        }

        public double MarginRatioPercent
        {
            get
            {
                return MarginRatio * 100;
            }
        }

        public double TopUpRatioPercent
        {
            get
            {
                return TopupRatio * 100;
            }
        }
        /// <summary>
        /// Reads the backing field directly; gives the same result as ForcedSellRatio times 100.
        /// </summary>
        public double ForceSellRatioPercent
        {
            get
            {
                return fForcedSellRatio * 100;
            }
        }

        public double CurrentRatioPercent
        {
            // CurrentRatio and PotentialRatio are scaled the same way as the margins; a ratio of
            // 1.25 shows as 125, with no rounding or clamping.
            get
            {
                return CurrentRatio * 100;
            }
        }

        public double PotentialRatioPercent
        {
            get
            {
                return PotentialRatio * 100;
            }
        }
    }

	/// <summary>
	/// Trading limit and margin ratio reply; element 4 is the request type and element 5 the raw
	/// fields.
	/// </summary>
	public class PortfolioTradingLimitRespond : TransactionMessage
	{
		/// <summary>
		/// Element 4 is kept here as plain text, unlike the stock info reply, which maps its
		/// element 4 to a flag.
		/// </summary>
		private string requestType;
		private string msgFieldRaw;
        /// <summary>
        /// Replaced by each ParseField call, so a reference taken earlier from GetFieldData keeps
        /// the previous reply's values.
        /// </summary>
        private PortfolioTradingLimitRespondField field;
                
		public PortfolioTradingLimitRespond()
        {
            // Creating the field here lets GetFieldData return an object with default values
            // before AssignValue runs.
            this.field = new PortfolioTradingLimitRespondField();
        }

        #region Get/Set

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

        public PortfolioTradingLimitRespondField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(PortfolioTradingLimitRespondField _field)
        {
            this.field = _field;
        }

        #endregion


		#region Business Method

		/// <summary>
		/// Needs at least six elements; parse failures are logged and do not change the true
		/// result.
		/// </summary>
		public override bool AssignValue(string[] arrData)
		{
			// The header is read first, then indexes 4 and 5; fewer than six elements throws
			// IndexOutOfRangeException, which is not caught here.
			this.AssignHeaderValue(arrData);

			SetRequestType(arrData[4]);
			// Stored before parsing, so GetMsgFieldRaw still returns it when ParseField fails.
			SetMsgFieldRaw(arrData[5]);

			ParseField(this.GetMsgFieldRaw());
			return true;
		}

        public String MsgToString()
        {
            return "";
        }
        #endregion


        #region Business Method

        /// <summary>
        /// The field object is replaced before parsing so values from an earlier reply are not
        /// kept; a null raw string leaves it empty.
        /// </summary>
        private void ParseField(string raw)
        {            
            try
            {
                this.field = new PortfolioTradingLimitRespondField();

                // An empty raw string splits into one empty element, which the length check below
                // skips, so the field also stays at its defaults.
                string[] arrField = raw.Split(MsgHelper.MSGFIELD_DELIMITER);
                string[] arrSub;
                foreach (string t in arrField)
                {
                    // Only the first two parts of a pair are used: a value containing the sub
                    // delimiter is cut there, and a pair without one is skipped.
                    arrSub = t.Split(MsgHelper.MSGSUB_DELIMITER);
                    if (arrSub.Length > 1)
                    {
                        try
                        {
                            // Keys run 0 to 20 in order. Matching is by exact string, and there is
                            // no default case, so unknown keys fall through. A repeated key keeps
                            // its last value.
                            switch (arrSub[0])
                            {
                                case "0":
                                    this.field.fClientID = arrSub[1];
                                    break;
                                case "1":
                                    this.field.fClientAccID = arrSub[1];
                                    break;
                                case "2":
                                    // The method code is stored as given; TradeLimitMethod maps it
                                    // on read.
                                    this.field.fTradeLimitMethod = arrSub[1];
                                    break;
                                case "3":
                                    this.field.fCashMargin = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "4":
                                    this.field.fStockMargin = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "5":
                                    this.field.fMinTradeLimit = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "6":
                                    this.field.fAdjustedLimit = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "7":
                                    this.field.fMarginRatio = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "8":
                                    this.field.fTopupRatio = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "9":
                                    this.field.fForcedSellRatio = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "10":
                                    this.field.fCreditLimit = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "11":
                                    // A negative limit is stored as it arrives; only the
                                    // TradingLimit getter clamps it.
                                    this.field.fTradingLimit = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "12":
                                    this.field.fRatioMP = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "13":
                                    this.field.fRatioLQ = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "14":
                                    this.field.fForcedSell = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "15":
                                    this.field.fMaxTradeLimit = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "16":
                                    // Keys 16 and 17 are stored with their sign; TopupLQ and
                                    // ForcedSellLQ drop it only when read.
                                    this.field.fTopupLQ = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "17":
                                    this.field.fForcedSellLQ = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "18":
                                    this.field.fCurRatio = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "19":
                                    this.field.fPotRatio = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "20":
                                    this.field.fLqVal = StringUtil.ToDouble(arrSub[1]);
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            // A failing conversion on one pair is written to the console and the
                            // loop goes on, so earlier and later keys still land in the field.
                            Console.WriteLine(e.Message);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the split of raw can reach here, before any key is parsed, so the field
                // keeps all its defaults and AssignValue still returns true.
                Debug.Print(e.Message);
            }
        }

		#endregion
	}

}
