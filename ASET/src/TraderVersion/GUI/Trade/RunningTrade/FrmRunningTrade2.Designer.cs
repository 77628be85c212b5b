namespace TraderVersion.GUI.Trade.RunningTrade
{
    partial class FrmRunningTrade2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.Label lblBuyer;
        private System.Windows.Forms.TextBox txtBuyer;
        private System.Windows.Forms.Label lblSeller;
        private System.Windows.Forms.TextBox txtSeller;
        private EvteRio.Windows.iGridLib.iGrid gridRunningTrade;
        private EvteRio.Windows.iGridLib.iGCellStyle gridRunningTradeNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridRunningTradeNumberColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridRunningTradeTextCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridRunningTradeTextColHdrStyle;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern9 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern10 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern11 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridRunningTradeNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridRunningTradeNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridRunningTradeTextCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridRunningTradeTextColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.lblBuyer = new System.Windows.Forms.Label();
            this.txtBuyer = new System.Windows.Forms.TextBox();
            this.lblSeller = new System.Windows.Forms.Label();
            this.txtSeller = new System.Windows.Forms.TextBox();
            this.gridRunningTrade = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridRunningTrade)).BeginInit();
            this.SuspendLayout();
            // 
            // gridRunningTradeNumberCellStyle
            // 
            this.gridRunningTradeNumberCellStyle.FormatString = "{0:n0}";
            this.gridRunningTradeNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridRunningTradeNumberColHdrStyle
            // 
            this.gridRunningTradeNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridRunningTradeTextCellStyle
            // 
            this.gridRunningTradeTextCellStyle.ValueType = typeof(string);
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStock.Location = new System.Drawing.Point(3, 8);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(45, 13);
            this.lblStock.TabIndex = 0;
            this.lblStock.Text = "Stock :";
            // 
            // txtStock
            // 
            this.txtStock.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStock.Location = new System.Drawing.Point(50, 5);
            this.txtStock.MaxLength = 10;
            this.txtStock.Name = "txtStock";
            this.txtStock.Size = new System.Drawing.Size(60, 20);
            this.txtStock.TabIndex = 1;
            this.txtStock.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // lblBuyer
            // 
            this.lblBuyer.AutoSize = true;
            this.lblBuyer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBuyer.Location = new System.Drawing.Point(116, 8);
            this.lblBuyer.Name = "lblBuyer";
            this.lblBuyer.Size = new System.Drawing.Size(45, 13);
            this.lblBuyer.TabIndex = 2;
            this.lblBuyer.Text = "Buyer :";
            // 
            // txtBuyer
            // 
            this.txtBuyer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBuyer.Location = new System.Drawing.Point(162, 5);
            this.txtBuyer.MaxLength = 10;
            this.txtBuyer.Name = "txtBuyer";
            this.txtBuyer.Size = new System.Drawing.Size(40, 20);
            this.txtBuyer.TabIndex = 3;
            this.txtBuyer.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // lblSeller
            // 
            this.lblSeller.AutoSize = true;
            this.lblSeller.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSeller.Location = new System.Drawing.Point(208, 8);
            this.lblSeller.Name = "lblSeller";
            this.lblSeller.Size = new System.Drawing.Size(48, 13);
            this.lblSeller.TabIndex = 4;
            this.lblSeller.Text = "Seller :";
            // 
            // txtSeller
            // 
            this.txtSeller.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeller.Location = new System.Drawing.Point(257, 5);
            this.txtSeller.MaxLength = 10;
            this.txtSeller.Name = "txtSeller";
            this.txtSeller.Size = new System.Drawing.Size(40, 20);
            this.txtSeller.TabIndex = 5;
            this.txtSeller.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // gridRunningTrade
            // 
            this.gridRunningTrade.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern1.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern1.Key = "Time";
            iGColPattern1.Text = "Time";
            iGColPattern1.Width = 60;
            iGColPattern2.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern2.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern2.Key = "TradeNo";
            iGColPattern2.Text = "Trade No";
            iGColPattern2.Visible = false;
            iGColPattern2.Width = 60;
            iGColPattern3.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern3.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern3.Key = "Code";
            iGColPattern3.Text = "Code";
            iGColPattern3.Width = 50;
            iGColPattern4.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern4.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern4.Key = "Board";
            iGColPattern4.Text = "Brd";
            iGColPattern4.Width = 32;
            iGColPattern5.CellStyle = this.gridRunningTradeNumberCellStyle;
            iGColPattern5.ColHdrStyle = this.gridRunningTradeNumberColHdrStyle;
            iGColPattern5.Key = "Price";
            iGColPattern5.Text = "Price";
            iGColPattern5.Width = 55;
            iGColPattern6.CellStyle = this.gridRunningTradeNumberCellStyle;
            iGColPattern6.ColHdrStyle = this.gridRunningTradeNumberColHdrStyle;
            iGColPattern6.Key = "Chg";
            iGColPattern6.Text = "Chg";
            iGColPattern6.Width = 45;
            iGColPattern7.CellStyle = this.gridRunningTradeNumberCellStyle;
            iGColPattern7.ColHdrStyle = this.gridRunningTradeNumberColHdrStyle;
            iGColPattern7.Key = "Lot";
            iGColPattern7.Text = "Lot";
            iGColPattern7.Width = 60;
            iGColPattern8.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern8.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern8.Key = "BuyerType";
            iGColPattern8.Text = "BT";
            iGColPattern8.Width = 25;
            iGColPattern9.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern9.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern9.Key = "Buyer";
            iGColPattern9.Text = "Buyer";
            iGColPattern9.Width = 45;
            iGColPattern10.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern10.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern10.Key = "Seller";
            iGColPattern10.Text = "Seller";
            iGColPattern10.Width = 45;
            iGColPattern11.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern11.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern11.Key = "SellerType";
            iGColPattern11.Text = "ST";
            iGColPattern11.Width = 25;
            this.gridRunningTrade.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9,
            iGColPattern10,
            iGColPattern11});
            this.gridRunningTrade.EnsureVisibleAutoHScroll = false;
            this.gridRunningTrade.EnsureVisibleAutoVScroll = false;
            this.gridRunningTrade.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridRunningTrade.Header.Height = 21;
            this.gridRunningTrade.HighlightSelCells = false;
            this.gridRunningTrade.Location = new System.Drawing.Point(0, 31);
            this.gridRunningTrade.Name = "gridRunningTrade";
            this.gridRunningTrade.ReadOnly = true;
            this.gridRunningTrade.Size = new System.Drawing.Size(480, 369);
            this.gridRunningTrade.TabIndex = 6;
            this.gridRunningTrade.Tag = "OERows";
            // 
            // FrmRunningTrade2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 400);
            this.Controls.Add(this.gridRunningTrade);
            this.Controls.Add(this.txtSeller);
            this.Controls.Add(this.lblSeller);
            this.Controls.Add(this.txtBuyer);
            this.Controls.Add(this.lblBuyer);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblStock);
            this.Name = "FrmRunningTrade2";
            this.Text = "Running Trade";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRunningTrade2_FormClosed);
            this.Load += new System.EventHandler(this.FrmRunningTrade2_Load);
            this.LocationChanged += new System.EventHandler(this.FrmRunningTrade2_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridRunningTrade)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
