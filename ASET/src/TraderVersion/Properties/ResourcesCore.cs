/*
 * Fixed English texts for the main window, each returned by a read-only static property whose
 * getter returns a literal string. There is no resource lookup or culture switch.
 */
namespace TraderVersion
{
    /// <summary>
    /// The main window's texts: toolbar tooltips, the language menu and the news ticker's items.
    /// </summary>
    internal static class ResourcesCore
    {
        /// <summary>
        /// The shortcut in brackets is display text only; no key binding is made here.
        /// </summary>
        internal static string tooltip_toolbarTradeMode { get { return "Workspace"; } }
        internal static string tooltip_toolbarBuyOrder { get { return "Buy Order (F2)"; } }
        internal static string tooltip_toolbarSellOrder { get { return "Sell Order (F4)"; } }
        internal static string tooltip_toolbarAmend { get { return "Amend Order"; } }
        internal static string tooltip_toolbarWithdraw { get { return "Withdraw Order"; } }
        internal static string tooltip_toolbarOrderList { get { return "Order List (F10)"; } }
        internal static string tooltip_toolbarTradeList { get { return "Trade List (Alt+7)"; } }
        internal static string tooltip_toolbarPortfolio { get { return "Portfolio (F9)"; } }
        internal static string tooltip_toolbarReport { get { return "List of Executed"; } }
        internal static string tooltip_toolbarRuleBuy { get { return "Rule Buy Order"; } }
        internal static string tooltip_toolbarRuleSell { get { return "Rule Sell Order"; } }
        internal static string tooltip_toolbarApproval { get { return "Approval List"; } }
        internal static string tooltip_toolbarAdvancedChart { get { return "Historical Chart"; } }
        internal static string tooltip_textboxStockChart { get { return "Double click to open the chart of this stock"; } }
        /// <summary>
        /// The returned text is "Ticker News", and callers get this literal whatever the property's
        /// name suggests.
        /// </summary>
        internal static string menu_fileLanguage { get { return "Ticker News"; } }
        internal static string ticker_Pin { get { return "Show Ticker"; } }
        internal static string ticker_Close { get { return "Close Ticker"; } }
    }
}
