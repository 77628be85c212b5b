using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;


namespace TraderVersion.Message.History.Response.Object
{
    public class HistOrderRespond : MarketMessage
    {
        #region Attribute
        private String stock;
        private String date;
        private String userID;
        private String time;
        private String board;
        private String orderNo;
        /// <summary>
        /// Side is kept as the integer sent; this class attaches no meaning to its values.
        /// </summary>
        private int side;
        private String investorType;
        private double price;
        private String symbol;
        private double volume;
        private String status;
        private String broker;
        #endregion
	public HistOrderRespond()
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
	public String GetTime(){
		return this.time;
	}
	
	public void SetTime(String time){
		this.time = time;
	}
	
	public String GetBoard(){
		return this.board;
	}
	
	public void SetBoard(String board){
		this.board = board;
	}
	
	public String GetOrderNo(){
		return this.orderNo;
	}
	
	public void SetOrderNo(String orderNo){
		this.orderNo = orderNo;
	}
	
	public int GetSide(){
		return this.side;
	}
	
	public void SetSide(int side){
		this.side = side;
	}
	
	public String GetInvestorType(){
		return this.investorType;
	}
	
	public void SetInvestorType(String investorType){
		this.investorType = investorType;
	}
	
	public double GetPrice(){
		return this.price;
	}
	
	public void SetPrice(double price){
		this.price = price;
	}
	
	public String GetSymbol(){
		return this.symbol;
	}
	
	public void SetSymbol(String symbol){
		this.symbol = symbol;
	}
	
	public double GetVolume(){
		return this.volume;
	}
	
	public void SetVolume(double volume){
		this.volume = volume;
	}
	
	public String GetStatus(){
		return this.status;
	}
	
	public void SetStatus(String status){
		this.status = status;
	}
	
	public String GetBroker(){
		return this.broker;
	}
	
	public void SetBroker(String broker){
		this.broker = broker;
	}

	/// <summary>
	/// Needs at least 16 elements, since the last read is arrData[15]. A shorter array throws
	/// IndexOutOfRangeException after some fields are set. Always returns true when it completes.
	/// </summary>
	public override bool AssignValue(String[] arrData) {
		AssignHeaderValue(arrData);
		// Date and user id come at 3 and 4, then stock at 5 and time at 6, which is not the
		// declaration order of the fields.
		SetDate(arrData[3]);
		SetUserID(arrData[4]);
		SetStock(arrData[5]);
		SetTime(arrData[6]);
		SetBoard(arrData[7]);
		SetOrderNo(arrData[8]);
		// Side sits at position 9, between the order number and the investor type.
		SetSide(StringUtil.ToInt(arrData[9]));
		SetInvestorType(arrData[10]);
		SetPrice(StringUtil.ToDouble(arrData[11]));
		SetSymbol(arrData[12]);
		SetVolume(StringUtil.ToDouble(arrData[13]));
		SetStatus(arrData[14]);
        SetBroker(arrData[15]);
		return true;
    }
    }
}
