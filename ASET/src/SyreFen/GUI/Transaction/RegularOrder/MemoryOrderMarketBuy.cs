/*
 * Plain holder of two read-write strings, Stock and Client, with no validation; both stay null
 * until set.
 */
namespace SyreFen.GUI.Transaction.RegularOrder
{
    public class MemoryOrderMarketBuy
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
