using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using ITM.Debug;
using ITM.Debug.DateTime;
using ITM.ParseData;
using SyreFen.Common;
using SyreFen.Control;
using SyreFen.GUI.Other.Portfolio.Actions;
using SyreFen.GUI.Other.Report.Actions;
using TraderVersion;
using TraderVersion.Code.Control.Components;
using TraderVersion.Code.General.Permission.Role;
using TraderVersion.Code.General.Permission.Role2;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Response.Trans;
using TraderVersion.Connectivity.Socket.Abstract.Handle;
using TraderVersion.Connectivity.Socket.Concrete.Trans;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Message.Trans.Request.Object;
using TraderVersion.Message.Trans.Response.FIX;
using TraderVersion.Message.Trans.Response.Trans;
using SyreFen.GUI.Transaction.RegularOrder.Detail;
using SyreFen.GUI.Transaction.RegularOrder.fill;
using SyreFen.GUI.Transaction.RegularOrder.Utils;

namespace SyreFen.GUI.Transaction.RegularOrder
{
    public partial class FrmRegularOrder_OL : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Static, so one remembered buy order is shared by every open instance of this form and
        /// outlives any single form.
        /// </summary>
        private static MemoryOrder buyMemoryOrder = new MemoryOrder();
        /// <summary>
        /// Static like the buy slot, kept apart so a sell never overwrites the remembered buy.
        /// </summary>
        private static MemoryOrder sellMemoryOrder = new MemoryOrder();
        /// <summary>
        /// Delegate types like this let a server callback be marshalled onto the UI thread before
        /// touching the form's controls.
        /// </summary>
        private delegate void
            ControlFillPortfolioDetailConsumer(PortfolioDetailRespond pdRespond);
        private delegate void
            ControlFillPortfolioStockInfoConsumer(PortfolioStockInfoRespond psiRespond);

        private delegate void
            ControlFillPortfolioTradeConsumer(PortfolioTradingLimitRespond ptlRespond);

        private delegate void DelBestPrice(StockSummaryRespond ssr);

        /// <summary>
        /// Separate buy and sell trade-done delegates share one signature; they differ only in
        /// which side's display they drive.
        /// </summary>
        private delegate void DelTradeDoneB(TradeDoneRespond trdn);
        private delegate void DelTradeDoneS(TradeDoneRespond trdn);
    }

    /// <summary>
    /// Holds the last order entered on one side; a fresh instance has null strings and zero
    /// quantity and price.
    /// </summary>
    public class MemoryOrder
    {
        public MemoryOrder()
        {
        }

        public string Stock { get; set; }
        public string Client { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public string InputbyValue { get; set; }
    }
}
