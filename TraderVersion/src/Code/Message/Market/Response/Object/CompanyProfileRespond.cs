/*
 * Holds a company profile reply. After the shared header is filled, it copies the stock code and
 * the link as raw strings from the split message fields.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.Code.Message.Market.Response.Object
{
    public class CompanyProfileRespond : MarketMessage
{
    private String stockcode;
    private String link;

    public String GetStockCode()
    {
        return stockcode;
    }

    public void SetStockCode(String stockcode)
    {
        this.stockcode = stockcode;
    }

    public String GetLink()
    {
        return link;
    }

    public void SetLink(String link)
    {
        this.link = link;
    }

    public override Boolean AssignValue(String[] arrData)
    {
        // The header call runs first. This message's own fields start at index 3, so the array
        // needs at least five entries or indexing throws.
        AssignHeaderValue(arrData);

        SetStockCode(arrData[3]);
        SetLink(arrData[4]);

        return true;
    }
}

}
