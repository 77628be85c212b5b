using System.Collections.Generic;
using System.Windows.Forms;
using SyreFen.GUI.Transaction.RegularOrder;
using TraderVersion.Code.Consts;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.Message.Trans.Response.Object;

namespace SyreFen.GUI.Transaction.Order.OLT
{
    /// <summary>
    /// The online client's order list: the same day's orders, amended and withdrawn in the
    /// client's own order entry (its amend and withdraw pages).
    /// </summary>
    public class FrmOrderList_OLT : FrmOrderList
    {
        public FrmOrderList_OLT(Form mdiParent)
            : base(mdiParent)
        {
            this.Name = "FrmOrderList_OLT";
        }

        protected override void ShowAmend(OrderListRespond order)
        {
            FrmRegularOrder_OL frm = new FrmRegularOrder_OL(this.MdiParent, OrderConst.FORM_ORDER_SIDE.SIDE_AMEND);
            frm.Show();
            frm.SetAmendFromOrderList(order);
        }

        protected override void ShowWithdraw(List<string> orderIDs)
        {
            FrmRegularOrder_OL frm = new FrmRegularOrder_OL(this.MdiParent, OrderConst.FORM_ORDER_SIDE.SIDE_WITHDRAW);
            frm.Show();
            frm.SetWithdrawOrders(orderIDs);
        }
    }
}
