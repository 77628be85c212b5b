namespace TraderVersion.Code.Constant
{
    /// <summary>
    /// Side and session codes the order, rule order and trade list filters compare with; BUY and
    /// SELL match OrderConst.ORDER_SIDE_CODE, DAY and SESSION match OrderConst.ORDER_TYPE_SESSION.
    /// </summary>
    public class TransactionConstant
    {
        public enum Side
        {
            ALL = 0,
            BUY = 1,
            SELL = 2
        }

        public enum Flag
        {
            DAY = 0,
            SESSION = 1
        }
    }
}
