/*
 * Holds the full bid and offer depth for one stock and board, storing one whole BidOfferRespond
 * record per price level in two price-sorted lists. Changes arrive one at a time or in batches.
 * Flag "D" deletes a level and any other flag replaces it; type "BD" selects the bids and anything
 * else the offers. Records for a different stock or board, compared case-insensitively, are
 * skipped. Readers copy a side's values under that side's lock and then work on the copy, so no
 * lock is held while callers iterate or sum.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.Code.Data.BidOffer
{
    public class BidOffer
    {
        private String stock;
        private String board;

        /// <summary>
        /// Keyed by price ascending; a later record at the same price replaces the earlier one, so
        /// each side holds at most one record per price.
        /// </summary>
        private SortedList<double, BidOfferRespond> bidRespond = new SortedList<double, BidOfferRespond>();
        private SortedList<double, BidOfferRespond> offerRespond = new SortedList<double, BidOfferRespond>();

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

        public BidOffer(String stock, String board)
        {
            this.stock = stock;
            this.board = board;
        }

        /// <summary>
        /// Copies the bids under the lock and reverses the copy outside it, so the highest bid
        /// comes first; levels 99, 100 and 101 come back as 101, 100, 99.
        /// </summary>
        public List<BidOfferRespond> GetListBidDesc()
        {
            List<BidOfferRespond> result = new List<BidOfferRespond>();
            lock (bidRespond)
            {
                result = new List<BidOfferRespond>(bidRespond.Values);
            }
            result.Reverse();

            return result;
        }
        /// <summary>
        /// Values of a SortedList are already in ascending key order, so the copy lists the lowest
        /// offer first.
        /// </summary>
        public List<BidOfferRespond> GetListOfferAsc()
        {
            List<BidOfferRespond> result = new List<BidOfferRespond>();
            lock (offerRespond)
            {
                result = new List<BidOfferRespond>(offerRespond.Values);
            }

            return result;
        }

        /// <summary>
        /// Sums volumes over a snapshot, so updates made during the loop are not counted; an empty
        /// side totals 0.
        /// </summary>
        public long GetTotalBidVol()
        {
            long totalVol = 0;
            List<BidOfferRespond> listBid = GetListBidDesc();
            for (int i = 0; i < listBid.Count; i++)
            {
                totalVol = totalVol + listBid[i].GetVol();
            }
            return totalVol;
        }
        /// <summary>
        /// Same snapshot summing as GetTotalBidVol, over the offers.
        /// </summary>
        public long GetTotalOfferVol()
        {
            long totalVol = 0;
            List<BidOfferRespond> listOffer = GetListOfferAsc();
            for (int i = 0; i < listOffer.Count; i++)
            {
                totalVol = totalVol + listOffer[i].GetVol();
            }
            return totalVol;
        }

        /// <summary>
        /// A null batch returns without any change. With bClearExisting, both sides are emptied
        /// before the records are applied. Each record takes its lock separately, so a concurrent
        /// reader can see a cleared or partly refilled book.
        /// </summary>
        public void UpdateBestBidOfferByBidOfferByList(List<BidOfferRespond> lstBidOfferRes, bool bClearExisting = false)
        {
            if (lstBidOfferRes == null)
            {
                return;
            }
            // Clearing happens only when the batch is non-empty, so an empty list never wipes the
            // book. Each side is cleared under its own lock.
            if (lstBidOfferRes.Count > 0)
            {
                if (bClearExisting == true)
                {
                    lock (bidRespond)
                    {
                        bidRespond.Clear();
                    }
                    lock (offerRespond)
                    {
                        offerRespond.Clear();
                    }
                }
            }

            // Records for another stock or board are skipped even after clearing, so a cleared
            // batch holding only such records leaves both sides empty.
            for (int i = 0; i < lstBidOfferRes.Count; i++)
            {
                BidOfferRespond bidOfferRes = lstBidOfferRes[i];
                if (bidOfferRes.GetStock().Equals(Stock, StringComparison.InvariantCultureIgnoreCase) && bidOfferRes.GetBoard().Equals(Board, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (bidOfferRes.GetFlag() != "D")
                    {
                        if (bidOfferRes.GetBidOfferType() == "BD")
                        {
                            lock (bidRespond)
                            {
                                bidRespond[bidOfferRes.GetPrice()] = bidOfferRes;
                            }
                        }
                        else
                        {
                            lock (offerRespond)
                            {
                                offerRespond[bidOfferRes.GetPrice()] = bidOfferRes;
                            }
                        }
                    }
                    else
                    {
                        if (bidOfferRes.GetBidOfferType() == "BD")
                        {
                            lock (bidRespond)
                            {
                                // Deleting a price that is not present is a no-op.
                                if (bidRespond.ContainsKey(bidOfferRes.GetPrice()))
                                {
                                    bidRespond.Remove(bidOfferRes.GetPrice());
                                }
                            }
                        }
                        else
                        {
                            lock (offerRespond)
                            {
                                if (offerRespond.ContainsKey(bidOfferRes.GetPrice()))
                                {
                                    offerRespond.Remove(bidOfferRes.GetPrice());
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies a single record by the same rules as one iteration of the batch loop, without
        /// any clearing.
        /// </summary>
        public void UpdateBestBidOfferByBidOffer(BidOfferRespond bidOfferRes)
        {
            if (bidOfferRes.GetStock().Equals(Stock, StringComparison.InvariantCultureIgnoreCase) && bidOfferRes.GetBoard().Equals(Board, StringComparison.InvariantCultureIgnoreCase))
            {
                if (bidOfferRes.GetFlag() != "D")
                {
                    if (bidOfferRes.GetBidOfferType() == "BD")
                    {
                        lock (bidRespond)
                        {
                            bidRespond[bidOfferRes.GetPrice()] = bidOfferRes;
                        }
                    }
                    else
                    {
                        lock (offerRespond)
                        {
                            offerRespond[bidOfferRes.GetPrice()] = bidOfferRes;
                        }
                    }
                }
                else
                {
                    if (bidOfferRes.GetBidOfferType() == "BD")
                    {
                        lock (bidRespond)
                        {
                            if (bidRespond.ContainsKey(bidOfferRes.GetPrice()))
                            {
                                bidRespond.Remove(bidOfferRes.GetPrice());
                            }
                        }
                    }
                    else
                    {
                        lock (offerRespond)
                        {
                            if (offerRespond.ContainsKey(bidOfferRes.GetPrice()))
                            {
                                offerRespond.Remove(bidOfferRes.GetPrice());
                            }
                        }
                    }
                }
            }
        }
    }
}
