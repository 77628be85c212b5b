/*
 * Holds one historical row for a market index: open, high, low, close, change, volume and value.
 * AssignValue lets the base class read the header, then fills the fields from positions 3 to 12.
 * Prices and change are parsed as double, and volume and value as long.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.History.Response.Object
{
    public class HistIndexRespond : MarketMessage
    {
        #region Attribute
        private String date;
        private String userID;
        private string indexCode;
        private double open;
        private double high;
        private double low;
        private double close;
        private double chg;
        /// <summary>
        /// Volume and value are whole numbers parsed with StringUtil.ToLong, while the price
        /// columns above are double.
        /// </summary>
        private long volume;
        private long value;
        #endregion
	
	public HistIndexRespond()
	{
	}
	
	public String GetIndexCode(){
		return this.indexCode;
	}
	
	public void SetIndexCode(String indexCode){
		this.indexCode = indexCode;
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
	
	public double GetClose(){
		return this.close;
	}
	
	public void SetClose(double close){
		this.close = close;
	}

    public double GetChg()
    {
        return this.chg;
    }

    public void SetChg(double chg)
    {
        this.chg = chg;
    }
	
	public long GetVolume(){
		return this.volume;
	}
	
	public void SetVolume(long volume){
		this.volume = volume;
	}
	
	public long GetValue(){
		return this.value;
	}
	
	public void SetValue(long value){
		this.value = value;
	}

	/// <summary>
	/// Needs at least 13 elements, the last read being arrData[12]. A shorter array throws
	/// IndexOutOfRangeException midway. Returns true once it finishes.
	/// </summary>
	public override bool AssignValue(String[] arrData) {
		AssignHeaderValue(arrData);
		SetDate(arrData[3]);
		SetUserID(arrData[4]);
		// Only the index code goes through StringUtil.ToString; date and user id above are stored
		// as given.
		SetIndexCode(StringUtil.ToString(arrData[5]));
		SetOpen(StringUtil.ToDouble(arrData[6]));
		SetHigh(StringUtil.ToDouble(arrData[7]));
		SetLow(StringUtil.ToDouble(arrData[8]));
		SetClose(StringUtil.ToDouble(arrData[9]));
		SetChg(StringUtil.ToDouble(arrData[10]));
		SetVolume(StringUtil.ToLong(arrData[11]));
        SetValue(StringUtil.ToLong(arrData[12]));
		return true;
    }
}
}
