/*
 * Holds a reply naming a message command and an integer flag. Both are read from indices 3 and 4
 * after the header, and the flag is converted by StringUtil.ToInt.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    public class LastIdentityCommandRespond : MarketMessage
    {
        public String MessageCommand { get; set; }

        public int Flag { get; set; }


        public override bool AssignValue(string[] arrData)
        {
            AssignHeaderValue(arrData);

            MessageCommand = arrData[3];
            Flag = StringUtil.ToInt(arrData[4]);

            return true;
        }
    }
}
