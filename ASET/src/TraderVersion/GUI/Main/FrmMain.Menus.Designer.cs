namespace TraderVersion.GUI.Main {
    public partial class FrmMain : DevExpress.XtraEditors.XtraForm, TraderVersion.Connectivity.Socket.Management.Interface.IGeneralSocket {
        private void InitializeComponentPart3()
        {
            // 
            // bar1
            // 
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuFile_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTransaction_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTransaction_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuReport_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuReport_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuOrder_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTrade_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuQuotes_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuRanking_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuHistory_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAnalysis_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuHelp_O)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenu;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawBorder = false;
            this.bar1.Text = "Tools";
            // 
            // menuFile_O
            // 
            this.menuFile_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuFile_O.Caption = "File";
            this.menuFile_O.Id = 0;
            this.menuFile_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuChangePassword_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuChangePIN_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuFileOpen_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuFileSave_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuOpenDefWorkspaceHome_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuOpenDefWorkspacePersonal_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuPreferences_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuShortcutKey_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCloseAll_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuLogout_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuExit_O, true)});
            this.menuFile_O.Name = "menuFile_O";
            // 
            // menuChangePassword_O
            // 
            this.menuChangePassword_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuChangePassword_O.Caption = "Change Password";
            this.menuChangePassword_O.Id = 1;
            this.menuChangePassword_O.Name = "menuChangePassword_O";
            this.menuChangePassword_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuChangePassword_O_ItemClick);
            // 
            // menuChangePIN_O
            // 
            this.menuChangePIN_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuChangePIN_O.Caption = "Change PIN";
            this.menuChangePIN_O.Id = 6;
            this.menuChangePIN_O.Name = "menuChangePIN_O";
            this.menuChangePIN_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuChangePIN_O_ItemClick);
            // 
            // menuFileOpen_O
            // 
            this.menuFileOpen_O.Caption = "Open";
            this.menuFileOpen_O.Id = 7;
            this.menuFileOpen_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuOpenDefWorkspace_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuOpenWorkspace1_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuOpenWorkspace2_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuOpenWorkspace3_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuOpenWorkspace4_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuOpenWorkspace5_O)});
            this.menuFileOpen_O.Name = "menuFileOpen_O";
            // 
            // menuOpenDefWorkspace_O
            // 
            this.menuOpenDefWorkspace_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuOpenDefWorkspace_O.Caption = "HOME";
            this.menuOpenDefWorkspace_O.Id = 9;
            this.menuOpenDefWorkspace_O.Name = "menuOpenDefWorkspace_O";
            this.menuOpenDefWorkspace_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOpenDefWorkspace_O_ItemClick);
            // 
            // menuOpenWorkspace1_O
            // 
            this.menuOpenWorkspace1_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuOpenWorkspace1_O.Caption = "PERSONAL";
            this.menuOpenWorkspace1_O.Id = 10;
            this.menuOpenWorkspace1_O.Name = "menuOpenWorkspace1_O";
            this.menuOpenWorkspace1_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOpenWorkspace1_O_ItemClick);
            // 
            // menuOpenWorkspace2_O
            // 
            this.menuOpenWorkspace2_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuOpenWorkspace2_O.Caption = "MONITORING";
            this.menuOpenWorkspace2_O.Id = 11;
            this.menuOpenWorkspace2_O.Name = "menuOpenWorkspace2_O";
            this.menuOpenWorkspace2_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOpenWorkspace2_O_ItemClick);
            // 
            // menuOpenWorkspace3_O
            // 
            this.menuOpenWorkspace3_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuOpenWorkspace3_O.Caption = "TRADING";
            this.menuOpenWorkspace3_O.Id = 12;
            this.menuOpenWorkspace3_O.Name = "menuOpenWorkspace3_O";
            this.menuOpenWorkspace3_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOpenWorkspace3_O_ItemClick);
            // 
            // menuOpenWorkspace4_O
            // 
            this.menuOpenWorkspace4_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuOpenWorkspace4_O.Caption = "ANALYSIS";
            this.menuOpenWorkspace4_O.Id = 13;
            this.menuOpenWorkspace4_O.Name = "menuOpenWorkspace4_O";
            this.menuOpenWorkspace4_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOpenWorkspace4_O_ItemClick);
            // 
            // menuOpenWorkspace5_O
            // 
            this.menuOpenWorkspace5_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuOpenWorkspace5_O.Caption = "FOCUS";
            this.menuOpenWorkspace5_O.Id = 14;
            this.menuOpenWorkspace5_O.Name = "menuOpenWorkspace5_O";
            this.menuOpenWorkspace5_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOpenWorkspace5_O_ItemClick);
            // 
            // menuFileSave_O
            // 
            this.menuFileSave_O.Caption = "Save";
            this.menuFileSave_O.Id = 159;
            this.menuFileSave_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuFileSaveHome_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuFileSavePersonal_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuFileSaveMonitoring_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuFileSaveTrading_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuFileSaveAnalysis_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuFileSaveFocus_O)});
            this.menuFileSave_O.Name = "menuFileSave_O";
            // 
            // menuFileSaveHome_O
            // 
            this.menuFileSaveHome_O.Caption = "HOME";
            this.menuFileSaveHome_O.Id = 110;
            this.menuFileSaveHome_O.Name = "menuFileSaveHome_O";
            this.menuFileSaveHome_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuFileSaveHome_O_ItemClick);
            // 
            // menuFileSavePersonal_O
            // 
            this.menuFileSavePersonal_O.Caption = "PERSONAL";
            this.menuFileSavePersonal_O.Id = 111;
            this.menuFileSavePersonal_O.Name = "menuFileSavePersonal_O";
            this.menuFileSavePersonal_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuFileSavePersonal_O_ItemClick);
            // 
            // menuFileSaveMonitoring_O
            // 
            this.menuFileSaveMonitoring_O.Caption = "MONITORING";
            this.menuFileSaveMonitoring_O.Id = 161;
            this.menuFileSaveMonitoring_O.Name = "menuFileSaveMonitoring_O";
            this.menuFileSaveMonitoring_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuFileSaveMonitoring_O_ItemClick);
            // 
            // menuFileSaveTrading_O
            // 
            this.menuFileSaveTrading_O.Caption = "TRADING";
            this.menuFileSaveTrading_O.Id = 162;
            this.menuFileSaveTrading_O.Name = "menuFileSaveTrading_O";
            this.menuFileSaveTrading_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuFileSaveTrading_O_ItemClick);
            // 
            // menuFileSaveAnalysis_O
            // 
            this.menuFileSaveAnalysis_O.Caption = "ANALYSIS";
            this.menuFileSaveAnalysis_O.Id = 163;
            this.menuFileSaveAnalysis_O.Name = "menuFileSaveAnalysis_O";
            this.menuFileSaveAnalysis_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuFileSaveAnalysis_O_ItemClick);
            // 
            // menuFileSaveFocus_O
            // 
            this.menuFileSaveFocus_O.Caption = "FOCUS";
            this.menuFileSaveFocus_O.Id = 164;
            this.menuFileSaveFocus_O.Name = "menuFileSaveFocus_O";
            this.menuFileSaveFocus_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuFileSaveFocus_O_ItemClick);
            // 
            // menuOpenDefWorkspaceHome_O
            // 
            this.menuOpenDefWorkspaceHome_O.Caption = "Home";
            this.menuOpenDefWorkspaceHome_O.Id = 151;
            this.menuOpenDefWorkspaceHome_O.Name = "menuOpenDefWorkspaceHome_O";
            this.menuOpenDefWorkspaceHome_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOpenDefWorkspace_O_ItemClick);
            // 
            // menuOpenDefWorkspacePersonal_O
            // 
            this.menuOpenDefWorkspacePersonal_O.Caption = "Personal";
            this.menuOpenDefWorkspacePersonal_O.Id = 152;
            this.menuOpenDefWorkspacePersonal_O.Name = "menuOpenDefWorkspacePersonal_O";
            this.menuOpenDefWorkspacePersonal_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOpenWorkspace1_O_ItemClick);
            // 
            // menuPreferences_O
            // 
            this.menuPreferences_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuPreferences_O.Caption = "Preferences";
            this.menuPreferences_O.Id = 19;
            this.menuPreferences_O.Name = "menuPreferences_O";
            this.menuPreferences_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuPreferences_O_ItemClick);
            // 
            // menuShortcutKey_O
            // 
            this.menuShortcutKey_O.Caption = "Shortcut Key";
            this.menuShortcutKey_O.Id = 153;
            this.menuShortcutKey_O.Name = "menuShortcutKey_O";
            this.menuShortcutKey_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuShortcut_O_ItemClick);
            // 
            // menuCloseAll_O
            // 
            this.menuCloseAll_O.Caption = "Close All";
            this.menuCloseAll_O.Id = 147;
            this.menuCloseAll_O.Name = "menuCloseAll_O";
            this.menuCloseAll_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCloseAll_O_ItemClick);
            // 
            // menuLogout_O
            // 
            this.menuLogout_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuLogout_O.Caption = "Logout";
            this.menuLogout_O.Id = 20;
            this.menuLogout_O.Name = "menuLogout_O";
            this.menuLogout_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuLogout_O_ItemClick);
            // 
            // menuExit_O
            // 
            this.menuExit_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuExit_O.Caption = "Exit";
            this.menuExit_O.Id = 21;
            this.menuExit_O.Name = "menuExit_O";
            this.menuExit_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuExit_O_ItemClick);
            // 
            // menuTransaction_R
            // 
            this.menuTransaction_R.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTransaction_R.Caption = "Transaction";
            this.menuTransaction_R.Id = 112;
            this.menuTransaction_R.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuLoginPin2_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuLogoutPin2_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuBuy_R, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSell_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAmendRegular_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuWithdraw_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuMarketOrder_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuNegdealBuy_R, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuNegdealSell_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAdvBuy_R, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAdvSell_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuOrderList_R, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuNegdealList_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTradeList_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPortfolio_R, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuLimitTrading_R, true)});
            this.menuTransaction_R.Name = "menuTransaction_R";
            // 
            // menuLoginPin2_R
            // 
            this.menuLoginPin2_R.Caption = "Login PIN2";
            this.menuLoginPin2_R.Id = 113;
            this.menuLoginPin2_R.Name = "menuLoginPin2_R";
            this.menuLoginPin2_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuLoginPin2_R_ItemClick);
            // 
            // mnuLogoutPin2_R
            // 
            this.mnuLogoutPin2_R.Caption = "Logout PIN2";
            this.mnuLogoutPin2_R.Enabled = false;
            this.mnuLogoutPin2_R.Id = 114;
            this.mnuLogoutPin2_R.Name = "mnuLogoutPin2_R";
            this.mnuLogoutPin2_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuLogoutPin2_R_ItemClick);
            // 
            // mnuBuy_R
            // 
            this.mnuBuy_R.Caption = "Buy";
            this.mnuBuy_R.Id = 115;
            this.mnuBuy_R.Name = "mnuBuy_R";
            this.mnuBuy_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuBuy_R_ItemClick);
            // 
            // mnuSell_R
            // 
            this.mnuSell_R.Caption = "Sell";
            this.mnuSell_R.Id = 116;
            this.mnuSell_R.Name = "mnuSell_R";
            this.mnuSell_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSell_R_ItemClick);
            // 
            // mnuAmendRegular_R
            // 
            this.mnuAmendRegular_R.Caption = "Amend";
            this.mnuAmendRegular_R.Id = 117;
            this.mnuAmendRegular_R.Name = "mnuAmendRegular_R";
            this.mnuAmendRegular_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAmendRegular_R_ItemClick);
            // 
            // mnuWithdraw_R
            // 
            this.mnuWithdraw_R.Caption = "Withdraw";
            this.mnuWithdraw_R.Id = 118;
            this.mnuWithdraw_R.Name = "mnuWithdraw_R";
            this.mnuWithdraw_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuWithdraw_R_ItemClick);
            // 
            // mnuMarketOrder_R
            // 
            this.mnuMarketOrder_R.Caption = "Market Order";
            this.mnuMarketOrder_R.Id = 199;
            this.mnuMarketOrder_R.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuMarketOrderBuy_RM),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuMarketOrderSell_RM)});
            this.mnuMarketOrder_R.Name = "mnuMarketOrder_R";
            this.mnuMarketOrder_R.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // menuMarketOrderBuy_RM
            // 
            this.menuMarketOrderBuy_RM.Caption = "Buy";
            this.menuMarketOrderBuy_RM.Id = 200;
            this.menuMarketOrderBuy_RM.Name = "menuMarketOrderBuy_RM";
            this.menuMarketOrderBuy_RM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuMarketOrderBuy_RM_ItemClick);
            // 
            // menuMarketOrderSell_RM
            // 
            this.menuMarketOrderSell_RM.Caption = "Sell";
            this.menuMarketOrderSell_RM.Id = 201;
            this.menuMarketOrderSell_RM.Name = "menuMarketOrderSell_RM";
            this.menuMarketOrderSell_RM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuMarketOrderSell_RM_ItemClick);
            // 
            // mnuNegdealBuy_R
            // 
            this.mnuNegdealBuy_R.Caption = "Negotiation Buy";
            this.mnuNegdealBuy_R.Id = 119;
            this.mnuNegdealBuy_R.Name = "mnuNegdealBuy_R";
            this.mnuNegdealBuy_R.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.mnuNegdealBuy_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuNegdealBuy_R_ItemClick);
            // 
            // mnuNegdealSell_R
            // 
            this.mnuNegdealSell_R.Caption = "Negotiation Sell";
            this.mnuNegdealSell_R.Id = 120;
            this.mnuNegdealSell_R.Name = "mnuNegdealSell_R";
            this.mnuNegdealSell_R.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.mnuNegdealSell_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuNegdealSell_R_ItemClick);
            // 
            // mnuAdvBuy_R
            // 
            this.mnuAdvBuy_R.Caption = "Advertising Buy";
            this.mnuAdvBuy_R.Id = 121;
            this.mnuAdvBuy_R.Name = "mnuAdvBuy_R";
            this.mnuAdvBuy_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAdvBuy_R_ItemClick);
            // 
            // mnuAdvSell_R
            // 
            this.mnuAdvSell_R.Caption = "Advertising Sell";
            this.mnuAdvSell_R.Id = 122;
            this.mnuAdvSell_R.Name = "mnuAdvSell_R";
            this.mnuAdvSell_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAdvSell_R_ItemClick);
            // 
            // mnuOrderList_R
            // 
            this.mnuOrderList_R.Caption = "Order List";
            this.mnuOrderList_R.Id = 123;
            this.mnuOrderList_R.Name = "mnuOrderList_R";
            this.mnuOrderList_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuOrderList_R_ItemClick);
            // 
            // mnuNegdealList_R
            // 
            this.mnuNegdealList_R.Caption = "Negotiation List";
            this.mnuNegdealList_R.Id = 145;
            this.mnuNegdealList_R.Name = "mnuNegdealList_R";
            this.mnuNegdealList_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuNegdealList_R_ItemClick);
            // 
            // mnuTradeList_R
            // 
            this.mnuTradeList_R.Caption = "Trade List";
            this.mnuTradeList_R.Id = 124;
            this.mnuTradeList_R.Name = "mnuTradeList_R";
            this.mnuTradeList_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuTradeList_R_ItemClick);
            // 
            // mnuPortfolio_R
            // 
            this.mnuPortfolio_R.Caption = "Portfolio";
            this.mnuPortfolio_R.Id = 125;
            this.mnuPortfolio_R.Name = "mnuPortfolio_R";
            this.mnuPortfolio_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPortfolio_R_ItemClick);
            // 
            // mnuLimitTrading_R
            // 
            this.mnuLimitTrading_R.Caption = "Limit Trading";
            this.mnuLimitTrading_R.Id = 126;
            this.mnuLimitTrading_R.Name = "mnuLimitTrading_R";
            this.mnuLimitTrading_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuLimitTrading_R_ItemClick);
            // 
            // menuTransaction_O
            // 
            this.menuTransaction_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTransaction_O.Caption = "Transaction";
            this.menuTransaction_O.Id = 23;
            this.menuTransaction_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuLoginPin2_O),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption, this.mnuLogoutPin2_O, "Logout PIN2"),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTransBuy_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTransSell_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTransAmend_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTransWithdraw_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTransOrderList_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTransTradeList_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTransNetSummary_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTransPortfolio_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCashDeposit_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCashWithdrawal_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCashWithdrawalList_O)});
            this.menuTransaction_O.Name = "menuTransaction_O";
            // 
            // menuLoginPin2_O
            // 
            this.menuLoginPin2_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuLoginPin2_O.Caption = "Login PIN2";
            this.menuLoginPin2_O.Id = 24;
            this.menuLoginPin2_O.Name = "menuLoginPin2_O";
            this.menuLoginPin2_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuLoginPin2_O_ItemClick);
            // 
            // mnuLogoutPin2_O
            // 
            this.mnuLogoutPin2_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuLogoutPin2_O.Caption = "Logout PIN2";
            this.mnuLogoutPin2_O.Enabled = false;
            this.mnuLogoutPin2_O.Id = 25;
            this.mnuLogoutPin2_O.Name = "mnuLogoutPin2_O";
            this.mnuLogoutPin2_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuLogoutPin2_O_ItemClick);
            // 
            // menuTransBuy_O
            // 
            this.menuTransBuy_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTransBuy_O.Caption = "Buy";
            this.menuTransBuy_O.Id = 26;
            this.menuTransBuy_O.Name = "menuTransBuy_O";
            this.menuTransBuy_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTransBuy_O_ItemClick);
            // 
            // menuTransSell_O
            // 
            this.menuTransSell_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTransSell_O.Caption = "Sell";
            this.menuTransSell_O.Id = 27;
            this.menuTransSell_O.Name = "menuTransSell_O";
            this.menuTransSell_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTransSell_O_ItemClick);
            // 
            // menuTransAmend_O
            // 
            this.menuTransAmend_O.Caption = "Amend";
            this.menuTransAmend_O.Id = 144;
            this.menuTransAmend_O.Name = "menuTransAmend_O";
            this.menuTransAmend_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTransAmend_O_ItemClick);
            // 
            // menuTransWithdraw_O
            // 
            this.menuTransWithdraw_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTransWithdraw_O.Caption = "Withdraw";
            this.menuTransWithdraw_O.Id = 28;
            this.menuTransWithdraw_O.Name = "menuTransWithdraw_O";
            this.menuTransWithdraw_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTransWithdraw_O_ItemClick);
            // 
            // menuTransOrderList_O
            // 
            this.menuTransOrderList_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTransOrderList_O.Caption = "Order List";
            this.menuTransOrderList_O.Id = 29;
            this.menuTransOrderList_O.Name = "menuTransOrderList_O";
            this.menuTransOrderList_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTransOrderList_O_ItemClick);
            // 
            // menuTransTradeList_O
            // 
            this.menuTransTradeList_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTransTradeList_O.Caption = "Trade List";
            this.menuTransTradeList_O.Id = 30;
            this.menuTransTradeList_O.Name = "menuTransTradeList_O";
            this.menuTransTradeList_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTransTradeList_O_ItemClick);
            // 
            // menuTransNetSummary_O
            // 
            this.menuTransNetSummary_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTransNetSummary_O.Caption = "Net Summary";
            this.menuTransNetSummary_O.Id = 177;
            this.menuTransNetSummary_O.Name = "menuTransNetSummary_O";
            this.menuTransNetSummary_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTransNetSummary_O_ItemClick);
            // 
            // menuTransPortfolio_O
            // 
            this.menuTransPortfolio_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTransPortfolio_O.Caption = "Portfolio";
            this.menuTransPortfolio_O.Id = 31;
            this.menuTransPortfolio_O.Name = "menuTransPortfolio_O";
            this.menuTransPortfolio_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTransPortfolio_O_ItemClick);
            // 
            // menuCashDeposit_O
            // 
            this.menuCashDeposit_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuCashDeposit_O.Caption = "Cash Deposit";
            this.menuCashDeposit_O.Id = 32;
            this.menuCashDeposit_O.Name = "menuCashDeposit_O";
            this.menuCashDeposit_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCashDeposit_O_ItemClick);
            // 
            // menuCashWithdrawal_O
            // 
            this.menuCashWithdrawal_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuCashWithdrawal_O.Caption = "Cash Withdrawal";
            this.menuCashWithdrawal_O.Id = 33;
            this.menuCashWithdrawal_O.Name = "menuCashWithdrawal_O";
            this.menuCashWithdrawal_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCashWithdrawal_O_ItemClick);
            // 
            // menuCashWithdrawalList_O
            // 
            this.menuCashWithdrawalList_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuCashWithdrawalList_O.Caption = "Cash Withdrawal List";
            this.menuCashWithdrawalList_O.Id = 34;
            this.menuCashWithdrawalList_O.Name = "menuCashWithdrawalList_O";
            this.menuCashWithdrawalList_O.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.menuCashWithdrawalList_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCashWithdrawalList_O_ItemClick);
            // 
            // menuReport_O
            // 
            this.menuReport_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuReport_O.Caption = "Report";
            this.menuReport_O.Id = 35;
            this.menuReport_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuReportListOfOrder_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuListOfExecute_O)});
            this.menuReport_O.Name = "menuReport_O";
            // 
            // menuReportListOfOrder_O
            // 
            this.menuReportListOfOrder_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuReportListOfOrder_O.Caption = "List Of Order";
            this.menuReportListOfOrder_O.Id = 36;
            this.menuReportListOfOrder_O.Name = "menuReportListOfOrder_O";
            this.menuReportListOfOrder_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuReportListOfOrder_O_ItemClick);
            // 
            // menuListOfExecute_O
            // 
            this.menuListOfExecute_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuListOfExecute_O.Caption = "List Of Executed";
            this.menuListOfExecute_O.Id = 37;
            this.menuListOfExecute_O.Name = "menuListOfExecute_O";
            this.menuListOfExecute_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuListOfExecute_O_ItemClick);
            // 
            // menuReport_R
            // 
            this.menuReport_R.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuReport_R.Caption = "Report";
            this.menuReport_R.Id = 132;
            this.menuReport_R.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuReport_ListofOrder_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuReport_ListofExecuted_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuReport_ClientStockPosition_R, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuReport_ClientSharePosition_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem11),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuReport_ClientMarginRatio_R),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuWarning_RM),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSuspendStock_RT),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuWatchlistStock_RT),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAccelerationBoard_RM)});
            this.menuReport_R.Name = "menuReport_R";
            // 
            // menuReport_ListofOrder_R
            // 
            this.menuReport_ListofOrder_R.Caption = "List of Order";
            this.menuReport_ListofOrder_R.Id = 133;
            this.menuReport_ListofOrder_R.Name = "menuReport_ListofOrder_R";
            this.menuReport_ListofOrder_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuReport_ListofOrder_R_ItemClick);
            // 
            // menuReport_ListofExecuted_R
            // 
            this.menuReport_ListofExecuted_R.Caption = "List of Executed";
            this.menuReport_ListofExecuted_R.Id = 134;
            this.menuReport_ListofExecuted_R.Name = "menuReport_ListofExecuted_R";
            this.menuReport_ListofExecuted_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuReport_ListofExecuted_R_ItemClick);
            // 
            // menuReport_ClientStockPosition_R
            // 
            this.menuReport_ClientStockPosition_R.Caption = "Client Stock Position";
            this.menuReport_ClientStockPosition_R.Id = 135;
            this.menuReport_ClientStockPosition_R.Name = "menuReport_ClientStockPosition_R";
            this.menuReport_ClientStockPosition_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuReport_ClientStockPosition_R_ItemClick);
            // 
            // menuReport_ClientSharePosition_R
            // 
            this.menuReport_ClientSharePosition_R.Caption = "Client Share Position";
            this.menuReport_ClientSharePosition_R.Id = 136;
            this.menuReport_ClientSharePosition_R.Name = "menuReport_ClientSharePosition_R";
            this.menuReport_ClientSharePosition_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuReport_ClientSharePosition_R_ItemClick);
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Client Available Limit";
            this.barButtonItem11.Id = 137;
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem11.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // menuReport_ClientMarginRatio_R
            // 
            this.menuReport_ClientMarginRatio_R.Caption = "Client Margin Ratio";
            this.menuReport_ClientMarginRatio_R.Id = 202;
            this.menuReport_ClientMarginRatio_R.Name = "menuReport_ClientMarginRatio_R";
            this.menuReport_ClientMarginRatio_R.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuReport_ClientMarginRatio_R_ItemClick);
            // 
            // barSubItem8
            // 
            this.barSubItem8.Caption = "PTB";
            this.barSubItem8.Id = 138;
            this.barSubItem8.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem12),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem13),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem14),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem15),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem16)});
            this.barSubItem8.Name = "barSubItem8";
            this.barSubItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "Wash Sales";
            this.barButtonItem12.Id = 139;
            this.barButtonItem12.Name = "barButtonItem12";
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "Marking The Close";
            this.barButtonItem13.Id = 140;
            this.barButtonItem13.Name = "barButtonItem13";
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Caption = "Creating Fake, Demand, Supply";
            this.barButtonItem14.Id = 141;
            this.barButtonItem14.Name = "barButtonItem14";
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = "Front Running";
            this.barButtonItem15.Id = 142;
            this.barButtonItem15.Name = "barButtonItem15";
            // 
            // barButtonItem16
            // 
            this.barButtonItem16.Caption = "Unusual Value Transaction";
            this.barButtonItem16.Id = 143;
            this.barButtonItem16.Name = "barButtonItem16";
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Top Clients";
            this.barButtonItem8.Id = 165;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            // 
            // menuWarning_RM
            // 
            this.menuWarning_RM.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuWarning_RM.Caption = "Warning Stock";
            this.menuWarning_RM.Id = 179;
            this.menuWarning_RM.Name = "menuWarning_RM";
            this.menuWarning_RM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuRemarks2_O_ItemClick);
            // 
            // menuSuspendStock_RT
            // 
            this.menuSuspendStock_RT.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSuspendStock_RT.Caption = "Suspend Stock";
            this.menuSuspendStock_RT.Id = 195;
            this.menuSuspendStock_RT.Name = "menuSuspendStock_RT";
            this.menuSuspendStock_RT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSuspendStock_RT_ItemClick);
            // 
            // menuWatchlistStock_RT
            // 
            this.menuWatchlistStock_RT.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuWatchlistStock_RT.Caption = "Watchlist Stock";
            this.menuWatchlistStock_RT.Id = 197;
            this.menuWatchlistStock_RT.Name = "menuWatchlistStock_RT";
            this.menuWatchlistStock_RT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuWatchlistStock_RT_ItemClick);
            // 
            // menuAccelerationBoard_RM
            // 
            this.menuAccelerationBoard_RM.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuAccelerationBoard_RM.Caption = "Acceleration Board";
            this.menuAccelerationBoard_RM.Id = 180;
            this.menuAccelerationBoard_RM.Name = "menuAccelerationBoard_RM";
            this.menuAccelerationBoard_RM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAccelerationBoard_OLT_ItemClick);
            // 
            // menuOrder_O
            // 
            this.menuOrder_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuOrder_O.Caption = "Order";
            this.menuOrder_O.Id = 38;
            this.menuOrder_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuOrderOrderBook_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTimeOrderBid_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTimeOrderOffer_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuOrderTracking_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuNonRegularOrderList_O)});
            this.menuOrder_O.Name = "menuOrder_O";
            // 
            // menuOrderOrderBook_O
            // 
            this.menuOrderOrderBook_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuOrderOrderBook_O.Caption = "Order Book";
            this.menuOrderOrderBook_O.Id = 39;
            this.menuOrderOrderBook_O.Name = "menuOrderOrderBook_O";
            this.menuOrderOrderBook_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOrderOrderBook_O_ItemClick);
            // 
            // menuTimeOrderBid_O
            // 
            this.menuTimeOrderBid_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTimeOrderBid_O.Caption = "Time And Order Bid";
            this.menuTimeOrderBid_O.Id = 40;
            this.menuTimeOrderBid_O.Name = "menuTimeOrderBid_O";
            this.menuTimeOrderBid_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTimeOrderBid_O_ItemClick);
            // 
            // menuTimeOrderOffer_O
            // 
            this.menuTimeOrderOffer_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTimeOrderOffer_O.Caption = "Time And Order Offer";
            this.menuTimeOrderOffer_O.Id = 41;
            this.menuTimeOrderOffer_O.Name = "menuTimeOrderOffer_O";
            this.menuTimeOrderOffer_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTimeOrderOffer_O_ItemClick);
            // 
            // menuOrderTracking_O
            // 
            this.menuOrderTracking_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuOrderTracking_O.Caption = "Order Tracking";
            this.menuOrderTracking_O.Id = 42;
            this.menuOrderTracking_O.Name = "menuOrderTracking_O";
            this.menuOrderTracking_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOrderTracking_O_ItemClick);
            // 
            // menuNonRegularOrderList_O
            // 
            this.menuNonRegularOrderList_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuNonRegularOrderList_O.Caption = "Non Regular Order List";
            this.menuNonRegularOrderList_O.Id = 217;
            this.menuNonRegularOrderList_O.Name = "menuNonRegularOrderList_O";
            this.menuNonRegularOrderList_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuNonRegularOrderList_O_ItemClick);
            // 
            // menuTrade_O
            // 
            this.menuTrade_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTrade_O.Caption = "Trade";
            this.menuTrade_O.Id = 43;
            this.menuTrade_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuRunningTradeB_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDualRunningTrade_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStockTrade_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTradeBook_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStockBrokerSummary_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStockSummary_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuBrokerSummary_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuTradingSummary_O)});
            this.menuTrade_O.Name = "menuTrade_O";
            // 
            // menuRunningTradeB_O
            // 
            this.menuRunningTradeB_O.Caption = "Running Trade";
            this.menuRunningTradeB_O.Id = 84;
            this.menuRunningTradeB_O.Name = "menuRunningTradeB_O";
            this.menuRunningTradeB_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuRunningTrade_O_ItemClick);
            // 
            // menuDualRunningTrade_O
            // 
            this.menuDualRunningTrade_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuDualRunningTrade_O.Caption = "Dual Running Trade";
            this.menuDualRunningTrade_O.Id = 45;
            this.menuDualRunningTrade_O.Name = "menuDualRunningTrade_O";
            this.menuDualRunningTrade_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDualRunningTrade_O_ItemClick);
            // 
            // menuStockTrade_O
            // 
            this.menuStockTrade_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuStockTrade_O.Caption = "Stock Trade";
            this.menuStockTrade_O.Id = 46;
            this.menuStockTrade_O.Name = "menuStockTrade_O";
            this.menuStockTrade_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuStockTrade_O_ItemClick);
            // 
            // menuTradeBook_O
            // 
            this.menuTradeBook_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTradeBook_O.Caption = "Trade Book";
            this.menuTradeBook_O.Id = 47;
            this.menuTradeBook_O.Name = "menuTradeBook_O";
            this.menuTradeBook_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTradeBook_O_ItemClick);
            // 
            // menuStockBrokerSummary_O
            // 
            this.menuStockBrokerSummary_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuStockBrokerSummary_O.Caption = "Broker Book";
            this.menuStockBrokerSummary_O.Id = 48;
            this.menuStockBrokerSummary_O.Name = "menuStockBrokerSummary_O";
            this.menuStockBrokerSummary_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuStockBrokerSummary_O_ItemClick);
            // 
            // menuStockSummary_O
            // 
            this.menuStockSummary_O.Caption = "Stock Summary";
            this.menuStockSummary_O.Id = 149;
            this.menuStockSummary_O.Name = "menuStockSummary_O";
            this.menuStockSummary_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuStockSummary_O_ItemClick);
            // 
            // menuBrokerSummary_O
            // 
            this.menuBrokerSummary_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuBrokerSummary_O.Caption = "Broker Summary";
            this.menuBrokerSummary_O.Id = 49;
            this.menuBrokerSummary_O.Name = "menuBrokerSummary_O";
            this.menuBrokerSummary_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuBrokerSummary_O_ItemClick);
            // 
            // menuTradingSummary_O
            // 
            this.menuTradingSummary_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuTradingSummary_O.Caption = "Trading Summary";
            this.menuTradingSummary_O.Id = 50;
            this.menuTradingSummary_O.Name = "menuTradingSummary_O";
            this.menuTradingSummary_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuTradingSummary_O_ItemClick);
            // 
            // menuQuotes_O
            // 
            this.menuQuotes_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuQuotes_O.Caption = "Quotes";
            this.menuQuotes_O.Id = 51;
            this.menuQuotes_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStockInterest_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectoralIndices_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuIndicesTick_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuQuotesWarrant_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuQuotesRight_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuRegionalIndices_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuQuotesCurrency_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCorporateAction_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStockListByGroup_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStockListBySector),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStockListByBoard),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStockWarning)});
            this.menuQuotes_O.Name = "menuQuotes_O";
            // 
            // menuStockInterest_O
            // 
            this.menuStockInterest_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuStockInterest_O.Caption = "Stock Interest";
            this.menuStockInterest_O.Id = 52;
            this.menuStockInterest_O.Name = "menuStockInterest_O";
            this.menuStockInterest_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuStockInterest_O_ItemClick);
            // 
            // menuSectoralIndices_O
            // 
            this.menuSectoralIndices_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectoralIndices_O.Caption = "Sectoral Indices";
            this.menuSectoralIndices_O.Id = 57;
            this.menuSectoralIndices_O.Name = "menuSectoralIndices_O";
            this.menuSectoralIndices_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectoralIndices_O_ItemClick);
            // 
            // menuIndicesTick_O
            // 
            this.menuIndicesTick_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuIndicesTick_O.Caption = "Indices Tick";
            this.menuIndicesTick_O.Id = 58;
            this.menuIndicesTick_O.Name = "menuIndicesTick_O";
            this.menuIndicesTick_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIndicesTick_O_ItemClick);
            // 
            // menuQuotesWarrant_O
            // 
            this.menuQuotesWarrant_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
        }
    }
}
