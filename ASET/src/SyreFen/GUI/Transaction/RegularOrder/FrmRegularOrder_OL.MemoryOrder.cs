/*
 * Adds to the regular-order form two static order snapshots, one for buy and one for sell, plus
 * delegate types that each take one portfolio, stock-summary or trade-done response object.
 * MemoryOrder is a plain settable holder of stock, client, quantity, price and an input-by value.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using TraderVersion;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.Market.Response.Object;

namespace SyreFen.GUI.Transaction.RegularOrder
{
    public partial class FrmRegularOrder_OL : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Static, so every open instance of this form shares one buy snapshot; it is not kept per
        /// window.
        /// </summary>
        private static MemoryOrder buyMemoryOrder = new MemoryOrder();
        private static MemoryOrder sellMemoryOrder = new MemoryOrder();
        private delegate void
            ControlFillPortfolioDetailConsumer(PortfolioDetailRespond pdRespond);
        private delegate void
            ControlFillPortfolioStockInfoConsumer(PortfolioStockInfoRespond psiRespond);

        private delegate void
            ControlFillPortfolioTradeConsumer(PortfolioTradingLimitRespond ptlRespond);

        private delegate void DelBestPrice(StockSummaryRespond ssr);

        /// <summary>
        /// Buy and sell trade-done delegates have the same signature but are separate types.
        /// </summary>
        private delegate void DelTradeDoneB(TradeDoneRespond trdn);
        private delegate void DelTradeDoneS(TradeDoneRespond trdn);
    }

    /// <summary>
    /// The constructor sets nothing, so strings start null and decimals start at zero until
    /// assigned.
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
