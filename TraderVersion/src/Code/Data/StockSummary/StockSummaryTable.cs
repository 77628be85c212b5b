/*
 * Keeps the latest StockSummaryData per stock code in three dictionaries, one each for the RG, TN
 * and NG boards, behind a lazily created single instance. Incoming summaries are filed by their
 * own board value, while lookups take the board as an argument. The getters hand out copies of the
 * dictionaries. From the stored data the class also picks a reference price for an order side and
 * builds marquee text from the RG board.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TraderVersion.Code.Consts;




namespace TraderVersion.Code.Data.StockSummary
{
    public class StockSummaryTable
    {
        //Singleton
        public static StockSummaryTable cls;

        public static StockSummaryTable Instance
        {
            get
            {
                if (cls == null)
                {

                    cls = new StockSummaryTable();
                }
                return cls;
            }
        }


        private Dictionary<String, StockSummaryData> stocksumRGList = new Dictionary<String, StockSummaryData>();
        private Dictionary<String, StockSummaryData> stocksumTNList = new Dictionary<String, StockSummaryData>();
        private Dictionary<String, StockSummaryData> stocksumNGList = new Dictionary<String, StockSummaryData>();

        private StockSummaryTable()
        {
        }
        /// <summary>
        /// Matches the board ignoring case and adds or replaces the entry under the StockCode
        /// argument, not the code inside data. A board outside RG, TN and NG is dropped silently,
        /// and a null board throws NullReferenceException.
        /// </summary>
        public void AddStockSum(String StockCode, StockSummaryData data)
        {
            if (data != null)
            {
                if (data.GetBoard().Equals("RG", StringComparison.InvariantCultureIgnoreCase))
                {
                    stocksumRGList[StockCode] =  data;
                }
                else if (data.GetBoard().Equals("TN", StringComparison.InvariantCultureIgnoreCase))
                {
                    stocksumTNList[StockCode] =  data;
                }
                else if (data.GetBoard().Equals("NG", StringComparison.InvariantCultureIgnoreCase))
                {
                    stocksumNGList[StockCode] =  data;
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown code or for a board other than RG, TN or NG; a null board or
        /// a null code throws.
        /// </summary>
        public StockSummaryData GetStockSummary(String stockCode, string board)
        {
            StockSummaryData data = null;
            if (board.Equals("RG", StringComparison.InvariantCultureIgnoreCase))
            {
                stocksumRGList.TryGetValue(stockCode, out data);
            }
            else if (board.Equals("TN", StringComparison.InvariantCultureIgnoreCase))
            {
                stocksumTNList.TryGetValue(stockCode, out data);
            }
            else if (board.Equals("NG", StringComparison.InvariantCultureIgnoreCase))
            {
                stocksumNGList.TryGetValue(stockCode, out data);
            }
            return data;
        }

        /// <summary>
        /// Removes the code from all three boards; Dictionary.Remove ignores keys that are absent.
        /// </summary>
        public void RemoveStock(String StockCode)
        {
            stocksumRGList.Remove(StockCode);
            stocksumTNList.Remove(StockCode);
            stocksumNGList.Remove(StockCode);
        }

        public void ClearTable()
        {
            stocksumRGList.Clear();
            stocksumTNList.Clear();
            stocksumNGList.Clear();
        }

        /// <summary>
        /// Returns a new dictionary, so callers can change its keys without touching the table, but
        /// the StockSummaryData values are the same shared objects.
        /// </summary>
        public Dictionary<String, StockSummaryData> GetStockRGList()
        {
            Dictionary<String, StockSummaryData> result = new Dictionary<String, StockSummaryData>(stocksumRGList);

            return result;
        }

        public Dictionary<String, StockSummaryData> GetStockTNList()
        {
            Dictionary<String, StockSummaryData> result = new Dictionary<String, StockSummaryData>(stocksumTNList);

            return result;
        }

        public Dictionary<String, StockSummaryData> GetStockNGList()
        {
            Dictionary<String, StockSummaryData> result = new Dictionary<String, StockSummaryData>(stocksumNGList);

            return result;
        }

        /// <summary>
        /// Buy orders take the best offer and sell orders the best bid; when that is 0, the last
        /// price is used. GetLast itself falls back to the previous price and writes it into last,
        /// so a buy with offer 0, last 0 and previous 1000 returns 1000. Any other side value, or a
        /// missing summary for that stock and board, gives 0.
        /// </summary>
        public double GetBestPrice(string stock, string board, int orderSide)
        {
            StockSummaryData data = StockSummaryTable.Instance.GetStockSummary(stock, board);
            double bestPrice = 0;
            if (data != null)
            {
                if (orderSide == OrderConst.ORDER_SIDE_CODE.SIDE_BUY)
                {
                    if (data.GetBestOfferPrice() != 0)
                    {
                        bestPrice = data.GetBestOfferPrice();
                    }
                    else
                    {
                        if (data.GetLast() != 0)
                            bestPrice = data.GetLast();
                        else
                            bestPrice = data.GetPrevPrice();
                    }
                }
                if (orderSide == OrderConst.ORDER_SIDE_CODE.SIDE_SELL)
                {
                    if (data.GetBestBidPrice() != 0)
                    {
                        bestPrice = data.GetBestBidPrice();
                    }
                    else
                    {
                        if (data.GetLast() != 0)
                            bestPrice = data.GetLast();
                        else
                            bestPrice = data.GetPrevPrice();
                    }
                }
            }
            return bestPrice;
        }

        /// <summary>
        /// Lists RG-board stocks ordered by code with the default string comparer. Each entry is
        /// code, change, then ChgPercent divided by 100 and formatted with P2 in the current
        /// culture, ending with ' |'. A ChgPercent of 2.5 becomes 0.025 and prints as 2.50 percent.
        /// The last entry also ends with the separator, and an empty board gives an empty string.
        /// </summary>
        public string GetMarqueeStockText()
        {
            StringBuilder sb = new StringBuilder();

            var sortedDict = from entry in this.GetStockRGList() orderby entry.Key ascending select entry;

            foreach (KeyValuePair<string, StockSummaryData> kvp in sortedDict)
            {
                sb.Append(kvp.Key + " " + kvp.Value.GetChg() + " (" + (kvp.Value.GetChgPercent() / 100).ToString("P2") + ") |");
            }
            
            return sb.ToString();
            
        }
    }
}
