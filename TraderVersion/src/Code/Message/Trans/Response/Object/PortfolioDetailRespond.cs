/*
 * Turns a portfolio detail response into a set of balance figures. AssignValue passes the header
 * to AssignHeaderValue, takes the request type from element 4 and the raw field string from
 * element 5. ParseField splits that string into numbered key/value pairs and converts each one
 * with StringUtil into a new PortfolioDetailRespondField. The field object stores these raw values
 * and derives the rest on every read: a begin balance, up to three mutations parsed from the fAcTx
 * text, their debit and credit totals, running T0 to T2 balances, and buy, sell, bid and offer
 * amounts adjusted by commission and tax rates. Nothing is cached, so each derived getter
 * recomputes from the current raw values.
 */
#define TRACE
using System;
using TraderVersion.Message.Util;
using System.Diagnostics;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Summary description for PortfolioDetailRespondField
    /// </summary>
    public class PortfolioDetailRespondField
    {
        /// <summary>
        /// ParseField fills these from keys "0" to "20" in declaration order, except fTopupDays: it
        /// comes from key "14", while the two sell fields declared before it come from keys "15"
        /// and "16".
        /// </summary>
        public string fClientID { get; set; }
        public string fClientAccID { get; set; }
        public double fAC { get; set; }
        public double fBidToday { get; set; }
        public double fOfferToday { get; set; }
        public double fBuyToday { get; set; }
        public double fSellToday { get; set; }
        /// <summary>
        /// fCommission and fCapitalGainTax act as rates that are multiplied by traded amounts, not
        /// as flat fees.
        /// </summary>
        public double fCommission { get; set; }
        public double fCapitalGainTax { get; set; }
        /// <summary>
        /// Delimited text holding up to three mutations, which MutasiT0, MutasiT1 and MutasiT2 read
        /// in that order.
        /// </summary>
        public string fAcTx { get; set; }
        public double fDeposit { get; set; }
        public double fSaldoRDI { get; set; }
        public double fT1Buy { get; set; }
        public double fT2Buy { get; set; }
        public double fT1Sell { get; set; }
        public double fT2Sell { get; set; }
        public int fTopupDays { get; set; }
        public double fWithdraw { get; set; }
        public double fT2Due { get; set; }
        public double fOpenShort { get; set; }
        public double fDoneShort { get; set; }

        public double BeginBalance
        {
            get
            {
                return fAC;
            }
        }
        /// <summary>
        /// Adds the magnitudes of negative mutations only. Credit does the same for positive ones,
        /// and zero counts toward neither. With mutations -100, 50 and -20, Debet is 120 and Credit
        /// is 50.
        /// </summary>
        public double Debet
        {
            get
            {
                double debet = 0;
                if (MutasiT0 < 0)
                {
                    debet += (MutasiT0 * -1);
                }
                if (MutasiT1 < 0)
                {
                    debet += (MutasiT1 * -1);
                }
                if (MutasiT2 < 0)
                {
                    debet += (MutasiT2 * -1);
                }
                return debet;
            }
        }
        public double Credit
        {
            get
            {
                double Credit = 0;
                if (MutasiT0 > 0)
                {
                    Credit += (MutasiT0);
                }
                if (MutasiT1 > 0)
                {
                    Credit += (MutasiT1);
                }
                if (MutasiT2 > 0)
                {
                    Credit += (MutasiT2);
                }
                return Credit;
            }
        }
        /// <summary>
        /// Subtracting Debet and adding Credit equals adding all three mutations. With BeginBalance
        /// 1000 and the mutations above, this gives 930, matching SaldoT2 up to floating-point
        /// rounding.
        /// </summary>
        public double NetBeginBalc
        {
            get
            {
                return BeginBalance - Debet + Credit;
            }
        }

        public double BuyToday
        {
            get
            {
                return fBuyToday;
            }
        }
        /// <summary>
        /// Adds commission as a rate on the amount: buying 1,000,000 with fCommission 0.0015 gives
        /// 1,001,500. BidTodayWFee applies the same formula to bids.
        /// </summary>
        public double BuyTodayWFee
        {
            get
            {
                return fBuyToday + (fCommission * fBuyToday);
            }
        }

        public double SellToday
        {
            get
            {
                return fSellToday;
            }
        }
        /// <summary>
        /// Deducts both commission and capital gain tax as rates: selling 1,000,000 with 0.0015 and
        /// 0.001 gives 997,500. OfferTodayWFee applies the same formula to offers.
        /// </summary>
        public double SellTodayWFee
        {
            get
            {
                return fSellToday - ((fCommission + fCapitalGainTax) * fSellToday);
            }
        }

        /// <summary>
        /// Starts from BeginBalance rather than NetBeginBalc, so fAcTx mutations do not enter it,
        /// and bids and offers are not counted. With BeginBalance 5,000,000, the buy and sell
        /// figures above and no deposit or withdrawal, the result is 4,996,000.
        /// </summary>
        public double EndingBalc
        {
            get
            {
                return BeginBalance - BuyTodayWFee + SellTodayWFee + fDeposit - fWithdraw;
            }
        }

        public double BidToday
        {
            get
            {
                return fBidToday;
            }
        }
        public double BidTodayWFee
        {
            get
            {
                return fBidToday + (fCommission * fBidToday);
            }
        }

        public double OfferToday
        {
            get
            {
                return fOfferToday;
            }
        }
        public double OfferTodayWFee
        {
            get
            {
                return fOfferToday - ((fCommission + fCapitalGainTax) * fOfferToday);
            }
        }
        /// <summary>
        /// Splits fAcTx again on every read. A null fAcTx gives 0. For any other string, Split
        /// returns at least one piece, so this branch converts the first piece even when fAcTx is
        /// empty.
        /// </summary>
        public double MutasiT0
        {
            get
            {
                if (fAcTx != null)
                {
                    string[] mutasi = fAcTx.Split(MsgHelper.MSGTX_DELIMITER);
                    if (mutasi.Length > 0)
                    {
                        return TraderVersion.Utililty.StringUtil.ToDouble(mutasi[0]);
                    }

                }
                return 0;
            }
        }


        /// <summary>
        /// Reads the second piece; with fewer than two pieces, such as fAcTx "-100", it returns 0.
        /// MutasiT2 does the same for the third piece.
        /// </summary>
        public double MutasiT1
        {
            get
            {
                if (fAcTx != null)
                {
                    string[] mutasi = fAcTx.Split(MsgHelper.MSGTX_DELIMITER);
                    if (mutasi.Length > 1)
                    {
                        return TraderVersion.Utililty.StringUtil.ToDouble(mutasi[1]);
                    }
                }
                return 0;
            }
        }

        public double MutasiT2
        {
            get
            {
                if (fAcTx != null)
                {
                    string[] mutasi = fAcTx.Split(MsgHelper.MSGTX_DELIMITER);
                    if (mutasi.Length > 2)
                    {
                        return TraderVersion.Utililty.StringUtil.ToDouble(mutasi[2]);
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// SaldoT0 to SaldoT2 form a running balance, each one adding the next mutation: a begin
        /// balance of 1000 with mutations -100, 50 and -20 gives 900, 950 and 930.
        /// </summary>
        public double SaldoT0
        {
            get
            {
                return BeginBalance + MutasiT0;
            }
        }
        public double SaldoT1
        {
            get
            {
                return SaldoT0 + MutasiT1;
            }
        }
        public double SaldoT2
        {
            get
            {
                return SaldoT1 + MutasiT2;
            }
        }

        public double OpenShort
        {
            get
            {
                return fOpenShort;
            }
        }

        public double DoneShort
        {
            get
            {
                return fDoneShort;
            }
        }

        public double T1Net { get { return fT1Buy - fT1Sell; } }
        public double T2Net { get { return fT2Buy - fT2Sell; } }
    }

    /// <summary>
    /// Summary description for PortfolioDetailRespond
    /// </summary>
    public class PortfolioDetailRespond : TransactionMessage
    {
        #region DataMember
        private string requestType;
        private string msgFieldRaw;
        /// <summary>
        /// Created empty by the constructor and replaced on each ParseField call; SetFieldData
        /// stores the given reference as is.
        /// </summary>
        private PortfolioDetailRespondField field;
        #endregion

        #region Constructor
        public PortfolioDetailRespond()
        {
            this.field = new PortfolioDetailRespondField();
        }
        #endregion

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

        public PortfolioDetailRespondField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(PortfolioDetailRespondField _field)
        {
            this.field = _field;
        }

        #endregion


        #region Business Method

        /// <summary>
        /// Reads elements 4 and 5, so the array needs at least six entries. A shorter array throws
        /// out of this method, while field conversion errors stay inside ParseField. Returns true
        /// whenever it returns.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);

            SetRequestType(arrData[4]);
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
        /// Uses two catch levels. The inner one covers a single entry, so if a StringUtil
        /// conversion throws, only that key is skipped and the error goes to Console.WriteLine. The
        /// outer one catches failures on the whole string, such as a null raw, and passes them to
        /// Debug.Print. Keys with no case, like "21", are ignored, and a repeated key keeps its
        /// last value.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // A new object is made first, so values from an earlier parse never carry over,
                // and a failed parse leaves defaults of zero and null.
                this.field = new PortfolioDetailRespondField();

                string[] arrField = raw.Split(MsgHelper.MSGFIELD_DELIMITER);
                string[] arrSub;
                foreach (string t in arrField)
                {
                    arrSub = t.Split(MsgHelper.MSGSUB_DELIMITER);
                    // An entry without a sub delimiter splits into one piece and is skipped; text
                    // after a second sub delimiter is ignored.
                    if (arrSub.Length > 1)
                    {
                        try
                        {
                            switch (arrSub[0])
                            {
                                case "0":
                                    this.field.fClientID = arrSub[1];
                                    break;
                                case "1":
                                    this.field.fClientAccID = arrSub[1];
                                    break;
                                case "2":
                                    this.field.fAC = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "3":
                                    this.field.fBidToday = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "4":
                                    this.field.fOfferToday = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "5":
                                    this.field.fBuyToday = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "6":
                                    this.field.fSellToday = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "7":
                                    this.field.fCommission = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "8":
                                    this.field.fCapitalGainTax = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "9":
                                    // Kept as text rather than a number because MutasiT0 to
                                    // MutasiT2 split it later.
                                    this.field.fAcTx = TraderVersion.Utililty.StringUtil.CastToString(arrSub[1]);
                                    break;
                                case "10":
                                    this.field.fDeposit = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "11":
                                    this.field.fSaldoRDI = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "12":
                                    this.field.fT1Buy = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "13":
                                    this.field.fT2Buy = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "15":
                                    this.field.fT1Sell = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "16":
                                    this.field.fT2Sell = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "17":
                                    this.field.fWithdraw = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "18":
                                    this.field.fT2Due = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "14":
                                    this.field.fTopupDays = TraderVersion.Utililty.StringUtil.ToInt(arrSub[1]);
                                    break;
                                case "19":
                                    this.field.fOpenShort = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
                                    break;
                                case "20":
                                    this.field.fDoneShort = TraderVersion.Utililty.StringUtil.ToDouble(arrSub[1]);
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
                Debug.Print(e.Message);
            }
        }

        #endregion
    }
}
