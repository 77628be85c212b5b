/*
 * Turns one per-stock portfolio reply into a PortfolioStockInfoRespondField whose computed
 * properties derive share, lot, value, profit and short figures for a single holding. AssignValue
 * lets the base message read the header, maps element 4 to an insert, update or delete flag, keeps
 * element 5 raw and hands it to ParseField. ParseField replaces the field object and fills its
 * backing values by numeric key. No computed property caches a result: each read recomputes from
 * the backing values, so changes made later through the public setters show at once. SharePerLot
 * is the one getter that writes, raising a lot size below 1 to 1.
 */
#define TRACE
using System;
using TraderVersion.Message.Util;
using System.Diagnostics;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Summary description for PortfolioStockInfoRespondField
    /// </summary>
    public class PortfolioStockInfoRespondField
    {
        public string fClientID { get; set; }
        public string fClientAccID { get; set; }
        public string fStock { get; set; }
        /// <summary>
        /// Share counts are longs filled by StringUtil.ToLong; a key missing from the reply leaves
        /// the count at 0.
        /// </summary>
        public long fBalanceShares { get; set; }
        public long fBuyTodayShares { get; set; }
        public long fSellTodayShares { get; set; }
        public long fBidTodayShares { get; set; }
        public long fOfferTodayShares { get; set; }
        /// <summary>
        /// Prices are doubles; Commission and CapitalGainTax are applied by the WFee properties as
        /// fractions of a value, not as amounts.
        /// </summary>
        public double fMarketPrice { get; set; }
        public double fClosePrice { get; set; }
        public double fAvgPrice { get; set; }
        public double fLiquidity { get; set; }
        public double fHaircut { get; set; }
        /// <summary>
        /// Stored as an int though SharePerLot exposes it as a long; a missing key leaves 0 here
        /// until SharePerLot is read.
        /// </summary>
        public int fSharePerlot { get; set; }
        public long fLPP { get; set; }
        public long fBidTNTodayShares { get; set; }
        public long fOfferTNTodayShares { get; set; }
        public long fBuyTNTodayShares { get; set; }
        public long fSellTNTodayShares { get; set; }
        public double fCommission { get; set; }
        public double fCapitalGainTax { get; set; }
        public double fScript { get; set; }

        public long BeginBalanceShares
        {
            get
            {
                return fBalanceShares;
            }
        }
        /// <summary>
        /// Shares divided by the lot size; 2500 shares at 100 per lot gives 25.0 lots. SharePerLot
        /// never returns below 1, so no division by zero.
        /// </summary>
        public double BeginBalanceLot
        {
            get
            {
                // Both operands are converted to double so the division keeps fractions; with long
                // division 2550 shares at 100 per lot would give 25 instead of 25.5.
                return (Convert.ToDouble(fBalanceShares) / Convert.ToDouble(this.SharePerLot));
            }
        }
        public long BuyTodayShares
        {
            get
            {
                return fBuyTodayShares;
            }
        }
        public long SellTodayShares
        {
            get
            {
                return fSellTodayShares;
            }
        }
        public long BidToday
        {
            get
            {
                return fBidTodayShares;
            }
        }
        public long OfferToday
        {
            get
            {
                return fOfferTodayShares;
            }
        }
        /// <summary>
        /// Today's buys add to and sells subtract from the opening shares; bids and offers are not
        /// counted.
        /// </summary>
        public long EndingBalanceShares
        {
            get
            {
                // For 1000 opening shares, 300 bought and 500 sold this gives 800; selling more
                // than is held makes it negative, which ShortSell and ShortOffer then read.
                return BeginBalanceShares + BuyTodayShares - SellTodayShares;
            }
        }
        public double EndingBalanceLot
        {
            get
            {
                return (Convert.ToDouble(EndingBalanceShares) / Convert.ToDouble(this.SharePerLot));
            }
        }
        /// <summary>
        /// Shares still free to sell after deducting today's open offers.
        /// </summary>
        public long AvalaibleShares
        {
            get
            {
                // With 800 ending shares and 200 offered this gives 600; it can go negative, and
                // AvalaibleTNShares compares it against LPP.
                return EndingBalanceShares - OfferToday;
            }
        }
        public double AvalaibleLot
        {
            get
            {
                // Repeats the AvalaibleShares subtraction before dividing; 600 shares at 100 per
                // lot gives 6.0.
                return (Convert.ToDouble(EndingBalanceShares - OfferToday) / Convert.ToDouble(this.SharePerLot));
            }
        }

        public double MarketPrice
        {
            get
            {
                return fMarketPrice;
            }
        }
        public double ClosePrice
        {
            get
            {
                return fClosePrice;
            }
        }
        public double AvgPrice
        {
            get
            {
                return fAvgPrice;
            }
        }
        public double Liquidity
        {
            get
            {
                return fLiquidity;
            }
        }
        public double Haircut
        {
            get
            {
                return fHaircut;
            }
        }
        public double MarketValue
        {
            get
            {
                // MarketValue and Unrealized use the ending share count, so they follow today's
                // trades.
                return MarketPrice * EndingBalanceShares;
            }
        }
        public double StockValue
        {
            get
            {
                // Cost basis at the average price; 800 shares at 1,200 gives 960,000, and a
                // negative share count makes it negative.
                return AvgPrice * EndingBalanceShares;
            }
        }
        /// <summary>
        /// Computes the same value as StockValue.
        /// </summary>
        public double AvgValue
        {
            get
            {
                return AvgPrice * EndingBalanceShares;
            }
        }
        /// <summary>
        /// Market value scaled by the liquidity factor; 1,000,000 at 0.7 gives 700,000.
        /// </summary>
        public double LqMPValue
        {
            get
            {
                return MarketValue * Liquidity;
            }
        }
        public double CPValue
        {
            get
            {
                // Same as MarketValue but priced at the close; LqCPValue then scales it by
                // Liquidity the way LqMPValue does for market value.
                return ClosePrice * EndingBalanceShares;
            }
        }
        public double LqCPValue
        {
            get
            {
                return CPValue * Liquidity;
            }
        }
        public double Unrealized
        {
            get
            {
                // Market price 1,300 against average 1,200 on 800 shares gives 80,000; a negative
                // share count flips the sign.
                return (MarketPrice - AvgPrice) * EndingBalanceShares;
            }
        }
        /// <summary>
        /// A zero stock value is replaced by 1 to avoid dividing by zero, so a holding with no
        /// average cost shows the raw unrealized amount times 100.
        /// </summary>
        public double UnrealizedPercent
        {
            get
            {
                // Whenever AvgPrice and the ending share count are both non-zero the share count
                // cancels, so the result equals (MarketPrice - AvgPrice) / AvgPrice * 100; with
                // the numbers above, 80,000 / 960,000 * 100 is about 8.33.
                double arr = this.StockValue;
                if (arr == 0)
                {
                    arr = 1;
                }
                return (Unrealized / arr) * 100;
            }
        }
        /// <summary>
        /// Negative when more shares were sold than held, otherwise 0.
        /// </summary>
        public double ShortSell
        {
            get
            {
                // Ending shares of -200 return -200; any holding of 0 or more returns 0.
                if (EndingBalanceShares < 0)
                {
                    return EndingBalanceShares;
                }
                return 0;
            }
        }
        /// <summary>
        /// The short position at the market price: 0 unless more shares were sold than held.
        /// </summary>
        public double ShortSellValue
        {
            get
            {
                // A short of -200 shares at 1,300 gives -260,000.
                return ShortSell * MarketPrice;
            }
        }
        public double ShortSellValueWFee
        {
            get
            {
                // The fee shrinks the size of the negative value: with commission 0.0015 and tax
                // 0.001, -260,000 becomes -260,000 + 650 = -259,350.
                return ShortSellValue - ((Commission + CapitalGainTax) * ShortSellValue);
            }
        }
        /// <summary>
        /// For a non-negative holding, returns the shortfall when offers reach or exceed the shares
        /// held, else 0; a negative holding returns the full offer count as a negative number.
        /// </summary>
        public double ShortOffer
        {
            get
            {
                // Traced cases: 500 held with 700 offered gives -200; 500 with 500 gives 0 from
                // the inner branch; 500 with 200 skips that branch and gives 0; -100 held with 300
                // offered gives -300.
                if (EndingBalanceShares >= 0L)
                {
                    if (EndingBalanceShares - OfferToday <= 0)
                    {
                        return EndingBalanceShares - OfferToday;
                    }
                }
                else
                {
                    return (this.OfferToday * -1);
                }
                return 0;
            }
        }
        public double ShortOfferValue
        {
            get
            {
                // Carries ShortOffer's sign, so -200 at 1,300 gives -260,000; ShortOfferValueWFee
                // then applies the same fee reduction as ShortSellValueWFee.
                return ShortOffer * MarketPrice;
            }
        }
        public double ShortOfferValueWFee
        {
            get
            {
                return ShortOfferValue - ((Commission + CapitalGainTax) * ShortOfferValue);
            }
        }

        /// <summary>
        /// Forces a lot size of at least 1 and writes it back to the field so every later lot
        /// division is safe.
        /// </summary>
        public long SharePerLot
        {
            get
            {
                // Reading this property changes the field, so code that reads fSharePerlot
                // directly sees 0 until SharePerLot has been read once.
                if (fSharePerlot < 1)
                {
                    fSharePerlot = 1;
                }
                return fSharePerlot;
            }
        }
        public long LPP
        {
            get
            {
                return fLPP;
            }
        }
        /// <summary>
        /// Below the LPP level the available shares are returned as they are; otherwise the TN buys
        /// are added to LPP and the TN sells and offers taken off.
        /// </summary>
        public long AvalaibleTNShares
        {
            get
            {
                // Traced: with LPP 1000 and 600 available, 600 is returned; with 1500 available,
                // 200 TN bought, 100 TN sold and 50 TN offered, it returns 1000 + 200 - 100 - 50 =
                // 1050 rather than 1500.
                if (AvalaibleShares < LPP)
                {
                    return AvalaibleShares;
                }
                else
                {
                    return (LPP + this.fBuyTNTodayShares - this.fSellTNTodayShares - this.fOfferTNTodayShares);
                }
            }
        }
        public double AvalaibleTNLot
        {
            get
            {
                // 1050 TN shares at 100 per lot gives 10.5 lots.
                return (Convert.ToDouble(AvalaibleTNShares) / Convert.ToDouble(this.SharePerLot));
            }
        }
        public double Commission
        {
            get
            {
                return fCommission;
            }
        }
        public double CapitalGainTax
        {
            get
            {
                return fCapitalGainTax;
            }
        }

        public long NetBuySellShares
        {
            get
            {
                // Ignores the opening balance; 300 bought and 500 sold gives -200.
                return this.BuyTodayShares - this.SellTodayShares;
            }
        }
    }

    /// <summary>
    /// Summary description for PortfolioStockInfoRespond
    /// </summary>
    public class PortfolioStockInfoRespond : TransactionMessage
    {
        /// <summary>
        /// The field is created here so GetFieldData returns an object with default values, with
        /// SharePerLot reading 1, before any AssignValue call.
        /// </summary>
        public PortfolioStockInfoRespond()
            : base()
        {
            this.field = new PortfolioStockInfoRespondField();
        }

        #region Get/Set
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

        public PortfolioStockInfoRespondField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(PortfolioStockInfoRespondField _field)
        {
            this.field = _field;
        }

        #endregion

        #region DataMember

        /// <summary>
        /// Holds the enum's default value until AssignValue sets it from element 4.
        /// </summary>
        private ResponseFlagType responseType;
        private string msgFieldRaw;
        /// <summary>
        /// Replaced, not updated, by each ParseField call, so a reference obtained earlier from
        /// GetFieldData keeps the old values.
        /// </summary>
        private PortfolioStockInfoRespondField field;
        #endregion


        #region Business Method

        /// <summary>
        /// The flag in element 4 is "i", "u" or "d"; any other value is treated as an insert.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            // The base message reads the header first. The array needs at least six elements:
            // indexes 4 and 5 throw IndexOutOfRangeException on a shorter one, and nothing here
            // catches it.
            this.AssignHeaderValue(arrData);

            // A null element 4 matches no case and takes the default branch, so it also becomes
            // INSERT; matching is case-sensitive, so "U" is an insert too.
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

            // The raw string is stored before parsing, so GetMsgFieldRaw returns it even when
            // ParseField leaves the field empty.
            SetMsgFieldRaw(arrData[5]);

            ParseField(this.GetMsgFieldRaw());
            // Always true here because ParseField catches its own exceptions; the result says
            // nothing about how many keys were read.
            return true;
        }

        public String MsgToString()
        {
            return "";
        }

        #endregion


        #region Business Method

        /// <summary>
        /// Same key-value layout as the other portfolio replies; one bad value leaves the other
        /// fields set.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // Because the object is new, a key absent from this reply reads as its default
                // instead of a value from an earlier reply on the same message.
                this.field = new PortfolioStockInfoRespondField();

                // A null raw string throws here and goes to the outer catch; an empty string
                // yields one empty element, which the length check then skips.
                string[] arrField = raw.Split(MsgHelper.MSGFIELD_DELIMITER);
                string[] arrSub;
                foreach (string t in arrField)
                {
                    // A pair with no sub delimiter is skipped by the length check; a pair with
                    // more than one keeps only the text between the first and second delimiter.
                    arrSub = t.Split(MsgHelper.MSGSUB_DELIMITER);
                    if (arrSub.Length > 1)
                    {
                        // The inner try logs a failure on one pair to the console and moves on to
                        // the next pair, while the outer one covers the split of raw itself.
                        try
                        {
                            // Keys are compared as exact strings, so "03" or " 3" are ignored like
                            // any unknown key; a key repeated in one reply keeps its last
                            // occurrence.
                            switch (arrSub[0])
                            {
                                case "0":
                                    this.field.fClientID = arrSub[1];
                                    break;
                                case "1":
                                    this.field.fClientAccID = arrSub[1];
                                    break;
                                case "2":
                                    this.field.fStock = arrSub[1];
                                    break;
                                case "3":
                                    this.field.fBalanceShares = StringUtil.ToLong(arrSub[1]);
                                    break;
                                case "4":
                                    this.field.fBuyTodayShares = StringUtil.ToLong(arrSub[1]);
                                    break;
                                case "5":
                                    this.field.fSellTodayShares = StringUtil.ToLong(arrSub[1]);
                                    break;
                                case "6":
                                    this.field.fBidTodayShares = StringUtil.ToLong(arrSub[1]);
                                    break;
                                case "7":
                                    this.field.fOfferTodayShares = StringUtil.ToLong(arrSub[1]);
                                    break;
                                case "8":
                                    this.field.fMarketPrice = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "9":
                                    this.field.fClosePrice = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "10":
                                    this.field.fAvgPrice = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "11":
                                    this.field.fLiquidity = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "12":
                                    this.field.fHaircut = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "13":
                                    // The lot size goes in as an int and stays 0 if it is absent,
                                    // until SharePerLot is read.
                                    this.field.fSharePerlot = StringUtil.ToInt(arrSub[1]);
                                    break;
                                case "14":
                                    this.field.fLPP = StringUtil.ToLong(arrSub[1]);
                                    break;
                                case "15":
                                    this.field.fBidTNTodayShares = StringUtil.ToLong(arrSub[1]);
                                    break;
                                case "16":
                                    this.field.fOfferTNTodayShares = StringUtil.ToLong(arrSub[1]);
                                    break;
                                case "17":
                                    this.field.fBuyTNTodayShares = StringUtil.ToLong(arrSub[1]);
                                    break;
                                case "18":
                                    this.field.fSellTNTodayShares = StringUtil.ToLong(arrSub[1]);
                                    break;
                                case "19":
                                    this.field.fCommission = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "20":
                                    this.field.fCapitalGainTax = StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "21":
                                    this.field.fScript = StringUtil.ToDouble(arrSub[1]);
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Reached only when splitting raw fails, before any key is read, so the field
                // keeps all its defaults.
                Debug.Print(e.Message);
            }
        }

        #endregion
    }
}
