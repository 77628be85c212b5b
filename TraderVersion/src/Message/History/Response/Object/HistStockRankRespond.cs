using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;


namespace TraderVersion.Message.History.Response.Object
{
    public class HistStockRankRespond : MarketMessage
    {
        #region Attribute
        private String date;
        private String userID;
        private String stock;
        private String board;
        private String stockName;
        private double prev;
        private double open;
        private double high;
        private double low;
        private double last;
        private double change;
        /// <summary>
        /// changePersen is taken from the message, not computed from change and prev.
        /// </summary>
        private double changePersen;
        /// <summary>
        /// freq, vol and val are held as double, unlike the long fields of HistBrokerTransRespond.
        /// </summary>
        private double freq;
        private double vol;
        private double val;
        #endregion

	public HistStockRankRespond()
	{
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
	
	public String GetStock(){
		return this.stock;
	}
	
	public void SetStock(String stock){
		this.stock = stock;
	}
	
	public String GetBoard(){
		return this.board;
	}
	
	public void SetBoard(String board){
		this.board = board;
	}
	
	public String GetStockName(){
		return this.stockName;
	}
	
	public void SetStockName(String stockName){
		this.stockName = stockName;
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
	
	public double GetVol(){
		return this.vol;
	}
	
	public void SetVol(double vol){
		this.vol = vol;
	}
	
	public double GetVal(){
		return this.val;
	}
	
	public void SetVal(double val){
		this.val = val;
	}

	/// <summary>
	/// Needs at least 18 elements, the last read being arrData[17]. A shorter array throws
	/// IndexOutOfRangeException after earlier fields are set. Returns true whenever it completes.
	/// </summary>
	public override bool AssignValue(String[] arrData) {
		AssignHeaderValue(arrData);
		SetDate(arrData[3]);
		SetUserID(arrData[4]);
		SetStock(arrData[5]);
		SetBoard(arrData[6]);
		// The stock name at position 7 shifts every numeric column one place later than in
		// HistStockRespond, so prev is at 8 here and at 7 there.
		SetStockName(arrData[7]);
		SetPrev(StringUtil.ToDouble(arrData[8]));
		SetOpen(StringUtil.ToDouble(arrData[9]));
		SetHigh(StringUtil.ToDouble(arrData[10]));
		SetLow(StringUtil.ToDouble(arrData[11]));
		SetLast(StringUtil.ToDouble(arrData[12]));
		SetChange(StringUtil.ToDouble(arrData[13]));
		SetChangePersen(StringUtil.ToDouble(arrData[14]));
		SetFreq(StringUtil.ToDouble(arrData[15]));
		SetVol(StringUtil.ToDouble(arrData[16]));
		SetVal(StringUtil.ToDouble(arrData[17]));
		return true;
    }
    }
}
