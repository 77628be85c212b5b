/*
 * Main window of the trading client: a DevExpress form holding the menus, the _OLT and _RT
 * toolbars, the index ticker and currency grids, the news labels and the connection status labels,
 * and receiving socket callbacks through IGeneralSocket. The constructor builds the designer
 * controls, publishes the instance through FrmMain.main, sets captions and creates the shared
 * loading overlay. The four socket callbacks share three connection flags. Each updates its own
 * flag, repaints its label on the UI thread through SocketStatusThreadSafe, rebroadcasts through
 * ComServerManager, and derives an ALLSOCKET state from all three flags. WriteLogDesync is a
 * static helper that queues a per-user, per-day log write on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Code.Utililty.Controls.Custom;

using TraderVersion.GUI.News.MarketNews;
using TraderVersion.GUI.News.Research;
using TraderVersion.GUI.News.Notification;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.GUI.Transaction.Portfolio;
using TraderVersion.GUI.Transaction.Trade;

using ITMTradeLib.SocketLibrary;
using EvteRio.Windows.iGridLib;
using SyreFen.GUI.Transaction;
using SyreFen.GUI.Report;
using SyreFen.GUI.Transaction.Portfolio.RM;
using SyreFen.GUI.Transaction.Trade_OLT;
using MessageBox = System.Windows.Forms.MessageBox;
using ApiCurrencyRespond = JalsaNor.Code.Utility.Helper.IndexApiObject;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using System.Net.Sockets;

namespace TraderVersion.GUI.Main
{
    public partial class FrmMain : 
        DevExpress.XtraEditors.XtraForm,
        IGeneralSocket
    {         
        #region IMPORT UNTUK FIX UI UNDOCKED & BACK TO NORMAL BACK IT'S STRANGE

        /// <summary>
        /// Win32 ShowScrollBar: wBar picks which bar (SB_BOTH here) and a bShow of 0 hides it.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int ShowScrollBar(IntPtr hWnd, int wBar, int bShow);

        /// <summary>
        /// SB_BOTH (3) addresses the horizontal and vertical scroll bars together.
        /// </summary>
        const int SB_BOTH = 0x3;
        /// <summary>
        /// WM_NCCALCSIZE is the Win32 message sent when a window's client area size is calculated.
        /// </summary>
        const int WM_NCCALCSIZE = 0x0083;

        #endregion

        /// <summary>
        /// WM_COPYDATA is the Win32 message for passing a block of data between windows.
        /// </summary>
        internal const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// In milliseconds: 60000 = 60 seconds.
        /// </summary>
        private long newsTikerDelay = 60000;//seharusnya, 60 seconds
        /// <summary>
        /// These three flags have no initializer, unlike bShowFormAfterPin below, but as bool
        /// fields they still start false, so any read before assignment sees false.
        /// </summary>
        private bool bFlagWidget1;
        private bool bFlagMessageInfo;
        private bool bFlagMessageError;
        /// <summary>
        /// Holds a Type rather than a form instance, so the window to open later is named by its
        /// class. frmTypeParam is an untyped object that can carry any argument for it, null
        /// included.
        /// </summary>
        private Type frmTypeAfterPin;
        private object frmTypeParam;

        /// <summary>
        /// When true, the form type in frmTypeAfterPin (with frmTypeParam) is meant to open once
        /// the PIN step is done.
        /// </summary>
        private bool bShowFormAfterPin = false;

        /// <summary>
        /// Both news indexes start at zero, as int fields do when they have no initializer.
        /// </summary>
        private int indexNews1;
        private int indexNews2;


        //Constant ListChildForm
        private const int C_MAX_FORM_USUAL = 10;
        //---

        //Constant Stock
        private const int C_MAX_FORM_RUNNINGTRADE = 1;
        /// <summary>
        /// Every constant in this stock group is 1 except the three multi-window kinds further
        /// down: bid/offer at 20, trade done at 10 and best quote at 10.
        /// </summary>
        private const int C_MAX_FORM_DUAL_RUNNINGTRADE = 1;
        private const int C_MAX_FORM_STOCKTRANSANA = 1;
        private const int C_MAX_FORM_BROKERTRANSANA = 1;
        private const int C_MAX_FORM_TRADE_DONE_BY_STOCK = 1;
        private const int C_MAX_FORM_TRADINGSUMMARY = 1;
        private const int C_MAX_FORM_TRADINGSUMMARYHISTORICAL = 1;
        /// <summary>
        /// Bid/offer and the fixed list allow up to 20 windows each, trade done and best quote up
        /// to 10.
        /// </summary>
        private const int C_MAX_FORM_BIDOFFER = 20;
        private const int C_MAX_FORM_TRADEDONE = 10;
        private const int C_MAX_FORM_BESTQUOTE = 10;
        //---

        //Constant OrderTransaction
             private const int C_MAX_FORM_ORDERTRACKING = 1;
             /// <summary>
             /// All five order transaction constants are 1.
             /// </summary>
             private const int C_MAX_FORM_TIME_ORDER_BY_STOCK = 1;
             private const int C_MAX_FORM_BID_ORDER = 1;
             private const int C_MAX_FORM_OFFER_ORDER = 1;
             private const int C_MAX_FORM_TIME_AND_ORDER_BY_STOCK_LIVE = 1;
        //---

        //Constant Ranking
            private const int C_MAX_FORM_NON_REGULAR_ORDER_LIST = 1; //sementara
            /// <summary>
            /// Broker ranking and stock ranking are set to 1, like the non-regular order list just
            /// above them.
            /// </summary>
            private const int C_MAX_FORM_BROKERRANK = 1;
            private const int C_MAX_FORM_STOCKRANK = 1;
        //---

        //Constant News
             private const int C_MAX_FORM_MARKETNEWS = 1;
             /// <summary>
             /// Every news window constant in this group is 1, from market news through research
             /// news.
             /// </summary>
             private const int C_MAX_FORM_BROKERNEWS = 1;
             private const int C_MAX_FORM_IQPLUSNEW = 1;
             private const int C_MAX_FORM_RELINEWS = 1;
             private const int C_MAX_FORM_MARKET_REVIEW = 1;
             private const int C_MAX_FORM_ANNOUNCEMENTNEWS = 1;
             private const int C_MAX_FORM_COMPANY_PROFILENEWS = 1;
             private const int C_MAX_FORM_RESEARCHNEWS = 1;
        //---

        //Constant Others
             private const int C_MAX_FORM_CURRENCY = 1;
             /// <summary>
             /// The three constants under Others are all 1.
             /// </summary>
             private const int C_MAX_FORM_PENGKINIAN_DATA = 1;
             private const int C_MAX_FORM_PENGADUAN_NASABAH = 1;
        //---

        //Constant Quotes
             private const int C_MAX_FORM_REGIONAL_INDEX = 1;
             /// <summary>
             /// Regional index and sector index stay at 1. The fixed list below is 20, the same as
             /// bid/offer.
             /// </summary>
             private const int C_MAX_FORM_SECTORINDEX = 1;
             private const int C_MAX_FORM_FIXEDLIST = 20;
            
        //---

        //Constant Remarks
             private const int C_MAX_FORM_REMARKINFO_MARGINABLE = 1;
             /// <summary>
             /// All four remark info constants, marginable, unmarginable, first board and secondary
             /// board, are 1.
             /// </summary>
             private const int C_MAX_FORM_REMARKINFO_UNMARGINABLE = 1;
             private const int C_MAX_FORM_REMARKINFO_FIRST_BOARD = 1;
             private const int C_MAX_FORM_REMARKINFO_SECONDARY_BOARD = 1;
        //---

        //Constant CorporateAction
             private const int C_MAX_FORM_CORPORATE_ACTION = 1;
             /// <summary>
             /// Corporate action and favourite stock are both 1.
             /// </summary>
             private const int C_MAX_FORM_FAVOURITE_STOCK = 1;
        //---

        //Constant Transaction
        private const int C_MAX_FORM_REGULAR_ORDER_BUY = 1;
        /// <summary>
        /// Every constant in the Transaction group, from regular buy through cash deposit
        /// confirmation, is 1, including the market, rule, nego deal and advanced order kinds.
        /// </summary>
        private const int C_MAX_FORM_REGULAR_ORDER_SELL = 1;
        private const int C_MAX_FORM_REGULAR_ORDER_AMEND = 1;
        private const int C_MAX_FORM_REGULAR_ORDER_MARKET_BUY = 1;
        private const int C_MAX_FORM_REGULAR_ORDER_MARKET_SELL = 1;
        private const int C_MAX_FORM_REGULAR_ORDER_OL = 1;
        private const int C_MAX_FORM_REGULAR_ORDER_RULE_BUY = 1;
        private const int C_MAX_FORM_REGULAR_ORDER_RULE_SELL = 1;
        private const int C_MAX_FORM_NEGO_DEAL_INPUT_BUY = 1;
        private const int C_MAX_FORM_NEGO_DEAL_INPUT_SELL = 1;
        private const int C_MAX_FORM_ORDER_LIST = 1;
        private const int C_MAX_FORM_TRADE_LIST = 1;
        private const int C_MAX_FORM_ADV_ORDER_BUY = 1;
        private const int C_MAX_FORM_ADV_ORDER_SELL = 1;
        private const int C_MAX_FORM_NEGOTIATION_LIST = 1;
        private const int C_MAX_FORM_RULE_ORDER_LIST = 1;
        private const int C_MAX_FORM_ORDER_SPLIT_LIST = 1;
        private const int C_MAX_FORM_ORDER_LIST_OLT = 1;

        /// <summary>
        /// Password change, second PIN login, approval list and limit windows are 1 each, like the
        /// order constants above them.
        /// </summary>
        private const int C_MAX_FORM_CHANGE_PASSWORD1 = 1;
        private const int C_MAX_FORM_CHANGE_PASSWORD2 = 1;
        private const int C_MAX_FORM_LOGIN_PIN2 = 1;
        private const int C_MAX_FORM_APPROVAL_LIST = 1;
        private const int C_MAX_FORM_LIMIT = 1;

             private const int C_MAX_FORM_TOP_CLIENT = 1;

        /// <summary>
        /// Portfolio and its _OLT counterpart are separate constants, both 1. This matches the
        /// separate _OLT and _RT toolbars, each of which has its own portfolio button.
        /// </summary>
        private const int C_MAX_FORM_PORTFOLIO = 1;
             private const int C_MAX_FORM_PORTFOLIO_OLT = 1;

        private const int C_MAX_FORM_CLIENT_POSITION = 1;
        private const int C_MAX_FORM_CASH_WITHDRAWAL = 1;
        private const int C_MAX_FORM_CASH_WITHDRAWAL_LIST = 1;
        private const int C_MAX_FORM_CASH_DEPOSIT_CONFIRMATION = 1;
        //---

        //Constant History
             private const int C_MAX_FORM_HIST_ORDER_RULE = 1;
             /// <summary>
             /// All six historical data constants are 1, as is the order rule history constant
             /// above them.
             /// </summary>
             private const int C_MAX_FORM_HIST_INDEX = 1;
             private const int C_MAX_FORM_HIST_STOCK = 1;
             private const int C_MAX_FORM_HIST_STOCK_RANK = 1;
             private const int C_MAX_FORM_HIST_STOCK_TRANS = 1;
             private const int C_MAX_FORM_HIST_BROKER_RANK = 1;
             private const int C_MAX_FORM_HIST_BROKER_TRANS = 1;
             
        //---

        //Constant Margin Call List
             private const int C_MAX_FORM_MARGIN_CALL_LIST =1;
        //---

        //Constant Forced Sell List
             private const int C_MAX_FORM_FORCED_SELL_LIST =1;
        //---

        //Constant Order Transaction
             private const int C_MAX_FORM_HIST_ORDER =1;
             /// <summary>
             /// Order and trade history are 1 each, as are the margin call list and forced sell
             /// list above.
             /// </summary>
             private const int C_MAX_FORM_HIST_TRADE =1;
        //---

        //Constant Report
             private const int C_MAX_FORM_REPORT_LISTOFORDER = 1;
             /// <summary>
             /// Every report constant is 1, including the client margin ratio report.
             /// </summary>
             private const int C_MAX_FORM_REPORT_LISTOFEXECUTED = 1;
             private const int C_MAX_FORM_REPORT_LISTCLIENTSTOCKPOSITION = 1;
             private const int C_MAX_FORM_REPORT_LISTCLIENTSHAREPOSITION = 1;
             private const int C_MAX_FORM_REPORT_LISTCLIENTMARGINRATIO = 1;
        //---

        //Constant Chart
             private const int C_MAX_FORM_CHART_HISTORICALSTOCK = 1;
             /// <summary>
             /// Both chart constants, historical stock and intraday, are 1.
             /// </summary>
             private const int C_MAX_FORM_CHART_STOCKINTRADAY = 1;
        //---
        //Constant SuspendStock
        private const int C_MAX_FORM_SUSPEND_STOCK = 1;

        //Constant WatchlistStock
        private const int C_MAX_FORM_WATCHLIST_STOCK = 1;

        //Constat About
        private const int C_MAX_FORM_ABOUT = 1;
             /// <summary>
             /// About and shortcut are the last constants, both 1. No constant in the whole list is
             /// above 20.
             /// </summary>
             private const int C_MAX_FORM_SHORTCUT = 1;
        //---



            #region "Delegate"
        public delegate void DelSetMenuItem(string[] menu);

        #endregion

        /// <summary>
        /// Typed with the public DelSetMenuItem delegate, which takes a string array and returns
        /// nothing. The field stays null until something assigns it, so invoking it before then
        /// throws.
        /// </summary>
        private FrmMain.DelSetMenuItem delSetMenuItem;

        /// <summary>
        /// Starts false, so any check on it before assignment reads false.
        /// </summary>
        private bool announListFinish = false;

        /// <summary>
        /// Keep track of whether the first margin call / forced sell notification has been shown;
        /// both start as false.
        /// </summary>
        private bool bHasShownFirstNotifMc = false;
        private bool bHasShownFirstNotifFs = false;

        /// <summary>
        /// Public, so other forms can read or change it directly. It starts at zero.
        /// </summary>
        public int indexZFrmOrderNegDealList;
        /// <summary>
        /// The withdraw and send list references start null, as does every form field here that has
        /// no initializer.
        /// </summary>
        private FrmOrderWithdrawList formOrderWithdrawList;
        private FrmOrderSendList formOrderSendList;
        /// <summary>
        /// Created by the field initializer, which runs before the constructor body, so this
        /// reference is already non-null when InitializeComponent starts.
        /// </summary>
        IndexTickerRespond obOnMessageIndexTicker = new IndexTickerRespond();

        /// <summary>
        /// Null until assigned. The constructor creates no login form.
        /// </summary>
        private FrmLogin flogin;

        private TraderVersion.GUI.Other.FrmListMessageTS frmMessage;

        /// <summary>
        /// Both message box flags start false explicitly. The result is the same as leaving out the
        /// initializer.
        /// </summary>
        private bool bFlagTimerMessageBox = false;
        private bool bFlagStillShowMessage = false;


        /// <summary>
        /// Has no initializer, so it starts false like the flags above.
        /// </summary>
        private bool bFlagRelogin;

        /// <summary>
        /// Delegate fields for index ticker and currency updates. Both start null.
        /// DelApiCurrencyUpdate is the private delegate type declared just below, and
        /// DelIndexTickerRespond comes from outside this form.
        /// </summary>
        private DelIndexTickerRespond delItr;
        private DelApiCurrencyUpdate delApiCurrencyUpdate;

        #region Delegates

        /// <summary>
        /// Takes an array of ApiCurrencyRespond. That name is a using alias for
        /// JalsaNor.Code.Utility.Helper.IndexApiObject, not a separate type, so any IndexApiObject
        /// array fits.
        /// </summary>
        delegate void DelApiCurrencyUpdate(ApiCurrencyRespond[] arrResult);

        #endregion

        /// <summary>
        /// isDisposed and isLogout below both start false as bool fields.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Counters for disconnects of the two connections; both start at zero.
        /// </summary>
        private int TGDisconnectCount = 0;
        private int MIGGDisconnectCount = 0;
        private bool isLogout = false;


        private string lastMsgRefIQPlusNews = "";
        private string lastMsgRefBrokerNews = "";

        private string lastMsgRefRegionalIndexAndCurrency = "";

        // Menu Variable Start
        string msg = "";

        //OrderTransaction
        FrmOrderList formOrderList;
        /// <summary>
        /// The order list, trade list and client margin ratio form references start null. The
        /// constructor does not create them.
        /// </summary>
        FrmTradeList formTradeList;
        FrmListofClientMarginRatio formClientMarginRatio;

        #region Constructor

        /// <summary>
        /// Sets the static FrmMain.main right after InitializeComponent, so code run from
        /// InitProperty or CustomLanguage can already reach this instance through it.
        /// </summary>
        public FrmMain()
        {
            // Must run first. It creates the designer controls that CustomLanguage writes to
            // (barSubItem2, barButtonTickerShow, barButtonTickerClose), and the toolbar panel that
            // SocketStatusThreadSafe checks. Calling either before it would meet null fields.
            InitializeComponent();
            FrmMain.main = this;
            // Layout stays suspended while properties, captions and the loading form are set up,
            // so the form lays out once at ResumeLayout/PerformLayout instead of after each
            // change.
            this.SuspendLayout();

            // Runs inside the layout suspension, so any control changes it makes do not each
            // trigger their own layout pass.
            InitProperty();
            // Overwrites the three captions with ResourcesCore strings, replacing the designer
            // text. These captions therefore follow the resource strings, not the designer.
            CustomLanguage();

            // The shared loading overlay is created here and its OnInvokeForm handler is attached
            // before the main window is shown, so it is ready before any child form can raise it.
            ITMTradeHost.Instance().TransparentForm = new FrmLoadingTransparent();
            // Each FrmMain that is built replaces the host's TransparentForm with a new
            // FrmLoadingTransparent, and the handler is attached only to that new instance.
            ITMTradeHost.Instance().TransparentForm.OnInvokeForm += OnInvokeFormTranspatentForm;

            // ResumeLayout(false) lifts the suspension without laying out. The explicit
            // PerformLayout that follows does the single layout pass for everything set above.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The public size fields start at zero and CR_TRADING_STATUS starts false. The constructor
        /// sets none of them.
        /// </summary>
        public int MDI_SIZE_CONTAINER_HEIGHT;
        public int MDI_SIZE_CONTAINER_WIDTH;
        public bool CR_TRADING_STATUS;

        #endregion

        #region defineSocketStatus

        /// <summary>
        /// Connection flags all start false, so ALLSOCKET cannot be reported as connected until
        /// each tracked socket has called SocketConnected at least once.
        /// </summary>
        private bool CR_TS_STATUS = false;
        private bool CR_JATS_STATUS = false;
        private bool CR_MARKET_STATUS = false;
        private bool CR_HISTORY_STATUS = false;

        /// <summary>
        /// Public form references, null until assigned. cReloadMasterData below starts at zero.
        /// </summary>
        public FrmPortfolio_RM frmPortfolioRM;
        public FrmTradeList_Portfolio_OLT frmTradeListPortfolioOLT;
        public FrmTopClients frmTopClient;
        private FrmNotificationList frmNotificationList;
        private int cReloadMasterData;

        /// <summary>
        /// Handles a dropped connection. Only JATS, PUSH and HISTORY change a status flag; any
        /// other socket type still gets reconnect enabled and its label updated, but leaves the
        /// flags as they were.
        /// </summary>
        public void SocketDisconnected(enumSocketType TY)
        {
            // Example: PUSH drops while JATS and HISTORY are up. CR_MARKET_STATUS becomes false
            // and PUSH is shown as DIS. No ALLSOCKET message is sent, because two flags are still
            // true.
            switch (TY)
            {
                case enumSocketType.JATS:
                    CR_JATS_STATUS = false; break;
                case enumSocketType.PUSH:
                    CR_MARKET_STATUS = false; break;
                case enumSocketType.HISTORY:
                    CR_HISTORY_STATUS = false; break;
            }

            // Reconnect is switched on for the dropped socket before the status is shown, so the
            // socket layer keeps retrying whatever the UI does.
            ISocketStatusControl socketStatus = ComServerManager.GetSocketControl(TY);
            socketStatus.SetReconnect(true);
            // The local toolbar label is updated first, then the status is broadcast to the forms
            // listening through ComServerManager.
            SocketStatusThreadSafe(TY, enumSocketStatus.SOCKET_STATUS_DIS);
            ComServerManager.OnInvokeOnFormSocketStatus(TY, enumSocketStatus.SOCKET_STATUS_DIS);
            // ALLSOCKET is reported as disconnected only when all three tracked connections are
            // down; losing one or two leaves the overall status unchanged.
            if (CR_JATS_STATUS == false && CR_MARKET_STATUS == false && CR_HISTORY_STATUS == false)
            {
                // Sent after the per-socket DIS, so listeners see the single socket's status
                // before the combined one.
                ComServerManager.OnInvokeOnFormSocketStatus(enumSocketType.ALLSOCKET, enumSocketStatus.SOCKET_STATUS_DIS);
            }
        }

        /// <summary>
        /// A connecting socket only changes the display. No flag is touched, so the ALLSOCKET state
        /// stays as it was until the attempt succeeds or fails.
        /// </summary>
        public void SocketConnecting(enumSocketType TY)
        {
            // Sends SOCKET_STATUS_CON, the same value SocketConnected sends. Listeners therefore
            // cannot tell a connecting socket from a connected one by this status alone.
            SocketStatusThreadSafe(TY, enumSocketStatus.SOCKET_STATUS_CON);
            ComServerManager.OnInvokeOnFormSocketStatus(TY, enumSocketStatus.SOCKET_STATUS_CON);
        }

        /// <summary>
        /// Marks the connection as up. ALLSOCKET is reported as connected only when JATS, PUSH and
        /// HISTORY are all up, so it is raised by the last of the three to connect.
        /// </summary>
        public void SocketConnected(enumSocketType TY)
        {
            // Example: JATS and PUSH are up and then HISTORY connects. All three flags are now
            // true, so ALLSOCKET CON is sent. If PUSH later reconnects while the other two stay
            // up, ALLSOCKET CON is sent again, because the check runs on every call.
            switch (TY)
            {
                case enumSocketType.JATS:
                    CR_JATS_STATUS = true; break;
                case enumSocketType.PUSH:
                    CR_MARKET_STATUS = true; break;
                case enumSocketType.HISTORY:
                    CR_HISTORY_STATUS = true; break;
            }
            // The toolbar label is repainted before the broadcast. All four socket callbacks use
            // this same order.
            SocketStatusThreadSafe(TY, enumSocketStatus.SOCKET_STATUS_CON);
            ComServerManager.OnInvokeOnFormSocketStatus(TY, enumSocketStatus.SOCKET_STATUS_CON);
            // Checked after the per-socket broadcast, so listeners get the single socket's CON
            // before ALLSOCKET CON.
            if (CR_JATS_STATUS && CR_MARKET_STATUS && CR_HISTORY_STATUS)
            {
                ComServerManager.OnInvokeOnFormSocketStatus(enumSocketType.ALLSOCKET, enumSocketStatus.SOCKET_STATUS_CON);
            }
        }

        /// <summary>
        /// Same flow as SocketDisconnected, except that the single socket is shown with the RE
        /// status. The combined status still uses DIS once all three are down.
        /// </summary>
        public void SocketReconnectFailed(enumSocketType TY)
        {
            // Example: JATS fails to reconnect while PUSH and HISTORY are already down.
            // CR_JATS_STATUS stays false and JATS is shown as RE. With all three flags false,
            // ALLSOCKET DIS is sent.
            switch (TY)
            {
                case enumSocketType.JATS:
                    CR_JATS_STATUS = false; break;
                case enumSocketType.PUSH:
                    CR_MARKET_STATUS = false; break;
                case enumSocketType.HISTORY:
                    CR_HISTORY_STATUS = false; break;
            }
            // Reconnect stays enabled after a failed attempt, so retries go on; nothing here
            // limits how many times.
            ISocketStatusControl socketStatus = ComServerManager.GetSocketControl(TY);
            socketStatus.SetReconnect(true);
            // For this socket, the local label and the broadcast both get RE, in the same order as
            // in SocketDisconnected.
            SocketStatusThreadSafe(TY, enumSocketStatus.SOCKET_STATUS_RE);
            ComServerManager.OnInvokeOnFormSocketStatus(TY, enumSocketStatus.SOCKET_STATUS_RE);

            // Evaluated after the per-socket RE broadcast, so the combined DIS always arrives
            // last.
            if (CR_JATS_STATUS == false && CR_MARKET_STATUS == false && CR_HISTORY_STATUS == false)
            {
                ComServerManager.OnInvokeOnFormSocketStatus(enumSocketType.ALLSOCKET, enumSocketStatus.SOCKET_STATUS_DIS);
            }
        }

        /// <summary>
        /// Socket callbacks can arrive on a worker thread, and the status labels may only be
        /// touched on the UI thread.
        /// </summary>
        private void SocketStatusThreadSafe(enumSocketType TY, enumSocketStatus SS)
        {

            // InvokeRequired is checked on the toolbar panel. It belongs to the same window as
            // this form, so the answer is the same as for the form itself.
            if (tableLayoutPanelToolbar.InvokeRequired)
            {
                // SetSocketStatusCallback wraps SocketStatus, which takes the same two arguments,
                // socket type and status, that are passed in the object array below.
                SetSocketStatusCallback d = new SetSocketStatusCallback(SocketStatus);
                // Invoke is synchronous: the socket thread waits until the UI thread has run
                // SocketStatus. If the UI thread is blocked, the caller blocks with it.
                this.Invoke(d, new object[] { TY, SS });
            }
            else
            {
                // Already on the UI thread, so SocketStatus runs directly without marshalling.
                SocketStatus(TY, SS);
            }
        }

        /// <summary>
        /// Empty: clicking the MH label runs this handler and changes nothing.
        /// </summary>
        private void lblMH_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty, like lblMH_Click: clicking the JATS label has no effect.
        /// </summary>
        private void lblJats_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Init

        /// <summary>
        /// All seven workspace buttons (Home, Personal, Monitoring, Trading, Transaction, Analysis,
        /// Focus) share the trade-mode tooltip. Order buttons get their own text, on both the _OLT
        /// and _RT toolbars.
        /// </summary>
        private void InitToolList()
        {
            // One resource string serves all seven workspace buttons, so changing
            // tooltip_toolbarTradeMode changes all of them together.
            toolTip.SetToolTip(btnToolbarWHome_OLT, ResourcesCore.tooltip_toolbarTradeMode);
            toolTip.SetToolTip(btnToolbarWPersonal_OLT, ResourcesCore.tooltip_toolbarTradeMode);
            toolTip.SetToolTip(btnToolbarWMonitoring_OLT, ResourcesCore.tooltip_toolbarTradeMode);
            toolTip.SetToolTip(btnToolbarWTrading_OLT, ResourcesCore.tooltip_toolbarTradeMode);
            toolTip.SetToolTip(btnToolbarWTransaction_OLT, ResourcesCore.tooltip_toolbarTradeMode);
            toolTip.SetToolTip(btnToolbarWAnalysis_OLT, ResourcesCore.tooltip_toolbarTradeMode);
            toolTip.SetToolTip(btnToolbarWFocus_OLT, ResourcesCore.tooltip_toolbarTradeMode);

            // Seven order buttons on _OLT each get their own resource string. The same seven
            // strings are reused for the _RT buttons below.
            toolTip.SetToolTip(btnToolbarBuy_OLT, ResourcesCore.tooltip_toolbarBuyOrder);
            toolTip.SetToolTip(btnToolbarSell_OLT, ResourcesCore.tooltip_toolbarSellOrder);
            toolTip.SetToolTip(btnToolbarAmend_OLT, ResourcesCore.tooltip_toolbarAmend);
            toolTip.SetToolTip(btnToolbarWithdraw_OLT, ResourcesCore.tooltip_toolbarWithdraw);
            toolTip.SetToolTip(btnToolbarOrderList_OLT, ResourcesCore.tooltip_toolbarOrderList);
            toolTip.SetToolTip(btnToolbarTradeList_OLT, ResourcesCore.tooltip_toolbarTradeList);
            toolTip.SetToolTip(btnToolbarPortfolio_OLT, ResourcesCore.tooltip_toolbarPortfolio);

            // The _RT toolbar gets the seven order tooltips plus report, rule buy, rule sell and
            // approval. The nego buttons and btnToolbarWHome_RT get no tooltip from this method.
            toolTip.SetToolTip(btnToolbarBuy_RT, ResourcesCore.tooltip_toolbarBuyOrder);
            toolTip.SetToolTip(btnToolbarSell_RT, ResourcesCore.tooltip_toolbarSellOrder);
            toolTip.SetToolTip(btnToolbarAmend_RT, ResourcesCore.tooltip_toolbarAmend);
            toolTip.SetToolTip(btnToolbarWithdraw_RT, ResourcesCore.tooltip_toolbarWithdraw);
            toolTip.SetToolTip(btnToolbarOrderList_RT, ResourcesCore.tooltip_toolbarOrderList);
            toolTip.SetToolTip(btnToolbarTradeList_RT, ResourcesCore.tooltip_toolbarTradeList);
            toolTip.SetToolTip(btnToolbarPortfolio_RT, ResourcesCore.tooltip_toolbarPortfolio);
            toolTip.SetToolTip(btnToolbarReportLOE_RT, ResourcesCore.tooltip_toolbarReport);
            toolTip.SetToolTip(btnAdvBuy, ResourcesCore.tooltip_toolbarRuleBuy);
            toolTip.SetToolTip(btnAdvSell, ResourcesCore.tooltip_toolbarRuleSell);
            toolTip.SetToolTip(btnApproval, ResourcesCore.tooltip_toolbarApproval);

            // txtStockLink is a DevExpress TextEdit. The WinForms ToolTip can attach to it because
            // it derives from Control.
            toolTip.SetToolTip(btnToolbarHistChart_OLT, ResourcesCore.tooltip_toolbarAdvancedChart);
            toolTip.SetToolTip(txtStockLink, ResourcesCore.tooltip_textboxStockChart);
        }

        /// <summary>
        /// Empty body: calling it has no effect.
        /// </summary>
        private void InitZoomMenu()
        {
        }

        /// <summary>
        /// Also empty: calling it changes nothing.
        /// </summary>
        private void InitOrderStatusDisplay()
        {
        }

        /// <summary>
        /// Only the reload timer interval is set here. Setting Interval does not start a WinForms
        /// Timer, so the timer keeps whatever Enabled state it already had.
        /// </summary>
        private void InitIQPlusNewsConfig()
        {
            // 1800000 ms = 30 minutes between master data reloads.
            timerReloadMasterData.Interval = 1800000;
        }

        /// <summary>
        /// Sets en-US only on the calling thread. Threads started elsewhere, including thread-pool
        /// work items, keep their own culture, so parsing and formatting on them can differ.
        /// </summary>
        private void InitCitirixMode()
        {
            // en-US uses '.' as the decimal separator and ',' for grouping. For example, 1234.5
            // formatted with "N2" gives "1,234.50", and double.Parse("1,234.50") succeeds on this
            // thread.
            CultureInfo culture = CultureInfo.CreateSpecificCulture("en-US");
            // CurrentCulture drives number and date formatting. CurrentUICulture decides which
            // resource set a ResourceManager looks up on this thread.
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
        #endregion

        #region Log Dessync

        /// <summary>
        /// Adds one entry to today's desync log for the current user. All exceptions are swallowed,
        /// so a logging failure never reaches the caller.
        /// </summary>
        public static void WriteLogDesync(string text)
        {
            // The try covers path building, directory creation and queueing only. An exception
            // thrown later inside FileWriter.WriteLog happens on a pool thread, outside this try.
            try
            {
                String PathLogDesync;               

                // The first two branches build the same path. Only the mixed cases (both flags
                // true or both false) take the else branch, which also strips the \bin\Debug part.
                if (GlobalVariable.USE_PRIVATE_PATH == true && GlobalVariable.USE_SAME_ROOT_PATH == false)
                {
                    PathLogDesync = GlobalVariable.BINARY_PATH + GlobalVariable.APP_DESYNC_LOG_PATH;
                }
                else if (GlobalVariable.USE_PRIVATE_PATH == false && GlobalVariable.USE_SAME_ROOT_PATH == true)
                {
                    PathLogDesync = GlobalVariable.BINARY_PATH + GlobalVariable.APP_DESYNC_LOG_PATH;
                }
                else
                {
                    PathLogDesync = GlobalVariable.BINARY_PATH + GlobalVariable.APP_DESYNC_LOG_PATH;
                    // Replace changes nothing when the path does not contain
                    // "\\bin\\Debug\\generated", so release-style paths pass through unchanged.
                    PathLogDesync = PathLogDesync.Replace("\\bin\\Debug\\generated", "\\generated");
                }
                
                // One file per day per user: the eight-digit date, then USER_ID, then the
                // extension, with no separator. A new file starts at local midnight because
                // DateTime.Now is used.
                String fileName = DateTime.Now.ToString("yyyyMMdd") + GlobalVariable.USER_ID + GlobalVariable.APP_DESYNC_LOG_EXTENTION;

                // The folder is created on the calling thread before the write is queued, so the
                // background writer can count on it existing.
                if (!System.IO.Directory.Exists(PathLogDesync))
                {
                    // CreateDirectory also creates any missing parent folders. It does nothing
                    // when the full path already exists.
                    System.IO.Directory.CreateDirectory(PathLogDesync);
                }

                // The write runs on the thread pool so the caller never waits for disk I/O.
                // Separate calls are separate work items, so entries logged close together may
                // reach the file out of order.
                ThreadPool.QueueUserWorkItem(new WaitCallback(FileWriter.WriteLog), new MsgWriteLog(PathLogDesync, fileName, text, GlobalVariable.MAX_COUNT_WRITE_LOG, true));
            }
            catch
            {
            }
        }

        #endregion Log Dessync

        #region language

        /// <summary>
        /// Called from the constructor after InitProperty. It sets only the three captions below,
        /// and only from ResourcesCore.
        /// </summary>
        private void CustomLanguage()
        {

            barSubItem2.Caption = ResourcesCore.menu_fileLanguage;
            barButtonTickerShow.Caption = ResourcesCore.ticker_Pin;
            barButtonTickerClose.Caption = ResourcesCore.ticker_Close;
        }

        #endregion 

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// SocketStatusThreadSafe checks InvokeRequired on this panel, so the panel has to exist,
        /// which needs InitializeComponent done, before any socket callback arrives.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelToolbar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTsTradingStatus;
        private System.Windows.Forms.Label lblJats;
        private System.Windows.Forms.Label lblTS;
        private System.Windows.Forms.Label lblMIS;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// For this and the other BackgroundWorkers, DoWork runs on a pool thread, while
        /// ProgressChanged and RunWorkerCompleted come back to the starting thread's
        /// synchronization context.
        /// </summary>
        private System.ComponentModel.BackgroundWorker indexTickerBGWorker;
        /// <summary>
        /// Cell and header styles come in pairs per column index: 0 to 20 here and 21 further down,
        /// giving gridIndexTicker 22 pairs in all.
        /// </summary>
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol3ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol4ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol5CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol5ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol6CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol6ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol7CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol7ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol8CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol8ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol9CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol9ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol10CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol10ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol11CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol11ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol12CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol12ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol13CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol13ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol14CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol14ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol15CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol15ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol16CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol16ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol17CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol17ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol18CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol18ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol19CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol19ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol20CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol20ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGrid gridIndexTicker;
        /// <summary>
        /// Tick handlers of System.Windows.Forms timers, including this one, run on the UI thread.
        /// They may touch controls without Invoke, unlike the socket callbacks.
        /// </summary>
        private System.Windows.Forms.Timer indexTimer;
        /// <summary>
        /// The two relogin workers are separate objects, so one can start while the other is busy.
        /// A single BackgroundWorker throws if RunWorkerAsync is called while it is still busy.
        /// </summary>
        private System.ComponentModel.BackgroundWorker tgReloginBGWorker;
        private System.ComponentModel.BackgroundWorker migReloginBGWorker;
        private System.Windows.Forms.Label lblMH;
        private System.Windows.Forms.Timer tmrMsgFromTs;
        private System.Windows.Forms.Timer appTimeTimer;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Timer tmrSessionHelper;
        private SignalStrength signalBar;
        private System.Windows.Forms.ContextMenuStrip ctxW4;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ctxW5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem40;
        private System.Windows.Forms.ToolStripMenuItem loadWorkspace4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadWorkspace5ToolStripMenuItem;
        private System.Windows.Forms.Timer tmrNotificationMcFs;
        private System.Windows.Forms.Timer tmrMigPinger;
        private System.Windows.Forms.Timer tmrPing;
        /// <summary>
        /// Declared with global:: so that SnapFormExtender resolves from the root namespace and not
        /// from a nested name.
        /// </summary>
        private global::SnapFormExtender.SnapFormExtender snapFormExtender1;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        /// <summary>
        /// The Bar*Item menu fields below are DevExpress bar items, not WinForms ToolStrip items,
        /// so their text is set through Caption, as CustomLanguage does.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem menuFile_O;
        private DevExpress.XtraBars.BarSubItem menuChangePassword_O;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        /// <summary>
        /// The _OLT and _RT button sets each have their own flow panel field. InitToolList sets
        /// tooltips on buttons from both sets.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_OLT;
        private System.Windows.Forms.Button btnToolbarBuy_OLT;
        private System.Windows.Forms.Button btnToolbarSell_OLT;
        private System.Windows.Forms.Button btnToolbarTradeList_OLT;
        private System.Windows.Forms.Button btnToolbarOrderList_OLT;
        private System.Windows.Forms.Button btnToolbarPortfolio_OLT;
        private System.Windows.Forms.Button btnToolbarWithdraw_OLT;
        private DevExpress.XtraBars.BarSubItem menuChangePIN_O;
        private DevExpress.XtraBars.BarSubItem menuFileOpen_O;
        private DevExpress.XtraBars.BarSubItem menuOpenWorkspace_O;
        private DevExpress.XtraBars.BarSubItem menuOpenDefWorkspace_O;
        private DevExpress.XtraBars.BarSubItem menuOpenWorkspace1_O;
        private DevExpress.XtraBars.BarSubItem menuOpenWorkspace2_O;
        private DevExpress.XtraBars.BarSubItem menuOpenWorkspace3_O;
        private DevExpress.XtraBars.BarSubItem menuOpenWorkspace4_O;
        private DevExpress.XtraBars.BarSubItem menuOpenWorkspace5_O;
        private DevExpress.XtraBars.BarSubItem menuSaveDefWorkspace_O;
        private DevExpress.XtraBars.BarSubItem menuSaveWorkspace4_O;
        private DevExpress.XtraBars.BarSubItem menuSaveWorkspace5_O;
        private DevExpress.XtraBars.BarSubItem menuPreferences_O;
        private DevExpress.XtraBars.BarSubItem menuLogout_O;
        private DevExpress.XtraBars.BarSubItem menuExit_O;
        private DevExpress.XtraBars.BarSubItem menuTransaction_O;
        private DevExpress.XtraBars.BarSubItem menuLoginPin2_O;
        private DevExpress.XtraBars.BarSubItem mnuLogoutPin2_O;
        private DevExpress.XtraBars.BarSubItem menuTransBuy_O;
        private DevExpress.XtraBars.BarSubItem menuTransSell_O;
        private DevExpress.XtraBars.BarSubItem menuTransWithdraw_O;
        private DevExpress.XtraBars.BarSubItem menuTransOrderList_O;
        private DevExpress.XtraBars.BarSubItem menuTransTradeList_O;
        private DevExpress.XtraBars.BarSubItem menuTransPortfolio_O;
        private DevExpress.XtraBars.BarSubItem menuCashDeposit_O;
        private DevExpress.XtraBars.BarSubItem menuCashWithdrawal_O;
        private DevExpress.XtraBars.BarSubItem menuCashWithdrawalList_O;
        private DevExpress.XtraBars.BarSubItem menuReport_O;
        private DevExpress.XtraBars.BarSubItem menuReportListOfOrder_O;
        private DevExpress.XtraBars.BarSubItem menuListOfExecute_O;
        private DevExpress.XtraBars.BarSubItem menuOrder_O;
        private DevExpress.XtraBars.BarSubItem menuOrderOrderBook_O;
        private DevExpress.XtraBars.BarSubItem menuTimeOrderBid_O;
        private DevExpress.XtraBars.BarSubItem menuTimeOrderOffer_O;
        private DevExpress.XtraBars.BarSubItem menuOrderTracking_O;
        private DevExpress.XtraBars.BarSubItem menuNonRegularOrderList_O;
        private DevExpress.XtraBars.BarSubItem menuTrade_O;
        private DevExpress.XtraBars.BarSubItem menuRunningTrade_O;
        private DevExpress.XtraBars.BarSubItem menuDualRunningTrade_O;
        private DevExpress.XtraBars.BarSubItem menuStockTrade_O;
        private DevExpress.XtraBars.BarSubItem menuTradeBook_O;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem1;
        private DevExpress.XtraBars.BarSubItem menuStockBrokerSummary_O;
        private DevExpress.XtraBars.BarSubItem menuBrokerSummary_O;
        private DevExpress.XtraBars.BarSubItem menuTradingSummary_O;
        private DevExpress.XtraBars.BarSubItem menuQuotes_O;
        private DevExpress.XtraBars.BarSubItem menuStockInterest_O;
        private DevExpress.XtraBars.BarSubItem menuStockListByGroup_O;
        private DevExpress.XtraBars.BarSubItem menuSectorAgriculture_O;
        private DevExpress.XtraBars.BarSubItem menuSectorBasicIndustry_O;
        private DevExpress.XtraBars.BarSubItem menuSectorComposite_O;
        private DevExpress.XtraBars.BarSubItem menuSectoralIndices_O;
        private DevExpress.XtraBars.BarSubItem menuIndicesTick_O;
        private DevExpress.XtraBars.BarSubItem menuQuotesWarrant_O;
        private DevExpress.XtraBars.BarSubItem menuQuotesRight_O;
        private DevExpress.XtraBars.BarSubItem menuRegionalIndices_O;
        private DevExpress.XtraBars.BarSubItem menuQuotesCurrency_O;
        private DevExpress.XtraBars.BarSubItem menuCorporateAction_O;
        private DevExpress.XtraBars.BarSubItem menuRanking_O;
        private DevExpress.XtraBars.BarSubItem menuStockRanking_O;
        private DevExpress.XtraBars.BarSubItem menuBrokerRanking_O;
        private DevExpress.XtraBars.BarSubItem menuHistory_O;
        private DevExpress.XtraBars.BarSubItem menuAnalysis_O;
        private DevExpress.XtraBars.BarSubItem menuDailyReport_O;
        private DevExpress.XtraBars.BarSubItem menuStockReport_O;
        private DevExpress.XtraBars.BarSubItem menuHistoricalChart_O;
        private DevExpress.XtraBars.BarSubItem menuDailyChart_O;
        private DevExpress.XtraBars.BarSubItem menuIdxNews_O;
        private DevExpress.XtraBars.BarSubItem menuDailyNews_O;
        private DevExpress.XtraBars.BarSubItem menuResearch_O;
        private DevExpress.XtraBars.BarSubItem menuCompanyProfile_O;
        private DevExpress.XtraBars.BarSubItem menuRemarkInfo_O;
        private DevExpress.XtraBars.BarSubItem menuMarginableStock_O;
        private DevExpress.XtraBars.BarSubItem menuUnmarginableStock_O;
        private DevExpress.XtraBars.BarSubItem menuRemarks2_O;
        private DevExpress.XtraBars.BarSubItem menuHelp_O;
        private DevExpress.XtraBars.BarSubItem menuShortcut_O;
        private DevExpress.XtraBars.BarSubItem menuManual_O;
        private DevExpress.XtraBars.BarSubItem menuAbout_O;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem menuRunningTradeB_O;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarSubItem menuSectorConsumer_O;
        private DevExpress.XtraBars.BarSubItem menuSectorFinance_O;
        private DevExpress.XtraBars.BarSubItem menuSectorInfrastructure_O;
        private DevExpress.XtraBars.BarSubItem Manufacture;
        private DevExpress.XtraBars.BarSubItem menuSectorMining_O;
        private DevExpress.XtraBars.BarSubItem menuSectorMiscellaneousIndustry_O;
        private DevExpress.XtraBars.BarSubItem menuSectorProperty_O;
        private DevExpress.XtraBars.BarSubItem menuSectorTrade_O;
        private DevExpress.XtraBars.BarSubItem menuSectorBisnis27_O;
        private DevExpress.XtraBars.BarSubItem menuSectorDBX_O;
        private DevExpress.XtraBars.BarSubItem menuSectorJIslamicIndex_O;
        private DevExpress.XtraBars.BarSubItem menuSectorKompas100_O;
        private DevExpress.XtraBars.BarSubItem menuSectorLQ45_O;
        private DevExpress.XtraBars.BarSubItem menuSectorMBX_O;
        private DevExpress.XtraBars.BarSubItem menuSectorPefindo25_O;
        private DevExpress.XtraBars.BarSubItem menuSectorSriKehati_O;
        private DevExpress.XtraBars.BarSubItem HistoricalIndex;
        private DevExpress.XtraBars.BarSubItem HistoricalStock;
        private DevExpress.XtraBars.BarSubItem HistoricalBrokerRank;
        private DevExpress.XtraBars.BarSubItem HistoricalStockRank;
        private DevExpress.XtraBars.BarSubItem HistoricalBrokerTrans;
        private DevExpress.XtraBars.BarSubItem HistoricalStockTrans;
        private DevExpress.XtraBars.BarSubItem menuSectorManufacture_O;
        /// <summary>
        /// The currency grid has its own cell and header styles declared only for columns 2 and 3.
        /// </summary>
        private EvteRio.Windows.iGridLib.iGrid gridIndexCurrency;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexCurrencyCol2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexCurrencyCol2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexCurrencyCol3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexCurrencyCol3ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesign1;
        /// <summary>
        /// A third BackgroundWorker, separate from the ticker and relogin workers, so each can run
        /// independently of the others.
        /// </summary>
        private System.ComponentModel.BackgroundWorker apiBGWorker;
        private System.Windows.Forms.Button btnToolbarWHome_OLT;
        private System.Windows.Forms.Button btnToolbarWPersonal_OLT;
        private System.Windows.Forms.Button btnToolbarWMonitoring_OLT;
        private System.Windows.Forms.Button btnToolbarWTrading_OLT;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraBars.BarButtonItem menuFileSaveHome_O;
        private DevExpress.XtraBars.BarButtonItem menuFileSavePersonal_O;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        /// <summary>
        /// Gets its stock chart tooltip in InitToolList.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtStockLink;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private System.Windows.Forms.Button btnToolbarWAnalysis_OLT;
        private System.Windows.Forms.Button btnToolbarWFocus_OLT;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private System.Windows.Forms.Button btnToolbarHistChart_OLT;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_RT;
        private System.Windows.Forms.Button btnToolbarBuy_RT;
        private System.Windows.Forms.Button btnToolbarSell_RT;
        private System.Windows.Forms.Button btnToolbarWithdraw_RT;
        private System.Windows.Forms.Button btnToolbarOrderList_RT;
        private System.Windows.Forms.Button btnToolbarTradeList_RT;
        private System.Windows.Forms.Button btnToolbarPortfolio_RT;
        private System.Windows.Forms.Button btnToolbarReportLOE_RT;
        private System.Windows.Forms.Button btnAdvBuy;
        private System.Windows.Forms.Button btnAdvSell;
        private System.Windows.Forms.Button btnApproval;
        private DevExpress.XtraEditors.SeparatorControl separatorControl3;
        private System.Windows.Forms.Button btnToolbarBuyNego_RT;
        private System.Windows.Forms.Button btnToolbarSellNego_RT;
        private System.Windows.Forms.Button btnToolbarNegoList_RT;
        private DevExpress.XtraEditors.SeparatorControl separatorControl5;
        private System.Windows.Forms.Button btnToolbarWHome_RT;
        private System.Windows.Forms.Panel panelToolbar;
        private System.Windows.Forms.Button btnToolbarAmend_OLT;
        private System.Windows.Forms.Button btnToolbarAmend_RT;
        private DevExpress.XtraBars.BarSubItem menuTransaction_R;
        private DevExpress.XtraBars.BarButtonItem menuLoginPin2_R;
        private DevExpress.XtraBars.BarButtonItem mnuLogoutPin2_R;
        private DevExpress.XtraBars.BarButtonItem mnuBuy_R;
        private DevExpress.XtraBars.BarButtonItem mnuSell_R;
        private DevExpress.XtraBars.BarButtonItem mnuAmendRegular_R;
        private DevExpress.XtraBars.BarButtonItem mnuWithdraw_R;
        private DevExpress.XtraBars.BarButtonItem mnuNegdealBuy_R;
        private DevExpress.XtraBars.BarButtonItem mnuNegdealSell_R;
        private DevExpress.XtraBars.BarButtonItem mnuAdvBuy_R;
        private DevExpress.XtraBars.BarButtonItem mnuAdvSell_R;
        private DevExpress.XtraBars.BarButtonItem mnuOrderList_R;
        private DevExpress.XtraBars.BarButtonItem mnuTradeList_R;
        private DevExpress.XtraBars.BarButtonItem mnuPortfolio_R;
        private DevExpress.XtraBars.BarButtonItem mnuLimitTrading_R;
        private DevExpress.XtraBars.BarSubItem menuReport_R;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarSubItem barSubItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem menuReport_ListofOrder_R;
        private DevExpress.XtraBars.BarButtonItem menuReport_ListofExecuted_R;
        private DevExpress.XtraBars.BarButtonItem menuReport_ClientStockPosition_R;
        private DevExpress.XtraBars.BarButtonItem menuReport_ClientSharePosition_R;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarSubItem barSubItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem menuTransAmend_O;
        private DevExpress.XtraBars.BarButtonItem mnuNegdealList_R;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.Utils.ToolTipController toolTipStyleController;
        private System.Windows.Forms.Timer timerTooltipServerStatus;
        private DevExpress.XtraBars.BarButtonItem manuAboutBandwith;
        private DevExpress.XtraBars.BarButtonItem menuCloseAll_O;
        private EvteRio.Windows.iGridLib.iGCellStyle gridIndexTickerCol21CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIndexTickerCol21ColHdrStyle;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem menuStockSummary_O;
        private DevExpress.XtraBars.BarButtonItem menuIPO_O;
        private System.Windows.Forms.Button btnToolbarWTransaction_OLT;
        private DevExpress.XtraBars.BarButtonItem menuOpenDefWorkspaceHome_O;
        private DevExpress.XtraBars.BarButtonItem menuOpenDefWorkspacePersonal_O;
        private DevExpress.XtraBars.BarButtonItem menuShortcutKey_O;
        private DevExpress.XtraBars.BarSubItem menuIQPlusNews_O;
        /// <summary>
        /// Its caption is replaced in CustomLanguage with the language menu resource string.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        /// <summary>
        /// The show and close captions come from the ResourcesCore ticker strings set in
        /// CustomLanguage.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonTickerShow;
        private DevExpress.XtraBars.BarButtonItem barButtonTickerClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label news1;
        private System.Windows.Forms.Label news2;
        private System.Windows.Forms.Label lblImageNewRenbevexNews;
        private System.Windows.Forms.Timer tmrNewsTicker2;
        private System.Windows.Forms.Timer tmrNewsTickerClear;
        private System.Windows.Forms.Label labelSeparator;
        private System.Windows.Forms.Label lblLatency;
        private DevExpress.XtraBars.BarSubItem menuFileSave_O;
        private DevExpress.XtraBars.BarSubItem barSubItem10;
        private DevExpress.XtraBars.BarButtonItem menuFileSaveMonitoring_O;
        private DevExpress.XtraBars.BarButtonItem menuFileSaveTrading_O;
        private DevExpress.XtraBars.BarButtonItem menuFileSaveAnalysis_O;
        private DevExpress.XtraBars.BarButtonItem menuFileSaveFocus_O;
        /// <summary>
        /// InitIQPlusNewsConfig sets the interval to 1800000 ms, which is 30 minutes.
        /// </summary>
        private System.Windows.Forms.Timer timerReloadMasterData;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem menuIDXBasic;
        private DevExpress.XtraBars.BarButtonItem menuIDXCyclicals;
        private DevExpress.XtraBars.BarButtonItem menuIDXEnergy;
        private DevExpress.XtraBars.BarButtonItem menuIDXFinancials;
        private DevExpress.XtraBars.BarButtonItem menuIDXHealth;
        private DevExpress.XtraBars.BarButtonItem menuIDXIndustry;
        private DevExpress.XtraBars.BarButtonItem menuIDXInfra;
        private DevExpress.XtraBars.BarButtonItem menuIDXNonCyc;
        private DevExpress.XtraBars.BarButtonItem menuIDXProperty;
        private DevExpress.XtraBars.BarButtonItem menuIDXTechno;
        private DevExpress.XtraBars.BarButtonItem menuIDXTrans;
        private DevExpress.XtraBars.BarSubItem menuTransNetSummary_O;
        private DevExpress.XtraBars.BarSubItem menuAccelerationBoard_OLT;
        private DevExpress.XtraBars.BarSubItem menuWarning_RM;
        private DevExpress.XtraBars.BarSubItem menuAccelerationBoard_RM;
        private DevExpress.XtraBars.BarSubItem menuStockListBySector;
        private DevExpress.XtraBars.BarSubItem menuSectorIDXBasic;
        private DevExpress.XtraBars.BarSubItem menuSectorIDXCyc;
        private DevExpress.XtraBars.BarSubItem menuSectorIDXEnergy;
        private DevExpress.XtraBars.BarSubItem menuSectorIDXFinancials;
        private DevExpress.XtraBars.BarSubItem menuSectorIDXHealthCare;
        private DevExpress.XtraBars.BarSubItem menuSectorIDXIndustry;
        private DevExpress.XtraBars.BarSubItem menuSectorIDXInfra;
        private DevExpress.XtraBars.BarSubItem menuSectorIDXNonCyc;
        private DevExpress.XtraBars.BarSubItem menuSectorIDXProperty;
        private DevExpress.XtraBars.BarSubItem menuSectorIDXTechno;
        private DevExpress.XtraBars.BarSubItem menuSectorIDXTransportation;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraBars.BarSubItem menuSuspendStock_OLT;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarSubItem menuSuspendStock_RT;
        private DevExpress.XtraBars.BarSubItem menuWatchlistStock_OLT;
        private DevExpress.XtraBars.BarSubItem menuWatchlistStock_RT;
        private DevExpress.XtraBars.BarSubItem mnuMarketOrder_R;
        private DevExpress.XtraBars.BarButtonItem menuMarketOrderBuy_RM;
        private DevExpress.XtraBars.BarButtonItem menuMarketOrderSell_RM;
        private DevExpress.XtraBars.BarButtonItem menuReport_ClientMarginRatio_R;
        private System.Windows.Forms.Timer timerAlertClientMarginRatio;
        private System.Windows.Forms.Label lblClientMargin;
        private DevExpress.XtraBars.BarSubItem menuTradingSummaryHistorical_O;
        private DevExpress.XtraBars.BarSubItem historicalTradingSummary;
        private DevExpress.XtraBars.BarSubItem menuStockListByBoard;
        private DevExpress.XtraBars.BarSubItem menuByBoardMBX_O;
        private DevExpress.XtraBars.BarSubItem menuByBoardDBX_O;
        private DevExpress.XtraBars.BarSubItem menuByBoardACCEL_O;
        private DevExpress.XtraBars.BarSubItem menuByBoardX_O;
        private DevExpress.XtraBars.BarSubItem menuStockWarning;
        private DevExpress.XtraBars.BarSubItem mnuStockWarningWatchlist;
        private DevExpress.XtraBars.BarSubItem mnuStockWarningSpecialNotation;
        private DevExpress.XtraBars.BarSubItem mnuStockWarningAccel;
        private DevExpress.XtraBars.BarSubItem mnuStockWarningStockSuspend;
        private DevExpress.XtraBars.BarSubItem mnuStockWarningStkSuspend;
        private DevExpress.XtraBars.BarSubItem mnuQuoteStockByGroupMarginableStock;

        #endregion

    }

}
