using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;
namespace TraderVersion.Code.Message.History.Response
{
    /// <summary>
    /// One daily price bar for a stock, parsed from a feed reply split into fields.
    /// </summary>
    public class HistStockForChart2Respond : MarketMessage
    {

        /// <summary>
        /// Kept as the raw text of field 3; no date parsing or format check is done here.
        /// </summary>
        private String date;

        private String userID;

        private String stock;

        private String board;

        private double prev;

        private double open;

        private double high;

        private double low;

        private double last;

        private double change;

        private double average;

        private double freq;

        private double volume;

        /// <summary>
        /// Every price and counter in this bar is a double, so volume and value are held as doubles
        /// here, while the broker replies keep such counts as long.
        /// </summary>
        private double value;
        

        public String GetStock()
        {
            return stock;
        }

        public void SetStock(String stock)
        {
            this.stock = stock;
        }
        
        public String GetDate() {
            return date;
        }

        public void SetDate(String date) {
            this.date = date;
        }
        
        public String GetUserID() {
            return userID;
        }

        public void SetUserID(String userID) {
            this.userID = userID;
        }        

        public String GetBoard() {
            return board;
        }

        public void SetBoard(String board) {
            this.board = board;
        }
        
        public double GetPrev() {
            return prev;
        }

        public void SetPrev(double prev) {
            this.prev = prev;
        }
        
        public double GetOpen() {
            return open;
        }

        public void SetOpen(double open) {
            this.open = open;
        }
        
        public double GetHigh() {
            return high;
        }

        public void SetHigh(double high) {
            this.high = high;
        }
        
        public double GetLow() {
            return low;
        }

        public void SetLow(double low) {
            this.low = low;
        }
        
        public double GetLast() {
            return last;
        }

        public void SetLast(double last) {
            this.last = last;
        }
        
        public double GetChange() {
            return change;
        }

        public void SetChange(double change) {
            this.change = change;
        }
        
        /// <summary>
        /// AssignValue skips field 13 and never sets average, so on a freshly built object this
        /// returns 0 unless setAverage was called.
        /// </summary>
        public double getAverage() {
            return average;
        }

        public void setAverage(double average) {
            this.average = average;
        }
        

        public double GetFreq() {
            return freq;
        }

        public void SetFreq(double freq) {
            this.freq = freq;
        }        

        public double GetVolume() {
            return volume;
        }

        public void SetVolume(double volume) {
            this.volume = volume;
        }        

        public double GetValue() {
            return value;
        }

        public void SetValue(double value) {
            this.value = value;
        }       

        /// <summary>
        /// Needs at least 17 fields, since the highest index read is 16. A shorter array throws
        /// IndexOutOfRangeException partway through, and the fields already set keep their new
        /// values.
        /// </summary>
        public override bool AssignValue(String[] arrData) {
            AssignHeaderValue(arrData);
            SetDate(arrData[3]);
            SetUserID(arrData[4]);
            SetStock(arrData[5]);
            SetBoard(arrData[6]);            
            SetPrev(StringUtil.ToDouble(arrData[7]));
            SetOpen(StringUtil.ToDouble(arrData[8]));
            SetHigh(StringUtil.ToDouble(arrData[9]));
            SetLow(StringUtil.ToDouble(arrData[10]));
            SetLast(StringUtil.ToDouble(arrData[11]));
            SetChange(StringUtil.ToDouble(arrData[12]));            
            SetFreq(StringUtil.ToDouble(arrData[14]));
            SetVolume(StringUtil.ToDouble(arrData[15]));
            SetValue(StringUtil.ToDouble(arrData[16]));
            // True is returned whenever the method finishes, so bad input surfaces as an exception
            // rather than as false.
            return true;
        }
    }
}
