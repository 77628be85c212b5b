/*
 * Keeps one quote view per stock and board: summary figures (last, previous, open, high, low,
 * volume, best bid/offer and IEP/IEV) plus two price-sorted depth maps of volume per price level.
 * The constructor seeds the summary figures from StockSummaryTable. The request methods write
 * list, subscribe or unsubscribe messages, built with "l", "s" or "u", to the shared
 * MarketInfoConnection socket. Responses reach UpdateBestBidOfferByStockSummary and
 * UpdateBestBidOfferByBidOffer, and both ignore any message whose stock or board differs from this
 * object's, compared case-insensitively. Each depth map is locked on its own object, while the
 * scalar figures are read and written without a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TraderVersion.Message.Market.Response.Object;

using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.StockSummary;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Message.Market.Wrapper;

namespace TraderVersion.Code.Data.BestBidOffer
{
    public class BestBidOffer
    {
        /// <summary>
        /// Both maps are keyed by price and sorted ascending, so the best bid is the last bid key
        /// and the best offer is the first offer key; each map is also its own lock object.
        /// </summary>
        SortedList<double, long> bidPriceVolume = new SortedList<double, long>();
        SortedList<double, long> offerPriceVolume = new SortedList<double, long>();

        private String stock;
        private String board;

        /// <summary>
        /// Raw summary values; the Last and Volume getters derive their results from these rather
        /// than returning them unchanged.
        /// </summary>
        private double last;
        private double prev;
        private double open;
        private double high;
        private double low;
        private double volume;

        /// <summary>
        /// Best bid/offer as reported by the stock summary, kept apart from the depth maps that
        /// BidPrice and OfferPrice read.
        /// </summary>
        private double bestBidPrice;
        private double bestOfferPrice;
        private double bestBidVolume;
        private double bestOfferVolume;

        private double iep;
        private double iev;

        public String Stock
        {
            get { return stock; }
            set { stock = value; }
        }
        public String Board
        {
            get { return board; }
            set { board = value; }
        }

        /// <summary>
        /// Lowest offer price in the depth map; offers at 101 and 102 give 101, and an empty map
        /// yields the default pair, so 0.
        /// </summary>
        public double OfferPrice
        {
            get {
                lock (offerPriceVolume)
                {
                    return offerPriceVolume.FirstOrDefault().Key;
                }
            }
        }
        /// <summary>
        /// Volume at the lowest offer price, or 0 when there are no offers.
        /// </summary>
        public double OfferVol
        {
            get {
                lock (offerPriceVolume)
                {
                    return offerPriceVolume.FirstOrDefault().Value;
                }
            }
        }
        /// <summary>
        /// Highest bid price, taken from the end of the ascending map; bids at 99 and 100 give 100,
        /// and an empty map gives 0.
        /// </summary>
        public double BidPrice
        {
            get {
                lock (bidPriceVolume)
                {
                    return bidPriceVolume.LastOrDefault().Key;
                }
            }
        }
        /// <summary>
        /// Volume at the highest bid price, or 0 when there are no bids.
        /// </summary>
        public double BidVol
        {
            get {
                lock (bidPriceVolume)
                {
                    return bidPriceVolume.LastOrDefault().Value;
                }
            }
        }
        /// <summary>
        /// Falls back to the previous price while last is zero or negative, e.g. last 0 and prev
        /// 1500 return 1500.
        /// </summary>
        public double Last
        {
            get {
                if (last > 0)
                {
                    return last;
                }
                else
                {
                    return prev;
                }
            }
            set { last = value; }
        }
        public double Prev
        {
            get { return prev; }
            set { prev = value; }
        }
        public double Open
        {
            get { return open; }
            set { open = value; }
        }
        public double High
        {
            get { return high; }
            set { high = value; }
        }
        public double Low
        {
            get { return low; }
            set { low = value; }
        }
        /// <summary>
        /// Returns the stored volume divided by the stock's share-per-lot figure, looked up on
        /// every read; e.g. 25000 stored with 100 per lot reads as 250. The setter stores the value
        /// undivided.
        /// </summary>
        public double Volume
        {
            get {
                int sharePerLot = StockTable.Instance.GetSharePerLotFromStock(Stock);
                return volume / sharePerLot;
            }
            set { volume = value; }
        }

        public double BestBidPrice
        {
            get { return bestBidPrice; }
            set { bestBidPrice = value; }
        }
        public double BestOfferPrice
        {
            get { return bestOfferPrice; }
            set { bestOfferPrice = value; }
        }
        /// <summary>
        /// Divides by a fixed 100 rather than by share-per-lot; 5000 stored reads as 50, and the
        /// setter stores the raw value.
        /// </summary>
        public double BestBidVolume
        {
            get { return bestBidVolume / 100; }
            set { bestBidVolume = value; }
        }
        /// <summary>
        /// Same fixed division by 100 as BestBidVolume.
        /// </summary>
        public double BestOfferVolume
        {
            get { return bestOfferVolume / 100; }
            set { bestOfferVolume = value; }
        }

        public double IEP
        {
            get { return iep; }
            set { iep = value; }
        }
        public double IEV
        {
            get { return iev; }
            set { iev = value; }
        }

        /// <summary>
        /// Copies summary figures only when StockSummaryTable has an entry for this stock and
        /// board; otherwise every figure stays 0. prev is not copied here, so Last returns 0 until
        /// a summary update arrives if last is also 0.
        /// </summary>
        public BestBidOffer(String stock, String board)
        {
            this.stock = stock;
            this.board = board;

            if (StockSummaryTable.Instance.GetStockSummary(stock, board) != null)
            {
                StockSummaryData stockSummaryData = StockSummaryTable.Instance.GetStockSummary(stock, board);

                last = stockSummaryData.GetLast();
                high = stockSummaryData.GetHigh();
                low = stockSummaryData.GetLow();
                open = stockSummaryData.GetOpen();
                volume = stockSummaryData.GetVol();

                bestBidPrice = stockSummaryData.GetBestBidPrice();
                bestOfferPrice = stockSummaryData.GetBestOfferPrice();
                bestBidVolume = stockSummaryData.GetBestBidVolume();
                bestOfferVolume = stockSummaryData.GetBestOfferVolume();

                iep = stockSummaryData.IEP;
                iev = stockSummaryData.IEV;
            }
        }

        public void StockSummaryRequestList()
        {
            String sendMsg = MarketMessageWrapper.GetRequestMsgStockSummary("l", Stock, Board);
            MarketInfoConnection.Instance.WriteSocketData(sendMsg);
        }

        /// <summary>
        /// lastMsgRef starts as an empty string and is passed by reference to the wrapper, so the
        /// caller receives whatever value the wrapper leaves in it.
        /// </summary>
        public void BidOfferRequestList(out string lastMsgRef)
        {
            lastMsgRef = "";
            String sendMsg = MarketMessageWrapper.GetRequestMsgBidOffer("l", Stock, Board, ref lastMsgRef);
            MarketInfoConnection.Instance.WriteSocketData(sendMsg);
        }

        public void BidOfferRequestSubscribe()
        {
            String sendMsg = MarketMessageWrapper.GetRequestMsgBidOffer("s", Stock, Board);
            MarketInfoConnection.Instance.WriteSocketData(sendMsg);
        }

        public void StockSummaryRequestSubscribe()
        {
            String sendMsg = MarketMessageWrapper.GetRequestMsgStockSummary("s", Stock, Board);
            MarketInfoConnection.Instance.WriteSocketData(sendMsg);
        }

        public void BidOfferRequestUnSubscribe()
        {
            String sendMsg = MarketMessageWrapper.GetRequestMsgBidOffer("u", Stock, Board);
            MarketInfoConnection.Instance.WriteSocketData(sendMsg);
        }

        public void StockSummaryRequestUnSubscribe()
        {
            String sendMsg = MarketMessageWrapper.GetRequestMsgStockSummary("u", Stock, Board);
            MarketInfoConnection.Instance.WriteSocketData(sendMsg);
        }

        /// <summary>
        /// Applies one depth change: flag "D" removes that price level and any other flag sets or
        /// overwrites its volume. Type "BD" targets the bids and any other type targets the offers.
        /// Removing a price that is absent just returns false from SortedList, so the map is left
        /// unchanged.
        /// </summary>
        public void UpdateBestBidOfferByBidOffer(BidOfferRespond bidOfferRes)
        {
            if (bidOfferRes.GetStock().Equals(Stock, StringComparison.InvariantCultureIgnoreCase) && bidOfferRes.GetBoard().Equals(Board, StringComparison.InvariantCultureIgnoreCase))
            {
                if (bidOfferRes.GetFlag() != "D")
                {
                    if (bidOfferRes.GetBidOfferType() == "BD")
                    {
                        lock (bidPriceVolume)
                        {
                            bidPriceVolume[bidOfferRes.GetPrice()] = bidOfferRes.GetVol();
                        }
                    }
                    else
                    {
                        lock (offerPriceVolume)
                        {
                            offerPriceVolume[bidOfferRes.GetPrice()] = bidOfferRes.GetVol();
                        }
                    }
                }
                else
                {
                    if (bidOfferRes.GetBidOfferType() == "BD")
                    {
                        lock (bidPriceVolume)
                        {
                            bidPriceVolume.Remove(bidOfferRes.GetPrice());
                        }
                    }
                    else
                    {
                        lock (offerPriceVolume)
                        {
                            offerPriceVolume.Remove(bidOfferRes.GetPrice());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites every summary figure, including prev, from the response; the depth maps are
        /// left untouched.
        /// </summary>
        public void UpdateBestBidOfferByStockSummary(StockSummaryRespond stockSumRes)
        {
            if (stockSumRes.GetStock().Equals(Stock, StringComparison.InvariantCultureIgnoreCase) && stockSumRes.Getboard().Equals(Board, StringComparison.InvariantCultureIgnoreCase))
            {
                prev = stockSumRes.GetPrev();
                last = stockSumRes.GetLast();
                open = stockSumRes.GetOpen();
                high = stockSumRes.GetHigh();
                low = stockSumRes.GetLow();
                // Goes through the Volume setter, which stores the raw value the same as the field
                // writes above.
                Volume = stockSumRes.GetVol();

                bestBidPrice = stockSumRes.GetBestBidPrice();
                bestOfferPrice = stockSumRes.GetBestOfferPrice();
                bestBidVolume = stockSumRes.GetBestBidVolume();
                bestOfferVolume = stockSumRes.GetBestOfferVolume();

                iep = stockSumRes.IEP;
                iev = stockSumRes.IEV;
            }
        }
    }
}
