using System.Windows.Forms;
using TraderVersion.Code.Consts;

namespace TraderVersion.GUI.Order.TimeOrderBid
{
    /// <summary>
    /// Time and order queue at one offer price of a stock (toop).
    /// </summary>
    public class FrmTimeOrderOfferAll : FrmTimeOrderBidAll
    {
        public FrmTimeOrderOfferAll(Form mdiParent)
            : base(mdiParent, OrderConst.ORDER_SIDE_CODE.SIDE_SELL)
        {
        }
    }
}
