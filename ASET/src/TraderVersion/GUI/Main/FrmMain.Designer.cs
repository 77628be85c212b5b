using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Utililty.Controls.Custom;
using DevExpress.XtraEditors;

namespace TraderVersion.GUI.Main{
    public partial class FrmMain : DevExpress.XtraEditors.XtraForm, TraderVersion.Connectivity.Socket.Management.Interface.IGeneralSocket{
        /// <summary>
        /// Clean up any resources being used: the timers stop with the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.iGCellStyleDesign1 = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.gridIndexCurrencyCol2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexCurrencyCol2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexCurrencyCol3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexCurrencyCol3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol5CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol5ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol6CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol6ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol7CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol7ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol8CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol8ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol9CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol9ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol10CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol10ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol11CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol11ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol12CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol12ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol13CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol13ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol14CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol14ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol15CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol15ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol16CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol16ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol17CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol17ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol18CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol18ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol19CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol19ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol20CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol20ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridIndexTickerCol21CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIndexTickerCol21ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.panelToolbar = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_OLT = new System.Windows.Forms.FlowLayoutPanel();
            this.btnToolbarBuy_OLT = new System.Windows.Forms.Button();
            this.btnToolbarSell_OLT = new System.Windows.Forms.Button();
            this.btnToolbarAmend_OLT = new System.Windows.Forms.Button();
            this.btnToolbarWithdraw_OLT = new System.Windows.Forms.Button();
            this.btnToolbarOrderList_OLT = new System.Windows.Forms.Button();
            this.btnToolbarTradeList_OLT = new System.Windows.Forms.Button();
            this.btnToolbarPortfolio_OLT = new System.Windows.Forms.Button();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.btnToolbarWHome_OLT = new System.Windows.Forms.Button();
            this.btnToolbarWPersonal_OLT = new System.Windows.Forms.Button();
            this.btnToolbarWMonitoring_OLT = new System.Windows.Forms.Button();
            this.btnToolbarWTrading_OLT = new System.Windows.Forms.Button();
            this.btnToolbarWAnalysis_OLT = new System.Windows.Forms.Button();
            this.btnToolbarWFocus_OLT = new System.Windows.Forms.Button();
            this.btnToolbarWTransaction_OLT = new System.Windows.Forms.Button();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.btnToolbarHistChart_OLT = new System.Windows.Forms.Button();
            this.flowLayoutPanel_RT = new System.Windows.Forms.FlowLayoutPanel();
            this.btnToolbarBuy_RT = new System.Windows.Forms.Button();
            this.btnToolbarSell_RT = new System.Windows.Forms.Button();
            this.btnToolbarAmend_RT = new System.Windows.Forms.Button();
            this.btnToolbarWithdraw_RT = new System.Windows.Forms.Button();
            this.btnToolbarOrderList_RT = new System.Windows.Forms.Button();
            this.btnToolbarTradeList_RT = new System.Windows.Forms.Button();
            this.btnToolbarPortfolio_RT = new System.Windows.Forms.Button();
            this.btnToolbarReportLOE_RT = new System.Windows.Forms.Button();
            this.btnAdvBuy = new System.Windows.Forms.Button();
            this.btnAdvSell = new System.Windows.Forms.Button();
            this.btnApproval = new System.Windows.Forms.Button();
            this.separatorControl3 = new DevExpress.XtraEditors.SeparatorControl();
            this.btnToolbarBuyNego_RT = new System.Windows.Forms.Button();
            this.btnToolbarSellNego_RT = new System.Windows.Forms.Button();
            this.btnToolbarNegoList_RT = new System.Windows.Forms.Button();
            this.separatorControl5 = new DevExpress.XtraEditors.SeparatorControl();
            this.btnToolbarWHome_RT = new System.Windows.Forms.Button();
            this.lblClientMargin = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridIndexCurrency = new EvteRio.Windows.iGridLib.iGrid();
            this.signalBar = new TraderVersion.Code.Utililty.Controls.Custom.SignalStrength();
            this.lblTime = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridIndexTicker = new EvteRio.Windows.iGridLib.iGrid();
            this.lblTsTradingStatus = new System.Windows.Forms.Label();
            this.lblJats = new System.Windows.Forms.Label();
            this.lblTS = new System.Windows.Forms.Label();
            this.lblMIS = new System.Windows.Forms.Label();
            this.lblMH = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.news2 = new System.Windows.Forms.Label();
            this.news1 = new System.Windows.Forms.Label();
            this.lblImageNewRenbevexNews = new System.Windows.Forms.Label();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.indexTickerBGWorker = new System.ComponentModel.BackgroundWorker();
            this.indexTimer = new System.Windows.Forms.Timer(this.components);
            this.tgReloginBGWorker = new System.ComponentModel.BackgroundWorker();
            this.migReloginBGWorker = new System.ComponentModel.BackgroundWorker();
            this.tmrMsgFromTs = new System.Windows.Forms.Timer(this.components);
            this.appTimeTimer = new System.Windows.Forms.Timer(this.components);
            this.tmrSessionHelper = new System.Windows.Forms.Timer(this.components);
            this.ctxW4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadWorkspace4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxW5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadWorkspace5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrNotificationMcFs = new System.Windows.Forms.Timer(this.components);
            this.tmrMigPinger = new System.Windows.Forms.Timer(this.components);
            this.tmrPing = new System.Windows.Forms.Timer(this.components);
            this.snapFormExtender1 = new SnapFormExtender.SnapFormExtender(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.menuFile_O = new DevExpress.XtraBars.BarSubItem();
            this.menuChangePassword_O = new DevExpress.XtraBars.BarSubItem();
            this.menuChangePIN_O = new DevExpress.XtraBars.BarSubItem();
            this.menuFileOpen_O = new DevExpress.XtraBars.BarSubItem();
            this.menuOpenDefWorkspace_O = new DevExpress.XtraBars.BarSubItem();
            this.menuOpenWorkspace1_O = new DevExpress.XtraBars.BarSubItem();
            this.menuOpenWorkspace2_O = new DevExpress.XtraBars.BarSubItem();
            this.menuOpenWorkspace3_O = new DevExpress.XtraBars.BarSubItem();
            this.menuOpenWorkspace4_O = new DevExpress.XtraBars.BarSubItem();
            this.menuOpenWorkspace5_O = new DevExpress.XtraBars.BarSubItem();
            this.menuFileSave_O = new DevExpress.XtraBars.BarSubItem();
            this.menuFileSaveHome_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuFileSavePersonal_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuFileSaveMonitoring_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuFileSaveTrading_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuFileSaveAnalysis_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuFileSaveFocus_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuOpenDefWorkspaceHome_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuOpenDefWorkspacePersonal_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuPreferences_O = new DevExpress.XtraBars.BarSubItem();
            this.menuShortcutKey_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuCloseAll_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuLogout_O = new DevExpress.XtraBars.BarSubItem();
            this.menuExit_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTransaction_R = new DevExpress.XtraBars.BarSubItem();
            this.menuLoginPin2_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuLogoutPin2_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuBuy_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSell_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAmendRegular_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuWithdraw_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuMarketOrder_R = new DevExpress.XtraBars.BarSubItem();
            this.menuMarketOrderBuy_RM = new DevExpress.XtraBars.BarButtonItem();
            this.menuMarketOrderSell_RM = new DevExpress.XtraBars.BarButtonItem();
            this.mnuNegdealBuy_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuNegdealSell_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAdvBuy_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAdvSell_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuOrderList_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuNegdealList_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTradeList_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPortfolio_R = new DevExpress.XtraBars.BarButtonItem();
            this.mnuLimitTrading_R = new DevExpress.XtraBars.BarButtonItem();
            this.menuTransaction_O = new DevExpress.XtraBars.BarSubItem();
            this.menuLoginPin2_O = new DevExpress.XtraBars.BarSubItem();
            this.mnuLogoutPin2_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTransBuy_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTransSell_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTransAmend_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuTransWithdraw_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTransOrderList_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTransTradeList_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTransNetSummary_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTransPortfolio_O = new DevExpress.XtraBars.BarSubItem();
            this.menuCashDeposit_O = new DevExpress.XtraBars.BarSubItem();
            this.menuCashWithdrawal_O = new DevExpress.XtraBars.BarSubItem();
            this.menuCashWithdrawalList_O = new DevExpress.XtraBars.BarSubItem();
            this.menuReport_O = new DevExpress.XtraBars.BarSubItem();
            this.menuReportListOfOrder_O = new DevExpress.XtraBars.BarSubItem();
            this.menuListOfExecute_O = new DevExpress.XtraBars.BarSubItem();
            this.menuReport_R = new DevExpress.XtraBars.BarSubItem();
            this.menuReport_ListofOrder_R = new DevExpress.XtraBars.BarButtonItem();
            this.menuReport_ListofExecuted_R = new DevExpress.XtraBars.BarButtonItem();
            this.menuReport_ClientStockPosition_R = new DevExpress.XtraBars.BarButtonItem();
            this.menuReport_ClientSharePosition_R = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.menuReport_ClientMarginRatio_R = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem8 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.menuWarning_RM = new DevExpress.XtraBars.BarSubItem();
            this.menuSuspendStock_RT = new DevExpress.XtraBars.BarSubItem();
            this.menuWatchlistStock_RT = new DevExpress.XtraBars.BarSubItem();
            this.menuAccelerationBoard_RM = new DevExpress.XtraBars.BarSubItem();
            this.menuOrder_O = new DevExpress.XtraBars.BarSubItem();
            this.menuOrderOrderBook_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTimeOrderBid_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTimeOrderOffer_O = new DevExpress.XtraBars.BarSubItem();
            this.menuOrderTracking_O = new DevExpress.XtraBars.BarSubItem();
            this.menuNonRegularOrderList_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTrade_O = new DevExpress.XtraBars.BarSubItem();
            this.menuRunningTradeB_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuDualRunningTrade_O = new DevExpress.XtraBars.BarSubItem();
            this.menuStockTrade_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTradeBook_O = new DevExpress.XtraBars.BarSubItem();
            this.menuStockBrokerSummary_O = new DevExpress.XtraBars.BarSubItem();
            this.menuStockSummary_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuBrokerSummary_O = new DevExpress.XtraBars.BarSubItem();
            this.menuTradingSummary_O = new DevExpress.XtraBars.BarSubItem();
            this.menuQuotes_O = new DevExpress.XtraBars.BarSubItem();
            this.menuStockInterest_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectoralIndices_O = new DevExpress.XtraBars.BarSubItem();
            this.menuIndicesTick_O = new DevExpress.XtraBars.BarSubItem();
            this.menuQuotesWarrant_O = new DevExpress.XtraBars.BarSubItem();
            this.menuQuotesRight_O = new DevExpress.XtraBars.BarSubItem();
            this.menuRegionalIndices_O = new DevExpress.XtraBars.BarSubItem();
            this.menuQuotesCurrency_O = new DevExpress.XtraBars.BarSubItem();
            this.menuCorporateAction_O = new DevExpress.XtraBars.BarSubItem();
            this.menuStockListByGroup_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorAgriculture_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorBasicIndustry_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorComposite_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorConsumer_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorFinance_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorInfrastructure_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorManufacture_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorMining_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorMiscellaneousIndustry_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorProperty_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorTrade_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorBisnis27_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorDBX_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorJIslamicIndex_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorKompas100_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorLQ45_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorMBX_O = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.menuSectorPefindo25_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorSriKehati_O = new DevExpress.XtraBars.BarSubItem();
            this.mnuQuoteStockByGroupMarginableStock = new DevExpress.XtraBars.BarSubItem();
            this.menuStockListBySector = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorIDXBasic = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorIDXCyc = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorIDXEnergy = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorIDXFinancials = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorIDXHealthCare = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorIDXIndustry = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorIDXInfra = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorIDXNonCyc = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorIDXProperty = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorIDXTechno = new DevExpress.XtraBars.BarSubItem();
            this.menuSectorIDXTransportation = new DevExpress.XtraBars.BarSubItem();
            this.menuStockListByBoard = new DevExpress.XtraBars.BarSubItem();
            this.menuByBoardMBX_O = new DevExpress.XtraBars.BarSubItem();
            this.menuByBoardDBX_O = new DevExpress.XtraBars.BarSubItem();
            this.menuByBoardACCEL_O = new DevExpress.XtraBars.BarSubItem();
            this.menuByBoardX_O = new DevExpress.XtraBars.BarSubItem();
            this.menuStockWarning = new DevExpress.XtraBars.BarSubItem();
            this.mnuStockWarningWatchlist = new DevExpress.XtraBars.BarSubItem();
            this.mnuStockWarningSpecialNotation = new DevExpress.XtraBars.BarSubItem();
            this.mnuStockWarningStkSuspend = new DevExpress.XtraBars.BarSubItem();
            this.mnuStockWarningAccel = new DevExpress.XtraBars.BarSubItem();
            this.menuRanking_O = new DevExpress.XtraBars.BarSubItem();
            this.menuStockRanking_O = new DevExpress.XtraBars.BarSubItem();
            this.menuBrokerRanking_O = new DevExpress.XtraBars.BarSubItem();
            this.menuHistory_O = new DevExpress.XtraBars.BarSubItem();
            this.HistoricalIndex = new DevExpress.XtraBars.BarSubItem();
            this.HistoricalStock = new DevExpress.XtraBars.BarSubItem();
            this.HistoricalBrokerRank = new DevExpress.XtraBars.BarSubItem();
            this.HistoricalStockRank = new DevExpress.XtraBars.BarSubItem();
            this.HistoricalBrokerTrans = new DevExpress.XtraBars.BarSubItem();
            this.HistoricalStockTrans = new DevExpress.XtraBars.BarSubItem();
            this.historicalTradingSummary = new DevExpress.XtraBars.BarSubItem();
            this.menuAnalysis_O = new DevExpress.XtraBars.BarSubItem();
            this.menuDailyReport_O = new DevExpress.XtraBars.BarSubItem();
            this.menuHistoricalChart_O = new DevExpress.XtraBars.BarSubItem();
            this.menuDailyChart_O = new DevExpress.XtraBars.BarSubItem();
            this.menuIdxNews_O = new DevExpress.XtraBars.BarSubItem();
            this.menuIQPlusNews_O = new DevExpress.XtraBars.BarSubItem();
            this.menuDailyNews_O = new DevExpress.XtraBars.BarSubItem();
            this.menuResearch_O = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonTickerShow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonTickerClose = new DevExpress.XtraBars.BarButtonItem();
            this.menuCompanyProfile_O = new DevExpress.XtraBars.BarSubItem();
            this.menuIPO_O = new DevExpress.XtraBars.BarButtonItem();
            this.menuRemarkInfo_O = new DevExpress.XtraBars.BarSubItem();
            this.menuMarginableStock_O = new DevExpress.XtraBars.BarSubItem();
            this.menuUnmarginableStock_O = new DevExpress.XtraBars.BarSubItem();
            this.menuRemarks2_O = new DevExpress.XtraBars.BarSubItem();
            this.menuAccelerationBoard_OLT = new DevExpress.XtraBars.BarSubItem();
            this.menuSuspendStock_OLT = new DevExpress.XtraBars.BarSubItem();
            this.menuWatchlistStock_OLT = new DevExpress.XtraBars.BarSubItem();
            this.menuHelp_O = new DevExpress.XtraBars.BarSubItem();
            this.menuManual_O = new DevExpress.XtraBars.BarSubItem();
            this.menuAbout_O = new DevExpress.XtraBars.BarSubItem();
            this.manuAboutBandwith = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.menuOpenWorkspace_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSaveDefWorkspace_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSaveWorkspace4_O = new DevExpress.XtraBars.BarSubItem();
            this.menuSaveWorkspace5_O = new DevExpress.XtraBars.BarSubItem();
            this.barToggleSwitchItem1 = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.menuRunningTrade_O = new DevExpress.XtraBars.BarSubItem();
            this.menuStockReport_O = new DevExpress.XtraBars.BarSubItem();
            this.menuShortcut_O = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.Manufacture = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem10 = new DevExpress.XtraBars.BarSubItem();
            this.menuIDXBasic = new DevExpress.XtraBars.BarButtonItem();
            this.menuIDXCyclicals = new DevExpress.XtraBars.BarButtonItem();
            this.menuIDXEnergy = new DevExpress.XtraBars.BarButtonItem();
            this.menuIDXFinancials = new DevExpress.XtraBars.BarButtonItem();
            this.menuIDXHealth = new DevExpress.XtraBars.BarButtonItem();
            this.menuIDXIndustry = new DevExpress.XtraBars.BarButtonItem();
            this.menuIDXInfra = new DevExpress.XtraBars.BarButtonItem();
            this.menuIDXNonCyc = new DevExpress.XtraBars.BarButtonItem();
            this.menuIDXProperty = new DevExpress.XtraBars.BarButtonItem();
            this.menuIDXTechno = new DevExpress.XtraBars.BarButtonItem();
            this.menuIDXTrans = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.menuTradingSummaryHistorical_O = new DevExpress.XtraBars.BarSubItem();
            this.mnuStockWarningStockSuspend = new DevExpress.XtraBars.BarSubItem();
            this.apiBGWorker = new System.ComponentModel.BackgroundWorker();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblLatency = new System.Windows.Forms.Label();
            this.txtStockLink = new DevExpress.XtraEditors.TextEdit();
            this.toolTipStyleController = new DevExpress.Utils.ToolTipController(this.components);
            this.timerTooltipServerStatus = new System.Windows.Forms.Timer(this.components);
            this.tmrNewsTicker2 = new System.Windows.Forms.Timer(this.components);
            this.tmrNewsTickerClear = new System.Windows.Forms.Timer(this.components);
            this.timerReloadMasterData = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.timerAlertClientMarginRatio = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelToolbar.SuspendLayout();
            this.panelToolbar.SuspendLayout();
            this.flowLayoutPanel_OLT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            this.flowLayoutPanel_RT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl5)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIndexCurrency)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIndexTicker)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ctxW4.SuspendLayout();
            this.ctxW5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.snapFormExtender1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockLink.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // iGCellStyleDesign1
            // 
            this.iGCellStyleDesign1.FormatString = "{0:n3}";
            this.iGCellStyleDesign1.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridIndexCurrencyCol3CellStyle
            // 
            this.gridIndexCurrencyCol3CellStyle.FormatString = "{0:n3}";
            this.gridIndexCurrencyCol3CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridIndexTickerCol0CellStyle
            // 
            this.gridIndexTickerCol0CellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridIndexTickerCol0CellStyle.ValueType = typeof(string);
            // 
            // gridIndexTickerCol4CellStyle
            // 
            this.gridIndexTickerCol4CellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridIndexTickerCol4CellStyle.ValueType = typeof(string);
            // 
            // gridIndexTickerCol6CellStyle
            // 
            this.gridIndexTickerCol6CellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridIndexTickerCol6CellStyle.ValueType = typeof(string);
            // 
            // gridIndexTickerCol8CellStyle
            // 
            this.gridIndexTickerCol8CellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridIndexTickerCol8CellStyle.ValueType = typeof(string);
            // 
            // gridIndexTickerCol10CellStyle
            // 
            this.gridIndexTickerCol10CellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridIndexTickerCol10CellStyle.ValueType = typeof(string);
            // 
            // gridIndexTickerCol12CellStyle
            // 
            this.gridIndexTickerCol12CellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridIndexTickerCol12CellStyle.ValueType = typeof(string);
            // 
            // gridIndexTickerCol14CellStyle
            // 
            this.gridIndexTickerCol14CellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridIndexTickerCol14CellStyle.ValueType = typeof(string);
            // 
            // gridIndexTickerCol16CellStyle
            // 
            this.gridIndexTickerCol16CellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridIndexTickerCol16CellStyle.ValueType = typeof(string);
            // 
            // gridIndexTickerCol18CellStyle
            // 
            this.gridIndexTickerCol18CellStyle.ForeColor = System.Drawing.Color.Lime;
            // 
            // gridIndexTickerCol19CellStyle
            // 
            this.gridIndexTickerCol19CellStyle.ForeColor = System.Drawing.Color.Red;
            // 
            // gridIndexTickerCol20CellStyle
            // 
            this.gridIndexTickerCol20CellStyle.ForeColor = System.Drawing.Color.Yellow;
            // 
            // tableLayoutPanelToolbar
            // 
            this.tableLayoutPanelToolbar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelToolbar.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelToolbar.ColumnCount = 2;
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 900F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelToolbar.Controls.Add(this.panelToolbar, 0, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelToolbar.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelToolbar.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutPanelToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelToolbar.Name = "tableLayoutPanelToolbar";
            this.tableLayoutPanelToolbar.RowCount = 1;
            this.tableLayoutPanelToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanelToolbar.Size = new System.Drawing.Size(1362, 65);
            this.tableLayoutPanelToolbar.TabIndex = 13;
            // 
            // panelToolbar
            // 
            this.panelToolbar.Controls.Add(this.flowLayoutPanel_OLT);
            this.panelToolbar.Controls.Add(this.flowLayoutPanel_RT);
            this.panelToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelToolbar.Location = new System.Drawing.Point(3, 3);
            this.panelToolbar.Name = "panelToolbar";
            this.panelToolbar.Size = new System.Drawing.Size(894, 59);
            this.panelToolbar.TabIndex = 20;
            this.panelToolbar.Paint += new System.Windows.Forms.PaintEventHandler(this.panelToolbar_Paint);
            // 
            // flowLayoutPanel_OLT
            // 
            this.flowLayoutPanel_OLT.BackColor = System.Drawing.Color.DimGray;
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarBuy_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarSell_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarAmend_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarWithdraw_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarOrderList_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarTradeList_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarPortfolio_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.separatorControl1);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarWHome_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarWPersonal_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarWMonitoring_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarWTrading_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarWAnalysis_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarWFocus_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarWTransaction_OLT);
            this.flowLayoutPanel_OLT.Controls.Add(this.separatorControl2);
            this.flowLayoutPanel_OLT.Controls.Add(this.btnToolbarHistChart_OLT);
            this.flowLayoutPanel_OLT.Location = new System.Drawing.Point(3, 0);
            this.flowLayoutPanel_OLT.Name = "flowLayoutPanel_OLT";
            this.flowLayoutPanel_OLT.Size = new System.Drawing.Size(648, 56);
            this.flowLayoutPanel_OLT.TabIndex = 18;
            this.flowLayoutPanel_OLT.Visible = false;
            this.flowLayoutPanel_OLT.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel_OLT_Paint);
            // 
            // btnToolbarBuy_OLT
            // 
            this.btnToolbarBuy_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarBuy_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarBuy_OLT.BackgroundImage")));
            this.btnToolbarBuy_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarBuy_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarBuy_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarBuy_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarBuy_OLT.Location = new System.Drawing.Point(3, 3);
            this.btnToolbarBuy_OLT.Name = "btnToolbarBuy_OLT";
            this.btnToolbarBuy_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarBuy_OLT.TabIndex = 20;
            this.btnToolbarBuy_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarBuy_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarBuy_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarBuy_OLT.Click += new System.EventHandler(this.btnToolbarBuy_Click);
            // 
            // btnToolbarSell_OLT
            // 
            this.btnToolbarSell_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarSell_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarSell_OLT.BackgroundImage")));
            this.btnToolbarSell_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarSell_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarSell_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarSell_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarSell_OLT.Location = new System.Drawing.Point(59, 3);
            this.btnToolbarSell_OLT.Name = "btnToolbarSell_OLT";
            this.btnToolbarSell_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarSell_OLT.TabIndex = 21;
            this.btnToolbarSell_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarSell_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarSell_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarSell_OLT.Click += new System.EventHandler(this.btnToolbarSell_OLT_Click);
            // 
            // btnToolbarAmend_OLT
            // 
            this.btnToolbarAmend_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarAmend_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarAmend_OLT.BackgroundImage")));
            this.btnToolbarAmend_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarAmend_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarAmend_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarAmend_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarAmend_OLT.Location = new System.Drawing.Point(115, 3);
            this.btnToolbarAmend_OLT.Name = "btnToolbarAmend_OLT";
            this.btnToolbarAmend_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarAmend_OLT.TabIndex = 35;
            this.btnToolbarAmend_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarAmend_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarAmend_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarAmend_OLT.Click += new System.EventHandler(this.btnToolbarAmend_OLT_Click);
            // 
            // btnToolbarWithdraw_OLT
            // 
            this.btnToolbarWithdraw_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarWithdraw_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarWithdraw_OLT.BackgroundImage")));
            this.btnToolbarWithdraw_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarWithdraw_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarWithdraw_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarWithdraw_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarWithdraw_OLT.Location = new System.Drawing.Point(171, 3);
            this.btnToolbarWithdraw_OLT.Name = "btnToolbarWithdraw_OLT";
            this.btnToolbarWithdraw_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarWithdraw_OLT.TabIndex = 25;
            this.btnToolbarWithdraw_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarWithdraw_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarWithdraw_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarWithdraw_OLT.Click += new System.EventHandler(this.btnToolbarWithdraw_OLT_Click);
            // 
            // btnToolbarOrderList_OLT
            // 
            this.btnToolbarOrderList_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarOrderList_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarOrderList_OLT.BackgroundImage")));
            this.btnToolbarOrderList_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarOrderList_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarOrderList_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarOrderList_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarOrderList_OLT.Location = new System.Drawing.Point(227, 3);
            this.btnToolbarOrderList_OLT.Name = "btnToolbarOrderList_OLT";
            this.btnToolbarOrderList_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarOrderList_OLT.TabIndex = 23;
            this.btnToolbarOrderList_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarOrderList_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarOrderList_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarOrderList_OLT.Click += new System.EventHandler(this.btnToolbarOrderList_OLT_Click);
            // 
            // btnToolbarTradeList_OLT
            // 
            this.btnToolbarTradeList_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarTradeList_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarTradeList_OLT.BackgroundImage")));
            this.btnToolbarTradeList_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarTradeList_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarTradeList_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarTradeList_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarTradeList_OLT.Location = new System.Drawing.Point(283, 3);
            this.btnToolbarTradeList_OLT.Name = "btnToolbarTradeList_OLT";
            this.btnToolbarTradeList_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarTradeList_OLT.TabIndex = 22;
            this.btnToolbarTradeList_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarTradeList_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarTradeList_OLT.Click += new System.EventHandler(this.btnToolbarTradeList_OLT_Click);
            // 
            // btnToolbarPortfolio_OLT
            // 
            this.btnToolbarPortfolio_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarPortfolio_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarPortfolio_OLT.BackgroundImage")));
            this.btnToolbarPortfolio_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarPortfolio_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarPortfolio_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarPortfolio_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarPortfolio_OLT.Location = new System.Drawing.Point(339, 3);
            this.btnToolbarPortfolio_OLT.Name = "btnToolbarPortfolio_OLT";
            this.btnToolbarPortfolio_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarPortfolio_OLT.TabIndex = 24;
            this.btnToolbarPortfolio_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarPortfolio_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarPortfolio_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarPortfolio_OLT.Click += new System.EventHandler(this.btnToolbarPortfolio_OLT_Click);
            // 
            // separatorControl1
            // 
            this.separatorControl1.AutoSizeMode = true;
            this.separatorControl1.BackColor = System.Drawing.Color.Transparent;
            this.separatorControl1.LineAlignment = DevExpress.XtraEditors.Alignment.Center;
            this.separatorControl1.LineColor = System.Drawing.Color.Gray;
            this.separatorControl1.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl1.LineThickness = 1;
            this.separatorControl1.Location = new System.Drawing.Point(392, 0);
            this.separatorControl1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(19, 52);
            this.separatorControl1.TabIndex = 30;
            this.separatorControl1.Click += new System.EventHandler(this.separatorControl1_Click);
            // 
            // btnToolbarWHome_OLT
            // 
            this.btnToolbarWHome_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarWHome_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarWHome_OLT.BackgroundImage")));
            this.btnToolbarWHome_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarWHome_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarWHome_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarWHome_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarWHome_OLT.Location = new System.Drawing.Point(414, 3);
            this.btnToolbarWHome_OLT.Name = "btnToolbarWHome_OLT";
            this.btnToolbarWHome_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarWHome_OLT.TabIndex = 26;
            this.btnToolbarWHome_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarWHome_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarWHome_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarWHome_OLT.Click += new System.EventHandler(this.btnToolbarW1_Click);
            // 
            // btnToolbarWPersonal_OLT
            // 
            this.btnToolbarWPersonal_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarWPersonal_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarWPersonal_OLT.BackgroundImage")));
            this.btnToolbarWPersonal_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarWPersonal_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarWPersonal_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarWPersonal_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarWPersonal_OLT.Location = new System.Drawing.Point(470, 3);
            this.btnToolbarWPersonal_OLT.Name = "btnToolbarWPersonal_OLT";
            this.btnToolbarWPersonal_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarWPersonal_OLT.TabIndex = 27;
            this.btnToolbarWPersonal_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarWPersonal_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarWPersonal_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarWPersonal_OLT.Click += new System.EventHandler(this.btnToolbarW2_Click);
            // 
            // btnToolbarWMonitoring_OLT
            // 
            this.btnToolbarWMonitoring_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarWMonitoring_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarWMonitoring_OLT.BackgroundImage")));
            this.btnToolbarWMonitoring_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarWMonitoring_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarWMonitoring_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarWMonitoring_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarWMonitoring_OLT.Location = new System.Drawing.Point(526, 3);
            this.btnToolbarWMonitoring_OLT.Name = "btnToolbarWMonitoring_OLT";
            this.btnToolbarWMonitoring_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarWMonitoring_OLT.TabIndex = 28;
            this.btnToolbarWMonitoring_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarWMonitoring_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarWMonitoring_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarWMonitoring_OLT.Click += new System.EventHandler(this.btnToolbarW3_Click);
            // 
            // btnToolbarWTrading_OLT
            // 
            this.btnToolbarWTrading_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarWTrading_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarWTrading_OLT.BackgroundImage")));
            this.btnToolbarWTrading_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarWTrading_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarWTrading_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarWTrading_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarWTrading_OLT.Location = new System.Drawing.Point(582, 3);
            this.btnToolbarWTrading_OLT.Name = "btnToolbarWTrading_OLT";
            this.btnToolbarWTrading_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarWTrading_OLT.TabIndex = 29;
            this.btnToolbarWTrading_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarWTrading_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarWTrading_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarWTrading_OLT.Click += new System.EventHandler(this.btnToolbarW4_Click);
            // 
            // btnToolbarWAnalysis_OLT
            // 
            this.btnToolbarWAnalysis_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarWAnalysis_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarWAnalysis_OLT.BackgroundImage")));
            this.btnToolbarWAnalysis_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarWAnalysis_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarWAnalysis_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarWAnalysis_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarWAnalysis_OLT.Location = new System.Drawing.Point(3, 61);
            this.btnToolbarWAnalysis_OLT.Name = "btnToolbarWAnalysis_OLT";
            this.btnToolbarWAnalysis_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarWAnalysis_OLT.TabIndex = 31;
            this.btnToolbarWAnalysis_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarWAnalysis_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarWAnalysis_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarWAnalysis_OLT.Click += new System.EventHandler(this.btnToolbarWAnalysis_OLT_Click);
            // 
            // btnToolbarWFocus_OLT
            // 
            this.btnToolbarWFocus_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarWFocus_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarWFocus_OLT.BackgroundImage")));
            this.btnToolbarWFocus_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarWFocus_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarWFocus_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarWFocus_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarWFocus_OLT.Location = new System.Drawing.Point(59, 61);
            this.btnToolbarWFocus_OLT.Name = "btnToolbarWFocus_OLT";
            this.btnToolbarWFocus_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarWFocus_OLT.TabIndex = 32;
            this.btnToolbarWFocus_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarWFocus_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarWFocus_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarWFocus_OLT.Click += new System.EventHandler(this.btnToolbarWFocus_OLT_Click);
            // 
            // btnToolbarWTransaction_OLT
            // 
            this.btnToolbarWTransaction_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarWTransaction_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarWTransaction_OLT.BackgroundImage")));
            this.btnToolbarWTransaction_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarWTransaction_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarWTransaction_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarWTransaction_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarWTransaction_OLT.Location = new System.Drawing.Point(115, 61);
            this.btnToolbarWTransaction_OLT.Name = "btnToolbarWTransaction_OLT";
            this.btnToolbarWTransaction_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarWTransaction_OLT.TabIndex = 32;
            this.btnToolbarWTransaction_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarWTransaction_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarWTransaction_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarWTransaction_OLT.Click += new System.EventHandler(this.btnToolbarWTransaction_OLT_Click);
            // 
            // separatorControl2
            // 
            this.separatorControl2.AutoSizeMode = true;
            this.separatorControl2.BackColor = System.Drawing.Color.Transparent;
            this.separatorControl2.LineAlignment = DevExpress.XtraEditors.Alignment.Center;
            this.separatorControl2.LineColor = System.Drawing.Color.Gray;
            this.separatorControl2.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl2.LineThickness = 1;
            this.separatorControl2.Location = new System.Drawing.Point(168, 58);
            this.separatorControl2.Margin = new System.Windows.Forms.Padding(0);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Size = new System.Drawing.Size(19, 52);
            this.separatorControl2.TabIndex = 33;
            // 
            // btnToolbarHistChart_OLT
            // 
            this.btnToolbarHistChart_OLT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarHistChart_OLT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarHistChart_OLT.BackgroundImage")));
            this.btnToolbarHistChart_OLT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarHistChart_OLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarHistChart_OLT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarHistChart_OLT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarHistChart_OLT.Location = new System.Drawing.Point(190, 61);
            this.btnToolbarHistChart_OLT.Name = "btnToolbarHistChart_OLT";
            this.btnToolbarHistChart_OLT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarHistChart_OLT.TabIndex = 34;
            this.btnToolbarHistChart_OLT.Tag = "#NoSkinTag#";
            this.btnToolbarHistChart_OLT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarHistChart_OLT.UseVisualStyleBackColor = false;
            this.btnToolbarHistChart_OLT.Click += new System.EventHandler(this.btnToolbarHistChart_OLT_Click);
            // 
            // flowLayoutPanel_RT
            // 
            this.flowLayoutPanel_RT.BackColor = System.Drawing.Color.DimGray;
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarBuy_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarSell_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarAmend_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarWithdraw_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarOrderList_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarTradeList_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarPortfolio_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarReportLOE_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.btnAdvBuy);
            this.flowLayoutPanel_RT.Controls.Add(this.btnAdvSell);
            this.flowLayoutPanel_RT.Controls.Add(this.btnApproval);
            this.flowLayoutPanel_RT.Controls.Add(this.separatorControl3);
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarBuyNego_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarSellNego_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarNegoList_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.separatorControl5);
            this.flowLayoutPanel_RT.Controls.Add(this.btnToolbarWHome_RT);
            this.flowLayoutPanel_RT.Controls.Add(this.lblClientMargin);
            this.flowLayoutPanel_RT.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_RT.Name = "flowLayoutPanel_RT";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
