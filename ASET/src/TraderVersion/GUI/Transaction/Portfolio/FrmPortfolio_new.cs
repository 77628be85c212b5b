/*
 * Builds the Portfolio window's controls and releases them when the form is disposed. A fixed
 * horizontal split puts client and account selection on top, with two multi-column combo boxes,
 * read-only name and SID boxes, and the Refresh, Advance and Auto Refresh controls. The bottom
 * Stock group holds the holdings grid plus a tabbed advanced panel and a simple summary panel, and
 * both panels start hidden. Nearly every value box is read-only, so figures reach the screen only
 * through code. Combo, button, checkbox, timer and form events (load, shown, close, move, resize,
 * key) are wired here, and KeyPreview lets the form see keys before the focused control does.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using System.Collections.Generic;
using System.Threading;

namespace TraderVersion.GUI.Transaction.Portfolio
{
    public partial class FrmPortfolio : System.Windows.Forms.Form,
        TraderVersion.Connectivity.Socket.Management.Interface.IGeneralSocket
    {
        /// <summary>
        /// Designer-generated layout; the grid columns are matched by Key strings, so renaming a
        /// Key breaks any code that looks up that column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            EvteRio.Windows.iGridLib.iGColPattern colStock = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colBeginingBalanceShare = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colBeginingBalanceLot = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colBuy = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colSell = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colBid = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colOffer = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colEndingBalanceShare = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colEndingBalanceLot = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colAvailableShare = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colAvailableLot = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colMarketPrice = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colClosePrice = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colAvgPrice = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colLiquidity = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colHaircut = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colMarketValue = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colAvgValue = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colLqValue = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colCPValue = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colUnrealized = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colUnrealizedPerc = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colShortOffer = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colShortSell = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colAvalaibleTNShare = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colAvalaibleTNLot = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridPortfolioStockCol22CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridPortfolioStockCol22ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridPortfolioStockCol24CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridPortfolioStockCol24ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridPortfolioStockCol23CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridPortfolioStockCol23ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridPortfolioStockCol25CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridPortfolioStockCol25ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridPortfolioStockCol23CellStyle1 = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridPortfolioStockCol23ColHdrStyle1 = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridPortfolioStockCol24CellStyle1 = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridPortfolioStockCol24ColHdrStyle1 = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.scPortfolio = new System.Windows.Forms.SplitContainer();
            this.pnlSimplePortfolio = new System.Windows.Forms.Panel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpInput = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboClient = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblClientAccID = new System.Windows.Forms.Label();
            this.cboClientAcc = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFullName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSID = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.chkAdvance = new System.Windows.Forms.CheckBox();
            this.chkAutoRefresh = new System.Windows.Forms.CheckBox();
            this.gbStock = new System.Windows.Forms.GroupBox();
            this.tcAdvance = new System.Windows.Forms.TabControl();
            this.tpCash = new System.Windows.Forms.TabPage();
            this.panelCashAdvance = new System.Windows.Forms.Panel();
            this.tlpCashAdvance = new System.Windows.Forms.TableLayoutPanel();
            this.txtEndingBalanceA = new System.Windows.Forms.TextBox();
            this.txtSaldoT2 = new System.Windows.Forms.TextBox();
            this.txtMutasiT2 = new System.Windows.Forms.TextBox();
            this.txtMutasiT1 = new System.Windows.Forms.TextBox();
            this.txtBidTodayA = new System.Windows.Forms.TextBox();
            this.txtMutasiT0 = new System.Windows.Forms.TextBox();
            this.txtSaldoT1 = new System.Windows.Forms.TextBox();
            this.txtSaldoT0 = new System.Windows.Forms.TextBox();
            this.txtBeginningBalanceA = new System.Windows.Forms.TextBox();
            this.txtDebitA = new System.Windows.Forms.TextBox();
            this.txtNetBeginningBalanceA = new System.Windows.Forms.TextBox();
            this.txtCreditA = new System.Windows.Forms.TextBox();
            this.txtBuyWithFeeA = new System.Windows.Forms.TextBox();
            this.txtSellWithFeeA = new System.Windows.Forms.TextBox();
            this.txtOfferTodayA = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblBeginningBalanceA = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblBidTodayA = new System.Windows.Forms.Label();
            this.lblDebitA = new System.Windows.Forms.Label();
            this.lblNetBeginningBalanceA = new System.Windows.Forms.Label();
            this.lblCreditA = new System.Windows.Forms.Label();
            this.lblBuyWithFeeA = new System.Windows.Forms.Label();
            this.lblSellWithFeeA = new System.Windows.Forms.Label();
            this.lblOfferTodayA = new System.Windows.Forms.Label();
            this.lblEndingBalanceA = new System.Windows.Forms.Label();
            this.tpStockSummary = new System.Windows.Forms.TabPage();
            this.tlpAdvanceStockSummary = new System.Windows.Forms.TableLayoutPanel();
            this.txtPotRatioMPA = new System.Windows.Forms.TextBox();
            this.txtPotRatioLQA = new System.Windows.Forms.TextBox();
            this.lblUnrealizedA = new System.Windows.Forms.Label();
            this.txtMPValueA = new System.Windows.Forms.TextBox();
            this.lblMPValueA = new System.Windows.Forms.Label();
            this.txtCPValueA = new System.Windows.Forms.TextBox();
            this.txtAvgValueA = new System.Windows.Forms.TextBox();
            this.txtLqValueA = new System.Windows.Forms.TextBox();
            this.txtUnrealizedA = new System.Windows.Forms.TextBox();
            this.lblCPValue = new System.Windows.Forms.Label();
            this.lblAvgValueA = new System.Windows.Forms.Label();
            this.lblLqValueA = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtUnrealizedPerc = new System.Windows.Forms.TextBox();
            this.lblShortSellValueA = new System.Windows.Forms.Label();
            this.txtShortSellValueA = new System.Windows.Forms.TextBox();
            this.lblShortOfferValueA = new System.Windows.Forms.Label();
            this.txtShortOfferValueA = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtRatioMPA = new System.Windows.Forms.TextBox();
            this.txtRatioLQA = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tpBuyingPower = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTradingLimitMethod = new System.Windows.Forms.Label();
            this.txtTradingLimitMethod = new System.Windows.Forms.TextBox();
            this.lblTradingLimit = new System.Windows.Forms.Label();
            this.txtTradingLimitA = new System.Windows.Forms.TextBox();
            this.gbRatio = new System.Windows.Forms.GroupBox();
            this.tlpRatio = new System.Windows.Forms.TableLayoutPanel();
            this.txtForcedSellLq = new System.Windows.Forms.TextBox();
            this.txtTopupLq = new System.Windows.Forms.TextBox();
            this.txtRatioLq = new System.Windows.Forms.TextBox();
            this.lblTopupRatio = new System.Windows.Forms.Label();
            this.txtMarginRatio = new System.Windows.Forms.TextBox();
            this.lblMarginRatio = new System.Windows.Forms.Label();
            this.txtTopupRatio = new System.Windows.Forms.TextBox();
            this.txtForcedSellRatio = new System.Windows.Forms.TextBox();
            this.txtCreditLimit = new System.Windows.Forms.TextBox();
            this.lblCreditLimit = new System.Windows.Forms.Label();
            this.lblForcedSellRatio = new System.Windows.Forms.Label();
            this.lblRatioMP = new System.Windows.Forms.Label();
            this.lblRatioLq = new System.Windows.Forms.Label();
            this.lblTopupLq = new System.Windows.Forms.Label();
            this.lblForcedSellLq = new System.Windows.Forms.Label();
            this.txtRatioMp = new System.Windows.Forms.TextBox();
            this.gbCollateral = new System.Windows.Forms.GroupBox();
            this.tlpCollateral = new System.Windows.Forms.TableLayoutPanel();
            this.lblMinTradeLimit = new System.Windows.Forms.Label();
            this.txtCashMargin = new System.Windows.Forms.TextBox();
            this.lblCashMargin = new System.Windows.Forms.Label();
            this.txtStockMargin = new System.Windows.Forms.TextBox();
            this.txtMaxTradeLimit = new System.Windows.Forms.TextBox();
            this.txtMinTradeLimit = new System.Windows.Forms.TextBox();
            this.lblStockMargin = new System.Windows.Forms.Label();
            this.lblMaxTradeLimit = new System.Windows.Forms.Label();
            this.lblAjustedLimit = new System.Windows.Forms.Label();
            this.txtAdjustedLimit = new System.Windows.Forms.TextBox();
            this.tpClientDetail = new System.Windows.Forms.TabPage();
            this.tlpClientDetail = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtClientID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblHP = new System.Windows.Forms.Label();
            this.txtHP = new System.Windows.Forms.TextBox();
            this.txtUserStatus = new System.Windows.Forms.TextBox();
            this.lblUserStatus = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOffice = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtSP = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtBankName = new System.Windows.Forms.TextBox();
            this.txtBankAccNo = new System.Windows.Forms.TextBox();
            this.txtNamaPenerima = new System.Windows.Forms.TextBox();
            this.panelSimpleLayout = new System.Windows.Forms.Panel();
            this.tlpSimpleLayout = new System.Windows.Forms.TableLayoutPanel();
            this.gbSimpleStockSummary = new System.Windows.Forms.GroupBox();
            this.flpSimpleStockSummary = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMPValue = new System.Windows.Forms.Label();
            this.txtMPValue = new System.Windows.Forms.TextBox();
            this.gbCashSimple = new System.Windows.Forms.GroupBox();
            this.pnlCashSimple = new System.Windows.Forms.Panel();
            this.tlpCashSimple = new System.Windows.Forms.TableLayoutPanel();
            this.lblBeginingBalance = new System.Windows.Forms.Label();
            this.txtBeginingBalance = new System.Windows.Forms.TextBox();
            this.lblDebit = new System.Windows.Forms.Label();
            this.txtDebit = new System.Windows.Forms.TextBox();
            this.lblNetBeginingBalance = new System.Windows.Forms.Label();
            this.txtNetBeginingBalance = new System.Windows.Forms.TextBox();
            this.lblCredit = new System.Windows.Forms.Label();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.lblBuyWithFeeToday = new System.Windows.Forms.Label();
            this.txtBuyWithFeeToday = new System.Windows.Forms.TextBox();
            this.lblSellWithFeeToday = new System.Windows.Forms.Label();
            this.txtSellWithFeeToday = new System.Windows.Forms.TextBox();
            this.lblEndingBalance = new System.Windows.Forms.Label();
            this.txtEndingBalance = new System.Windows.Forms.TextBox();
            this.lblBidToday = new System.Windows.Forms.Label();
            this.txtBidToday = new System.Windows.Forms.TextBox();
            this.lblOfferToday = new System.Windows.Forms.Label();
            this.txtOfferToday = new System.Windows.Forms.TextBox();
            this.gbBuyingPower = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTradingLimit = new System.Windows.Forms.TextBox();
            this.gridPortfolioStock = new EvteRio.Windows.iGridLib.iGrid();
            this.iGCellStyleStock = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.tmrAutoRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.scPortfolio)).BeginInit();
            this.scPortfolio.Panel1.SuspendLayout();
            this.scPortfolio.Panel2.SuspendLayout();
            this.scPortfolio.SuspendLayout();
            this.pnlSimplePortfolio.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.flpInput.SuspendLayout();
            this.gbStock.SuspendLayout();
            this.tcAdvance.SuspendLayout();
            this.tpCash.SuspendLayout();
            this.panelCashAdvance.SuspendLayout();
            this.tlpCashAdvance.SuspendLayout();
            this.tpStockSummary.SuspendLayout();
            this.tlpAdvanceStockSummary.SuspendLayout();
            this.tpBuyingPower.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbRatio.SuspendLayout();
            this.tlpRatio.SuspendLayout();
            this.gbCollateral.SuspendLayout();
            this.tlpCollateral.SuspendLayout();
            this.tpClientDetail.SuspendLayout();
            this.tlpClientDetail.SuspendLayout();
            this.panelSimpleLayout.SuspendLayout();
            this.tlpSimpleLayout.SuspendLayout();
            this.gbSimpleStockSummary.SuspendLayout();
            this.flpSimpleStockSummary.SuspendLayout();
            this.gbCashSimple.SuspendLayout();
            this.pnlCashSimple.SuspendLayout();
            this.tlpCashSimple.SuspendLayout();
            this.gbBuyingPower.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolioStock)).BeginInit();
            this.SuspendLayout();
            // 
            // iGCellStyleStock
            // 
            this.iGCellStyleStock.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.iGCellStyleStock.ValueType = typeof(string);
            // 
            // scPortfolio
            // 
            this.scPortfolio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scPortfolio.IsSplitterFixed = true;
            this.scPortfolio.Location = new System.Drawing.Point(0, 0);
            this.scPortfolio.Name = "scPortfolio";
            this.scPortfolio.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scPortfolio.Panel1
            // 
            this.scPortfolio.Panel1.Controls.Add(this.pnlSimplePortfolio);
            this.scPortfolio.Panel1MinSize = 230;
            // 
            // scPortfolio.Panel2
            // 
            this.scPortfolio.Panel2.Controls.Add(this.gbStock);
            this.scPortfolio.Size = new System.Drawing.Size(1100, 502);
            this.scPortfolio.SplitterDistance = 238;
            this.scPortfolio.TabIndex = 0;
            this.scPortfolio.TabStop = false;
            // 
            // pnlSimplePortfolio
            // 
            this.pnlSimplePortfolio.Controls.Add(this.tlpMain);
            this.pnlSimplePortfolio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSimplePortfolio.Location = new System.Drawing.Point(0, 0);
            this.pnlSimplePortfolio.Name = "pnlSimplePortfolio";
            this.pnlSimplePortfolio.Size = new System.Drawing.Size(1100, 238);
            this.pnlSimplePortfolio.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 8;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tlpMain.Controls.Add(this.flpInput, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 7;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(1100, 238);
            this.tlpMain.TabIndex = 0;
            // 
            // flpInput
            // 
            this.tlpMain.SetColumnSpan(this.flpInput, 8);
            this.flpInput.Controls.Add(this.label1);
            this.flpInput.Controls.Add(this.cboClient);
            this.flpInput.Controls.Add(this.lblClientAccID);
            this.flpInput.Controls.Add(this.cboClientAcc);
            this.flpInput.Controls.Add(this.label6);
            this.flpInput.Controls.Add(this.txtFullName);
            this.flpInput.Controls.Add(this.label5);
            this.flpInput.Controls.Add(this.txtSID);
            this.flpInput.Controls.Add(this.btnRefresh);
            this.flpInput.Controls.Add(this.chkAdvance);
            this.flpInput.Controls.Add(this.chkAutoRefresh);
            this.flpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpInput.Location = new System.Drawing.Point(0, 0);
            this.flpInput.Margin = new System.Windows.Forms.Padding(0);
            this.flpInput.Name = "flpInput";
            this.flpInput.Size = new System.Drawing.Size(1100, 39);
            this.flpInput.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Username";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboClient
            // 
            this.cboClient.AutoComplete = true;
            this.cboClient.AutoDropdown = true;
            this.cboClient.BackColorEven = System.Drawing.Color.White;
            this.cboClient.BackColorOdd = System.Drawing.Color.White;
            this.cboClient.ColumnNames = "";
            this.cboClient.ColumnWidthDefault = 75;
            this.cboClient.ColumnWidths = "0;75; 150";
            this.cboClient.Dock = System.Windows.Forms.DockStyle.Left;
            this.cboClient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboClient.FormattingEnabled = true;
            this.cboClient.LinkedColumnIndex = 0;
            this.cboClient.LinkedTextBox = null;
            this.cboClient.Location = new System.Drawing.Point(64, 3);
            this.cboClient.Name = "cboClient";
            this.cboClient.Size = new System.Drawing.Size(73, 21);
            this.cboClient.TabIndex = 1;
            this.cboClient.SelectionChangeCommitted += new System.EventHandler(this.cboClient_SelectionChangeCommitted);
            this.cboClient.DropDownClosed += new System.EventHandler(this.cboClient_DropDownClosed);
            this.cboClient.Leave += new System.EventHandler(this.cboClient_Leave);
            // 
            // lblClientAccID
            // 
            this.lblClientAccID.AutoSize = true;
            this.lblClientAccID.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblClientAccID.Location = new System.Drawing.Point(143, 0);
            this.lblClientAccID.Name = "lblClientAccID";
            this.lblClientAccID.Size = new System.Drawing.Size(69, 27);
            this.lblClientAccID.TabIndex = 2;
            this.lblClientAccID.Text = "Client Acc ID";
            this.lblClientAccID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboClientAcc
            // 
            this.cboClientAcc.AutoComplete = true;
            this.cboClientAcc.AutoDropdown = true;
            this.cboClientAcc.BackColorEven = System.Drawing.Color.White;
            this.cboClientAcc.BackColorOdd = System.Drawing.Color.White;
            this.cboClientAcc.ColumnNames = "";
            this.cboClientAcc.ColumnWidthDefault = 75;
            this.cboClientAcc.ColumnWidths = "0;100;80";
            this.cboClientAcc.Dock = System.Windows.Forms.DockStyle.Left;
            this.cboClientAcc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboClientAcc.FormattingEnabled = true;
            this.cboClientAcc.LinkedColumnIndex = 0;
            this.cboClientAcc.LinkedTextBox = null;
            this.cboClientAcc.Location = new System.Drawing.Point(218, 3);
            this.cboClientAcc.Name = "cboClientAcc";
            this.cboClientAcc.Size = new System.Drawing.Size(79, 21);
            this.cboClientAcc.TabIndex = 3;
            this.cboClientAcc.SelectionChangeCommitted += new System.EventHandler(this.cboClientAcc_SelectionChangeCommitted);
            this.cboClientAcc.DropDownClosed += new System.EventHandler(this.cboClientAcc_DropDownClosed);
            this.cboClientAcc.Leave += new System.EventHandler(this.cboClientAcc_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Left;
            this.label6.Location = new System.Drawing.Point(303, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 27);
            this.label6.TabIndex = 4;
            this.label6.Text = "Full Name :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtFullName
            // 
            this.txtFullName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFullName.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtFullName.Location = new System.Drawing.Point(369, 3);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.ReadOnly = true;
            this.txtFullName.Size = new System.Drawing.Size(204, 20);
            this.txtFullName.TabIndex = 5;
            this.txtFullName.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(579, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 27);
            this.label5.TabIndex = 6;
            this.label5.Text = "SID";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSID
            // 
            this.txtSID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSID.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtSID.Location = new System.Drawing.Point(610, 3);
            this.txtSID.Name = "txtSID";
            this.txtSID.ReadOnly = true;
            this.txtSID.Size = new System.Drawing.Size(127, 20);
            this.txtSID.TabIndex = 7;
            this.txtSID.TabStop = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(743, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 21);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // chkAdvance
            // 
            this.chkAdvance.AutoSize = true;
            this.chkAdvance.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkAdvance.Location = new System.Drawing.Point(824, 3);
            this.chkAdvance.Name = "chkAdvance";
            this.chkAdvance.Size = new System.Drawing.Size(69, 21);
            this.chkAdvance.TabIndex = 9;
            this.chkAdvance.Text = "Advance";
            this.chkAdvance.UseVisualStyleBackColor = true;
            this.chkAdvance.CheckedChanged += new System.EventHandler(this.chkAdvance_CheckedChanged);
            // 
            // chkAutoRefresh
            // 
            this.chkAutoRefresh.AutoSize = true;
            this.chkAutoRefresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkAutoRefresh.Location = new System.Drawing.Point(899, 3);
            this.chkAutoRefresh.Name = "chkAutoRefresh";
            this.chkAutoRefresh.Size = new System.Drawing.Size(88, 21);
            this.chkAutoRefresh.TabIndex = 10;
            this.chkAutoRefresh.Text = "Auto Refresh";
            this.chkAutoRefresh.UseVisualStyleBackColor = true;
            // 
            // gbStock
            // 
            this.gbStock.Controls.Add(this.tcAdvance);
            this.gbStock.Controls.Add(this.panelSimpleLayout);
            this.gbStock.Controls.Add(this.gridPortfolioStock);
            this.gbStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStock.Location = new System.Drawing.Point(0, 0);
            this.gbStock.Margin = new System.Windows.Forms.Padding(0);
            this.gbStock.Name = "gbStock";
            this.gbStock.Padding = new System.Windows.Forms.Padding(0);
            this.gbStock.Size = new System.Drawing.Size(1100, 260);
            this.gbStock.TabIndex = 0;
            this.gbStock.TabStop = false;
            this.gbStock.Text = "Stock";
            // 
            // tcAdvance
            // 
            this.tcAdvance.Controls.Add(this.tpCash);
            this.tcAdvance.Controls.Add(this.tpStockSummary);
            this.tcAdvance.Controls.Add(this.tpBuyingPower);
            this.tcAdvance.Controls.Add(this.tpClientDetail);
            this.tcAdvance.Location = new System.Drawing.Point(92, 114);
            this.tcAdvance.Name = "tcAdvance";
            this.tcAdvance.SelectedIndex = 0;
            this.tcAdvance.Size = new System.Drawing.Size(972, 206);
            this.tcAdvance.TabIndex = 0;
            this.tcAdvance.TabStop = false;
            this.tcAdvance.Visible = false;
            // 
            // tpCash
            // 
            this.tpCash.Controls.Add(this.panelCashAdvance);
            this.tpCash.Location = new System.Drawing.Point(4, 22);
            this.tpCash.Name = "tpCash";
            this.tpCash.Padding = new System.Windows.Forms.Padding(3);
            this.tpCash.Size = new System.Drawing.Size(964, 180);
            this.tpCash.TabIndex = 0;
            this.tpCash.Text = "Cash";
            this.tpCash.UseVisualStyleBackColor = true;
            // 
            // panelCashAdvance
            // 
            this.panelCashAdvance.Controls.Add(this.tlpCashAdvance);
            this.panelCashAdvance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCashAdvance.Location = new System.Drawing.Point(3, 3);
            this.panelCashAdvance.Name = "panelCashAdvance";
            this.panelCashAdvance.Size = new System.Drawing.Size(958, 174);
            this.panelCashAdvance.TabIndex = 1;
            // 
            // tlpCashAdvance
            // 
            this.tlpCashAdvance.ColumnCount = 12;
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.814271F));
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.413431F));
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.469045F));
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.4617F));
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.15425F));
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.512067F));
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.20252F));
            this.tlpCashAdvance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tlpCashAdvance.Controls.Add(this.txtEndingBalanceA, 6, 3);
            this.tlpCashAdvance.Controls.Add(this.txtSaldoT2, 6, 6);
            this.tlpCashAdvance.Controls.Add(this.txtMutasiT2, 2, 6);
            this.tlpCashAdvance.Controls.Add(this.txtMutasiT1, 2, 5);
            this.tlpCashAdvance.Controls.Add(this.txtBidTodayA, 5, 1);
            this.tlpCashAdvance.Controls.Add(this.txtMutasiT0, 2, 4);
            this.tlpCashAdvance.Controls.Add(this.txtSaldoT1, 6, 5);
            this.tlpCashAdvance.Controls.Add(this.txtSaldoT0, 6, 4);
            this.tlpCashAdvance.Controls.Add(this.txtBeginningBalanceA, 1, 0);
            this.tlpCashAdvance.Controls.Add(this.txtDebitA, 1, 1);
            this.tlpCashAdvance.Controls.Add(this.txtNetBeginningBalanceA, 3, 0);
            this.tlpCashAdvance.Controls.Add(this.txtCreditA, 1, 2);
            this.tlpCashAdvance.Controls.Add(this.txtBuyWithFeeA, 3, 1);
            this.tlpCashAdvance.Controls.Add(this.txtSellWithFeeA, 3, 2);
            this.tlpCashAdvance.Controls.Add(this.txtOfferTodayA, 5, 2);
            this.tlpCashAdvance.Controls.Add(this.label22, 0, 6);
            this.tlpCashAdvance.Controls.Add(this.label13, 4, 6);
            this.tlpCashAdvance.Controls.Add(this.label21, 0, 5);
            this.tlpCashAdvance.Controls.Add(this.label7, 4, 5);
            this.tlpCashAdvance.Controls.Add(this.label3, 4, 4);
            this.tlpCashAdvance.Controls.Add(this.lblBeginningBalanceA, 0, 0);
            this.tlpCashAdvance.Controls.Add(this.label20, 0, 4);
            this.tlpCashAdvance.Controls.Add(this.lblBidTodayA, 4, 1);
            this.tlpCashAdvance.Controls.Add(this.lblDebitA, 0, 1);
            this.tlpCashAdvance.Controls.Add(this.lblNetBeginningBalanceA, 2, 0);
            this.tlpCashAdvance.Controls.Add(this.lblCreditA, 0, 2);
            this.tlpCashAdvance.Controls.Add(this.lblBuyWithFeeA, 2, 1);
            this.tlpCashAdvance.Controls.Add(this.lblSellWithFeeA, 2, 2);
            this.tlpCashAdvance.Controls.Add(this.lblOfferTodayA, 4, 2);
            this.tlpCashAdvance.Controls.Add(this.lblEndingBalanceA, 4, 3);
            this.tlpCashAdvance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCashAdvance.Location = new System.Drawing.Point(0, 0);
            this.tlpCashAdvance.Name = "tlpCashAdvance";
            this.tlpCashAdvance.RowCount = 7;
            this.tlpCashAdvance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tlpCashAdvance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tlpCashAdvance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tlpCashAdvance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tlpCashAdvance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tlpCashAdvance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tlpCashAdvance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tlpCashAdvance.Size = new System.Drawing.Size(958, 174);
            this.tlpCashAdvance.TabIndex = 0;
            // 
            // txtEndingBalanceA
            // 
            this.txtEndingBalanceA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtEndingBalanceA, 2);
            this.txtEndingBalanceA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEndingBalanceA.Location = new System.Drawing.Point(480, 75);
            this.txtEndingBalanceA.Name = "txtEndingBalanceA";
            this.txtEndingBalanceA.ReadOnly = true;
            this.txtEndingBalanceA.Size = new System.Drawing.Size(154, 20);
            this.txtEndingBalanceA.TabIndex = 21;
            this.txtEndingBalanceA.TabStop = false;
            this.txtEndingBalanceA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSaldoT2
            // 
            this.txtSaldoT2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtSaldoT2, 3);
            this.txtSaldoT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSaldoT2.Location = new System.Drawing.Point(651, 147);
            this.txtSaldoT2.Name = "txtSaldoT2";
            this.txtSaldoT2.ReadOnly = true;
            this.txtSaldoT2.Size = new System.Drawing.Size(304, 20);
            this.txtSaldoT2.TabIndex = 33;
            this.txtSaldoT2.TabStop = false;
            this.txtSaldoT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSaldoT2.Visible = false;
            // 
            // txtMutasiT2
            // 
            this.txtMutasiT2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtMutasiT2, 3);
            this.txtMutasiT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMutasiT2.Location = new System.Drawing.Point(124, 147);
            this.txtMutasiT2.Name = "txtMutasiT2";
            this.txtMutasiT2.ReadOnly = true;
            this.txtMutasiT2.Size = new System.Drawing.Size(350, 20);
            this.txtMutasiT2.TabIndex = 31;
            this.txtMutasiT2.TabStop = false;
            this.txtMutasiT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMutasiT2.Visible = false;
            // 
            // txtMutasiT1
            // 
            this.txtMutasiT1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtMutasiT1, 3);
            this.txtMutasiT1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMutasiT1.Location = new System.Drawing.Point(124, 123);
            this.txtMutasiT1.Name = "txtMutasiT1";
            this.txtMutasiT1.ReadOnly = true;
            this.txtMutasiT1.Size = new System.Drawing.Size(350, 20);
            this.txtMutasiT1.TabIndex = 27;
            this.txtMutasiT1.TabStop = false;
            this.txtMutasiT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBidTodayA
            // 
            this.txtBidTodayA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtBidTodayA, 2);
            this.txtBidTodayA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBidTodayA.Location = new System.Drawing.Point(694, 27);
            this.txtBidTodayA.Name = "txtBidTodayA";
            this.txtBidTodayA.ReadOnly = true;
            this.txtBidTodayA.Size = new System.Drawing.Size(261, 20);
            this.txtBidTodayA.TabIndex = 11;
            this.txtBidTodayA.TabStop = false;
            this.txtBidTodayA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMutasiT0
            // 
            this.txtMutasiT0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtMutasiT0, 3);
            this.txtMutasiT0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMutasiT0.Location = new System.Drawing.Point(124, 99);
            this.txtMutasiT0.Name = "txtMutasiT0";
            this.txtMutasiT0.ReadOnly = true;
            this.txtMutasiT0.Size = new System.Drawing.Size(350, 20);
            this.txtMutasiT0.TabIndex = 23;
            this.txtMutasiT0.TabStop = false;
            this.txtMutasiT0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSaldoT1
            // 
            this.txtSaldoT1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtSaldoT1, 3);
            this.txtSaldoT1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSaldoT1.Location = new System.Drawing.Point(651, 123);
            this.txtSaldoT1.Name = "txtSaldoT1";
            this.txtSaldoT1.ReadOnly = true;
            this.txtSaldoT1.Size = new System.Drawing.Size(304, 20);
            this.txtSaldoT1.TabIndex = 29;
            this.txtSaldoT1.TabStop = false;
            this.txtSaldoT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSaldoT0
            // 
            this.txtSaldoT0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtSaldoT0, 3);
            this.txtSaldoT0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSaldoT0.Location = new System.Drawing.Point(651, 99);
            this.txtSaldoT0.Name = "txtSaldoT0";
            this.txtSaldoT0.ReadOnly = true;
            this.txtSaldoT0.Size = new System.Drawing.Size(304, 20);
            this.txtSaldoT0.TabIndex = 25;
            this.txtSaldoT0.TabStop = false;
            this.txtSaldoT0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBeginningBalanceA
            // 
            this.txtBeginningBalanceA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtBeginningBalanceA, 2);
            this.txtBeginningBalanceA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBeginningBalanceA.Location = new System.Drawing.Point(110, 3);
            this.txtBeginningBalanceA.Name = "txtBeginningBalanceA";
            this.txtBeginningBalanceA.ReadOnly = true;
            this.txtBeginningBalanceA.Size = new System.Drawing.Size(204, 20);
            this.txtBeginningBalanceA.TabIndex = 1;
            this.txtBeginningBalanceA.TabStop = false;
            this.txtBeginningBalanceA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDebitA
            // 
            this.txtDebitA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtDebitA, 2);
            this.txtDebitA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDebitA.Location = new System.Drawing.Point(110, 27);
            this.txtDebitA.Name = "txtDebitA";
            this.txtDebitA.ReadOnly = true;
            this.txtDebitA.Size = new System.Drawing.Size(204, 20);
            this.txtDebitA.TabIndex = 3;
            this.txtDebitA.TabStop = false;
            this.txtDebitA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNetBeginningBalanceA
            // 
            this.txtNetBeginningBalanceA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtNetBeginningBalanceA, 2);
            this.txtNetBeginningBalanceA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNetBeginningBalanceA.Location = new System.Drawing.Point(480, 3);
            this.txtNetBeginningBalanceA.Name = "txtNetBeginningBalanceA";
            this.txtNetBeginningBalanceA.ReadOnly = true;
            this.txtNetBeginningBalanceA.Size = new System.Drawing.Size(154, 20);
            this.txtNetBeginningBalanceA.TabIndex = 15;
            this.txtNetBeginningBalanceA.TabStop = false;
            this.txtNetBeginningBalanceA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCreditA
            // 
            this.txtCreditA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtCreditA, 2);
            this.txtCreditA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCreditA.Location = new System.Drawing.Point(110, 51);
            this.txtCreditA.Name = "txtCreditA";
            this.txtCreditA.ReadOnly = true;
            this.txtCreditA.Size = new System.Drawing.Size(204, 20);
            this.txtCreditA.TabIndex = 5;
            this.txtCreditA.TabStop = false;
            this.txtCreditA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBuyWithFeeA
            // 
            this.txtBuyWithFeeA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtBuyWithFeeA, 2);
            this.txtBuyWithFeeA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBuyWithFeeA.Location = new System.Drawing.Point(480, 27);
            this.txtBuyWithFeeA.Name = "txtBuyWithFeeA";
            this.txtBuyWithFeeA.ReadOnly = true;
            this.txtBuyWithFeeA.Size = new System.Drawing.Size(154, 20);
            this.txtBuyWithFeeA.TabIndex = 17;
            this.txtBuyWithFeeA.TabStop = false;
            this.txtBuyWithFeeA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSellWithFeeA
            // 
            this.txtSellWithFeeA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtSellWithFeeA, 2);
            this.txtSellWithFeeA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSellWithFeeA.Location = new System.Drawing.Point(480, 51);
            this.txtSellWithFeeA.Name = "txtSellWithFeeA";
            this.txtSellWithFeeA.ReadOnly = true;
            this.txtSellWithFeeA.Size = new System.Drawing.Size(154, 20);
            this.txtSellWithFeeA.TabIndex = 19;
            this.txtSellWithFeeA.TabStop = false;
            this.txtSellWithFeeA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOfferTodayA
            // 
            this.txtOfferTodayA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpCashAdvance.SetColumnSpan(this.txtOfferTodayA, 2);
            this.txtOfferTodayA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOfferTodayA.Location = new System.Drawing.Point(694, 51);
            this.txtOfferTodayA.Name = "txtOfferTodayA";
            this.txtOfferTodayA.ReadOnly = true;
            this.txtOfferTodayA.Size = new System.Drawing.Size(261, 20);
            this.txtOfferTodayA.TabIndex = 13;
            this.txtOfferTodayA.TabStop = false;
            this.txtOfferTodayA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.label22, 3);
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.Location = new System.Drawing.Point(3, 144);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(115, 30);
            this.label22.TabIndex = 30;
            this.label22.Text = "Mutasi T2";
            this.label22.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.label13, 3);
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Location = new System.Drawing.Point(480, 144);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(165, 30);
            this.label13.TabIndex = 32;
            this.label13.Text = "Saldo T2";
            this.label13.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.label21, 3);
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.Location = new System.Drawing.Point(3, 120);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(115, 24);
            this.label21.TabIndex = 26;
            this.label21.Text = "Mutasi T1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.label7, 3);
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(480, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(165, 24);
            this.label7.TabIndex = 28;
            this.label7.Text = "Saldo T1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.label3, 3);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(477, 96);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(171, 24);
            this.label3.TabIndex = 24;
            this.label3.Text = "Saldo T0 ( Cash On Hand )";
            // 
            // lblBeginningBalanceA
            // 
            this.lblBeginningBalanceA.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.lblBeginningBalanceA, 2);
            this.lblBeginningBalanceA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBeginningBalanceA.Location = new System.Drawing.Point(3, 0);
            this.lblBeginningBalanceA.Name = "lblBeginningBalanceA";
            this.lblBeginningBalanceA.Size = new System.Drawing.Size(101, 24);
            this.lblBeginningBalanceA.TabIndex = 0;
            this.lblBeginningBalanceA.Text = "Begin Balance";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.label20, 3);
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.Location = new System.Drawing.Point(3, 96);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(115, 24);
            this.label20.TabIndex = 22;
            this.label20.Text = "Mutasi T0";
            // 
            // lblBidTodayA
            // 
            this.lblBidTodayA.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.lblBidTodayA, 2);
            this.lblBidTodayA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBidTodayA.Location = new System.Drawing.Point(640, 24);
            this.lblBidTodayA.Name = "lblBidTodayA";
            this.lblBidTodayA.Size = new System.Drawing.Size(48, 24);
            this.lblBidTodayA.TabIndex = 10;
            this.lblBidTodayA.Text = "Bid";
            // 
            // lblDebitA
            // 
            this.lblDebitA.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.lblDebitA, 2);
            this.lblDebitA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDebitA.Location = new System.Drawing.Point(3, 24);
            this.lblDebitA.Name = "lblDebitA";
            this.lblDebitA.Size = new System.Drawing.Size(101, 24);
            this.lblDebitA.TabIndex = 2;
            this.lblDebitA.Text = "Debit";
            // 
            // lblNetBeginningBalanceA
            // 
            this.lblNetBeginningBalanceA.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.lblNetBeginningBalanceA, 2);
            this.lblNetBeginningBalanceA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNetBeginningBalanceA.Location = new System.Drawing.Point(320, 0);
            this.lblNetBeginningBalanceA.Name = "lblNetBeginningBalanceA";
            this.lblNetBeginningBalanceA.Size = new System.Drawing.Size(154, 24);
            this.lblNetBeginningBalanceA.TabIndex = 14;
            this.lblNetBeginningBalanceA.Text = "Net Begin Balance";
            // 
            // lblCreditA
            // 
            this.lblCreditA.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.lblCreditA, 2);
            this.lblCreditA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreditA.Location = new System.Drawing.Point(3, 48);
            this.lblCreditA.Name = "lblCreditA";
            this.lblCreditA.Size = new System.Drawing.Size(101, 24);
            this.lblCreditA.TabIndex = 4;
            this.lblCreditA.Text = "Credit";
            // 
            // lblBuyWithFeeA
            // 
            this.lblBuyWithFeeA.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.lblBuyWithFeeA, 2);
            this.lblBuyWithFeeA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBuyWithFeeA.Location = new System.Drawing.Point(320, 24);
            this.lblBuyWithFeeA.Name = "lblBuyWithFeeA";
            this.lblBuyWithFeeA.Size = new System.Drawing.Size(154, 24);
            this.lblBuyWithFeeA.TabIndex = 16;
            this.lblBuyWithFeeA.Text = "Buy";
            // 
            // lblSellWithFeeA
            // 
            this.lblSellWithFeeA.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.lblSellWithFeeA, 2);
            this.lblSellWithFeeA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSellWithFeeA.Location = new System.Drawing.Point(320, 48);
            this.lblSellWithFeeA.Name = "lblSellWithFeeA";
            this.lblSellWithFeeA.Size = new System.Drawing.Size(154, 24);
            this.lblSellWithFeeA.TabIndex = 18;
            this.lblSellWithFeeA.Text = "Sell";
            // 
            // lblOfferTodayA
            // 
            this.lblOfferTodayA.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.lblOfferTodayA, 2);
            this.lblOfferTodayA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOfferTodayA.Location = new System.Drawing.Point(640, 48);
            this.lblOfferTodayA.Name = "lblOfferTodayA";
            this.lblOfferTodayA.Size = new System.Drawing.Size(48, 24);
            this.lblOfferTodayA.TabIndex = 12;
            this.lblOfferTodayA.Text = "Offer";
            // 
            // lblEndingBalanceA
            // 
            this.lblEndingBalanceA.AutoSize = true;
            this.tlpCashAdvance.SetColumnSpan(this.lblEndingBalanceA, 2);
            this.lblEndingBalanceA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEndingBalanceA.Location = new System.Drawing.Point(320, 72);
            this.lblEndingBalanceA.Name = "lblEndingBalanceA";
            this.lblEndingBalanceA.Size = new System.Drawing.Size(154, 24);
            this.lblEndingBalanceA.TabIndex = 20;
            this.lblEndingBalanceA.Text = "Ending Balance (Saldo T2)";
            // 
            // tpStockSummary
            // 
            this.tpStockSummary.Controls.Add(this.tlpAdvanceStockSummary);
            this.tpStockSummary.Location = new System.Drawing.Point(4, 22);
            this.tpStockSummary.Name = "tpStockSummary";
            this.tpStockSummary.Size = new System.Drawing.Size(964, 180);
            this.tpStockSummary.TabIndex = 2;
            this.tpStockSummary.Text = "Stock Summary";
            this.tpStockSummary.UseVisualStyleBackColor = true;
            // 
            // tlpAdvanceStockSummary
            // 
            this.tlpAdvanceStockSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAdvanceStockSummary.ColumnCount = 8;
            this.tlpAdvanceStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpAdvanceStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.66667F));
            this.tlpAdvanceStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpAdvanceStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.07407F));
            this.tlpAdvanceStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpAdvanceStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.96296F));
            this.tlpAdvanceStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpAdvanceStockSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.2963F));
            this.tlpAdvanceStockSummary.Controls.Add(this.txtPotRatioMPA, 7, 2);
            this.tlpAdvanceStockSummary.Controls.Add(this.txtPotRatioLQA, 5, 2);
            this.tlpAdvanceStockSummary.Controls.Add(this.lblUnrealizedA, 0, 1);
            this.tlpAdvanceStockSummary.Controls.Add(this.txtMPValueA, 1, 0);
            this.tlpAdvanceStockSummary.Controls.Add(this.lblMPValueA, 0, 0);
            this.tlpAdvanceStockSummary.Controls.Add(this.txtCPValueA, 3, 0);
            this.tlpAdvanceStockSummary.Controls.Add(this.txtAvgValueA, 5, 0);
            this.tlpAdvanceStockSummary.Controls.Add(this.txtLqValueA, 7, 0);
            this.tlpAdvanceStockSummary.Controls.Add(this.txtUnrealizedA, 1, 1);
            this.tlpAdvanceStockSummary.Controls.Add(this.lblCPValue, 2, 0);
            this.tlpAdvanceStockSummary.Controls.Add(this.lblAvgValueA, 4, 0);
            this.tlpAdvanceStockSummary.Controls.Add(this.lblLqValueA, 6, 0);
            this.tlpAdvanceStockSummary.Controls.Add(this.label16, 2, 1);
            this.tlpAdvanceStockSummary.Controls.Add(this.txtUnrealizedPerc, 3, 1);
            this.tlpAdvanceStockSummary.Controls.Add(this.lblShortSellValueA, 4, 1);
            this.tlpAdvanceStockSummary.Controls.Add(this.txtShortSellValueA, 5, 1);
            this.tlpAdvanceStockSummary.Controls.Add(this.lblShortOfferValueA, 6, 1);
            this.tlpAdvanceStockSummary.Controls.Add(this.txtShortOfferValueA, 7, 1);
            this.tlpAdvanceStockSummary.Controls.Add(this.label14, 2, 2);
            this.tlpAdvanceStockSummary.Controls.Add(this.label15, 0, 2);
            this.tlpAdvanceStockSummary.Controls.Add(this.txtRatioMPA, 3, 2);
            this.tlpAdvanceStockSummary.Controls.Add(this.txtRatioLQA, 1, 2);
            this.tlpAdvanceStockSummary.Controls.Add(this.label17, 4, 2);
            this.tlpAdvanceStockSummary.Controls.Add(this.label18, 6, 2);
            this.tlpAdvanceStockSummary.Location = new System.Drawing.Point(0, 6);
            this.tlpAdvanceStockSummary.Name = "tlpAdvanceStockSummary";
            this.tlpAdvanceStockSummary.RowCount = 3;
            this.tlpAdvanceStockSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAdvanceStockSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAdvanceStockSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAdvanceStockSummary.Size = new System.Drawing.Size(959, 81);
            this.tlpAdvanceStockSummary.TabIndex = 0;
            // 
            // txtPotRatioMPA
            // 
            this.txtPotRatioMPA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPotRatioMPA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPotRatioMPA.Location = new System.Drawing.Point(806, 57);
            this.txtPotRatioMPA.Name = "txtPotRatioMPA";
            this.txtPotRatioMPA.ReadOnly = true;
            this.txtPotRatioMPA.Size = new System.Drawing.Size(150, 20);
            this.txtPotRatioMPA.TabIndex = 43;
            this.txtPotRatioMPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPotRatioLQA
            // 
            this.txtPotRatioLQA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPotRatioLQA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPotRatioLQA.Location = new System.Drawing.Point(581, 57);
            this.txtPotRatioLQA.Name = "txtPotRatioLQA";
            this.txtPotRatioLQA.ReadOnly = true;
            this.txtPotRatioLQA.Size = new System.Drawing.Size(129, 20);
            this.txtPotRatioLQA.TabIndex = 42;
            this.txtPotRatioLQA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUnrealizedA
            // 
            this.lblUnrealizedA.AutoSize = true;
            this.lblUnrealizedA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnrealizedA.Location = new System.Drawing.Point(3, 27);
            this.lblUnrealizedA.Name = "lblUnrealizedA";
            this.lblUnrealizedA.Size = new System.Drawing.Size(74, 27);
            this.lblUnrealizedA.TabIndex = 28;
            this.lblUnrealizedA.Text = "Unrealized";
            // 
            // txtMPValueA
            // 
            this.txtMPValueA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMPValueA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMPValueA.Location = new System.Drawing.Point(83, 3);
            this.txtMPValueA.Name = "txtMPValueA";
            this.txtMPValueA.ReadOnly = true;
            this.txtMPValueA.Size = new System.Drawing.Size(151, 20);
            this.txtMPValueA.TabIndex = 19;
            this.txtMPValueA.TabStop = false;
            this.txtMPValueA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMPValueA
            // 
            this.lblMPValueA.AutoSize = true;
            this.lblMPValueA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMPValueA.Location = new System.Drawing.Point(3, 0);
            this.lblMPValueA.Name = "lblMPValueA";
            this.lblMPValueA.Size = new System.Drawing.Size(74, 27);
            this.lblMPValueA.TabIndex = 20;
            this.lblMPValueA.Text = "MP. Value";
            // 
            // txtCPValueA
            // 
            this.txtCPValueA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCPValueA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCPValueA.Location = new System.Drawing.Point(340, 3);
            this.txtCPValueA.Name = "txtCPValueA";
            this.txtCPValueA.ReadOnly = true;
            this.txtCPValueA.Size = new System.Drawing.Size(135, 20);
            this.txtCPValueA.TabIndex = 27;
            this.txtCPValueA.TabStop = false;
            this.txtCPValueA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAvgValueA
            // 
            this.txtAvgValueA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAvgValueA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAvgValueA.Location = new System.Drawing.Point(581, 3);
            this.txtAvgValueA.Name = "txtAvgValueA";
            this.txtAvgValueA.ReadOnly = true;
            this.txtAvgValueA.Size = new System.Drawing.Size(129, 20);
            this.txtAvgValueA.TabIndex = 26;
            this.txtAvgValueA.TabStop = false;
            this.txtAvgValueA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLqValueA
            // 
            this.txtLqValueA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLqValueA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLqValueA.Location = new System.Drawing.Point(806, 3);
            this.txtLqValueA.Name = "txtLqValueA";
            this.txtLqValueA.ReadOnly = true;
            this.txtLqValueA.Size = new System.Drawing.Size(150, 20);
            this.txtLqValueA.TabIndex = 24;
            this.txtLqValueA.TabStop = false;
            this.txtLqValueA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUnrealizedA
            // 
            this.txtUnrealizedA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnrealizedA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUnrealizedA.Location = new System.Drawing.Point(83, 30);
            this.txtUnrealizedA.Name = "txtUnrealizedA";
            this.txtUnrealizedA.ReadOnly = true;
            this.txtUnrealizedA.Size = new System.Drawing.Size(151, 20);
            this.txtUnrealizedA.TabIndex = 22;
            this.txtUnrealizedA.TabStop = false;
            this.txtUnrealizedA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCPValue
            // 
            this.lblCPValue.AutoSize = true;
            this.lblCPValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCPValue.Location = new System.Drawing.Point(240, 0);
            this.lblCPValue.Name = "lblCPValue";
            this.lblCPValue.Size = new System.Drawing.Size(94, 27);
            this.lblCPValue.TabIndex = 32;
            this.lblCPValue.Text = "CP. Value";
            // 
            // lblAvgValueA
            // 
            this.lblAvgValueA.AutoSize = true;
            this.lblAvgValueA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAvgValueA.Location = new System.Drawing.Point(481, 0);
            this.lblAvgValueA.Name = "lblAvgValueA";
            this.lblAvgValueA.Size = new System.Drawing.Size(94, 27);
            this.lblAvgValueA.TabIndex = 31;
            this.lblAvgValueA.Text = "Avg. Value";
            // 
            // lblLqValueA
            // 
            this.lblLqValueA.AutoSize = true;
            this.lblLqValueA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLqValueA.Location = new System.Drawing.Point(716, 0);
            this.lblLqValueA.Name = "lblLqValueA";
            this.lblLqValueA.Size = new System.Drawing.Size(84, 27);
            this.lblLqValueA.TabIndex = 30;
            this.lblLqValueA.Text = "Lq. Value";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Location = new System.Drawing.Point(240, 27);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(94, 27);
            this.label16.TabIndex = 38;
            this.label16.Text = "Unrealized (%)";
            // 
            // txtUnrealizedPerc
            // 
            this.txtUnrealizedPerc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnrealizedPerc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUnrealizedPerc.Location = new System.Drawing.Point(340, 30);
            this.txtUnrealizedPerc.Name = "txtUnrealizedPerc";
            this.txtUnrealizedPerc.ReadOnly = true;
            this.txtUnrealizedPerc.Size = new System.Drawing.Size(135, 20);
            this.txtUnrealizedPerc.TabIndex = 39;
            this.txtUnrealizedPerc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblShortSellValueA
            // 
            this.lblShortSellValueA.AutoSize = true;
            this.lblShortSellValueA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShortSellValueA.Location = new System.Drawing.Point(481, 27);
            this.lblShortSellValueA.Name = "lblShortSellValueA";
            this.lblShortSellValueA.Size = new System.Drawing.Size(94, 27);
            this.lblShortSellValueA.TabIndex = 33;
            this.lblShortSellValueA.Text = "Short Sell Value";
            // 
            // txtShortSellValueA
            // 
            this.txtShortSellValueA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShortSellValueA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtShortSellValueA.Location = new System.Drawing.Point(581, 30);
            this.txtShortSellValueA.Name = "txtShortSellValueA";
            this.txtShortSellValueA.ReadOnly = true;
            this.txtShortSellValueA.Size = new System.Drawing.Size(129, 20);
            this.txtShortSellValueA.TabIndex = 23;
            this.txtShortSellValueA.TabStop = false;
            this.txtShortSellValueA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblShortOfferValueA
            // 
            this.lblShortOfferValueA.AutoSize = true;
            this.lblShortOfferValueA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShortOfferValueA.Location = new System.Drawing.Point(716, 27);
            this.lblShortOfferValueA.Name = "lblShortOfferValueA";
            this.lblShortOfferValueA.Size = new System.Drawing.Size(84, 27);
            this.lblShortOfferValueA.TabIndex = 29;
            this.lblShortOfferValueA.Text = "Short Offer Val.";
            // 
            // txtShortOfferValueA
            // 
            this.txtShortOfferValueA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShortOfferValueA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtShortOfferValueA.Location = new System.Drawing.Point(806, 30);
            this.txtShortOfferValueA.Name = "txtShortOfferValueA";
            this.txtShortOfferValueA.ReadOnly = true;
            this.txtShortOfferValueA.Size = new System.Drawing.Size(150, 20);
            this.txtShortOfferValueA.TabIndex = 25;
            this.txtShortOfferValueA.TabStop = false;
            this.txtShortOfferValueA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Location = new System.Drawing.Point(240, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 27);
            this.label14.TabIndex = 34;
            this.label14.Text = "Ratio MP (%)";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Location = new System.Drawing.Point(3, 54);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 27);
            this.label15.TabIndex = 36;
            this.label15.Text = "Ratio LQ (%)";
            // 
            // txtRatioMPA
            // 
            this.txtRatioMPA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRatioMPA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRatioMPA.Location = new System.Drawing.Point(340, 57);
            this.txtRatioMPA.Name = "txtRatioMPA";
            this.txtRatioMPA.ReadOnly = true;
            this.txtRatioMPA.Size = new System.Drawing.Size(135, 20);
            this.txtRatioMPA.TabIndex = 35;
            this.txtRatioMPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRatioLQA
            // 
            this.txtRatioLQA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRatioLQA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRatioLQA.Location = new System.Drawing.Point(83, 57);
            this.txtRatioLQA.Name = "txtRatioLQA";
            this.txtRatioLQA.ReadOnly = true;
            this.txtRatioLQA.Size = new System.Drawing.Size(151, 20);
            this.txtRatioLQA.TabIndex = 37;
            this.txtRatioLQA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Location = new System.Drawing.Point(481, 54);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(94, 27);
            this.label17.TabIndex = 40;
            this.label17.Text = "Pot. Ratio LQ(%)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(716, 54);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(84, 27);
            this.label18.TabIndex = 41;
            this.label18.Text = "Pot. Ratio MP(%)";
            // 
            // tpBuyingPower
            // 
            this.tpBuyingPower.Controls.Add(this.tableLayoutPanel1);
            this.tpBuyingPower.Location = new System.Drawing.Point(4, 22);
            this.tpBuyingPower.Name = "tpBuyingPower";
            this.tpBuyingPower.Size = new System.Drawing.Size(964, 180);
            this.tpBuyingPower.TabIndex = 3;
            this.tpBuyingPower.Text = "Trading Limit";
            this.tpBuyingPower.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.37413F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.62587F));
            this.tableLayoutPanel1.Controls.Add(this.lblTradingLimitMethod, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtTradingLimitMethod, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblTradingLimit, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtTradingLimitA, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.gbRatio, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbCollateral, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(964, 180);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // lblTradingLimitMethod
            // 
            this.lblTradingLimitMethod.AutoSize = true;
            this.lblTradingLimitMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTradingLimitMethod.Location = new System.Drawing.Point(3, 144);
            this.lblTradingLimitMethod.Name = "lblTradingLimitMethod";
            this.lblTradingLimitMethod.Size = new System.Drawing.Size(114, 36);
            this.lblTradingLimitMethod.TabIndex = 32;
            this.lblTradingLimitMethod.Text = "Trading Limit Method";
            // 
            // txtTradingLimitMethod
            // 
            this.txtTradingLimitMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTradingLimitMethod.Location = new System.Drawing.Point(123, 147);
            this.txtTradingLimitMethod.Name = "txtTradingLimitMethod";
            this.txtTradingLimitMethod.ReadOnly = true;
            this.txtTradingLimitMethod.Size = new System.Drawing.Size(94, 20);
            this.txtTradingLimitMethod.TabIndex = 31;
            this.txtTradingLimitMethod.TabStop = false;
            // 
            // lblTradingLimit
            // 
            this.lblTradingLimit.AutoSize = true;
            this.lblTradingLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTradingLimit.Location = new System.Drawing.Point(490, 144);
            this.lblTradingLimit.Name = "lblTradingLimit";
            this.lblTradingLimit.Size = new System.Drawing.Size(94, 36);
            this.lblTradingLimit.TabIndex = 30;
            this.lblTradingLimit.Text = "Trading Limit";
            // 
            // txtTradingLimitA
            // 
            this.txtTradingLimitA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTradingLimitA.Location = new System.Drawing.Point(590, 147);
            this.txtTradingLimitA.Name = "txtTradingLimitA";
            this.txtTradingLimitA.ReadOnly = true;
            this.txtTradingLimitA.Size = new System.Drawing.Size(232, 20);
            this.txtTradingLimitA.TabIndex = 26;
            this.txtTradingLimitA.TabStop = false;
            this.txtTradingLimitA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbRatio
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbRatio, 2);
            this.gbRatio.Controls.Add(this.tlpRatio);
            this.gbRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRatio.Location = new System.Drawing.Point(490, 3);
            this.gbRatio.Name = "gbRatio";
            this.tableLayoutPanel1.SetRowSpan(this.gbRatio, 4);
            this.gbRatio.Size = new System.Drawing.Size(471, 138);
            this.gbRatio.TabIndex = 4;
            this.gbRatio.TabStop = false;
            this.gbRatio.Text = "Ratio";
            // 
            // tlpRatio
            // 
            this.tlpRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRatio.ColumnCount = 4;
            this.tlpRatio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpRatio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.26399F));
            this.tlpRatio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpRatio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.73601F));
            this.tlpRatio.Controls.Add(this.txtForcedSellLq, 3, 3);
            this.tlpRatio.Controls.Add(this.txtTopupLq, 3, 2);
            this.tlpRatio.Controls.Add(this.txtRatioLq, 3, 1);
            this.tlpRatio.Controls.Add(this.lblTopupRatio, 0, 1);
            this.tlpRatio.Controls.Add(this.txtMarginRatio, 1, 0);
            this.tlpRatio.Controls.Add(this.lblMarginRatio, 0, 0);
            this.tlpRatio.Controls.Add(this.txtTopupRatio, 1, 1);
            this.tlpRatio.Controls.Add(this.txtForcedSellRatio, 1, 2);
            this.tlpRatio.Controls.Add(this.txtCreditLimit, 1, 3);
            this.tlpRatio.Controls.Add(this.lblCreditLimit, 0, 3);
            this.tlpRatio.Controls.Add(this.lblForcedSellRatio, 0, 2);
            this.tlpRatio.Controls.Add(this.lblRatioMP, 2, 0);
            this.tlpRatio.Controls.Add(this.lblRatioLq, 2, 1);
            this.tlpRatio.Controls.Add(this.lblTopupLq, 2, 2);
            this.tlpRatio.Controls.Add(this.lblForcedSellLq, 2, 3);
            this.tlpRatio.Controls.Add(this.txtRatioMp, 3, 0);
            this.tlpRatio.Location = new System.Drawing.Point(3, 16);
            this.tlpRatio.Name = "tlpRatio";
            this.tlpRatio.RowCount = 4;
            this.tlpRatio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpRatio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpRatio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpRatio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpRatio.Size = new System.Drawing.Size(463, 110);
            this.tlpRatio.TabIndex = 2;
            // 
            // txtForcedSellLq
            // 
            this.txtForcedSellLq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtForcedSellLq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtForcedSellLq.Location = new System.Drawing.Point(335, 84);
            this.txtForcedSellLq.Name = "txtForcedSellLq";
            this.txtForcedSellLq.ReadOnly = true;
            this.txtForcedSellLq.Size = new System.Drawing.Size(125, 20);
            this.txtForcedSellLq.TabIndex = 41;
            this.txtForcedSellLq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTopupLq
            // 
            this.txtTopupLq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTopupLq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTopupLq.Location = new System.Drawing.Point(335, 57);
            this.txtTopupLq.Name = "txtTopupLq";
            this.txtTopupLq.ReadOnly = true;
            this.txtTopupLq.Size = new System.Drawing.Size(125, 20);
            this.txtTopupLq.TabIndex = 40;
            this.txtTopupLq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRatioLq
            // 
            this.txtRatioLq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRatioLq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRatioLq.Location = new System.Drawing.Point(335, 30);
            this.txtRatioLq.Name = "txtRatioLq";
            this.txtRatioLq.ReadOnly = true;
            this.txtRatioLq.Size = new System.Drawing.Size(125, 20);
            this.txtRatioLq.TabIndex = 39;
            this.txtRatioLq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTopupRatio
            // 
            this.lblTopupRatio.AutoSize = true;
            this.lblTopupRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTopupRatio.Location = new System.Drawing.Point(3, 27);
            this.lblTopupRatio.Name = "lblTopupRatio";
            this.lblTopupRatio.Size = new System.Drawing.Size(94, 27);
            this.lblTopupRatio.TabIndex = 28;
            this.lblTopupRatio.Text = "Topup Ratio";
            // 
            // txtMarginRatio
            // 
            this.txtMarginRatio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMarginRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMarginRatio.Location = new System.Drawing.Point(103, 3);
            this.txtMarginRatio.Name = "txtMarginRatio";
            this.txtMarginRatio.ReadOnly = true;
            this.txtMarginRatio.Size = new System.Drawing.Size(126, 20);
            this.txtMarginRatio.TabIndex = 19;
            this.txtMarginRatio.TabStop = false;
            this.txtMarginRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMarginRatio
            // 
            this.lblMarginRatio.AutoSize = true;
            this.lblMarginRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarginRatio.Location = new System.Drawing.Point(3, 0);
            this.lblMarginRatio.Name = "lblMarginRatio";
            this.lblMarginRatio.Size = new System.Drawing.Size(94, 27);
            this.lblMarginRatio.TabIndex = 20;
            this.lblMarginRatio.Text = "Margin Ratio";
            // 
            // txtTopupRatio
            // 
            this.txtTopupRatio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTopupRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTopupRatio.Location = new System.Drawing.Point(103, 30);
            this.txtTopupRatio.Name = "txtTopupRatio";
            this.txtTopupRatio.ReadOnly = true;
            this.txtTopupRatio.Size = new System.Drawing.Size(126, 20);
            this.txtTopupRatio.TabIndex = 22;
            this.txtTopupRatio.TabStop = false;
            this.txtTopupRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtForcedSellRatio
            // 
            this.txtForcedSellRatio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtForcedSellRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtForcedSellRatio.Location = new System.Drawing.Point(103, 57);
            this.txtForcedSellRatio.Name = "txtForcedSellRatio";
            this.txtForcedSellRatio.ReadOnly = true;
            this.txtForcedSellRatio.Size = new System.Drawing.Size(126, 20);
            this.txtForcedSellRatio.TabIndex = 27;
            this.txtForcedSellRatio.TabStop = false;
            this.txtForcedSellRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCreditLimit
            // 
            this.txtCreditLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCreditLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCreditLimit.Location = new System.Drawing.Point(103, 84);
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.ReadOnly = true;
            this.txtCreditLimit.Size = new System.Drawing.Size(126, 20);
            this.txtCreditLimit.TabIndex = 23;
            this.txtCreditLimit.TabStop = false;
            this.txtCreditLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCreditLimit
            // 
            this.lblCreditLimit.AutoSize = true;
            this.lblCreditLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreditLimit.Location = new System.Drawing.Point(3, 81);
            this.lblCreditLimit.Name = "lblCreditLimit";
            this.lblCreditLimit.Size = new System.Drawing.Size(94, 29);
            this.lblCreditLimit.TabIndex = 33;
            this.lblCreditLimit.Text = "Credit Limit";
            // 
            // lblForcedSellRatio
            // 
            this.lblForcedSellRatio.AutoSize = true;
            this.lblForcedSellRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblForcedSellRatio.Location = new System.Drawing.Point(3, 54);
            this.lblForcedSellRatio.Name = "lblForcedSellRatio";
            this.lblForcedSellRatio.Size = new System.Drawing.Size(94, 27);
            this.lblForcedSellRatio.TabIndex = 32;
            this.lblForcedSellRatio.Text = "Forced Sell Ratio";
            // 
            // lblRatioMP
            // 
            this.lblRatioMP.AutoSize = true;
            this.lblRatioMP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRatioMP.Location = new System.Drawing.Point(235, 0);
            this.lblRatioMP.Name = "lblRatioMP";
            this.lblRatioMP.Size = new System.Drawing.Size(94, 27);
            this.lblRatioMP.TabIndex = 34;
            this.lblRatioMP.Text = "Ratio MP";
            // 
            // lblRatioLq
            // 
            this.lblRatioLq.AutoSize = true;
            this.lblRatioLq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRatioLq.Location = new System.Drawing.Point(235, 27);
            this.lblRatioLq.Name = "lblRatioLq";
            this.lblRatioLq.Size = new System.Drawing.Size(94, 27);
            this.lblRatioLq.TabIndex = 35;
            this.lblRatioLq.Text = "Ratio LQ";
            // 
            // lblTopupLq
            // 
            this.lblTopupLq.AutoSize = true;
            this.lblTopupLq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTopupLq.Location = new System.Drawing.Point(235, 54);
            this.lblTopupLq.Name = "lblTopupLq";
            this.lblTopupLq.Size = new System.Drawing.Size(94, 27);
            this.lblTopupLq.TabIndex = 36;
            this.lblTopupLq.Text = "Topup LQ";
            // 
            // lblForcedSellLq
            // 
            this.lblForcedSellLq.AutoSize = true;
            this.lblForcedSellLq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblForcedSellLq.Location = new System.Drawing.Point(235, 81);
            this.lblForcedSellLq.Name = "lblForcedSellLq";
            this.lblForcedSellLq.Size = new System.Drawing.Size(94, 29);
            this.lblForcedSellLq.TabIndex = 37;
            this.lblForcedSellLq.Text = "Forced Sell LQ";
            // 
            // txtRatioMp
            // 
            this.txtRatioMp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRatioMp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRatioMp.Location = new System.Drawing.Point(335, 3);
            this.txtRatioMp.Name = "txtRatioMp";
            this.txtRatioMp.ReadOnly = true;
            this.txtRatioMp.Size = new System.Drawing.Size(125, 20);
            this.txtRatioMp.TabIndex = 38;
            this.txtRatioMp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbCollateral
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbCollateral, 2);
            this.gbCollateral.Controls.Add(this.tlpCollateral);
            this.gbCollateral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCollateral.Location = new System.Drawing.Point(3, 3);
            this.gbCollateral.Name = "gbCollateral";
            this.tableLayoutPanel1.SetRowSpan(this.gbCollateral, 4);
            this.gbCollateral.Size = new System.Drawing.Size(481, 138);
            this.gbCollateral.TabIndex = 3;
            this.gbCollateral.TabStop = false;
            this.gbCollateral.Text = "Collateral";
            // 
            // tlpCollateral
            // 
            this.tlpCollateral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollateral.ColumnCount = 4;
            this.tlpCollateral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCollateral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCollateral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCollateral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCollateral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCollateral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCollateral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCollateral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCollateral.Controls.Add(this.lblMinTradeLimit, 0, 1);
            this.tlpCollateral.Controls.Add(this.txtCashMargin, 1, 0);
            this.tlpCollateral.Controls.Add(this.lblCashMargin, 0, 0);
            this.tlpCollateral.Controls.Add(this.txtStockMargin, 3, 0);
            this.tlpCollateral.Controls.Add(this.txtMaxTradeLimit, 3, 1);
            this.tlpCollateral.Controls.Add(this.txtMinTradeLimit, 1, 1);
            this.tlpCollateral.Controls.Add(this.lblStockMargin, 2, 0);
            this.tlpCollateral.Controls.Add(this.lblMaxTradeLimit, 2, 1);
            this.tlpCollateral.Controls.Add(this.lblAjustedLimit, 0, 2);
            this.tlpCollateral.Controls.Add(this.txtAdjustedLimit, 1, 2);
            this.tlpCollateral.Location = new System.Drawing.Point(3, 16);
            this.tlpCollateral.Name = "tlpCollateral";
            this.tlpCollateral.RowCount = 3;
            this.tlpCollateral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCollateral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCollateral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCollateral.Size = new System.Drawing.Size(472, 110);
            this.tlpCollateral.TabIndex = 1;
            // 
            // lblMinTradeLimit
            // 
            this.lblMinTradeLimit.AutoSize = true;
            this.lblMinTradeLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinTradeLimit.Location = new System.Drawing.Point(3, 36);
            this.lblMinTradeLimit.Name = "lblMinTradeLimit";
            this.lblMinTradeLimit.Size = new System.Drawing.Size(112, 36);
            this.lblMinTradeLimit.TabIndex = 28;
            this.lblMinTradeLimit.Text = "Min Trade Limit";
            // 
            // txtCashMargin
            // 
            this.txtCashMargin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCashMargin.Location = new System.Drawing.Point(121, 3);
            this.txtCashMargin.Name = "txtCashMargin";
            this.txtCashMargin.ReadOnly = true;
            this.txtCashMargin.Size = new System.Drawing.Size(112, 20);
            this.txtCashMargin.TabIndex = 19;
            this.txtCashMargin.TabStop = false;
            this.txtCashMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCashMargin
            // 
            this.lblCashMargin.AutoSize = true;
            this.lblCashMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCashMargin.Location = new System.Drawing.Point(3, 0);
            this.lblCashMargin.Name = "lblCashMargin";
            this.lblCashMargin.Size = new System.Drawing.Size(112, 36);
            this.lblCashMargin.TabIndex = 20;
            this.lblCashMargin.Text = "Cash Margin";
            // 
            // txtStockMargin
            // 
            this.txtStockMargin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStockMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStockMargin.Location = new System.Drawing.Point(357, 3);
            this.txtStockMargin.Name = "txtStockMargin";
            this.txtStockMargin.ReadOnly = true;
            this.txtStockMargin.Size = new System.Drawing.Size(112, 20);
            this.txtStockMargin.TabIndex = 27;
            this.txtStockMargin.TabStop = false;
            this.txtStockMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMaxTradeLimit
            // 
            this.txtMaxTradeLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxTradeLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMaxTradeLimit.Location = new System.Drawing.Point(357, 39);
            this.txtMaxTradeLimit.Name = "txtMaxTradeLimit";
            this.txtMaxTradeLimit.ReadOnly = true;
            this.txtMaxTradeLimit.Size = new System.Drawing.Size(112, 20);
            this.txtMaxTradeLimit.TabIndex = 23;
            this.txtMaxTradeLimit.TabStop = false;
            this.txtMaxTradeLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMinTradeLimit
            // 
            this.txtMinTradeLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinTradeLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMinTradeLimit.Location = new System.Drawing.Point(121, 39);
            this.txtMinTradeLimit.Name = "txtMinTradeLimit";
            this.txtMinTradeLimit.ReadOnly = true;
            this.txtMinTradeLimit.Size = new System.Drawing.Size(112, 20);
            this.txtMinTradeLimit.TabIndex = 22;
            this.txtMinTradeLimit.TabStop = false;
            this.txtMinTradeLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStockMargin
            // 
            this.lblStockMargin.AutoSize = true;
            this.lblStockMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStockMargin.Location = new System.Drawing.Point(239, 0);
            this.lblStockMargin.Name = "lblStockMargin";
            this.lblStockMargin.Size = new System.Drawing.Size(112, 36);
            this.lblStockMargin.TabIndex = 32;
            this.lblStockMargin.Text = "Stock Margin";
            // 
            // lblMaxTradeLimit
            // 
            this.lblMaxTradeLimit.AutoSize = true;
            this.lblMaxTradeLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaxTradeLimit.Location = new System.Drawing.Point(239, 36);
            this.lblMaxTradeLimit.Name = "lblMaxTradeLimit";
            this.lblMaxTradeLimit.Size = new System.Drawing.Size(112, 36);
            this.lblMaxTradeLimit.TabIndex = 33;
            this.lblMaxTradeLimit.Text = "Max Trade Limit";
            // 
            // lblAjustedLimit
            // 
            this.lblAjustedLimit.AutoSize = true;
            this.lblAjustedLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAjustedLimit.Location = new System.Drawing.Point(3, 72);
            this.lblAjustedLimit.Name = "lblAjustedLimit";
            this.lblAjustedLimit.Size = new System.Drawing.Size(112, 38);
            this.lblAjustedLimit.TabIndex = 29;
            this.lblAjustedLimit.Text = "Adjusted Limit";
            // 
            // txtAdjustedLimit
            // 
            this.txtAdjustedLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAdjustedLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAdjustedLimit.Location = new System.Drawing.Point(121, 75);
            this.txtAdjustedLimit.Name = "txtAdjustedLimit";
            this.txtAdjustedLimit.ReadOnly = true;
            this.txtAdjustedLimit.Size = new System.Drawing.Size(112, 20);
            this.txtAdjustedLimit.TabIndex = 25;
            this.txtAdjustedLimit.TabStop = false;
            this.txtAdjustedLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tpClientDetail
            // 
            this.tpClientDetail.Controls.Add(this.tlpClientDetail);
            this.tpClientDetail.Location = new System.Drawing.Point(4, 22);
            this.tpClientDetail.Name = "tpClientDetail";
            this.tpClientDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tpClientDetail.Size = new System.Drawing.Size(964, 180);
            this.tpClientDetail.TabIndex = 1;
            this.tpClientDetail.Text = "Client Detail";
            this.tpClientDetail.UseVisualStyleBackColor = true;
            // 
            // tlpClientDetail
            // 
            this.tlpClientDetail.ColumnCount = 8;
            this.tlpClientDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpClientDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpClientDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpClientDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpClientDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpClientDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpClientDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpClientDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpClientDetail.Controls.Add(this.label4, 0, 0);
            this.tlpClientDetail.Controls.Add(this.label12, 2, 0);
            this.tlpClientDetail.Controls.Add(this.txtClientID, 7, 1);
            this.tlpClientDetail.Controls.Add(this.label2, 6, 1);
            this.tlpClientDetail.Controls.Add(this.txtPhone, 1, 0);
            this.tlpClientDetail.Controls.Add(this.txtEmail, 3, 0);
            this.tlpClientDetail.Controls.Add(this.lblHP, 4, 0);
            this.tlpClientDetail.Controls.Add(this.txtHP, 5, 0);
            this.tlpClientDetail.Controls.Add(this.txtUserStatus, 5, 1);
            this.tlpClientDetail.Controls.Add(this.lblUserStatus, 4, 1);
            this.tlpClientDetail.Controls.Add(this.label10, 6, 0);
            this.tlpClientDetail.Controls.Add(this.txtOffice, 3, 1);
            this.tlpClientDetail.Controls.Add(this.label11, 2, 1);
            this.tlpClientDetail.Controls.Add(this.label9, 0, 1);
            this.tlpClientDetail.Controls.Add(this.txtFax, 7, 0);
            this.tlpClientDetail.Controls.Add(this.txtSP, 1, 1);
            this.tlpClientDetail.Controls.Add(this.label19, 0, 2);
            this.tlpClientDetail.Controls.Add(this.label23, 2, 2);
            this.tlpClientDetail.Controls.Add(this.label24, 4, 2);
            this.tlpClientDetail.Controls.Add(this.txtBankName, 1, 2);
            this.tlpClientDetail.Controls.Add(this.txtBankAccNo, 3, 2);
            this.tlpClientDetail.Controls.Add(this.txtNamaPenerima, 5, 2);
            this.tlpClientDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpClientDetail.Location = new System.Drawing.Point(3, 3);
            this.tlpClientDetail.Name = "tlpClientDetail";
            this.tlpClientDetail.RowCount = 3;
            this.tlpClientDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpClientDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpClientDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpClientDetail.Size = new System.Drawing.Size(958, 103);
            this.tlpClientDetail.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 34);
            this.label4.TabIndex = 18;
            this.label4.Text = "Phone :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(242, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 34);
            this.label12.TabIndex = 30;
            this.label12.Text = "E-mail :";
            // 
            // txtClientID
            // 
            this.txtClientID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtClientID.Location = new System.Drawing.Point(800, 37);
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.ReadOnly = true;
            this.txtClientID.Size = new System.Drawing.Size(155, 20);
            this.txtClientID.TabIndex = 5;
            this.txtClientID.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(720, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 34);
            this.label2.TabIndex = 4;
            this.label2.Text = "Client ID :";
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPhone.Location = new System.Drawing.Point(83, 3);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.ReadOnly = true;
            this.txtPhone.Size = new System.Drawing.Size(153, 20);
            this.txtPhone.TabIndex = 19;
            this.txtPhone.TabStop = false;
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmail.Location = new System.Drawing.Point(322, 3);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(153, 20);
            this.txtEmail.TabIndex = 31;
            this.txtEmail.TabStop = false;
            // 
            // lblHP
            // 
            this.lblHP.AutoSize = true;
            this.lblHP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHP.Location = new System.Drawing.Point(481, 0);
            this.lblHP.Name = "lblHP";
            this.lblHP.Size = new System.Drawing.Size(74, 34);
            this.lblHP.TabIndex = 22;
            this.lblHP.Text = "HP :";
            // 
            // txtHP
            // 
            this.txtHP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHP.Location = new System.Drawing.Point(561, 3);
            this.txtHP.Name = "txtHP";
            this.txtHP.ReadOnly = true;
            this.txtHP.Size = new System.Drawing.Size(153, 20);
            this.txtHP.TabIndex = 23;
            this.txtHP.TabStop = false;
            // 
            // txtUserStatus
            // 
            this.txtUserStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUserStatus.Location = new System.Drawing.Point(561, 37);
            this.txtUserStatus.Name = "txtUserStatus";
            this.txtUserStatus.ReadOnly = true;
            this.txtUserStatus.Size = new System.Drawing.Size(153, 20);
            this.txtUserStatus.TabIndex = 21;
            this.txtUserStatus.TabStop = false;
            // 
            // lblUserStatus
            // 
            this.lblUserStatus.AutoSize = true;
            this.lblUserStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUserStatus.Location = new System.Drawing.Point(481, 34);
            this.lblUserStatus.Name = "lblUserStatus";
            this.lblUserStatus.Size = new System.Drawing.Size(74, 34);
            this.lblUserStatus.TabIndex = 20;
            this.lblUserStatus.Text = "Status :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(720, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 34);
            this.label10.TabIndex = 26;
            this.label10.Text = "Fax :";
            // 
            // txtOffice
            // 
            this.txtOffice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOffice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOffice.Location = new System.Drawing.Point(322, 37);
            this.txtOffice.Name = "txtOffice";
            this.txtOffice.ReadOnly = true;
            this.txtOffice.Size = new System.Drawing.Size(153, 20);
            this.txtOffice.TabIndex = 29;
            this.txtOffice.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(242, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 34);
            this.label11.TabIndex = 28;
            this.label11.Text = "Office :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(3, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 34);
            this.label9.TabIndex = 24;
            this.label9.Text = "SP :";
            // 
            // txtFax
            // 
            this.txtFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFax.Location = new System.Drawing.Point(800, 3);
            this.txtFax.Name = "txtFax";
            this.txtFax.ReadOnly = true;
            this.txtFax.Size = new System.Drawing.Size(155, 20);
            this.txtFax.TabIndex = 27;
            this.txtFax.TabStop = false;
            // 
            // txtSP
            // 
            this.txtSP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSP.Location = new System.Drawing.Point(83, 37);
            this.txtSP.Name = "txtSP";
            this.txtSP.ReadOnly = true;
            this.txtSP.Size = new System.Drawing.Size(153, 20);
            this.txtSP.TabIndex = 25;
            this.txtSP.TabStop = false;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 68);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 35);
            this.label19.TabIndex = 32;
            this.label19.Text = "Bank Name :";
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(242, 68);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(74, 35);
            this.label23.TabIndex = 33;
            this.label23.Text = "Account No :";
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(481, 68);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(74, 35);
            this.label24.TabIndex = 34;
            this.label24.Text = "Beneficiary :";
            // 
            // txtBankName
            // 
            this.txtBankName.BackColor = System.Drawing.SystemColors.Control;
            this.txtBankName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBankName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBankName.Location = new System.Drawing.Point(83, 71);
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(153, 20);
            this.txtBankName.TabIndex = 35;
            // 
            // txtBankAccNo
            // 
            this.txtBankAccNo.BackColor = System.Drawing.SystemColors.Control;
            this.txtBankAccNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBankAccNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBankAccNo.Location = new System.Drawing.Point(322, 71);
            this.txtBankAccNo.Name = "txtBankAccNo";
            this.txtBankAccNo.Size = new System.Drawing.Size(153, 20);
            this.txtBankAccNo.TabIndex = 36;
            // 
            // txtNamaPenerima
            // 
            this.txtNamaPenerima.BackColor = System.Drawing.SystemColors.Control;
            this.txtNamaPenerima.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNamaPenerima.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNamaPenerima.Location = new System.Drawing.Point(561, 71);
            this.txtNamaPenerima.Name = "txtNamaPenerima";
            this.txtNamaPenerima.Size = new System.Drawing.Size(153, 20);
            this.txtNamaPenerima.TabIndex = 37;
            // 
            // panelSimpleLayout
            // 
            this.panelSimpleLayout.Controls.Add(this.tlpSimpleLayout);
            this.panelSimpleLayout.Location = new System.Drawing.Point(107, 5);
            this.panelSimpleLayout.Name = "panelSimpleLayout";
            this.panelSimpleLayout.Size = new System.Drawing.Size(903, 173);
            this.panelSimpleLayout.TabIndex = 7;
            this.panelSimpleLayout.Visible = false;
            // 
            // tlpSimpleLayout
            // 
            this.tlpSimpleLayout.ColumnCount = 2;
            this.tlpSimpleLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSimpleLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSimpleLayout.Controls.Add(this.gbSimpleStockSummary, 0, 4);
            this.tlpSimpleLayout.Controls.Add(this.gbCashSimple, 0, 0);
            this.tlpSimpleLayout.Controls.Add(this.gbBuyingPower, 1, 4);
            this.tlpSimpleLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSimpleLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpSimpleLayout.Name = "tlpSimpleLayout";
            this.tlpSimpleLayout.RowCount = 6;
            this.tlpSimpleLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpSimpleLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpSimpleLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpSimpleLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpSimpleLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpSimpleLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpSimpleLayout.Size = new System.Drawing.Size(903, 173);
            this.tlpSimpleLayout.TabIndex = 0;
            // 
            // gbSimpleStockSummary
            // 
            this.gbSimpleStockSummary.Controls.Add(this.flpSimpleStockSummary);
            this.gbSimpleStockSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSimpleStockSummary.Location = new System.Drawing.Point(3, 115);
            this.gbSimpleStockSummary.Name = "gbSimpleStockSummary";
            this.tlpSimpleLayout.SetRowSpan(this.gbSimpleStockSummary, 2);
            this.gbSimpleStockSummary.Size = new System.Drawing.Size(445, 55);
            this.gbSimpleStockSummary.TabIndex = 5;
            this.gbSimpleStockSummary.TabStop = false;
            this.gbSimpleStockSummary.Text = "Stock Summary";
            // 
            // flpSimpleStockSummary
            // 
            this.flpSimpleStockSummary.Controls.Add(this.lblMPValue);
            this.flpSimpleStockSummary.Controls.Add(this.txtMPValue);
            this.flpSimpleStockSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSimpleStockSummary.Location = new System.Drawing.Point(3, 16);
            this.flpSimpleStockSummary.Name = "flpSimpleStockSummary";
            this.flpSimpleStockSummary.Size = new System.Drawing.Size(439, 36);
            this.flpSimpleStockSummary.TabIndex = 0;
            // 
            // lblMPValue
            // 
            this.lblMPValue.AutoSize = true;
            this.lblMPValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMPValue.Location = new System.Drawing.Point(3, 0);
            this.lblMPValue.Name = "lblMPValue";
            this.lblMPValue.Size = new System.Drawing.Size(56, 13);
            this.lblMPValue.TabIndex = 19;
            this.lblMPValue.Text = "MP. Value";
            this.lblMPValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMPValue
            // 
            this.txtMPValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMPValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMPValue.Location = new System.Drawing.Point(65, 3);
            this.txtMPValue.Name = "txtMPValue";
            this.txtMPValue.ReadOnly = true;
            this.txtMPValue.Size = new System.Drawing.Size(92, 20);
            this.txtMPValue.TabIndex = 18;
            this.txtMPValue.TabStop = false;
            this.txtMPValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbCashSimple
            // 
            this.tlpSimpleLayout.SetColumnSpan(this.gbCashSimple, 2);
            this.gbCashSimple.Controls.Add(this.pnlCashSimple);
            this.gbCashSimple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCashSimple.Location = new System.Drawing.Point(3, 3);
            this.gbCashSimple.Name = "gbCashSimple";
            this.tlpSimpleLayout.SetRowSpan(this.gbCashSimple, 4);
            this.gbCashSimple.Size = new System.Drawing.Size(897, 106);
            this.gbCashSimple.TabIndex = 1;
            this.gbCashSimple.TabStop = false;
            this.gbCashSimple.Text = "Cash";
            // 
            // pnlCashSimple
            // 
            this.pnlCashSimple.Controls.Add(this.tlpCashSimple);
            this.pnlCashSimple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCashSimple.Location = new System.Drawing.Point(3, 16);
            this.pnlCashSimple.Name = "pnlCashSimple";
            this.pnlCashSimple.Size = new System.Drawing.Size(891, 87);
            this.pnlCashSimple.TabIndex = 3;
            // 
            // tlpCashSimple
            // 
            this.tlpCashSimple.ColumnCount = 6;
            this.tlpCashSimple.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpCashSimple.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCashSimple.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpCashSimple.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCashSimple.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpCashSimple.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCashSimple.Controls.Add(this.lblBeginingBalance, 0, 0);
            this.tlpCashSimple.Controls.Add(this.txtBeginingBalance, 1, 0);
            this.tlpCashSimple.Controls.Add(this.lblDebit, 0, 1);
            this.tlpCashSimple.Controls.Add(this.txtDebit, 1, 1);
            this.tlpCashSimple.Controls.Add(this.lblNetBeginingBalance, 2, 0);
            this.tlpCashSimple.Controls.Add(this.txtNetBeginingBalance, 3, 0);
            this.tlpCashSimple.Controls.Add(this.lblCredit, 0, 2);
            this.tlpCashSimple.Controls.Add(this.txtCredit, 1, 2);
            this.tlpCashSimple.Controls.Add(this.lblBuyWithFeeToday, 2, 1);
            this.tlpCashSimple.Controls.Add(this.txtBuyWithFeeToday, 3, 1);
            this.tlpCashSimple.Controls.Add(this.lblSellWithFeeToday, 2, 2);
            this.tlpCashSimple.Controls.Add(this.txtSellWithFeeToday, 3, 2);
            this.tlpCashSimple.Controls.Add(this.lblEndingBalance, 2, 3);
            this.tlpCashSimple.Controls.Add(this.txtEndingBalance, 3, 3);
            this.tlpCashSimple.Controls.Add(this.lblBidToday, 4, 0);
            this.tlpCashSimple.Controls.Add(this.txtBidToday, 5, 0);
            this.tlpCashSimple.Controls.Add(this.lblOfferToday, 4, 1);
            this.tlpCashSimple.Controls.Add(this.txtOfferToday, 5, 1);
            this.tlpCashSimple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCashSimple.Location = new System.Drawing.Point(0, 0);
            this.tlpCashSimple.Name = "tlpCashSimple";
            this.tlpCashSimple.RowCount = 4;
            this.tlpCashSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCashSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCashSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCashSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpCashSimple.Size = new System.Drawing.Size(891, 87);
            this.tlpCashSimple.TabIndex = 0;
            // 
            // lblBeginingBalance
            // 
            this.lblBeginingBalance.AutoSize = true;
            this.lblBeginingBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBeginingBalance.Location = new System.Drawing.Point(3, 0);
            this.lblBeginingBalance.Name = "lblBeginingBalance";
            this.lblBeginingBalance.Size = new System.Drawing.Size(94, 21);
            this.lblBeginingBalance.TabIndex = 9;
            this.lblBeginingBalance.Text = "Begin Balance";
            this.lblBeginingBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBeginingBalance
            // 
            this.txtBeginingBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBeginingBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBeginingBalance.Location = new System.Drawing.Point(103, 3);
            this.txtBeginingBalance.Name = "txtBeginingBalance";
            this.txtBeginingBalance.ReadOnly = true;
            this.txtBeginingBalance.Size = new System.Drawing.Size(187, 20);
            this.txtBeginingBalance.TabIndex = 3;
            this.txtBeginingBalance.TabStop = false;
            this.txtBeginingBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDebit
            // 
            this.lblDebit.AutoSize = true;
            this.lblDebit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDebit.Location = new System.Drawing.Point(3, 21);
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Size = new System.Drawing.Size(94, 21);
            this.lblDebit.TabIndex = 8;
            this.lblDebit.Text = "Debit";
            this.lblDebit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDebit
            // 
            this.txtDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDebit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDebit.Location = new System.Drawing.Point(103, 24);
            this.txtDebit.Name = "txtDebit";
            this.txtDebit.ReadOnly = true;
            this.txtDebit.Size = new System.Drawing.Size(187, 20);
            this.txtDebit.TabIndex = 3;
            this.txtDebit.TabStop = false;
            this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNetBeginingBalance
            // 
            this.lblNetBeginingBalance.AutoSize = true;
            this.lblNetBeginingBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNetBeginingBalance.Location = new System.Drawing.Point(296, 0);
            this.lblNetBeginingBalance.Name = "lblNetBeginingBalance";
            this.lblNetBeginingBalance.Size = new System.Drawing.Size(144, 21);
            this.lblNetBeginingBalance.TabIndex = 24;
            this.lblNetBeginingBalance.Text = "Net Begin Balance";
            this.lblNetBeginingBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNetBeginingBalance
            // 
            this.txtNetBeginingBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNetBeginingBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNetBeginingBalance.Location = new System.Drawing.Point(446, 3);
            this.txtNetBeginingBalance.Name = "txtNetBeginingBalance";
            this.txtNetBeginingBalance.ReadOnly = true;
            this.txtNetBeginingBalance.Size = new System.Drawing.Size(187, 20);
            this.txtNetBeginingBalance.TabIndex = 17;
            this.txtNetBeginingBalance.TabStop = false;
            this.txtNetBeginingBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCredit
            // 
            this.lblCredit.AutoSize = true;
            this.lblCredit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCredit.Location = new System.Drawing.Point(3, 42);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new System.Drawing.Size(94, 21);
            this.lblCredit.TabIndex = 16;
            this.lblCredit.Text = "Credit";
            this.lblCredit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCredit
            // 
            this.txtCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCredit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCredit.Location = new System.Drawing.Point(103, 45);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.ReadOnly = true;
            this.txtCredit.Size = new System.Drawing.Size(187, 20);
            this.txtCredit.TabIndex = 5;
            this.txtCredit.TabStop = false;
            this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBuyWithFeeToday
            // 
            this.lblBuyWithFeeToday.AutoSize = true;
            this.lblBuyWithFeeToday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBuyWithFeeToday.Location = new System.Drawing.Point(296, 21);
            this.lblBuyWithFeeToday.Name = "lblBuyWithFeeToday";
            this.lblBuyWithFeeToday.Size = new System.Drawing.Size(144, 21);
            this.lblBuyWithFeeToday.TabIndex = 32;
            this.lblBuyWithFeeToday.Text = "Buy";
            this.lblBuyWithFeeToday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBuyWithFeeToday
            // 
            this.txtBuyWithFeeToday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBuyWithFeeToday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBuyWithFeeToday.Location = new System.Drawing.Point(446, 24);
            this.txtBuyWithFeeToday.Name = "txtBuyWithFeeToday";
            this.txtBuyWithFeeToday.ReadOnly = true;
            this.txtBuyWithFeeToday.Size = new System.Drawing.Size(187, 20);
            this.txtBuyWithFeeToday.TabIndex = 25;
            this.txtBuyWithFeeToday.TabStop = false;
            this.txtBuyWithFeeToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSellWithFeeToday
            // 
            this.lblSellWithFeeToday.AutoSize = true;
            this.lblSellWithFeeToday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSellWithFeeToday.Location = new System.Drawing.Point(296, 42);
            this.lblSellWithFeeToday.Name = "lblSellWithFeeToday";
            this.lblSellWithFeeToday.Size = new System.Drawing.Size(144, 21);
            this.lblSellWithFeeToday.TabIndex = 2;
            this.lblSellWithFeeToday.Text = "Sell";
            this.lblSellWithFeeToday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSellWithFeeToday
            // 
            this.txtSellWithFeeToday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSellWithFeeToday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSellWithFeeToday.Location = new System.Drawing.Point(446, 45);
            this.txtSellWithFeeToday.Name = "txtSellWithFeeToday";
            this.txtSellWithFeeToday.ReadOnly = true;
            this.txtSellWithFeeToday.Size = new System.Drawing.Size(187, 20);
            this.txtSellWithFeeToday.TabIndex = 33;
            this.txtSellWithFeeToday.TabStop = false;
            this.txtSellWithFeeToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEndingBalance
            // 
            this.lblEndingBalance.AutoSize = true;
            this.lblEndingBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEndingBalance.Location = new System.Drawing.Point(296, 63);
            this.lblEndingBalance.Name = "lblEndingBalance";
            this.lblEndingBalance.Size = new System.Drawing.Size(144, 24);
            this.lblEndingBalance.TabIndex = 14;
            this.lblEndingBalance.Text = "Ending Balance (Saldo T2)";
            this.lblEndingBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEndingBalance
            // 
            this.txtEndingBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndingBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEndingBalance.Location = new System.Drawing.Point(446, 66);
            this.txtEndingBalance.Name = "txtEndingBalance";
            this.txtEndingBalance.ReadOnly = true;
            this.txtEndingBalance.Size = new System.Drawing.Size(187, 20);
            this.txtEndingBalance.TabIndex = 15;
            this.txtEndingBalance.TabStop = false;
            this.txtEndingBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBidToday
            // 
            this.lblBidToday.AutoSize = true;
            this.lblBidToday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBidToday.Location = new System.Drawing.Point(639, 0);
            this.lblBidToday.Name = "lblBidToday";
            this.lblBidToday.Size = new System.Drawing.Size(54, 21);
            this.lblBidToday.TabIndex = 10;
            this.lblBidToday.Text = "Bid";
            this.lblBidToday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBidToday
            // 
            this.txtBidToday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBidToday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBidToday.Location = new System.Drawing.Point(699, 3);
            this.txtBidToday.Name = "txtBidToday";
            this.txtBidToday.ReadOnly = true;
            this.txtBidToday.Size = new System.Drawing.Size(189, 20);
            this.txtBidToday.TabIndex = 13;
            this.txtBidToday.TabStop = false;
            this.txtBidToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOfferToday
            // 
            this.lblOfferToday.AutoSize = true;
            this.lblOfferToday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOfferToday.Location = new System.Drawing.Point(639, 21);
            this.lblOfferToday.Name = "lblOfferToday";
            this.lblOfferToday.Size = new System.Drawing.Size(54, 21);
            this.lblOfferToday.TabIndex = 12;
            this.lblOfferToday.Text = "Offer";
            this.lblOfferToday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOfferToday
            // 
            this.txtOfferToday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOfferToday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOfferToday.Location = new System.Drawing.Point(699, 24);
            this.txtOfferToday.Name = "txtOfferToday";
            this.txtOfferToday.ReadOnly = true;
            this.txtOfferToday.Size = new System.Drawing.Size(189, 20);
            this.txtOfferToday.TabIndex = 7;
            this.txtOfferToday.TabStop = false;
            this.txtOfferToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gbBuyingPower
            // 
            this.gbBuyingPower.Controls.Add(this.flowLayoutPanel1);
            this.gbBuyingPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBuyingPower.Location = new System.Drawing.Point(454, 115);
            this.gbBuyingPower.Name = "gbBuyingPower";
            this.tlpSimpleLayout.SetRowSpan(this.gbBuyingPower, 2);
            this.gbBuyingPower.Size = new System.Drawing.Size(446, 55);
            this.gbBuyingPower.TabIndex = 6;
            this.gbBuyingPower.TabStop = false;
            this.gbBuyingPower.Text = "Buying Power";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label8);
            this.flowLayoutPanel1.Controls.Add(this.txtTradingLimit);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(440, 36);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Location = new System.Drawing.Point(3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Trading Limit";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTradingLimit
            // 
            this.txtTradingLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTradingLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTradingLimit.Location = new System.Drawing.Point(76, 3);
            this.txtTradingLimit.Name = "txtTradingLimit";
            this.txtTradingLimit.ReadOnly = true;
            this.txtTradingLimit.Size = new System.Drawing.Size(92, 20);
            this.txtTradingLimit.TabIndex = 18;
            this.txtTradingLimit.TabStop = false;
            this.txtTradingLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gridPortfolioStock
            // 
            this.gridPortfolioStock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            colStock.CellStyle = this.iGCellStyleStock;
            colStock.Key = "Stock";
            colStock.Text = "Stock";
            colBeginingBalanceShare.Key = "BeginingBalanceShare";
            colBeginingBalanceShare.Text = "Begin Balance (Share)";
            colBeginingBalanceLot.CellStyle = this.gridPortfolioStockCol22CellStyle;
            colBeginingBalanceLot.ColHdrStyle = this.gridPortfolioStockCol22ColHdrStyle;
            colBeginingBalanceLot.Key = "BeginingBalanceLot";
            colBeginingBalanceLot.Text = "Begin Balance (Lot)";
            colBuy.Key = "Buy";
            colBuy.Text = "Buy";
            colSell.Key = "Sell";
            colSell.Text = "Sell";
            colBid.Key = "Bid";
            colBid.Text = "Bid";
            colOffer.Key = "Offer";
            colOffer.Text = "Offer";
            colEndingBalanceShare.Key = "EndingBalanceShare";
            colEndingBalanceShare.Text = "Ending Balance (Share)";
            colEndingBalanceLot.CellStyle = this.gridPortfolioStockCol24CellStyle;
            colEndingBalanceLot.ColHdrStyle = this.gridPortfolioStockCol24ColHdrStyle;
            colEndingBalanceLot.Key = "EndingBalanceLot";
            colEndingBalanceLot.Text = "Ending Balance (Lot)";
            colAvailableShare.Key = "AvailableShare";
            colAvailableShare.Text = "Available (Share)";
            colAvailableLot.CellStyle = this.gridPortfolioStockCol23CellStyle;
            colAvailableLot.ColHdrStyle = this.gridPortfolioStockCol23ColHdrStyle;
            colAvailableLot.Key = "AvailableLot";
            colAvailableLot.Text = "Available (Lot)";
            colMarketPrice.Key = "MarketPrice";
            colMarketPrice.Text = "Market Price";
            colClosePrice.Key = "ClosePrice";
            colClosePrice.Text = "Close Price";
            colAvgPrice.Key = "AvgPrice";
            colAvgPrice.Text = "Avg. Price";
            colLiquidity.Key = "Liquidity";
            colLiquidity.Text = "Liquidity";
            colHaircut.Key = "Haircut";
            colHaircut.Text = "Haircut";
            colMarketValue.Key = "MarketValue";
            colMarketValue.Text = "Market Value";
            colAvgValue.Key = "AvgValue";
            colAvgValue.Text = "Avg. Value";
            colLqValue.Key = "LqValue";
            colLqValue.Text = "Lq. Value";
            colCPValue.Key = "CPValue";
            colCPValue.Text = "CP. Value";
            colUnrealized.Key = "Unrealized";
            colUnrealized.Text = "Unrealized";
            colUnrealizedPerc.CellStyle = this.gridPortfolioStockCol25CellStyle;
            colUnrealizedPerc.ColHdrStyle = this.gridPortfolioStockCol25ColHdrStyle;
            colUnrealizedPerc.Key = "UnrealizedPerc";
            colUnrealizedPerc.Text = "Unrealized (%)";
            colShortOffer.Key = "ShortOffer";
            colShortOffer.Text = "Short Offer";
            colShortSell.Key = "ShortSell";
            colShortSell.Text = "Short Sell";
            colAvalaibleTNShare.CellStyle = this.gridPortfolioStockCol23CellStyle1;
            colAvalaibleTNShare.ColHdrStyle = this.gridPortfolioStockCol23ColHdrStyle1;
            colAvalaibleTNShare.Key = "AvalaibleTNShare";
            colAvalaibleTNShare.Text = "Avalaible TN (Share)";
            colAvalaibleTNLot.CellStyle = this.gridPortfolioStockCol24CellStyle1;
            colAvalaibleTNLot.ColHdrStyle = this.gridPortfolioStockCol24ColHdrStyle1;
            colAvalaibleTNLot.Key = "AvalaibleTNLot";
            colAvalaibleTNLot.Text = "Avalaible TN (Lot)";
            this.gridPortfolioStock.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            colStock,
            colBeginingBalanceShare,
            colBeginingBalanceLot,
            colBuy,
            colSell,
            colBid,
            colOffer,
            colEndingBalanceShare,
            colEndingBalanceLot,
            colAvailableShare,
            colAvailableLot,
            colMarketPrice,
            colClosePrice,
            colAvgPrice,
            colLiquidity,
            colHaircut,
            colMarketValue,
            colAvgValue,
            colLqValue,
            colCPValue,
            colUnrealized,
            colUnrealizedPerc,
            colShortOffer,
            colShortSell,
            colAvalaibleTNShare,
            colAvalaibleTNLot});
            this.gridPortfolioStock.Header.Height = 20;
            this.gridPortfolioStock.HighlightSelCells = false;
            this.gridPortfolioStock.Location = new System.Drawing.Point(6, 8);
            this.gridPortfolioStock.Name = "gridPortfolioStock";
            this.gridPortfolioStock.ReadOnly = true;
            this.gridPortfolioStock.Size = new System.Drawing.Size(1100, 245);
            this.gridPortfolioStock.TabIndex = 0;
            this.gridPortfolioStock.TabStop = false;
            this.gridPortfolioStock.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
            // 
            // tmrAutoRefresh
            // 
            this.tmrAutoRefresh.Enabled = true;
            this.tmrAutoRefresh.Interval = 10000;
            this.tmrAutoRefresh.Tick += new System.EventHandler(this.tmrAutoRefresh_Tick);
            // 
            // FrmPortfolio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 502);
            this.Controls.Add(this.scPortfolio);
            this.KeyPreview = true;
            this.Name = "FrmPortfolio";
            this.Text = "Portfolio";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPortfolioB_FormClosed);
            this.Load += new System.EventHandler(this.FrmPortfolio_Load);
            this.Shown += new System.EventHandler(this.FrmPortfolio_Shown);
            this.LocationChanged += new System.EventHandler(this.FrmPortfolioB_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmPortfolioB_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPortfolioB_KeyDown);
            this.scPortfolio.Panel1.ResumeLayout(false);
            this.scPortfolio.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scPortfolio)).EndInit();
            this.scPortfolio.ResumeLayout(false);
            this.pnlSimplePortfolio.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.flpInput.ResumeLayout(false);
            this.flpInput.PerformLayout();
            this.gbStock.ResumeLayout(false);
            this.tcAdvance.ResumeLayout(false);
            this.tpCash.ResumeLayout(false);
            this.panelCashAdvance.ResumeLayout(false);
            this.tlpCashAdvance.ResumeLayout(false);
            this.tlpCashAdvance.PerformLayout();
            this.tpStockSummary.ResumeLayout(false);
            this.tlpAdvanceStockSummary.ResumeLayout(false);
            this.tlpAdvanceStockSummary.PerformLayout();
            this.tpBuyingPower.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbRatio.ResumeLayout(false);
            this.tlpRatio.ResumeLayout(false);
            this.tlpRatio.PerformLayout();
            this.gbCollateral.ResumeLayout(false);
            this.tlpCollateral.ResumeLayout(false);
            this.tlpCollateral.PerformLayout();
            this.tpClientDetail.ResumeLayout(false);
            this.tlpClientDetail.ResumeLayout(false);
            this.tlpClientDetail.PerformLayout();
            this.panelSimpleLayout.ResumeLayout(false);
            this.tlpSimpleLayout.ResumeLayout(false);
            this.gbSimpleStockSummary.ResumeLayout(false);
            this.flpSimpleStockSummary.ResumeLayout(false);
            this.flpSimpleStockSummary.PerformLayout();
            this.gbCashSimple.ResumeLayout(false);
            this.pnlCashSimple.ResumeLayout(false);
            this.tlpCashSimple.ResumeLayout(false);
            this.tlpCashSimple.PerformLayout();
            this.gbBuyingPower.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolioStock)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Frees the timer and the other components with the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is still null if InitializeComponent never ran. disposing is false on the
            // finalizer path, where other managed objects must not be touched, so the container is
            // released only on an explicit dispose.
            if (disposing && (components != null))
            {
                // The auto-refresh timer is the only component created with this container, so
                // disposing it stops any further ticks.
                components.Dispose();
            }
            // Runs on both paths so the base form frees its window handle and its child controls,
            // which include the grid and every layout panel.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Owned container for non-visual components; tmrAutoRefresh is added to it at construction
        /// and is disposed through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The column styles are created with a true argument and attached by column, not by the
        /// number in their name: Col22 goes to Begin Balance (Lot), Col24 to Ending Balance (Lot),
        /// Col23 to Available (Lot) and Col25 to Unrealized (%).
        /// </summary>
        private EvteRio.Windows.iGridLib.iGCellStyle gridPortfolioStockCol22CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridPortfolioStockCol22ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridPortfolioStockCol24CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridPortfolioStockCol24ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridPortfolioStockCol23CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridPortfolioStockCol23ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridPortfolioStockCol25CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridPortfolioStockCol25ColHdrStyle;
        /// <summary>
        /// The "1" variants style the two Avalaible TN columns: Col23…1 for Share and Col24…1 for
        /// Lot.
        /// </summary>
        private EvteRio.Windows.iGridLib.iGCellStyle gridPortfolioStockCol23CellStyle1;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridPortfolioStockCol23ColHdrStyle1;
        private EvteRio.Windows.iGridLib.iGCellStyle gridPortfolioStockCol24CellStyle1;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridPortfolioStockCol24ColHdrStyle1;
        /// <summary>
        /// Horizontal split with a fixed splitter at 238 pixels, and Panel1 may not shrink below
        /// 230. The top panel carries the input strip, the bottom panel carries the Stock group.
        /// </summary>
        private System.Windows.Forms.SplitContainer scPortfolio;
        private System.Windows.Forms.Panel pnlSimplePortfolio;
        /// <summary>
        /// Eight columns at 12.5% each; flpInput spans all eight in row 0, and no other control is
        /// placed in this table.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.FlowLayoutPanel flpInput;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Client picker; its ColumnWidths "0;75; 150" make the first column zero-width, so it is
        /// not shown in the drop-down, and LinkedColumnIndex is 0. Selection-committed,
        /// drop-down-closed and leave events are handled on the form.
        /// </summary>
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboClient;
        private System.Windows.Forms.Label lblClientAccID;
        /// <summary>
        /// Account picker laid out like cboClient, with widths "0;100;80", which also hide its
        /// first column, and the same three events wired.
        /// </summary>
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboClientAcc;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtFullName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSID;
        private System.Windows.Forms.Button btnRefresh;
        /// <summary>
        /// The only toggle with a handler wired here (CheckedChanged); tcAdvance and
        /// panelSimpleLayout both start hidden and sit at fixed positions instead of being docked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAdvance;
        /// <summary>
        /// No event is wired to this checkbox in the layout code; only its Checked state is
        /// available to other code.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAutoRefresh;
        private System.Windows.Forms.GroupBox gbStock;
        /// <summary>
        /// Four tabs (Cash, Stock Summary, Trading Limit, Client Detail); it starts hidden and
        /// overlaps the grid inside gbStock.
        /// </summary>
        private System.Windows.Forms.TabControl tcAdvance;
        private System.Windows.Forms.TabPage tpCash;
        private System.Windows.Forms.Panel panelCashAdvance;
        private System.Windows.Forms.TableLayoutPanel tlpCashAdvance;
        private System.Windows.Forms.TextBox txtEndingBalanceA;
        /// <summary>
        /// The Saldo T2 and Mutasi T2 boxes and their labels (label13, label22) are created hidden,
        /// so the Cash tab shows only the T0 and T1 rows of those pairs.
        /// </summary>
        private System.Windows.Forms.TextBox txtSaldoT2;
        private System.Windows.Forms.TextBox txtMutasiT2;
        private System.Windows.Forms.TextBox txtMutasiT1;
        private System.Windows.Forms.TextBox txtBidTodayA;
        private System.Windows.Forms.TextBox txtMutasiT0;
        private System.Windows.Forms.TextBox txtSaldoT1;
        private System.Windows.Forms.TextBox txtSaldoT0;
        private System.Windows.Forms.TextBox txtBeginningBalanceA;
        private System.Windows.Forms.TextBox txtDebitA;
        private System.Windows.Forms.TextBox txtNetBeginningBalanceA;
        private System.Windows.Forms.TextBox txtCreditA;
        private System.Windows.Forms.TextBox txtBuyWithFeeA;
        private System.Windows.Forms.TextBox txtSellWithFeeA;
        private System.Windows.Forms.TextBox txtOfferTodayA;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblBeginningBalanceA;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblBidTodayA;
        private System.Windows.Forms.Label lblDebitA;
        private System.Windows.Forms.Label lblNetBeginningBalanceA;
        private System.Windows.Forms.Label lblCreditA;
        private System.Windows.Forms.Label lblBuyWithFeeA;
        private System.Windows.Forms.Label lblSellWithFeeA;
        private System.Windows.Forms.Label lblOfferTodayA;
        private System.Windows.Forms.Label lblEndingBalanceA;
        private System.Windows.Forms.TabPage tpStockSummary;
        private System.Windows.Forms.TableLayoutPanel tlpAdvanceStockSummary;
        private System.Windows.Forms.TextBox txtPotRatioMPA;
        private System.Windows.Forms.TextBox txtPotRatioLQA;
        private System.Windows.Forms.Label lblUnrealizedA;
        private System.Windows.Forms.TextBox txtMPValueA;
        private System.Windows.Forms.Label lblMPValueA;
        private System.Windows.Forms.TextBox txtCPValueA;
        private System.Windows.Forms.TextBox txtAvgValueA;
        private System.Windows.Forms.TextBox txtLqValueA;
        private System.Windows.Forms.TextBox txtUnrealizedA;
        private System.Windows.Forms.Label lblCPValue;
        private System.Windows.Forms.Label lblAvgValueA;
        private System.Windows.Forms.Label lblLqValueA;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtUnrealizedPerc;
        private System.Windows.Forms.Label lblShortSellValueA;
        private System.Windows.Forms.TextBox txtShortSellValueA;
        private System.Windows.Forms.Label lblShortOfferValueA;
        private System.Windows.Forms.TextBox txtShortOfferValueA;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtRatioMPA;
        private System.Windows.Forms.TextBox txtRatioLQA;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tpBuyingPower;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTradingLimitMethod;
        private System.Windows.Forms.TextBox txtTradingLimitMethod;
        private System.Windows.Forms.Label lblTradingLimit;
        private System.Windows.Forms.TextBox txtTradingLimitA;
        private System.Windows.Forms.GroupBox gbRatio;
        private System.Windows.Forms.TableLayoutPanel tlpRatio;
        private System.Windows.Forms.TextBox txtForcedSellLq;
        private System.Windows.Forms.TextBox txtTopupLq;
        private System.Windows.Forms.TextBox txtRatioLq;
        private System.Windows.Forms.Label lblTopupRatio;
        private System.Windows.Forms.TextBox txtMarginRatio;
        private System.Windows.Forms.Label lblMarginRatio;
        private System.Windows.Forms.TextBox txtTopupRatio;
        private System.Windows.Forms.TextBox txtForcedSellRatio;
        private System.Windows.Forms.TextBox txtCreditLimit;
        private System.Windows.Forms.Label lblCreditLimit;
        private System.Windows.Forms.Label lblForcedSellRatio;
        private System.Windows.Forms.Label lblRatioMP;
        private System.Windows.Forms.Label lblRatioLq;
        private System.Windows.Forms.Label lblTopupLq;
        private System.Windows.Forms.Label lblForcedSellLq;
        private System.Windows.Forms.TextBox txtRatioMp;
        private System.Windows.Forms.GroupBox gbCollateral;
        private System.Windows.Forms.TableLayoutPanel tlpCollateral;
        private System.Windows.Forms.Label lblMinTradeLimit;
        private System.Windows.Forms.TextBox txtCashMargin;
        private System.Windows.Forms.Label lblCashMargin;
        private System.Windows.Forms.TextBox txtStockMargin;
        private System.Windows.Forms.TextBox txtMaxTradeLimit;
        private System.Windows.Forms.TextBox txtMinTradeLimit;
        private System.Windows.Forms.Label lblStockMargin;
        private System.Windows.Forms.Label lblMaxTradeLimit;
        private System.Windows.Forms.Label lblAjustedLimit;
        private System.Windows.Forms.TextBox txtAdjustedLimit;
        private System.Windows.Forms.TabPage tpClientDetail;
        private System.Windows.Forms.TableLayoutPanel tlpClientDetail;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtClientID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblHP;
        private System.Windows.Forms.TextBox txtHP;
        private System.Windows.Forms.TextBox txtUserStatus;
        private System.Windows.Forms.Label lblUserStatus;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtOffice;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtSP;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// These three bank boxes are not read-only, unlike the other detail boxes; the Control
        /// back colour is the only thing that matches them to the read-only look.
        /// </summary>
        private System.Windows.Forms.TextBox txtBankName;
        private System.Windows.Forms.TextBox txtBankAccNo;
        private System.Windows.Forms.TextBox txtNamaPenerima;
        /// <summary>
        /// Simple layout with Cash, Stock Summary and Buying Power groups; it starts hidden, has a
        /// fixed size of 903×173 and is not docked.
        /// </summary>
        private System.Windows.Forms.Panel panelSimpleLayout;
        private System.Windows.Forms.TableLayoutPanel tlpSimpleLayout;
        private System.Windows.Forms.GroupBox gbSimpleStockSummary;
        private System.Windows.Forms.FlowLayoutPanel flpSimpleStockSummary;
        private System.Windows.Forms.Label lblMPValue;
        private System.Windows.Forms.TextBox txtMPValue;
        private System.Windows.Forms.GroupBox gbCashSimple;
        private System.Windows.Forms.Panel pnlCashSimple;
        private System.Windows.Forms.TableLayoutPanel tlpCashSimple;
        private System.Windows.Forms.Label lblBeginingBalance;
        private System.Windows.Forms.TextBox txtBeginingBalance;
        private System.Windows.Forms.Label lblDebit;
        private System.Windows.Forms.TextBox txtDebit;
        private System.Windows.Forms.Label lblNetBeginingBalance;
        private System.Windows.Forms.TextBox txtNetBeginingBalance;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.TextBox txtCredit;
        private System.Windows.Forms.Label lblBuyWithFeeToday;
        private System.Windows.Forms.TextBox txtBuyWithFeeToday;
        private System.Windows.Forms.Label lblSellWithFeeToday;
        private System.Windows.Forms.TextBox txtSellWithFeeToday;
        private System.Windows.Forms.Label lblEndingBalance;
        private System.Windows.Forms.TextBox txtEndingBalance;
        private System.Windows.Forms.Label lblBidToday;
        private System.Windows.Forms.TextBox txtBidToday;
        private System.Windows.Forms.Label lblOfferToday;
        private System.Windows.Forms.TextBox txtOfferToday;
        private System.Windows.Forms.GroupBox gbBuyingPower;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTradingLimit;
        /// <summary>
        /// Read-only grid with 26 columns, anchored on all four sides, with the vertical scrollbar
        /// always shown. Columns are matched by Key, and keys keep the spellings "Begining" and
        /// "Avalaible", so lookups must use them exactly.
        /// </summary>
        private EvteRio.Windows.iGridLib.iGrid gridPortfolioStock;
        /// <summary>
        /// Used only by the Stock column; its cells hold string values aligned middle-left.
        /// </summary>
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGCellStyleStock;
        /// <summary>
        /// Enabled at construction with a 10000 ms interval, so Tick fires every 10 seconds from
        /// creation, even before Load or Shown, until the container disposes it.
        /// </summary>
        private System.Windows.Forms.Timer tmrAutoRefresh;
    }
}
