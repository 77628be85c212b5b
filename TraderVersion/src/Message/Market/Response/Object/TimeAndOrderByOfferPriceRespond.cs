/*
 * Holds one order entry from a time-and-order listing at an offer price, parsed from a split
 * market message. AssignValue lets the inherited AssignHeaderValue process the array, then copies
 * order identity, timing, side, price, volume, balance, status and broker from indices 3 to 15.
 * Traded and remaining quantities and the cancel time are not read back from stored fields. Their
 * getters compute them on each call from volume, balance, status and update time.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    public class TimeAndOrderByOfferPriceRespond : MarketMessage
    {
        private String stockCode;
        private String boardCode;
        private String orderNumberID;
        private String orderTime;
        private String side;
        private String investorType;
        private double price;
        private String changeType;
        /// <summary>
        /// Volume and balance are whole numbers parsed with StringUtil.ToLong, while price is a
        /// double.
        /// </summary>
        private long volume;
        private long balance;
        private String status;
        private String brokerCode;
        private String updateTime;
        private long traded;
        private long remain;
        private String cancelTime;

        /// <summary>
        /// All fields start at null or 0 until AssignValue or the setters run.
        /// </summary>
        public TimeAndOrderByOfferPriceRespond()
        {
        }

        public String GetStockCode()
        {
            return this.stockCode;
        }

        public void SetStockCode(String stockCode)
        {
            this.stockCode = stockCode;
        }

        public String GetBoardCode()
        {
            return this.boardCode;
        }

        public void SetBoardCode(String boardCode)
        {
            this.boardCode = boardCode;
        }

        public String GetOrderNumberID()
        {
            return this.orderNumberID;
        }

        public void SetOrderNumberID(String orderNumberID)
        {
            this.orderNumberID = orderNumberID;
        }

        public String GetOrderTime()
        {
            return this.orderTime;
        }

        public void SetOrderTime(String orderTime)
        {
            this.orderTime = orderTime;
        }

        public String GetSide()
        {
            return this.side;
        }

        public void SetSide(String side)
        {
            this.side = side;
        }

        public String GetInvestorType()
        {
            return this.investorType;
        }

        public void SetInvestorType(String investorType)
        {
            this.investorType = investorType;
        }

        public double GetPrice()
        {
            return this.price;
        }

        public void SetPrice(double price)
        {
            this.price = price;
        }

        public String GetChangeType()
        {
            return this.changeType;
        }

        public void SetChangeType(String changeType)
        {
            this.changeType = changeType;
        }

        public long GetVolume()
        {
            return this.volume;
        }

        public void SetVolume(long volume)
        {
            this.volume = volume;
        }

        public long GetBalance()
        {
            return this.balance;
        }

        public void SetBalance(long balance)
        {
            this.balance = balance;
        }

        public String GetStatus()
        {
            return this.status;
        }

        public void SetStatus(String status)
        {
            this.status = status;
        }

        public String GetBrokerCode()
        {
            return this.brokerCode;
        }

        public void SetBrokerCode(String brokerCode)
        {
            this.brokerCode = brokerCode;
        }

        public String GetUpdateTime()
        {
            return this.updateTime;
        }

        public void SetUpdateTime(String updateTime)
        {
            this.updateTime = updateTime;
        }

        /// <summary>
        /// Computed as volume minus balance on every call. For example, volume 1000 and balance 400
        /// give 600 traded. A balance larger than volume gives a negative result.
        /// </summary>
        public long GetTraded()
        {
            return GetVolume() - GetBalance();
        }

        public void SetTraded(long traded)
        {
            this.traded = traded;
        }

        /// <summary>
        /// Returns the current balance, so remain always equals balance.
        /// </summary>
        public long GetRemain()
        {
            return GetBalance();
        }

        public void SetRemain(long remain)
        {
            this.remain = remain;
        }

        /// <summary>
        /// Returns the update time only when status equals "C" ignoring case; for a null, empty or
        /// any other status it returns an empty string. For example, status "C" with update time
        /// set returns that time.
        /// </summary>
        public string GetCancelTime()
        {
            if (!string.IsNullOrEmpty(status) && status.Equals("C", StringComparison.InvariantCultureIgnoreCase))
            {
                return updateTime;
            }
            return "";
        }

        public void SetCancelTime(string canceltime)
        {

            cancelTime = canceltime;

        }


        /// <summary>
        /// Always returns true once it finishes. An array with fewer than 16 elements throws
        /// IndexOutOfRangeException after the earlier setters have already run. Only price, volume
        /// and balance are converted; the other fields keep the raw strings from their indices.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            AssignHeaderValue(arrData);
            SetStockCode(arrData[3]);
            SetBoardCode(arrData[4]);
            SetOrderNumberID(arrData[5]);
            SetOrderTime(arrData[6]);
            SetSide(arrData[7]);
            SetInvestorType(arrData[8]);
            SetPrice(StringUtil.ToDouble(arrData[9]));
            SetChangeType(arrData[10]);
            SetVolume(StringUtil.ToLong(arrData[11]));
            SetBalance(StringUtil.ToLong(arrData[12]));
            SetStatus(arrData[13]);
            SetBrokerCode(arrData[14]);
            SetUpdateTime(arrData[15]);

            return true;
        }
    }
}
