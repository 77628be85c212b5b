namespace TraderVersion.GUI.Trade
{
    partial class FrmDualRunningTrade
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitRunningTrade;
        private EvteRio.Windows.iGridLib.iGCellStyle gridRunningTradeNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridRunningTradeNumberColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridRunningTradeTextCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridRunningTradeTextColHdrStyle;
        private System.Windows.Forms.Label lblStock1;
        private System.Windows.Forms.TextBox txtStock1;
        private System.Windows.Forms.Label lblBuyer1;
        private System.Windows.Forms.TextBox txtBuyer1;
        private System.Windows.Forms.Label lblSeller1;
        private System.Windows.Forms.TextBox txtSeller1;
        private EvteRio.Windows.iGridLib.iGrid gridRunningTrade1;
        private System.Windows.Forms.Label lblStock2;
        private System.Windows.Forms.TextBox txtStock2;
        private System.Windows.Forms.Label lblBuyer2;
        private System.Windows.Forms.TextBox txtBuyer2;
        private System.Windows.Forms.Label lblSeller2;
        private System.Windows.Forms.TextBox txtSeller2;
        private EvteRio.Windows.iGridLib.iGrid gridRunningTrade2;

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
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern12 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern13 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern14 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern15 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern16 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern17 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern18 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern19 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern20 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern21 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern22 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridRunningTradeNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridRunningTradeNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridRunningTradeTextCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridRunningTradeTextColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.splitRunningTrade = new System.Windows.Forms.SplitContainer();
            this.lblStock1 = new System.Windows.Forms.Label();
            this.txtStock1 = new System.Windows.Forms.TextBox();
            this.lblBuyer1 = new System.Windows.Forms.Label();
            this.txtBuyer1 = new System.Windows.Forms.TextBox();
            this.lblSeller1 = new System.Windows.Forms.Label();
            this.txtSeller1 = new System.Windows.Forms.TextBox();
            this.gridRunningTrade1 = new EvteRio.Windows.iGridLib.iGrid();
            this.lblStock2 = new System.Windows.Forms.Label();
            this.txtStock2 = new System.Windows.Forms.TextBox();
            this.lblBuyer2 = new System.Windows.Forms.Label();
            this.txtBuyer2 = new System.Windows.Forms.TextBox();
            this.lblSeller2 = new System.Windows.Forms.Label();
            this.txtSeller2 = new System.Windows.Forms.TextBox();
            this.gridRunningTrade2 = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.splitRunningTrade)).BeginInit();
            this.splitRunningTrade.Panel1.SuspendLayout();
            this.splitRunningTrade.Panel2.SuspendLayout();
            this.splitRunningTrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRunningTrade1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRunningTrade2)).BeginInit();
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
            // splitRunningTrade
            // 
            this.splitRunningTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitRunningTrade.Location = new System.Drawing.Point(0, 0);
            this.splitRunningTrade.Name = "splitRunningTrade";
            // 
            // splitRunningTrade.Panel1
            // 
            this.splitRunningTrade.Panel1.Controls.Add(this.gridRunningTrade1);
            this.splitRunningTrade.Panel1.Controls.Add(this.txtSeller1);
            this.splitRunningTrade.Panel1.Controls.Add(this.lblSeller1);
            this.splitRunningTrade.Panel1.Controls.Add(this.txtBuyer1);
            this.splitRunningTrade.Panel1.Controls.Add(this.lblBuyer1);
            this.splitRunningTrade.Panel1.Controls.Add(this.txtStock1);
            this.splitRunningTrade.Panel1.Controls.Add(this.lblStock1);
            // 
            // splitRunningTrade.Panel2
            // 
            this.splitRunningTrade.Panel2.Controls.Add(this.gridRunningTrade2);
            this.splitRunningTrade.Panel2.Controls.Add(this.txtSeller2);
            this.splitRunningTrade.Panel2.Controls.Add(this.lblSeller2);
            this.splitRunningTrade.Panel2.Controls.Add(this.txtBuyer2);
            this.splitRunningTrade.Panel2.Controls.Add(this.lblBuyer2);
            this.splitRunningTrade.Panel2.Controls.Add(this.txtStock2);
            this.splitRunningTrade.Panel2.Controls.Add(this.lblStock2);
            this.splitRunningTrade.Size = new System.Drawing.Size(960, 400);
            this.splitRunningTrade.SplitterDistance = 478;
            this.splitRunningTrade.TabIndex = 0;
            // 
            // lblStock1
            // 
            this.lblStock1.AutoSize = true;
            this.lblStock1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStock1.Location = new System.Drawing.Point(3, 8);
            this.lblStock1.Name = "lblStock1";
            this.lblStock1.Size = new System.Drawing.Size(45, 13);
            this.lblStock1.TabIndex = 0;
            this.lblStock1.Text = "Stock :";
            // 
            // txtStock1
            // 
            this.txtStock1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStock1.Location = new System.Drawing.Point(50, 5);
            this.txtStock1.MaxLength = 10;
            this.txtStock1.Name = "txtStock1";
            this.txtStock1.Size = new System.Drawing.Size(60, 20);
            this.txtStock1.TabIndex = 1;
            this.txtStock1.TextChanged += new System.EventHandler(this.txtFilter1_TextChanged);
            // 
            // lblBuyer1
            // 
            this.lblBuyer1.AutoSize = true;
            this.lblBuyer1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBuyer1.Location = new System.Drawing.Point(116, 8);
            this.lblBuyer1.Name = "lblBuyer1";
            this.lblBuyer1.Size = new System.Drawing.Size(45, 13);
            this.lblBuyer1.TabIndex = 2;
            this.lblBuyer1.Text = "Buyer :";
            // 
            // txtBuyer1
            // 
            this.txtBuyer1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBuyer1.Location = new System.Drawing.Point(162, 5);
            this.txtBuyer1.MaxLength = 10;
            this.txtBuyer1.Name = "txtBuyer1";
            this.txtBuyer1.Size = new System.Drawing.Size(40, 20);
            this.txtBuyer1.TabIndex = 3;
            this.txtBuyer1.TextChanged += new System.EventHandler(this.txtFilter1_TextChanged);
            // 
            // lblSeller1
            // 
            this.lblSeller1.AutoSize = true;
            this.lblSeller1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSeller1.Location = new System.Drawing.Point(208, 8);
            this.lblSeller1.Name = "lblSeller1";
            this.lblSeller1.Size = new System.Drawing.Size(48, 13);
            this.lblSeller1.TabIndex = 4;
            this.lblSeller1.Text = "Seller :";
            // 
            // txtSeller1
            // 
            this.txtSeller1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeller1.Location = new System.Drawing.Point(257, 5);
            this.txtSeller1.MaxLength = 10;
            this.txtSeller1.Name = "txtSeller1";
            this.txtSeller1.Size = new System.Drawing.Size(40, 20);
            this.txtSeller1.TabIndex = 5;
            this.txtSeller1.TextChanged += new System.EventHandler(this.txtFilter1_TextChanged);
            // 
            // gridRunningTrade1
            // 
            this.gridRunningTrade1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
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
            this.gridRunningTrade1.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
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
            this.gridRunningTrade1.EnsureVisibleAutoHScroll = false;
            this.gridRunningTrade1.EnsureVisibleAutoVScroll = false;
            this.gridRunningTrade1.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridRunningTrade1.Header.Height = 21;
            this.gridRunningTrade1.HighlightSelCells = false;
            this.gridRunningTrade1.Location = new System.Drawing.Point(0, 31);
            this.gridRunningTrade1.Name = "gridRunningTrade1";
            this.gridRunningTrade1.ReadOnly = true;
            this.gridRunningTrade1.Size = new System.Drawing.Size(478, 369);
            this.gridRunningTrade1.TabIndex = 6;
            this.gridRunningTrade1.Tag = "OERows";
            // 
            // lblStock2
            // 
            this.lblStock2.AutoSize = true;
            this.lblStock2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStock2.Location = new System.Drawing.Point(3, 8);
            this.lblStock2.Name = "lblStock2";
            this.lblStock2.Size = new System.Drawing.Size(45, 13);
            this.lblStock2.TabIndex = 0;
            this.lblStock2.Text = "Stock :";
            // 
            // txtStock2
            // 
            this.txtStock2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStock2.Location = new System.Drawing.Point(50, 5);
            this.txtStock2.MaxLength = 10;
            this.txtStock2.Name = "txtStock2";
            this.txtStock2.Size = new System.Drawing.Size(60, 20);
            this.txtStock2.TabIndex = 1;
            this.txtStock2.TextChanged += new System.EventHandler(this.txtFilter2_TextChanged);
            // 
            // lblBuyer2
            // 
            this.lblBuyer2.AutoSize = true;
            this.lblBuyer2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBuyer2.Location = new System.Drawing.Point(116, 8);
            this.lblBuyer2.Name = "lblBuyer2";
            this.lblBuyer2.Size = new System.Drawing.Size(45, 13);
            this.lblBuyer2.TabIndex = 2;
            this.lblBuyer2.Text = "Buyer :";
            // 
            // txtBuyer2
            // 
            this.txtBuyer2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBuyer2.Location = new System.Drawing.Point(162, 5);
            this.txtBuyer2.MaxLength = 10;
            this.txtBuyer2.Name = "txtBuyer2";
            this.txtBuyer2.Size = new System.Drawing.Size(40, 20);
            this.txtBuyer2.TabIndex = 3;
            this.txtBuyer2.TextChanged += new System.EventHandler(this.txtFilter2_TextChanged);
            // 
            // lblSeller2
            // 
            this.lblSeller2.AutoSize = true;
            this.lblSeller2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSeller2.Location = new System.Drawing.Point(208, 8);
            this.lblSeller2.Name = "lblSeller2";
            this.lblSeller2.Size = new System.Drawing.Size(48, 13);
            this.lblSeller2.TabIndex = 4;
            this.lblSeller2.Text = "Seller :";
            // 
            // txtSeller2
            // 
            this.txtSeller2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeller2.Location = new System.Drawing.Point(257, 5);
            this.txtSeller2.MaxLength = 10;
            this.txtSeller2.Name = "txtSeller2";
            this.txtSeller2.Size = new System.Drawing.Size(40, 20);
            this.txtSeller2.TabIndex = 5;
            this.txtSeller2.TextChanged += new System.EventHandler(this.txtFilter2_TextChanged);
            // 
            // gridRunningTrade2
            // 
            this.gridRunningTrade2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern12.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern12.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern12.Key = "Time";
            iGColPattern12.Text = "Time";
            iGColPattern12.Width = 60;
            iGColPattern13.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern13.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern13.Key = "TradeNo";
            iGColPattern13.Text = "Trade No";
            iGColPattern13.Visible = false;
            iGColPattern13.Width = 60;
            iGColPattern14.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern14.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern14.Key = "Code";
            iGColPattern14.Text = "Code";
            iGColPattern14.Width = 50;
            iGColPattern15.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern15.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern15.Key = "Board";
            iGColPattern15.Text = "Brd";
            iGColPattern15.Width = 32;
            iGColPattern16.CellStyle = this.gridRunningTradeNumberCellStyle;
            iGColPattern16.ColHdrStyle = this.gridRunningTradeNumberColHdrStyle;
            iGColPattern16.Key = "Price";
            iGColPattern16.Text = "Price";
            iGColPattern16.Width = 55;
            iGColPattern17.CellStyle = this.gridRunningTradeNumberCellStyle;
            iGColPattern17.ColHdrStyle = this.gridRunningTradeNumberColHdrStyle;
            iGColPattern17.Key = "Chg";
            iGColPattern17.Text = "Chg";
            iGColPattern17.Width = 45;
            iGColPattern18.CellStyle = this.gridRunningTradeNumberCellStyle;
            iGColPattern18.ColHdrStyle = this.gridRunningTradeNumberColHdrStyle;
            iGColPattern18.Key = "Lot";
            iGColPattern18.Text = "Lot";
            iGColPattern18.Width = 60;
            iGColPattern19.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern19.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern19.Key = "BuyerType";
            iGColPattern19.Text = "BT";
            iGColPattern19.Width = 25;
            iGColPattern20.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern20.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern20.Key = "Buyer";
            iGColPattern20.Text = "Buyer";
            iGColPattern20.Width = 45;
            iGColPattern21.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern21.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern21.Key = "Seller";
            iGColPattern21.Text = "Seller";
            iGColPattern21.Width = 45;
            iGColPattern22.CellStyle = this.gridRunningTradeTextCellStyle;
            iGColPattern22.ColHdrStyle = this.gridRunningTradeTextColHdrStyle;
            iGColPattern22.Key = "SellerType";
            iGColPattern22.Text = "ST";
            iGColPattern22.Width = 25;
            this.gridRunningTrade2.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern12,
            iGColPattern13,
            iGColPattern14,
            iGColPattern15,
            iGColPattern16,
            iGColPattern17,
            iGColPattern18,
            iGColPattern19,
            iGColPattern20,
            iGColPattern21,
            iGColPattern22});
            this.gridRunningTrade2.EnsureVisibleAutoHScroll = false;
            this.gridRunningTrade2.EnsureVisibleAutoVScroll = false;
            this.gridRunningTrade2.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridRunningTrade2.Header.Height = 21;
            this.gridRunningTrade2.HighlightSelCells = false;
            this.gridRunningTrade2.Location = new System.Drawing.Point(0, 31);
            this.gridRunningTrade2.Name = "gridRunningTrade2";
            this.gridRunningTrade2.ReadOnly = true;
            this.gridRunningTrade2.Size = new System.Drawing.Size(478, 369);
            this.gridRunningTrade2.TabIndex = 6;
            this.gridRunningTrade2.Tag = "OERows";
            // 
            // FrmDualRunningTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 400);
            this.Controls.Add(this.splitRunningTrade);
            this.Name = "FrmDualRunningTrade";
            this.Text = "Dual Running Trade";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDualRunningTrade_FormClosed);
            this.Load += new System.EventHandler(this.FrmDualRunningTrade_Load);
            this.LocationChanged += new System.EventHandler(this.FrmDualRunningTrade_LocationChanged);
            this.splitRunningTrade.Panel1.ResumeLayout(false);
            this.splitRunningTrade.Panel1.PerformLayout();
            this.splitRunningTrade.Panel2.ResumeLayout(false);
            this.splitRunningTrade.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitRunningTrade)).EndInit();
            this.splitRunningTrade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRunningTrade1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRunningTrade2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
