using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using EvteRio.Windows.iGridLib;
using TraderVersion.Connectivity.Socket.Management;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Code.Message;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Utililty;
using Timer = System.Timers.Timer;

namespace TraderVersion.GUI.Transaction.Portfolio
{
    public partial class FrmPortfolio : Form, IGeneralSocket
    {
        private static FormAttribute formAttribute = new FormAttribute();

        /// <summary>
        /// Each delegate matches one server response type, used to fill that part of the window.
        /// </summary>
        private delegate void ControlFillClientAccInfoDetailConsumer(ClientAccountInformationDetailRespond caidRespond);

        private delegate void ControlFillPortfolioDetailConsumer(PortfolioDetailRespond portDetailRespond);

        private delegate void ControlFillPortfolioStockInfoConsumer(PortfolioStockInfoRespond psiRespond);

        private delegate void ControlFillPortfolioTradeConsumer(PortfolioTradingLimitRespond ptlRespond);

        /// <summary>
        /// Estimates sale proceeds after deducting a default commission and capital gains tax from
        /// the gross sell value.
        /// </summary>
        private class DefaultCommission
        {
            /// <summary>
            /// These rates are public static and mutable, so a change made anywhere alters every
            /// later SellWithCommission result.
            /// </summary>
            public static double fCapitalGainTax = 0.001;
            public static double fCommisionPercent = 0.0011;

            public static double SellWithCommission(double originalSellValue)
            {
                // Both rates are applied to the gross value and summed, so 1,000,000 yields
                // 1,000,000 - 0.0021*1,000,000 = 997,900. A negative input gives a negative
                // result.
                return originalSellValue - ((fCommisionPercent + fCapitalGainTax)*originalSellValue);
            }
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        #endregion
    }
}
