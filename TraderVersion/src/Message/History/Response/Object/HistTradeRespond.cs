/*
 * Turns one array of string fields into a single trade. AssignHeaderValue, inherited from
 * MarketMessage, takes the header, and fields 3 to 16 then map one to one onto date, user, stock,
 * board, time, trade number, price, change, change symbol, volume, buy type, buy, sell and sell
 * type. Price and change become doubles and volume a long; all other values stay strings. No field
 * is derived from another, so each getter returns exactly what was last assigned.
 */
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.History.Response.Object
{
    /// <summary>
    /// One historical trade record, filled from a pipe-split server line by AssignValue.
    /// </summary>
    public class HistTradeRespond : MarketMessage
    {
        private string date;
        private string userID;
        private string stock;
        private string board;
        /// <summary>
        /// Kept as text from field 7; it is never parsed into a time value.
        /// </summary>
        private string time;
        private string tradeNo;
        /// <summary>
        /// Price and change are parsed from separate fields 9 and 10, so chg is not computed from
        /// price.
        /// </summary>
        private double price;
        private double chg;
        /// <summary>
        /// Field 11 is stored raw and is independent of the sign of chg.
        /// </summary>
        private string chgSymbol;
        /// <summary>
        /// Field 12 is converted with StringUtil.ToLong.
        /// </summary>
        private long vol;
        private string buyType;
        private string buy;
        private string sell;
        private string sellType;

        /// <summary>
        /// Leaves strings null and numbers 0 until AssignValue or the setters fill them.
        /// </summary>
        public HistTradeRespond()
        {
        }

        public string GetDate()
        {
            return date;
        }

        public void SetDate(string date)
        {
            this.date = date;
        }

        public string GetUserID()
        {
            return userID;
        }

        public void SetUserID(string userID)
        {
            this.userID = userID;
        }

        public string GetStock()
        {
            return stock;
        }

        public void SetStock(string stock)
        {
            this.stock = stock;
        }

        public string GetBoard()
        {
            return board;
        }

        public void SetBoard(string board)
        {
            this.board = board;
        }

        public string GetTime()
        {
            return time;
        }

        public void SetTime(string time)
        {
            this.time = time;
        }

        public string GetTradeNo()
        {
            return tradeNo;
        }

        public void SetTradeNo(string tradeNo)
        {
            this.tradeNo = tradeNo;
        }

        public double GetPrice()
        {
            return price;
        }

        public void SetPrice(double price)
        {
            this.price = price;
        }

        public double GetChg()
        {
            return chg;
        }

        public void SetChg(double chg)
        {
            this.chg = chg;
        }

        public string GetChgSymbol()
        {
            return chgSymbol;
        }

        public void SetChgSymbol(string chgSymbol)
        {
            this.chgSymbol = chgSymbol;
        }

        public long GetVol()
        {
            return vol;
        }

        public void SetVol(long vol)
        {
            this.vol = vol;
        }

        public string GetBuyType()
        {
            return buyType;
        }

        public void SetBuyType(string buyType)
        {
            this.buyType = buyType;
        }

        public string GetBuy()
        {
            return buy;
        }

        public void SetBuy(string buy)
        {
            this.buy = buy;
        }

        public string GetSell()
        {
            return sell;
        }

        public void SetSell(string sell)
        {
            this.sell = sell;
        }

        public string GetSellType()
        {
            return sellType;
        }

        public void SetSellType(string sellType)
        {
            this.sellType = sellType;
        }

        /// <summary>
        /// Fields 0 to 2 are the header and fields 3 to 16 are all required; fewer than 17 fields
        /// throws IndexOutOfRangeException. Returns true whenever it finishes.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            // Runs first, so a failure in the header leaves every trade field unchanged.
            AssignHeaderValue(arrData);

            SetDate(arrData[3]);
            SetUserID(arrData[4]);
            SetStock(arrData[5]);
            SetBoard(arrData[6]);
            // Time, trade number and the buy and sell codes pass through StringUtil.ToString,
            // while the change symbol and the buy and sell types are stored exactly as received.
            SetTime(StringUtil.ToString(arrData[7]));
            SetTradeNo(StringUtil.ToString(arrData[8]));
            SetPrice(StringUtil.ToDouble(arrData[9]));
            SetChg(StringUtil.ToDouble(arrData[10]));
            SetChgSymbol(arrData[11]);
            SetVol(StringUtil.ToLong(arrData[12]));
            // The last four fields run type, code, code, type: 13 is the buy type, 14 the buy
            // code, 15 the sell code and 16 the sell type.
            SetBuyType(arrData[13]);
            SetBuy(StringUtil.ToString(arrData[14]));
            SetSell(StringUtil.ToString(arrData[15]));
            SetSellType(arrData[16]);

            // Reaching here only means indexes 3 to 16 existed; their content is never validated.
            return true;
        }
    }
}
