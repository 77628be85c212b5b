/*
 * Holds one price level of an order book update parsed from a split market message. AssignValue
 * runs the inherited header step and reads stock, board, bid/offer type and a flag. Depending on
 * the flag, it then reads either a price alone or a price with volume and frequency.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    public class BidOfferRespond : MarketMessage
    {
        private string stock;
        private string board;
        private string marketType;
        private string bidOffertype;
        private string flag;
        private int freq;
        private long vol;
        private double price;

        public string GetStock()
        {
            return stock;
        }

        public void SetStock(string stock)
        {
            this.stock = stock;
        }

        public string GetMarketType()
        {
            return marketType;
        }

        public void SetMarketType(string marketType)
        {
            this.marketType = marketType;
        }


        public int GetFreq()
        {
            return this.freq;
        }

        public void SetFreq(int Freq)
        {
            this.freq = Freq;
        }

        public long GetVol()
        {
            return this.vol;
        }

        public void SetVol(long Vol)
        {
            this.vol = Vol;
        }

        public double GetPrice()
        {
            return this.price;
        }

        public void SetPrice(double Price)
        {
            this.price = Price;
        }

        public string GetFlag()
        {
            return this.flag;
        }

        public void SetFlag(string flag)
        {
            this.flag = flag;
        }

        public string GetBoard()
        {
            return this.board;
        }
        public void SetBoard(string board)
        {
            this.board = board;
        }

        public string GetBidOfferType()
        {
            return this.bidOffertype;
        }
        public void SetBidOfferType(string bidOffertype)
        {
            this.bidOffertype = bidOffertype;
        }

        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            this.SetStock(arrData[3]);
            this.SetBoard(arrData[4]);
            this.SetBidOfferType(arrData[5]);
            this.SetFlag(arrData[6]);
            // A "D" flag carries only the price at index 7, so the array needs just eight
            // elements. Volume and frequency are not touched and keep their earlier values, which
            // are zero on a fresh object. Any other flag, null included, takes the else path and
            // needs ten elements.
            if (this.GetFlag() == "D")
            {
                this.SetPrice(StringUtil.ToDouble(arrData[7]));
            }
            else
            {
                // Full level: price at index 7, volume at 8 converted to long, and frequency at 9
                // converted to int.
                this.SetPrice(StringUtil.ToDouble(arrData[7]));
                this.SetVol(StringUtil.ToLong(arrData[8]));
                this.SetFreq(StringUtil.ToInt(arrData[9]));
            }

            return true;
        }

        public BidOfferRespond() : base()
        {

        }
    }
}
