using System;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    /// <summary>
    /// Summarises one broker's trades in a stock on a board. Counts and volumes are held as double,
    /// the same as price and value.
    /// </summary>
    public class TradeDoneByBrokerRespond : MarketMessage
{
    private String stock;
    private String board;
    private double price;
    /// <summary>
    /// Value and price come from indexes 6 and 5, and nothing here computes value from price and
    /// volume.
    /// </summary>
    private double value;
    private double buyFreq;
    private double buyVol;
    private double sellFreq;
    private double sellVol;
    /// <summary>
    /// Total volume is read as sent from index 11 and is not checked against the sum of buy and
    /// sell volume.
    /// </summary>
    private double totalVol;
    /// <summary>
    /// Stays null until AssignValue or SetBroker sets it, and it is the only field read after the
    /// numeric block.
    /// </summary>
    private String brokerCode;

    public String GetBroker()
    {
        return brokerCode;
    }

    public void SetBroker(String brokerCode)
    {
        this.brokerCode = brokerCode;
    }

    public String GetStock()
    {
        return stock;
    }

    public void SetStock(String stock)
    {
        this.stock = stock;
    }


    public String GetBoard()
    {
        return board;
    }

    public void SetBoard(String board)
    {
        this.board = board;
    }

    public double GetPrice()
    {
        return price;
    }

    public void SetPrice(double price)
    {
        this.price = price;
    }

    public double GetValue()
    {
        return value;
    }

    public void SetValue(double value)
    {
        this.value = value;
    }

    public double GetBuyFreq()
    {
        return buyFreq;
    }

    public void SetBuyFreq(double buyFreq)
    {
        this.buyFreq = buyFreq;
    }

    public double GetBuyVol()
    {
        return buyVol;
    }

    public void SetBuyVol(double buyVol)
    {
        this.buyVol = buyVol;
    }

    public double GetSellFreq()
    {
        return sellFreq;
    }

    public void SetSellFreq(double sellFreq)
    {
        this.sellFreq = sellFreq;
    }

    public double GetSellVol()
    {
        return sellVol;
    }

    public void SetSellVol(double sellVol)
    {
        this.sellVol = sellVol;
    }

    public double GetTotalVol()
    {
        return totalVol;
    }

    public void SetTotalVol(double totalVol)
    {
        this.totalVol = totalVol;
    }

    /// <summary>
    /// Needs at least thirteen entries. The broker code comes last at index 12, after the numeric
    /// block at 5 to 11, unlike the field order in the class.
    /// </summary>
    public override Boolean AssignValue(string[] arrData)
    {
        AssignHeaderValue(arrData);

        SetStock(arrData[3]);
        SetBoard(arrData[4]);
        SetPrice(StringUtil.ToDouble(arrData[5]));
        SetValue(StringUtil.ToDouble(arrData[6]));
        // Buy frequency and volume are at 7 and 8, then sell frequency and volume at 9 and 10. All
        // four are doubles, so swapping a pair would not be caught.
        SetBuyFreq(StringUtil.ToDouble(arrData[7]));
        SetBuyVol(StringUtil.ToDouble(arrData[8]));
        SetSellFreq(StringUtil.ToDouble(arrData[9]));
        SetSellVol(StringUtil.ToDouble(arrData[10]));
        SetTotalVol(StringUtil.ToDouble(arrData[11]));

        SetBroker(arrData[12]);

        return true;
    }

}

}
