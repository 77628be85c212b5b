/*
 * Represents a notice that an order book was cleared. After the header, it stores the time, order
 * book, stock and board exactly as they arrive, with no conversion.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Market.Response.Object
{
    public class OrderClearRespond : MarketMessage
{
    private String time;
    private String orderBook;
    private String stock;
    private String board;


    public String GetTime()
    {
        return time;
    }

    public void SetTime(String time)
    {
        this.time = time;
    }


    public String GetOrderBook()
    {
        return orderBook;
    }

    public void SetOrderBook(String orderBook)
    {
        this.orderBook = orderBook;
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


    public override Boolean AssignValue(String[] arrData)
    {
        AssignHeaderValue(arrData);

        // Positions 3 to 6 map in order to time, order book, stock and board. All of them stay
        // strings, so callers parse the time themselves if they need a real time value.
        SetTime(arrData[3]);
        SetOrderBook(arrData[4]);
        SetStock(arrData[5]);
        SetBoard(arrData[6]);
        return true;
    }

}

}
