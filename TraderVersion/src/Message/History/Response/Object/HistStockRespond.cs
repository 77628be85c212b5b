using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.History.Response.Object
{
    public class HistStockRespond : MarketMessage
    {
        #region Attribute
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
        /// <summary>
        /// The change percentage is read from the message as given; nothing here derives it from
        /// change and prev.
        /// </summary>
        private double changePersen;
        private double freq;
        private double volume;
        private double value;
        #endregion
	public HistStockRespond()
	{
	}
	
	public String GetStock(){
		return this.stock;
	}
	
	public void SetStock(String stock){
		this.stock = stock;
	}
	
	public String GetDate(){
		return this.date;
	}
	public void SetDate(String date){
		this.date = date;
	}
	public String GetUserID(){
		return this.userID;
	}
	
	public void SetUserID(String userID){
		this.userID = userID;
	}
	
	public String GetBoard(){
		return this.board;
	}
	
	public void SetBoard(String board){
		this.board = board;
	}
	
	public double GetPrev(){
		return this.prev;
	}
	
	public void SetPrev(double prev){
		this.prev = prev;
	}
	
	public double GetOpen(){
		return this.open;
	}
	
	public void SetOpen(double open){
		this.open = open;
	}
	
	public double GetHigh(){
		return this.high;
	}
	
	public void SetHigh(double high){
		this.high = high;
	}
	
	public double GetLow(){
		return this.low;
	}
	
	public void SetLow(double low){
		this.low = low;
	}
	
	public double GetLast(){
		return this.last;
	}
	
	public void SetLast(double last){
		this.last = last;
	}
	
	public double GetChange(){
		return this.change;
	}
	
	public void SetChange(double change){
		this.change = change;
	}
	
	public double GetChangePersen(){
		return this.changePersen;
	}
	
	public void SetChangePersen(double changePersen){
		this.changePersen = changePersen;
	}
	
	public double GetFreq(){
		return this.freq;
	}
	
	public void SetFreq(double freq){
		this.freq = freq;
	}
	
	public double GetVolume(){
		return this.volume;
	}
	
	public void SetVolume(double volume){
		this.volume = volume;
	}
	
	public double GetValue(){
		return this.value;
	}
	
	public void SetValue(double value){
		this.value = value;
	}

	/// <summary>
	/// Needs at least 17 elements, the last read being arrData[16]. A shorter array throws
	/// IndexOutOfRangeException partway through. Returns true whenever it completes.
	/// </summary>
	public override bool AssignValue(String[] arrData) {
		AssignHeaderValue(arrData);
		// Date and user id are stored as raw text, while stock and board go through
		// StringUtil.ToString.
		SetDate(arrData[3]);
		SetUserID(arrData[4]);
		SetStock(StringUtil.ToString(arrData[5]));
		SetBoard(StringUtil.ToString(arrData[6]));
		// Positions 7 to 16 run prev, open, high, low, last, change, change percentage, freq,
		// volume, value with no gaps, unlike HistStockForChartRespond, which skips position 13.
		SetPrev(StringUtil.ToDouble(arrData[7]));
		SetOpen(StringUtil.ToDouble(arrData[8]));
		SetHigh(StringUtil.ToDouble(arrData[9]));
		SetLow(StringUtil.ToDouble(arrData[10]));
		SetLast(StringUtil.ToDouble(arrData[11]));
		SetChange(StringUtil.ToDouble(arrData[12]));
		SetChangePersen(StringUtil.ToDouble(arrData[13]));
		SetFreq(StringUtil.ToDouble(arrData[14]));
		SetVolume(StringUtil.ToDouble(arrData[15]));
		SetValue(StringUtil.ToDouble(arrData[16]));
		return true;
    }
    }
}
