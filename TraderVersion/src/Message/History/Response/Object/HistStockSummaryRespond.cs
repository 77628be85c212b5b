using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.History.Response.Object
{
    public class HistStockSummaryRespond : MarketMessage
    {
        #region Attribute
        private String date;
        private String userID;
        private String stockCode;
        private String boardCode;
        private String stockName;
        private double prev;
        private double open;
        private double last;
        private double high;
        private double low;
        #endregion
	public HistStockSummaryRespond()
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
	
	/// <summary>
	/// GetStock and SetStock read and write stockCode, and Getboard and SetBoard read and write
	/// boardCode.
	/// </summary>
	public String GetStock(){
		return this.stockCode;
	}
	
	public void SetStock(String Stock){
		this.stockCode = Stock;
	}
	
	public String Getboard(){
		return this.boardCode;
	}
	
	public void SetBoard(String board){
		this.boardCode = board;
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
	
	public double GetLast(){
		return this.last;
	}
	
	public void SetLast(double last){
		this.last = last;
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

	/// <summary>
	/// Needs at least 13 elements, since the last read is arrData[12]. A shorter array throws
	/// IndexOutOfRangeException. Returns true once it finishes.
	/// </summary>
	public override bool AssignValue(String[] arrData) {
		AssignHeaderValue(arrData);
		SetDate(arrData[3]);
		SetUserID(arrData[4]);
		SetStock(StringUtil.ToString(arrData[5]));
		SetBoard(StringUtil.ToString(arrData[6]));
		SetStockName(StringUtil.ToString(arrData[7]));
		// Prices arrive as open at 8, last at 9, high at 10, low at 11, with prev last at 12. In
		// HistStockRespond, prev comes first.
		SetOpen(StringUtil.ToDouble(arrData[8]));
		SetLast(StringUtil.ToDouble(arrData[9]));
		SetHigh(StringUtil.ToDouble(arrData[10]));
		SetLow(StringUtil.ToDouble(arrData[11]));
		SetPrev(StringUtil.ToDouble(arrData[12]));
		return true;
    }

    }
}
