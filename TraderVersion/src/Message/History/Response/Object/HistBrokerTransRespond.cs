using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.History.Response.Object
{
    public class HistBrokerTransRespond : MarketMessage
    {
        #region Attribute
        private String date;
        private String userID;
        private String brokerCode;
        private String boardCode;
        private String stockCode;
        private String stockName;
        /// <summary>
        /// Frequencies, volumes, lots and values are whole numbers held as long, while each average
        /// price is a double.
        /// </summary>
        private long buyFreq;
        private long buyVolume;
        private long buyValue;
        private double buyAveragePrice;
        private long sellFreq;
        private long sellVolume;
        private long sellValue;
        private double sellAveragePrice;
        private long nLot;
        private long nValue;
        private double nAveragePrice;
        private long totalLot;
        private long totalValue;	
	    private long totalFreq;	
        #endregion
	
	public HistBrokerTransRespond()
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
	
	public String GetBrokerCode(){
		return this.brokerCode;
	}
	
	public void SetBrokerCode(String brokerCode){
		this.brokerCode = brokerCode;
	}
	
	public String GetBoardCode(){
		return this.boardCode;
	}
	
	public void SetBoardCode(String boardCode){
		this.boardCode = boardCode;
	}
	
	public String GetStockCode(){
		return this.stockCode;
	}
	
	public void SetStockCode(String stockCode){
		this.stockCode = stockCode;
	}
	
	public String GetStockName(){
		return this.stockName;
	}
	
	public void SetStockName(String stockName){
		this.stockName = stockName;
	}
	
	public long GetBuyFreq(){
		return this.buyFreq;
	}
	
	public void SetBuyFreq(long buyFreq){
		this.buyFreq = buyFreq;
	}
	
	public long GetBuyVolume(){
		return this.buyVolume;
	}
	
	public void SetBuyVolume(long buyVolume){
		this.buyVolume = buyVolume;
	}
	
	public long GetBuyValue(){
		return this.buyValue;
	}
	
	public void SetBuyValue(long buyValue){
		this.buyValue = buyValue;
	}
	
	public double GetBuyAveragePrice(){
		return this.buyAveragePrice;
	}
	
	public void SetBuyAveragePrice(double buyAveragePrice){
		this.buyAveragePrice = buyAveragePrice;
	}
	
	public long GetSellFreq(){
		return this.sellFreq;
	}
	
	public void SetSellFreq(long sellFreq){
		this.sellFreq = sellFreq;
	}
	
	public long GetSellVolume(){
		return this.sellVolume;
	}
	
	public void SetSellVolume(long sellVolume){
		this.sellVolume = sellVolume;
	}
	
	public long GetSellValue(){
		return this.sellValue;
	}
	
	public void SetSellValue(long sellValue){
		this.sellValue = sellValue;
	}
	
	public double GetSellAveragePrice(){
		return this.sellAveragePrice;
	}
	
	public void SetSellAveragePrice(double sellAveragePrice){
		this.sellAveragePrice = sellAveragePrice;
	}
	
	public long GetnLot(){
		return this.nLot;
	}
	
	public void SetnLot(long nLot){
		this.nLot = nLot;
	}
	
	public long GetnValue(){
		return this.nValue;
	}
	
	public void SetnValue(long nValue){
		this.nValue = nValue;
	}
	
	public double GetnAveragePrice(){
		return this.nAveragePrice;
	}
	
	public void SetnAveragePrice(double nAveragePrice){
		this.nAveragePrice = nAveragePrice;
	}
	
	public long GetTotalLot(){
		return this.totalLot;
	}
	
	public void SetTotalLot(long totalLot){
		this.totalLot = totalLot;
	}
	
	public long GetTotalValue(){
		return this.totalValue;
	}
	
	public void SetTotalValue(long totalValue){
		this.totalValue = totalValue;
	}
	
	public long GetTotalFreq(){
		return this.totalFreq;
	}
	
	public void SetTotalFreq(long totalFreq){
		this.totalFreq = totalFreq;
	}

	/// <summary>
	/// Needs at least 23 elements, since the last read is arrData[22]. A shorter array throws
	/// IndexOutOfRangeException after part of the object has been filled. Returns true whenever it
	/// finishes.
	/// </summary>
	public override bool AssignValue(String[] arrData) {
		AssignHeaderValue(arrData);
		// Text columns come first (date 3, user id 4, broker 5, board 6, stock code 7, stock name
		// 8) and are stored without conversion.
		SetDate(arrData[3]);
		SetUserID(arrData[4]);
        SetBrokerCode(arrData[5]);
        SetBoardCode(arrData[6]);
        SetStockCode(arrData[7]);
        SetStockName(arrData[8]);
        // The buy block occupies positions 9 to 12, in the order frequency, volume, value, average
        // price.
        SetBuyFreq(StringUtil.ToLong(arrData[9]));
        SetBuyVolume(StringUtil.ToLong(arrData[10]));
        SetBuyValue(StringUtil.ToLong(arrData[11]));
        SetBuyAveragePrice(StringUtil.ToDouble(arrData[12]));
        // The sell block repeats that order at positions 13 to 16.
        SetSellFreq(StringUtil.ToLong(arrData[13]));
        SetSellVolume(StringUtil.ToLong(arrData[14]));
        SetSellValue(StringUtil.ToLong(arrData[15]));
        SetSellAveragePrice(StringUtil.ToDouble(arrData[16]));
        // Positions 17 to 19 hold lot, value and average price for the n-prefixed fields.
        // Positions 20 to 22 hold total lot, value and frequency, so the total block ends with
        // frequency, unlike buy and sell, which start with it.
        SetnLot(StringUtil.ToLong(arrData[17]));
        SetnValue(StringUtil.ToLong(arrData[18]));
        SetnAveragePrice(StringUtil.ToDouble(arrData[19]));
        SetTotalLot(StringUtil.ToLong(arrData[20]));
        SetTotalValue(StringUtil.ToLong(arrData[21]));
        SetTotalFreq(StringUtil.ToLong(arrData[22]));
		return true;
    }
}
}
