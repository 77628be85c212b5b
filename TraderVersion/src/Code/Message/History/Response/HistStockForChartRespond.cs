namespace TraderVersion.Code.Message.History.Response {
	using TraderVersion.Message.Market;
	using TraderVersion.Utililty;
    using System;

    public class HistStockForChartRespond : MarketMessage
    {
    #region Attribute
        /// <summary>
        /// Date, user id, stock and board keep the message text unchanged.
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
        private double value;
        #endregion
	public string GetStock()
	{
		return stock;
	}
	
	public void SetStock(string stock)
	{
		this.stock = stock;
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
	
	public string GetBoard()
	{
		return this.board;
	}
	
	public void SetBoard(string board)
	{
		this.board = board;
	}
	
	public double GetPrev()
	{
		return this.prev;
	}
	
	public void SetPrev(double prev)
	{
		this.prev = prev;
	}
	
	public double GetOpen()
	{
		return this.open;
	}
	
	public void SetOpen(double open)
	{
		this.open = open;
	}
	
	public double GetHigh()
	{
		return this.high;
	}
	
	public void SetHigh(double high)
	{
		this.high = high;
	}
	
	public double GetLow()
	{
		return this.low;
	}
	
	public void SetLow(double low)
	{
		this.low = low;
	}
	
	public double GetLast()
	{
		return this.last;
	}
	
	public void SetLast(double last)
	{
		this.last = last;
	}
	
	public double GetChange()
	{
		return this.change;
	}
	
	public void SetChange(double change)
	{
		this.change = change;
	}

    public double getAverage() {
        return average;
    }

    public void setAverage(double average) {
        this.average = average;
    }
	
	public double GetFreq()
	{
		return this.freq;
	}
	
	public void SetFreq(double freq)
	{
		this.freq = freq;
	}
	
	public double GetVolume()
	{
		return this.volume;
	}
	
	public void SetVolume(double volume)
	{
		this.volume = volume;
	}
	
	public double GetValue()
	{
		return this.value;
	}
	
	public void SetValue(double value)
	{
		this.value = value;
	}
	
	/// <summary>
	/// Needs at least 17 elements, because the last read is arrData[16]. A shorter array throws
	/// IndexOutOfRangeException, with the earlier fields already assigned. Always returns true once
	/// it completes.
	/// </summary>
	public override bool AssignValue(string[] arrData)
	{
		AssignHeaderValue(arrData);
		SetDate(arrData[3]);
		SetUserID(arrData[4]);
		SetStock(arrData[5]);
		SetBoard(arrData[6]);
		// Positions 7 to 12 map in order to prev, open, high, low, last and change.
		SetPrev(StringUtil.ToDouble(arrData[7]));
		SetOpen(StringUtil.ToDouble(arrData[8]));
		SetHigh(StringUtil.ToDouble(arrData[9]));
		SetLow(StringUtil.ToDouble(arrData[10]));
		SetLast(StringUtil.ToDouble(arrData[11]));
		SetChange(StringUtil.ToDouble(arrData[12]));
		// Position 13 is not read here; freq, volume and value come from 14, 15 and 16. Inserting
		// a column before them means shifting these indices too.
		SetFreq(StringUtil.ToDouble(arrData[14]));
		SetVolume(StringUtil.ToDouble(arrData[15]));
		SetValue(StringUtil.ToDouble(arrData[16]));
		return true;
	}
}
}
