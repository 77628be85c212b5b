/*
 * Holds one broker's summary for a stock and board: lot, value, average and a type. All are set
 * from fixed positions after the header.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.Message.Market.Response.Object
{
    public class StockBrokerSummaryRespond:MarketMessage
    {
        public String Stock { get; set; }
        public String Board { get; set; }
        public double Average { get; set; }
        public long Lot { get; set; }
        public double Value { get; set; }
        public String Broker { get; set; }
        public String Type { get; set; }
        public override Boolean AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);

            Stock = arrData[3];
            Board = arrData[4];
            Broker = arrData[5];
            // Index 6 is not read. Lot comes from 7, value and average from 8 and 9 as doubles,
            // and type from 10, so eleven entries are needed.
            Lot = TraderVersion.Utililty.StringUtil.ToLong(arrData[7]);
            Value = TraderVersion.Utililty.StringUtil.ToDouble(arrData[8]);
            Average = TraderVersion.Utililty.StringUtil.ToDouble(arrData[9]);
            Type = arrData[10];
            return true;
        }
    }
}
