/*
 * Holds a remark for one stock, made of a notation and its description, read from fixed positions
 * after the header. Notation and description have private setters, so outside code fills them
 * through AssignValue, while the stock also has a public setter.
 */
using System;
using TraderVersion.Message.Market;

namespace TraderVersion.Code.Message.Market.Response.Object
{
    public class Remark2Respond : MarketMessage
    {
        private String stock;
        private String notation;
        private String description;

        public Remark2Respond()
            : base()
        {
            
        }

        public String GetStock()
        {
            return stock;
        }

        public void SetStock(String stock)
        {
            this.stock = stock;
        }

        public String GetNotation()
        {
            return notation;
        }

        private void SetNotation(String notation)
        {
            this.notation = notation;
        }

        public String GetDescription()
        {
            return description;
        }

        private void SetDescription(String description)
        {
            this.description = description;
        }

        public override bool AssignValue(String[] arrData)
        {
            // Stock, notation and description come from indices 3, 4 and 5. A shorter array throws
            // partway through, leaving the later fields unset.
            AssignHeaderValue(arrData);

            SetStock(arrData[3]);
            SetNotation(arrData[4]);
            SetDescription(arrData[5]);
            return true;
        }
    }
}
