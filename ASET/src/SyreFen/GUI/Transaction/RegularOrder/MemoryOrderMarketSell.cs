/*
 * Same shape as the buy class: Stock and Client strings, unchecked, and null until assigned.
 */
namespace SyreFen.GUI.Transaction.RegularOrder
{
    public class MemoryOrderMarketSell
    {
        public string Stock
        {
            set;
            get;
        }

        public string Client
        {
            set;
            get;
        }
    }
}
