/*
 * Configures the main form's controls: a hidden toolbar of order buttons, index and currency
 * grids, a news strip, timers, workspace context menus and the DevExpress bar manager.
 */
namespace TraderVersion.GUI.Main
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Timers;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using EvteRio.Windows.iGridLib;
    using TraderVersion.Code.Utililty.Controls.Custom;
    using SnapFormExtender;

    public partial class FrmMain : XtraForm
    {
        /// <summary>
        /// Loads the button background images through a ComponentResourceManager, then connects
        /// click, tick and DoWork events to FrmMain handlers.
        /// </summary>
        private void InitializeComponentPart2()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            this.flowLayoutPanel_RT.Size = new System.Drawing.Size(888, 55);
            this.flowLayoutPanel_RT.TabIndex = 56;
            this.flowLayoutPanel_RT.Visible = false;
            this.btnToolbarBuy_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarBuy_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarBuy_RT.BackgroundImage")));
            this.btnToolbarBuy_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarBuy_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarBuy_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarBuy_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarBuy_RT.Location = new System.Drawing.Point(3, 3);
            this.btnToolbarBuy_RT.Name = "btnToolbarBuy_RT";
            this.btnToolbarBuy_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarBuy_RT.TabIndex = 20;
            this.btnToolbarBuy_RT.Tag = "#NoSkinTag#";
            this.btnToolbarBuy_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarBuy_RT.UseVisualStyleBackColor = false;
            this.btnToolbarBuy_RT.Click += new System.EventHandler(this.btnToolbarBuy_RT_Click);

            this.btnToolbarSell_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarSell_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarSell_RT.BackgroundImage")));
            this.btnToolbarSell_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarSell_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarSell_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarSell_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarSell_RT.Location = new System.Drawing.Point(59, 3);
            this.btnToolbarSell_RT.Name = "btnToolbarSell_RT";
            this.btnToolbarSell_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarSell_RT.TabIndex = 21;
            this.btnToolbarSell_RT.Tag = "#NoSkinTag#";
            this.btnToolbarSell_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarSell_RT.UseVisualStyleBackColor = false;
            this.btnToolbarSell_RT.Click += new System.EventHandler(this.btnToolbarSell_RT_Click);

            this.btnToolbarAmend_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarAmend_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarAmend_RT.BackgroundImage")));
            this.btnToolbarAmend_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarAmend_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarAmend_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarAmend_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarAmend_RT.Location = new System.Drawing.Point(115, 3);
            this.btnToolbarAmend_RT.Name = "btnToolbarAmend_RT";
            this.btnToolbarAmend_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarAmend_RT.TabIndex = 40;
            this.btnToolbarAmend_RT.Tag = "#NoSkinTag#";
            this.btnToolbarAmend_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarAmend_RT.UseVisualStyleBackColor = false;
            this.btnToolbarAmend_RT.Click += new System.EventHandler(this.btnToolbarAmend_RT_Click);

            this.btnToolbarWithdraw_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarWithdraw_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarWithdraw_RT.BackgroundImage")));
            this.btnToolbarWithdraw_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarWithdraw_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarWithdraw_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarWithdraw_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarWithdraw_RT.Location = new System.Drawing.Point(171, 3);
            this.btnToolbarWithdraw_RT.Name = "btnToolbarWithdraw_RT";
            this.btnToolbarWithdraw_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarWithdraw_RT.TabIndex = 25;
            this.btnToolbarWithdraw_RT.Tag = "#NoSkinTag#";
            this.btnToolbarWithdraw_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarWithdraw_RT.UseVisualStyleBackColor = false;
            this.btnToolbarWithdraw_RT.Click += new System.EventHandler(this.btnToolbarWithdraw_RT_Click);

            this.btnToolbarOrderList_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarOrderList_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarOrderList_RT.BackgroundImage")));
            this.btnToolbarOrderList_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarOrderList_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarOrderList_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarOrderList_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarOrderList_RT.Location = new System.Drawing.Point(227, 3);
            this.btnToolbarOrderList_RT.Name = "btnToolbarOrderList_RT";
            this.btnToolbarOrderList_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarOrderList_RT.TabIndex = 23;
            this.btnToolbarOrderList_RT.Tag = "#NoSkinTag#";
            this.btnToolbarOrderList_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarOrderList_RT.UseVisualStyleBackColor = false;
            this.btnToolbarOrderList_RT.Click += new System.EventHandler(this.btnToolbarOrderList_RT_Click);

            this.btnToolbarTradeList_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarTradeList_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarTradeList_RT.BackgroundImage")));
            this.btnToolbarTradeList_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarTradeList_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarTradeList_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarTradeList_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarTradeList_RT.Location = new System.Drawing.Point(283, 3);
            this.btnToolbarTradeList_RT.Name = "btnToolbarTradeList_RT";
            this.btnToolbarTradeList_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarTradeList_RT.TabIndex = 22;
            this.btnToolbarTradeList_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarTradeList_RT.UseVisualStyleBackColor = false;
            this.btnToolbarTradeList_RT.Click += new System.EventHandler(this.btnToolbarTradeList_RT_Click);

            this.btnToolbarPortfolio_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarPortfolio_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarPortfolio_RT.BackgroundImage")));
            this.btnToolbarPortfolio_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarPortfolio_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarPortfolio_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarPortfolio_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarPortfolio_RT.Location = new System.Drawing.Point(339, 3);
            this.btnToolbarPortfolio_RT.Name = "btnToolbarPortfolio_RT";
            this.btnToolbarPortfolio_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarPortfolio_RT.TabIndex = 24;
            this.btnToolbarPortfolio_RT.Tag = "#NoSkinTag#";
            this.btnToolbarPortfolio_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarPortfolio_RT.UseVisualStyleBackColor = false;
            this.btnToolbarPortfolio_RT.Click += new System.EventHandler(this.btnToolbarPortfolio_RT_Click);

            this.btnToolbarReportLOE_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarReportLOE_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarReportLOE_RT.BackgroundImage")));
            this.btnToolbarReportLOE_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarReportLOE_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarReportLOE_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarReportLOE_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarReportLOE_RT.Location = new System.Drawing.Point(395, 3);
            this.btnToolbarReportLOE_RT.Name = "btnToolbarReportLOE_RT";
            this.btnToolbarReportLOE_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarReportLOE_RT.TabIndex = 35;
            this.btnToolbarReportLOE_RT.Tag = "#NoSkinTag#";
            this.btnToolbarReportLOE_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarReportLOE_RT.UseVisualStyleBackColor = false;
            this.btnToolbarReportLOE_RT.Click += new System.EventHandler(this.btnToolbarReportLOE_RT_Click);

            this.btnAdvBuy.BackColor = System.Drawing.Color.DimGray;
            this.btnAdvBuy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdvBuy.BackgroundImage")));
            this.btnAdvBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdvBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvBuy.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvBuy.ForeColor = System.Drawing.Color.White;
            this.btnAdvBuy.Location = new System.Drawing.Point(451, 3);
            this.btnAdvBuy.Name = "btnAdvBuy";
            this.btnAdvBuy.Size = new System.Drawing.Size(50, 52);
            this.btnAdvBuy.TabIndex = 41;
            this.btnAdvBuy.Tag = "#NoSkinTag#";
            this.btnAdvBuy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAdvBuy.UseVisualStyleBackColor = false;
            this.btnAdvBuy.Click += new System.EventHandler(this.btnAdvBuy_Click);

            this.btnAdvSell.BackColor = System.Drawing.Color.DimGray;
            this.btnAdvSell.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdvSell.BackgroundImage")));
            this.btnAdvSell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdvSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvSell.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvSell.ForeColor = System.Drawing.Color.White;
            this.btnAdvSell.Location = new System.Drawing.Point(507, 3);
            this.btnAdvSell.Name = "btnAdvSell";
            this.btnAdvSell.Size = new System.Drawing.Size(50, 52);
            this.btnAdvSell.TabIndex = 42;
            this.btnAdvSell.Tag = "#NoSkinTag#";
            this.btnAdvSell.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAdvSell.UseVisualStyleBackColor = false;
            this.btnAdvSell.Click += new System.EventHandler(this.btnAdvSell_Click);

            this.btnApproval.BackColor = System.Drawing.Color.DimGray;
            this.btnApproval.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApproval.BackgroundImage")));
            this.btnApproval.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnApproval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApproval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApproval.ForeColor = System.Drawing.Color.White;
            this.btnApproval.Location = new System.Drawing.Point(563, 3);
            this.btnApproval.Name = "btnApproval";
            this.btnApproval.Size = new System.Drawing.Size(50, 52);
            this.btnApproval.TabIndex = 44;
            this.btnApproval.Tag = "#NoSkinTag#";
            this.btnApproval.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnApproval.UseVisualStyleBackColor = false;
            this.btnApproval.Click += new System.EventHandler(this.btnApproval_Click);

            this.separatorControl3.AutoSizeMode = true;
            this.separatorControl3.BackColor = System.Drawing.Color.Transparent;
            this.separatorControl3.LineAlignment = DevExpress.XtraEditors.Alignment.Center;
            this.separatorControl3.LineColor = System.Drawing.Color.Gray;
            this.separatorControl3.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl3.LineThickness = 1;
            this.separatorControl3.Location = new System.Drawing.Point(448, 0);
            this.separatorControl3.Margin = new System.Windows.Forms.Padding(0);
            this.separatorControl3.Name = "separatorControl3";
            this.separatorControl3.Size = new System.Drawing.Size(19, 52);
            this.separatorControl3.TabIndex = 30;

            this.btnToolbarBuyNego_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarBuyNego_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarBuyNego_RT.BackgroundImage")));
            this.btnToolbarBuyNego_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarBuyNego_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarBuyNego_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarBuyNego_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarBuyNego_RT.Location = new System.Drawing.Point(470, 3);
            this.btnToolbarBuyNego_RT.Name = "btnToolbarBuyNego_RT";
            this.btnToolbarBuyNego_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarBuyNego_RT.TabIndex = 36;
            this.btnToolbarBuyNego_RT.Tag = "#NoSkinTag#";
            this.btnToolbarBuyNego_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarBuyNego_RT.UseVisualStyleBackColor = false;
            this.btnToolbarBuyNego_RT.Visible = false;
            this.btnToolbarBuyNego_RT.Click += new System.EventHandler(this.btnToolbarBuyNego_RT_Click);

            this.btnToolbarSellNego_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarSellNego_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarSellNego_RT.BackgroundImage")));
            this.btnToolbarSellNego_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarSellNego_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarSellNego_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarSellNego_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarSellNego_RT.Location = new System.Drawing.Point(526, 3);
            this.btnToolbarSellNego_RT.Name = "btnToolbarSellNego_RT";
            this.btnToolbarSellNego_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarSellNego_RT.TabIndex = 38;
            this.btnToolbarSellNego_RT.Tag = "#NoSkinTag#";
            this.btnToolbarSellNego_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarSellNego_RT.UseVisualStyleBackColor = false;
            this.btnToolbarSellNego_RT.Visible = false;
            this.btnToolbarSellNego_RT.Click += new System.EventHandler(this.btnToolbarSellNego_RT_Click);

            this.btnToolbarNegoList_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarNegoList_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarNegoList_RT.BackgroundImage")));
            this.btnToolbarNegoList_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarNegoList_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarNegoList_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarNegoList_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarNegoList_RT.Location = new System.Drawing.Point(582, 3);
            this.btnToolbarNegoList_RT.Name = "btnToolbarNegoList_RT";
            this.btnToolbarNegoList_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarNegoList_RT.TabIndex = 39;
            this.btnToolbarNegoList_RT.Tag = "#NoSkinTag#";
            this.btnToolbarNegoList_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarNegoList_RT.UseVisualStyleBackColor = false;
            this.btnToolbarNegoList_RT.Click += new System.EventHandler(this.btnToolbarNegoList_RT_Click);

            this.separatorControl5.AutoSizeMode = true;
            this.separatorControl5.BackColor = System.Drawing.Color.Transparent;
            this.separatorControl5.LineAlignment = DevExpress.XtraEditors.Alignment.Center;
            this.separatorControl5.LineColor = System.Drawing.Color.Gray;
            this.separatorControl5.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            this.separatorControl5.LineThickness = 1;
            this.separatorControl5.Location = new System.Drawing.Point(635, 0);
            this.separatorControl5.Margin = new System.Windows.Forms.Padding(0);
            this.separatorControl5.Name = "separatorControl5";
            this.separatorControl5.Size = new System.Drawing.Size(19, 52);
            this.separatorControl5.TabIndex = 37;

            this.btnToolbarWHome_RT.BackColor = System.Drawing.Color.DimGray;
            this.btnToolbarWHome_RT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolbarWHome_RT.BackgroundImage")));
            this.btnToolbarWHome_RT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToolbarWHome_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToolbarWHome_RT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToolbarWHome_RT.ForeColor = System.Drawing.Color.White;
            this.btnToolbarWHome_RT.Location = new System.Drawing.Point(657, 3);
            this.btnToolbarWHome_RT.Name = "btnToolbarWHome_RT";
            this.btnToolbarWHome_RT.Size = new System.Drawing.Size(50, 52);
            this.btnToolbarWHome_RT.TabIndex = 26;
            this.btnToolbarWHome_RT.Tag = "#NoSkinTag#";
            this.btnToolbarWHome_RT.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnToolbarWHome_RT.UseVisualStyleBackColor = false;
            this.btnToolbarWHome_RT.Click += new System.EventHandler(this.btnToolbarWHome_RT_Click);
            this.lblClientMargin.AutoSize = true;
            this.lblClientMargin.BackColor = System.Drawing.Color.Red;
            this.lblClientMargin.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblClientMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientMargin.ForeColor = System.Drawing.Color.White;
            this.lblClientMargin.Location = new System.Drawing.Point(100, 58);
            this.lblClientMargin.Margin = new System.Windows.Forms.Padding(100, 0, 3, 0);
            this.lblClientMargin.Name = "lblClientMargin";
            this.lblClientMargin.Padding = new System.Windows.Forms.Padding(2);
            this.lblClientMargin.Size = new System.Drawing.Size(85, 17);
            this.lblClientMargin.TabIndex = 43;
            this.lblClientMargin.Text = "Client Margin";
            this.lblClientMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClientMargin.Visible = false;
            this.lblClientMargin.Click += new System.EventHandler(this.lblClientMargin_Click);

            this.panel4.Controls.Add(this.gridIndexCurrency);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(903, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(459, 59);
            this.panel4.TabIndex = 21;

            this.gridIndexCurrency.AutoResizeCols = true;
            this.gridIndexCurrency.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
                new iGColPattern() { Key = "NameIndex", Text = "NameIndex", Width = 151 },
                new iGColPattern() { CellStyle = this.iGCellStyleDesign1, Key = "RateIndex", Text = "RateIndex", Width = 110 },
                new iGColPattern() { CellStyle = this.gridIndexCurrencyCol2CellStyle, ColHdrStyle = this.gridIndexCurrencyCol2ColHdrStyle, Key = "NameCurr", Text = "NameCurr", Width = 115 },
                new iGColPattern() { CellStyle = this.gridIndexCurrencyCol3CellStyle, ColHdrStyle = this.gridIndexCurrencyCol3ColHdrStyle, Key = "RateCurr", Text = "RateCurr", Width = 79 }
            });

            this.gridIndexCurrency.DefaultAutoGroupRow.Height = 18;
            this.gridIndexCurrency.DefaultRow.Height = 18;
            this.gridIndexCurrency.DefaultRow.NormalCellHeight = 18;
            this.gridIndexCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridIndexCurrency.EnsureVisibleAutoHScroll = false;
            this.gridIndexCurrency.EnsureVisibleAutoVScroll = false;
            this.gridIndexCurrency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridIndexCurrency.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridIndexCurrency.Header.Height = 21;
            this.gridIndexCurrency.Header.Visible = false;
            this.gridIndexCurrency.HighlightSelCells = false;
            this.gridIndexCurrency.HScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Never;
            this.gridIndexCurrency.Location = new System.Drawing.Point(0, 0);
            this.gridIndexCurrency.Name = "gridIndexCurrency";
            this.gridIndexCurrency.ReadOnly = true;
            this.gridIndexCurrency.Rows.AddRange(new EvteRio.Windows.iGridLib.iGRowPattern[] {
                new EvteRio.Windows.iGridLib.iGRowPattern(),
                new EvteRio.Windows.iGridLib.iGRowPattern(),
                new EvteRio.Windows.iGridLib.iGRowPattern()},
                new EvteRio.Windows.iGridLib.iGCellPattern[] {
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern()});
            this.gridIndexCurrency.Size = new System.Drawing.Size(459, 59);
            this.gridIndexCurrency.TabIndex = 19;
            this.gridIndexCurrency.Tag = "OERows";
            this.gridIndexCurrency.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Never;
            this.gridIndexCurrency.CellDoubleClick += new EvteRio.Windows.iGridLib.iGCellDoubleClickEventHandler(this.gridIndexCurrency_CellDoubleClick);

            this.signalBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.signalBar.BackgroundStyle = SignalStrengthBackgroundStyle.Emboss;
            this.signalBar.BarLayout = SignalStrengthLayout.Ascending;
            this.signalBar.BarSpacing = 2;
            this.signalBar.BarStepSize = 20;
            this.signalBar.CenterGradientColor = Color.WhiteSmoke;
            this.signalBar.EmptyBarColor = Color.Gray;
            this.signalBar.GoodSignalColor = Color.ForestGreen;
            this.signalBar.GoodSignalThreshold = 3f;
            this.signalBar.Location = new System.Drawing.Point(247, 5);
            this.signalBar.MaximumValue = 5f;
            this.signalBar.MinimumValue = 1f;
            this.signalBar.Name = "signalBar";
            this.signalBar.NoSignalColor = Color.White;
            this.signalBar.NoSignalThreshold = 0f;
            this.signalBar.NumberOfBars = 5;
            this.signalBar.PoorSignalColor = Color.Yellow;
            this.signalBar.PoorSignalThreshold = 2f;
            this.signalBar.Size = new System.Drawing.Size(37, 20);
            this.signalBar.SmallBarHeight = 5;
            this.signalBar.UseSolidBars = false;
            this.signalBar.Value = 0f;
            this.signalBar.WeakSignalColor = Color.Red;
            this.signalBar.WeakSignalThreshold = 1f;
            this.signalBar.XColor = Color.Red;
            this.signalBar.XIfNoSignal = true;
            this.signalBar.XWidth = 1.5f;

            this.lblTime.Anchor = System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Right;
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.Location = new System.Drawing.Point(186, 10);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(55, 15);
            this.lblTime.TabIndex = 38;
            this.lblTime.Text = "00:00:00";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.gridIndexTicker);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(0, 475);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1362, 24);
            this.panel1.TabIndex = 14;
            this.gridIndexTicker.AutoWidthColMode = EvteRio.Windows.iGridLib.iGAutoWidthColMode.Header;
            this.gridIndexTicker.BorderColor = System.Drawing.Color.White;
            this.gridIndexTicker.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.RaisedThick;
            this.gridIndexTicker.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
                new iGColPattern() { CellStyle = this.gridIndexTickerCol0CellStyle, ColHdrStyle = this.gridIndexTickerCol0ColHdrStyle, Key = "idxText", MinWidth = 0, Text = "idxText", Width = 40 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol1CellStyle, ColHdrStyle = this.gridIndexTickerCol1ColHdrStyle, Key = "currentindex", MinWidth = 0, Text = "currentindex", Width = 60 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol2CellStyle, ColHdrStyle = this.gridIndexTickerCol2ColHdrStyle, Key = "changeindex", MinWidth = 0, Text = "changeindex", Width = 50 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol3CellStyle, ColHdrStyle = this.gridIndexTickerCol3ColHdrStyle, Key = "changepersen", MinWidth = 0, Text = "changepersen", Width = 60 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol4CellStyle, ColHdrStyle = this.gridIndexTickerCol4ColHdrStyle, Key = "oText", MinWidth = 0, Text = "oText", Width = 25 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol5CellStyle, ColHdrStyle = this.gridIndexTickerCol5ColHdrStyle, Key = "open", MinWidth = 0, Text = "open", Width = 60 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol6CellStyle, ColHdrStyle = this.gridIndexTickerCol6ColHdrStyle, Key = "hText", MinWidth = 0, Text = "hText", Width = 26 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol7CellStyle, ColHdrStyle = this.gridIndexTickerCol7ColHdrStyle, Key = "high", MinWidth = 0, Text = "high", Width = 60 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol8CellStyle, ColHdrStyle = this.gridIndexTickerCol8ColHdrStyle, Key = "lText", MinWidth = 0, Text = "lText", Width = 26 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol9CellStyle, ColHdrStyle = this.gridIndexTickerCol9ColHdrStyle, Key = "low", MinWidth = 0, Text = "low", Width = 60 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol10CellStyle, ColHdrStyle = this.gridIndexTickerCol10ColHdrStyle, Key = "cText", MinWidth = 0, Text = "cText", Width = 30 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol11CellStyle, ColHdrStyle = this.gridIndexTickerCol11ColHdrStyle, Key = "close", MinWidth = 0, Text = "close", Width = 60 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol12CellStyle, ColHdrStyle = this.gridIndexTickerCol12ColHdrStyle, Key = "fText", MinWidth = 0, Text = "fText", Width = 30 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol13CellStyle, ColHdrStyle = this.gridIndexTickerCol13ColHdrStyle, Key = "freq", MinWidth = 0, Text = "freq", Width = 60 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol14CellStyle, ColHdrStyle = this.gridIndexTickerCol14ColHdrStyle, Key = "volText", MinWidth = 0, Text = "volText", Width = 30 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol15CellStyle, ColHdrStyle = this.gridIndexTickerCol15ColHdrStyle, Key = "vol", MinWidth = 0, Text = "vol", Width = 70 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol16CellStyle, ColHdrStyle = this.gridIndexTickerCol16ColHdrStyle, Key = "valText", MinWidth = 0, Text = "valText", Width = 30 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol17CellStyle, ColHdrStyle = this.gridIndexTickerCol17ColHdrStyle, Key = "val", MinWidth = 0, Text = "val", Width = 70 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol18CellStyle, ColHdrStyle = this.gridIndexTickerCol18ColHdrStyle, Key = "up", Text = "up", Visible = false, Width = 0 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol19CellStyle, ColHdrStyle = this.gridIndexTickerCol19ColHdrStyle, Key = "down", Text = "down", Visible = false, Width = 0 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol20CellStyle, ColHdrStyle = this.gridIndexTickerCol20ColHdrStyle, Key = "nochange", Text = "nochange", Visible = false, Width = 0 },
                new iGColPattern() { CellStyle = this.gridIndexTickerCol21CellStyle, ColHdrStyle = this.gridIndexTickerCol21ColHdrStyle, Width = 34 }});
            this.gridIndexTicker.DefaultAutoGroupRow.Height = 18;
            this.gridIndexTicker.DefaultRow.Height = 18;
            this.gridIndexTicker.DefaultRow.NormalCellHeight = 18;
            this.gridIndexTicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridIndexTicker.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridIndexTicker.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.None;
            this.gridIndexTicker.Header.Height = 22;
            this.gridIndexTicker.Header.Visible = false;
            this.gridIndexTicker.HighlightSelCells = false;
            this.gridIndexTicker.HScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Never;
            this.gridIndexTicker.Location = new System.Drawing.Point(0, 0);
            this.gridIndexTicker.Name = "gridIndexTicker";
            this.gridIndexTicker.ReadOnly = true;
            this.gridIndexTicker.Rows.AddRange(new EvteRio.Windows.iGridLib.iGRowPattern[] {
                new EvteRio.Windows.iGridLib.iGRowPattern()},
                new EvteRio.Windows.iGridLib.iGCellPattern[] {
                new EvteRio.Windows.iGridLib.iGCellPattern(),
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "IDX :" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "O :" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "H :" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "L :" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "C :" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "|    FREQ :" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "VOL :" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "VAL :" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern() { Value = "0" },
                new EvteRio.Windows.iGridLib.iGCellPattern()});
            this.gridIndexTicker.Size = new System.Drawing.Size(1362, 24);
            this.gridIndexTicker.TabIndex = 17;
            this.gridIndexTicker.UseXPStyles = false;
            this.gridIndexTicker.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Never;
            this.gridIndexTicker.CellClick += new EvteRio.Windows.iGridLib.iGCellClickEventHandler(this.gridIndexTicker_CellClick);

            this.lblTsTradingStatus.AutoSize = true;
            this.lblTsTradingStatus.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTsTradingStatus.Location = new System.Drawing.Point(1176, 287);
            this.lblTsTradingStatus.Name = "lblTsTradingStatus";
            this.lblTsTradingStatus.Size = new System.Drawing.Size(42, 14);
            this.lblTsTradingStatus.TabIndex = 0;
            this.lblTsTradingStatus.Text = "TRADE";
            this.lblTsTradingStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTsTradingStatus.Visible = false;
            this.lblJats.AutoSize = true;
            this.lblJats.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJats.Location = new System.Drawing.Point(1112, 300);
            this.lblJats.Name = "lblJats";
            this.lblJats.Size = new System.Drawing.Size(34, 14);
            this.lblJats.TabIndex = 1;
            this.lblJats.Text = "JATS";
            this.lblJats.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJats.Visible = false;
            this.lblTS.AutoSize = true;
            this.lblTS.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTS.Location = new System.Drawing.Point(1071, 287);
            this.lblTS.Name = "lblTS";
            this.lblTS.Size = new System.Drawing.Size(21, 14);
            this.lblTS.TabIndex = 2;
            this.lblTS.Text = "TR";
            this.lblTS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTS.Visible = false;
            this.lblMIS.AutoSize = true;
            this.lblMIS.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMIS.Location = new System.Drawing.Point(1034, 282);
            this.lblMIS.Name = "lblMIS";
            this.lblMIS.Size = new System.Drawing.Size(31, 14);
            this.lblMIS.TabIndex = 3;
            this.lblMIS.Text = "MKT";
            this.lblMIS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMIS.Visible = false;
            this.lblMH.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMH.Location = new System.Drawing.Point(971, 277);
            this.lblMH.Name = "lblMH";
            this.lblMH.Size = new System.Drawing.Size(33, 24);
            this.lblMH.TabIndex = 18;
            this.lblMH.Text = "HIS";
            this.lblMH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMH.Visible = false;
            this.lblMH.Click += new System.EventHandler(this.lblMH_Click);
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Controls.Add(this.lblImageNewRenbevexNews);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.ForeColor = System.Drawing.Color.Yellow;
            this.panel2.Location = new System.Drawing.Point(0, 454);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1362, 21);
            this.panel2.TabIndex = 15;

            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.news2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.news1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSeparator, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1360, 19);
            this.tableLayoutPanel1.TabIndex = 2;

            this.news2.AutoSize = true;
            this.news2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.news2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.news2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.news2.ForeColor = System.Drawing.Color.White;
            this.news2.Location = new System.Drawing.Point(688, 0);
            this.news2.Name = "news2";
            this.news2.Size = new System.Drawing.Size(669, 19);
            this.news2.TabIndex = 1;
            this.news2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.news2.Click += new System.EventHandler(this.news2_Click);

            this.news1.AutoSize = true;
            this.news1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.news1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.news1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.news1.ForeColor = System.Drawing.Color.White;
            this.news1.Location = new System.Drawing.Point(3, 0);
            this.news1.Name = "news1";
            this.news1.Size = new System.Drawing.Size(669, 19);
            this.news1.TabIndex = 0;
            this.news1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.news1.Click += new System.EventHandler(this.news1_Click);

            this.labelSeparator.AutoSize = true;
            this.labelSeparator.BackColor = System.Drawing.Color.White;
            this.labelSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSeparator.Location = new System.Drawing.Point(678, 0);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(4, 19);
            this.labelSeparator.TabIndex = 2;

            this.lblImageNewRenbevexNews.BackColor = System.Drawing.Color.Red;
            this.lblImageNewRenbevexNews.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImageNewRenbevexNews.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImageNewRenbevexNews.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImageNewRenbevexNews.ForeColor = System.Drawing.Color.White;
            this.lblImageNewRenbevexNews.Name = "lblImageNewRenbevexNews";
            this.lblImageNewRenbevexNews.Size = new System.Drawing.Size(40, 19);
            this.lblImageNewRenbevexNews.Text = "NEW";
            this.lblImageNewRenbevexNews.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblImageNewRenbevexNews.Visible = false;
            this.lblImageNewRenbevexNews.Click += new System.EventHandler(this.lblImageNewRenbevexNews_Click);

            this.indexTickerBGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.indexTickerBGWorker_DoWork);

            this.indexTimer.Interval = 600;
            this.indexTimer.Tick += new System.EventHandler(this.indexTimer_Tick);
            this.tgReloginBGWorker.DoWork += new DoWorkEventHandler(this.tgReloginBGWorker_DoWork);
            this.migReloginBGWorker.DoWork += new DoWorkEventHandler(this.migReloginBGWorker_DoWork);
            this.tmrMsgFromTs.Enabled = true;
            this.tmrMsgFromTs.Interval = 300;
            this.tmrMsgFromTs.Tick += new System.EventHandler(this.tmrMsgFromTs_Tick);

            this.appTimeTimer.Enabled = true;
            this.appTimeTimer.Interval = 1000;
            this.appTimeTimer.Tick += new System.EventHandler(this.appTimeTimer_Tick);

            this.tmrSessionHelper.Enabled = true;
            this.tmrSessionHelper.Interval = 1000;
            this.tmrSessionHelper.Tick += new System.EventHandler(this.tmrSessionHelper_Tick);
            this.ctxW4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.saveToolStripMenuItem,
                this.loadWorkspace4ToolStripMenuItem});
            this.ctxW4.Name = "ctxSaveW4";
            this.ctxW4.Size = new System.Drawing.Size(171, 48);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.saveToolStripMenuItem.Text = "Save Workspace 4";
            this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // loadWorkspace4ToolStripMenuItem
            // 
            this.loadWorkspace4ToolStripMenuItem.Name = "loadWorkspace4ToolStripMenuItem";
            this.loadWorkspace4ToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.loadWorkspace4ToolStripMenuItem.Text = "Load Workspace 4";
            this.loadWorkspace4ToolStripMenuItem.Click += new EventHandler(this.loadWorkspace4ToolStripMenuItem_Click);
            // 
            // ctxW5
            // 
            this.ctxW5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItem40,
                this.loadWorkspace5ToolStripMenuItem});
            this.ctxW5.Name = "ctxSaveW4";
            this.ctxW5.Size = new System.Drawing.Size(171, 48);
            // 
            // toolStripMenuItem40
            // 
            this.toolStripMenuItem40.Name = "toolStripMenuItem40";
            this.toolStripMenuItem40.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem40.Text = "Save Workspace 5";
            this.toolStripMenuItem40.Click += new EventHandler(this.toolStripMenuItem40_Click);
            // 
            // loadWorkspace5ToolStripMenuItem
            // 
            this.loadWorkspace5ToolStripMenuItem.Name = "loadWorkspace5ToolStripMenuItem";
            this.loadWorkspace5ToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.loadWorkspace5ToolStripMenuItem.Text = "Load Workspace 5";
            this.loadWorkspace5ToolStripMenuItem.Click += new EventHandler(this.loadWorkspace5ToolStripMenuItem_Click);

            this.tmrNotificationMcFs.Enabled = true;
            this.tmrNotificationMcFs.Interval = 3000;
            this.tmrNotificationMcFs.Tick += new System.EventHandler(this.tmrNotificationMcFs_Tick);

            this.tmrMigPinger.Enabled = true;
            this.tmrMigPinger.Interval = 3000;
            this.tmrMigPinger.Tick += new EventHandler(tmrMigPinger_Tick);

            this.tmrPing.Enabled = true;
            this.tmrPing.Interval = 3000;
            this.tmrPing.Tick += new EventHandler(tmrPing_Tick);

            this.snapFormExtender1.Distance = 16;
            this.snapFormExtender1.Form = this;

            // 
            // defaultLookAndFeel1
            // 
            
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "DevExpress Dark Style";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.menuFile_O,
            this.menuChangePassword_O,
            this.barSubItem3,
            this.barSubItem4,
            this.barSubItem5,
            this.barSubItem6,
            this.menuChangePIN_O,
            this.menuFileOpen_O,
            this.menuOpenWorkspace_O,
            this.menuOpenDefWorkspace_O,
            this.menuOpenWorkspace1_O,
            this.menuOpenWorkspace2_O,
            this.menuOpenWorkspace3_O,
            this.menuOpenWorkspace4_O,
            this.menuOpenWorkspace5_O,
            this.menuSaveDefWorkspace_O,
            this.menuSaveWorkspace4_O,
            this.menuSaveWorkspace5_O,
            this.menuPreferences_O,
            this.menuLogout_O,
            this.menuExit_O,
            this.barToggleSwitchItem1,
            this.menuTransaction_O,
            this.menuLoginPin2_O,
            this.mnuLogoutPin2_O,
            this.menuTransBuy_O,
            this.menuTransSell_O,
            this.menuTransWithdraw_O,
            this.menuTransOrderList_O,
            this.menuTransTradeList_O,
            this.menuTransPortfolio_O,
            this.menuCashDeposit_O,
            this.menuCashWithdrawal_O,
            this.menuCashWithdrawalList_O,
            this.menuReport_O,
            this.menuReportListOfOrder_O,
            this.menuListOfExecute_O,
            this.menuOrder_O,
            this.menuOrderOrderBook_O,
            this.menuTimeOrderBid_O,
            this.menuTimeOrderOffer_O,
            this.menuOrderTracking_O,
            this.menuNonRegularOrderList_O,
            this.menuTrade_O,
            this.menuRunningTrade_O,
            this.menuDualRunningTrade_O,
            this.menuStockTrade_O,
            this.menuTradeBook_O,
            this.menuStockBrokerSummary_O,
            this.menuBrokerSummary_O,
            this.menuTradingSummary_O,
            this.menuQuotes_O,
            this.menuStockInterest_O,
            this.menuStockListByGroup_O,
            this.menuSectorAgriculture_O,
            this.menuSectorBasicIndustry_O,
            this.menuSectorComposite_O,
            this.menuSectoralIndices_O,
            this.menuIndicesTick_O,
            this.menuQuotesWarrant_O,
            this.menuQuotesRight_O,
            this.menuRegionalIndices_O,
            this.menuQuotesCurrency_O,
            this.menuCorporateAction_O,
            this.menuRanking_O,
            this.menuStockRanking_O,
            this.menuBrokerRanking_O,
            this.menuHistory_O,
            this.menuAnalysis_O,
            this.menuDailyReport_O,
            this.menuStockReport_O,
            this.menuHistoricalChart_O,
            this.menuDailyChart_O,
            this.menuIdxNews_O,
            this.menuDailyNews_O,
            this.menuResearch_O,
            this.menuCompanyProfile_O,
            this.menuRemarkInfo_O,
            this.menuMarginableStock_O,
            this.menuUnmarginableStock_O,
            this.menuRemarks2_O,
            this.menuHelp_O,
            this.menuShortcut_O,
            this.menuManual_O,
            this.menuAbout_O,
            this.barButtonItem1,
            this.menuRunningTradeB_O,
            this.barButtonItem2,
            this.menuSectorConsumer_O,
            this.menuSectorFinance_O,
            this.menuSectorInfrastructure_O,
            this.Manufacture,
            this.menuSectorMining_O,
            this.menuSectorMiscellaneousIndustry_O,
            this.menuSectorProperty_O,
            this.menuSectorTrade_O,
            this.menuSectorBisnis27_O,
            this.menuSectorDBX_O,
            this.menuSectorJIslamicIndex_O,
            this.menuSectorKompas100_O,
            this.menuSectorLQ45_O,
            this.menuSectorMBX_O,
            this.menuSectorPefindo25_O,
            this.menuSectorSriKehati_O,
            this.HistoricalIndex,
            this.HistoricalStock,
            this.HistoricalBrokerRank,
            this.HistoricalStockRank,
            this.HistoricalBrokerTrans,
            this.HistoricalStockTrans,
            this.menuSectorManufacture_O,
            this.barSubItem1,
            this.menuFileSaveHome_O,
            this.menuFileSavePersonal_O,
            this.menuTransaction_R,
            this.menuLoginPin2_R,
            this.mnuLogoutPin2_R,
            this.mnuBuy_R,
            this.mnuSell_R,
            this.mnuAmendRegular_R,
            this.mnuWithdraw_R,
            this.mnuNegdealBuy_R,
            this.mnuNegdealSell_R,
            this.mnuAdvBuy_R,
            this.mnuAdvSell_R,
            this.mnuOrderList_R,
            this.mnuTradeList_R,
            this.mnuPortfolio_R,
            this.mnuLimitTrading_R,
            this.barButtonItem3,
            this.barSubItem7,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.menuReport_R,
            this.menuReport_ListofOrder_R,
            this.menuReport_ListofExecuted_R,
            this.menuReport_ClientStockPosition_R,
            this.menuReport_ClientSharePosition_R,
            this.barButtonItem11,
            this.barSubItem8,
            this.barButtonItem12,
            this.barButtonItem13,
            this.barButtonItem14,
            this.barButtonItem15,
            this.barButtonItem16,
            this.menuTransAmend_O,
            this.mnuNegdealList_R,
            this.manuAboutBandwith,
            this.menuCloseAll_O,
            this.barButtonItem7,
            this.menuStockSummary_O,
            this.menuIPO_O,
            this.menuOpenDefWorkspaceHome_O,
            this.menuOpenDefWorkspacePersonal_O,
            this.menuShortcutKey_O,
            this.menuIQPlusNews_O,
            this.barSubItem2,
            this.barButtonTickerShow,
            this.barButtonTickerClose,
            this.menuFileSave_O,
            this.barSubItem10,
            this.menuFileSaveMonitoring_O,
            this.menuFileSaveTrading_O,
            this.menuFileSaveAnalysis_O,
            this.menuFileSaveFocus_O,
            this.barButtonItem8,
            this.menuIDXBasic,
            this.menuIDXCyclicals,
            this.menuIDXEnergy,
            this.menuIDXFinancials,
            this.menuIDXHealth,
            this.menuIDXIndustry,
            this.menuIDXInfra,
            this.menuIDXNonCyc,
            this.menuIDXProperty,
            this.menuIDXTechno,
            this.menuIDXTrans,
            this.menuTransNetSummary_O,
            this.menuAccelerationBoard_OLT,
            this.menuWarning_RM,
            this.menuAccelerationBoard_RM,
            this.menuStockListBySector,
            this.menuSectorIDXBasic,
            this.menuSectorIDXCyc,
            this.menuSectorIDXEnergy,
            this.menuSectorIDXFinancials,
            this.menuSectorIDXHealthCare,
            this.menuSectorIDXIndustry,
            this.menuSectorIDXInfra,
            this.menuSectorIDXNonCyc,
            this.menuSectorIDXProperty,
            this.menuSectorIDXTechno,
            this.menuSectorIDXTransportation,
            this.barButtonItem9,
            this.menuSuspendStock_OLT,
            this.menuSuspendStock_RT,
            this.menuWatchlistStock_OLT,
            this.menuWatchlistStock_RT,
            this.mnuMarketOrder_R,
            this.menuMarketOrderBuy_RM,
            this.menuMarketOrderSell_RM,
            this.menuReport_ClientMarginRatio_R,
            this.menuTradingSummaryHistorical_O,
            this.historicalTradingSummary,
            this.menuStockListByBoard,
            this.menuByBoardMBX_O,
            this.menuByBoardDBX_O,
            this.menuByBoardACCEL_O,
            this.menuByBoardX_O,
            this.menuStockWarning,
            this.mnuStockWarningWatchlist,
            this.mnuStockWarningSpecialNotation,
            this.mnuStockWarningStockSuspend,
            this.mnuStockWarningAccel,
            this.mnuStockWarningStkSuspend,
            this.mnuQuoteStockByGroupMarginableStock});
            this.barManager1.MaxItemId = 218;

            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        }
    }
}
