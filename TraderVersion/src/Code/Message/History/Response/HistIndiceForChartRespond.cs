namespace TraderVersion.Code.Message.History.Response
{
	using System;
    using TraderVersion.Message.Market;
    using TraderVersion.Utililty;


    public class HistIndiceForChartRespond : MarketMessage
    {
        #region Attribute
        /// <summary>
        /// Date, user id and index code keep the raw text of their positions, without any
        /// conversion.
        /// </summary>
        private String date;
        private String userID;
        private String indice;
        private double prev;
        private double open;
        private double high;
        private double low;
        private double last;
        private double change;
        private double freq;
        private double volume;
        private double value;
        #endregion

	public string GetIndice()
	{
		return indice;
	}
	
	public void SetIndice(string indice)
	{
		this.indice = indice;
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
	
	public double GetPrev()
	{
		return prev;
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
	
	public void SetChange(double change)
	{
		this.change = change;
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
	
	public void SetValue(double value)
	{
		this.value = value;
	}
	
	/// <summary>
	/// Expects at least 15 elements, because the last read is arrData[14]. A shorter array throws
	/// IndexOutOfRangeException partway through, after the header and some fields are already set.
	/// Returns true whenever it finishes.
	/// </summary>
	public override bool AssignValue(string[] arrData)
	{
		// The header comes before the body, which starts at index 3 in every read below.
		AssignHeaderValue(arrData);
		SetDate(arrData[3]);
		SetUserID(arrData[4]);
		SetIndice(arrData[5]);
		SetPrev(StringUtil.ToDouble(arrData[6]));
		SetOpen(StringUtil.ToDouble(arrData[7]));
		SetHigh(StringUtil.ToDouble(arrData[8]));
		SetLow(StringUtil.ToDouble(arrData[9]));
		SetLast(StringUtil.ToDouble(arrData[10]));
		SetChange(StringUtil.ToDouble(arrData[11]));
		SetFreq(StringUtil.ToDouble(arrData[12]));
		SetVolume(StringUtil.ToDouble(arrData[13]));
		SetValue(StringUtil.ToDouble(arrData[14]));
            return true;
    }
    }
}
