/*
 * Holds one time-stamped tick for an index: code, time, last price, open, high, low, previous
 * index, change, frequency, volume and value. AssignValue fills the shared header first, then
 * converts fields 3 through 13 with StringUtil. It uses doubles for prices and counts, and a long
 * only for the traded value. Most fields have public getters after assignment. High, low and open
 * have private getters, so only code inside the class can read them.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Market.Response.Object
{
    public class IndicesTimeTickRespond : MarketMessage
{

    private string indexCode;
    private string time;
    /// <summary>
    /// The last index value of this tick, parsed from field 5.
    /// </summary>
    private double price;

    private double open;
    private double high;
    private double low;
    private double previndex;
    private double change;
    private double freq;
    private double volume;
    private long value;



    public IndicesTimeTickRespond()
	{
        
	}

    public String GetIndexCode()
    {
        return indexCode;
    }

    public void SetIndexCode(String indexCode)
    {
        this.indexCode = indexCode;
    }

    public String GetTime()
    {
        return time;
    }

    public void SetTime(String time)
    {
        this.time = time;
    }

    public double GetPrice()
    {
        return price;
    }

    public void SetPrice(double price)
    {
        this.price = price;
    }
    /// <summary>
    /// This getter is private while the setter is public, so a parsed high can be written from
    /// outside but read only inside this class.
    /// </summary>
    private double GetHigh()
    {
        return high;
    }

    public void SetHigh(double high)
    {
         this.high= high;
     }

    private double GetLow()
    {
        return low;
    }

    public void SetLow(double low)
    {
        this.low = low;
    }

    private double GetOpen()
    {
        return open;
    }

    public void SetOpen(double open)
    {
         this.open= open;
     }


    public double GetPrevIndex()
    {
        return previndex;
    }

    public void SetPrevIndex(double previndex)
    {
        this.previndex = previndex;
    }


    public double GetChange()
    {
        return change;
    }

    public void SetChange(double change)
    {
        this.change = change;
    }


    public double GetVolume()
    {
        return volume;
    }

    public void SetVolume(double volume)
    {
        this.volume = volume;
    }

    public double GetFreq()
    {
        return freq;
    }

    public void SetFreq(double freq)
    {
        this.freq = freq;
    }

    public long GetValue()
    {
        return value;
    }

    public void SetValue(long value)
    {
        this.value = value;
    }

    /// <summary>
    /// Needs at least fourteen entries.
    /// </summary>
    public override Boolean AssignValue(String[] arrData)
    {
        // Each setter reads one fixed position, from index 3 for the code up to index 13 for the
        // value. That is why the array needs fourteen entries. Moving one index shifts the meaning
        // of every later field.
        AssignHeaderValue(arrData);

        SetIndexCode(StringUtil.ToString(arrData[3]));
        SetTime(StringUtil.ToString(arrData[4]));
        SetPrice(StringUtil.ToDouble(arrData[5]));
        SetOpen(StringUtil.ToDouble(arrData[6]));
        SetHigh(StringUtil.ToDouble(arrData[7]));
        SetLow(StringUtil.ToDouble(arrData[8]));
        SetPrevIndex(StringUtil.ToDouble(arrData[9]));
        SetChange(StringUtil.ToDouble(arrData[10]));
        SetFreq(StringUtil.ToDouble(arrData[11]));
        SetVolume(StringUtil.ToDouble(arrData[12]));
        SetValue(StringUtil.ToLong(arrData[13]));
        return true;
    }

    
}

}
