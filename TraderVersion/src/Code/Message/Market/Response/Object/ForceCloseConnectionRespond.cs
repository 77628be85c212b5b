/*
 * Carries a reply telling the client to close its connection. It holds a source, an action and a
 * message text, each copied unchanged from the split fields after the header is set.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.Code.Message.Market.Response.Object
{
    public class ForceCloseConnectionRespond : MarketMessage
{
    private String source;
    private String action;
    private String message;


    public String GetSource()
    {
        return source;
    }

    public void SetSource(String source)
    {
        this.source = source;
    }


    public String GetAction()
    {
        return action;
    }

    public void SetAction(String action)
    {
        this.action = action;
    }


    public String GetMessage()
    {
        return message;
    }

    public void SetMessage(String message)
    {
        this.message = message;
    }

    public override Boolean AssignValue(String[] arrData)
    {
        // Fields 3, 4 and 5 are stored as raw strings with no parsing. An array shorter than six
        // entries makes the indexing throw IndexOutOfRangeException before the later fields are
        // set.
        AssignHeaderValue(arrData);

        SetSource(arrData[3]);
        SetAction(arrData[4]);
        SetMessage(arrData[5]);


        return true;
    }
}
}
