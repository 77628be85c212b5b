/*
 * Two data holders of the same shape each pair a stock string with a client string, with no
 * validation or defaults.
 */
namespace SyreFen.GUI.Transaction.RegularOrder
{
    public class MemoryOrderBuy
    {
        public string Stock { get; set; }
        public string Client { get; set; }
    }

    public class MemoryOrderSell
    {
        public string Stock { get; set; }
        public string Client { get; set; }
    }
}
