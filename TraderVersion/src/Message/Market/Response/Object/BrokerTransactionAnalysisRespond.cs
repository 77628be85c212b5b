/*
 * Holds one broker's activity in one stock on one board. It has buy and sell frequency, volume,
 * value and average price; a third n-prefixed group of lot, value and average price; and totals
 * for lot, value and frequency. AssignValue fills the header, keeps the three codes as strings and
 * converts indices 6 to 19 with StringUtil. It uses longs for counts and values and doubles for
 * the averages.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    public class BrokerTransactionAnalysisRespond : MarketMessage
{

	private string brokerCode;
	private string boardCode;
	private string stockCode;

	/// <summary>
	/// Buy side: frequency, volume and value are whole numbers, and the average price is a double.
	/// </summary>
	private long buyFreq;
	private long buyVolume;
	private long buyValue;
	private double buyAveragePrice;

	private long sellFreq;
	private long sellVolume;
	private long sellValue;
	private double sellAveragePrice;

	/// <summary>
	/// The n-prefixed group is read from indices 14 to 16. The class stores it as sent and computes
	/// nothing from the buy and sell fields.
	/// </summary>
	private long nLot;
	private long nValue;
	private double nAveragePrice;

	/// <summary>
	/// Totals come from indices 17 to 19 as sent. Nothing here checks them against the buy and sell
	/// figures.
	/// </summary>
	private long totalLot;
	private long totalValue;
	private long totalFreq;

	public BrokerTransactionAnalysisRespond ()
	{

	}

	public string GetBrokerCode ()
	{
		return brokerCode;
	}

	public void SetBrokerCode (string brokerCode) {
		this.brokerCode = brokerCode;
	}

	public string GetBoardCode () {
		return boardCode;
	}

	public void SetBoardCode (string boardCode) {
		this.boardCode = boardCode;
	}

	public string GetStockCode () {
		return stockCode;
	}

	public void SetStockCode (String stockCode) {
		this.stockCode = stockCode;
	}

	public long GetBuyFreq () {
		return buyFreq;
	}

	public void SetBuyFreq (long buyFreq) {
		this.buyFreq = buyFreq;
	}

	public long GetBuyVolume () {
		return buyVolume;
	}

	public void SetBuyVolume (long buyVolume) {
		this.buyVolume = buyVolume;
	}

	public long GetBuyValue () {
		return buyValue;
	}

	public void SetBuyValue (long buyValue) {
		this.buyValue = buyValue;
	}

	public double GetBuyAveragePrice () {
		return buyAveragePrice;
	}

	public void SetBuyAveragePrice (double buyAveragePrice) {
		this.buyAveragePrice = buyAveragePrice;
	}

	public long GetSellFreq () {
		return sellFreq;
	}

	public void SetSellFreq (long sellFreq) {
		this.sellFreq = sellFreq;
	}

	public long GetSellVolume () {
		return sellVolume;
	}

	public void SetSellVolume (long sellVolume) {
		this.sellVolume = sellVolume;
	}

	public long GetSellValue () {
		return sellValue;
	}

	public void SetSellValue (long sellValue) {
		this.sellValue = sellValue;
	}

	public double GetSellAveragePrice () {
		return sellAveragePrice;
	}

	public void SetSellAveragePrice (double sellAveragePrice) {
		this.sellAveragePrice = sellAveragePrice;
	}

	public long GetnLot () {
		return nLot;
	}

	public void SetnLot (long nLot) {
		this.nLot = nLot;
	}

	public long GetnValue () {
		return nValue;
	}

	public void SetnValue (long nValue) {
		this.nValue = nValue;
	}

	public double GetnAveragePrice () {
		return nAveragePrice;
	}

	public void SetnAveragePrice (double nAveragePrice) {
		this.nAveragePrice = nAveragePrice;
	}

	public long GetTotalLot () {
		return totalLot;
	}

	public void SetTotalLot (long totalLot) {
		this.totalLot = totalLot;
	}

	public long GetTotalValue () {
		return totalValue;
	}

	public void SetTotalValue (long totalValue) {
		this.totalValue = totalValue;
	}

	public long GetTotalFreq () {
		return totalFreq;
	}

	public void SetTotalFreq (long totalFreq) {
		this.totalFreq = totalFreq;
	}

    public override Boolean AssignValue(String[] arrData)
    {
        AssignHeaderValue(arrData);

        // The codes come first at 3 to 5. Then come the buy group (6 to 9), the sell group (10 to
        // 13), the three-field n group (14 to 16) and the totals (17 to 19), so the array needs
        // twenty entries.
        SetBrokerCode(arrData[3]);
        SetBoardCode(arrData[4]);
        SetStockCode(arrData[5]);

        SetBuyFreq(StringUtil.ToLong(arrData[6]));
        SetBuyVolume(StringUtil.ToLong(arrData[7]));
        SetBuyValue(StringUtil.ToLong(arrData[8]));
        SetBuyAveragePrice(StringUtil.ToDouble(arrData[9]));

        SetSellFreq(StringUtil.ToLong(arrData[10]));
        SetSellVolume(StringUtil.ToLong(arrData[11]));
        SetSellValue(StringUtil.ToLong(arrData[12]));
        SetSellAveragePrice(StringUtil.ToDouble(arrData[13]));

        SetnLot(StringUtil.ToLong(arrData[14]));
        SetnValue(StringUtil.ToLong(arrData[15]));
        SetnAveragePrice(StringUtil.ToDouble(arrData[16]));

        SetTotalLot(StringUtil.ToLong(arrData[17]));
        SetTotalValue(StringUtil.ToLong(arrData[18]));
        SetTotalFreq(StringUtil.ToLong(arrData[19]));

        return true;
    }

}

}
