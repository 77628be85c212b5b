namespace TraderVersion.GUI.Order.BestQuote
{
    partial class FrmBestQuote
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.ComboBox cboBoard;
        private System.Windows.Forms.Label lblStockName;
        private EvteRio.Windows.iGridLib.iGrid gridBestQuote;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBestQuoteNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridBestQuoteNumberColHdrStyle;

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
            this.gridBestQuoteNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBestQuoteNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            this.lblStockName = new System.Windows.Forms.Label();
            this.gridBestQuote = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridBestQuote)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBestQuoteNumberCellStyle
            // 
            this.gridBestQuoteNumberCellStyle.FormatString = "{0:n0}";
            this.gridBestQuoteNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridBestQuoteNumberColHdrStyle
            // 
            this.gridBestQuoteNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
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
            this.txtStock.Size = new System.Drawing.Size(70, 20);
            this.txtStock.TabIndex = 1;
            this.txtStock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStock_KeyDown);
            // 
            // cboBoard
            // 
            this.cboBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoard.Items.AddRange(new object[] {
            "RG",
            "TN",
            "NG"});
            this.cboBoard.Location = new System.Drawing.Point(124, 5);
            this.cboBoard.Name = "cboBoard";
            this.cboBoard.Size = new System.Drawing.Size(48, 21);
            this.cboBoard.TabIndex = 2;
            this.cboBoard.SelectedIndexChanged += new System.EventHandler(this.cboBoard_SelectedIndexChanged);
            // 
            // lblStockName
            // 
            this.lblStockName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStockName.AutoEllipsis = true;
            this.lblStockName.Location = new System.Drawing.Point(176, 8);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(182, 13);
            this.lblStockName.TabIndex = 3;
            // 
            // gridBestQuote
            // 
            this.gridBestQuote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.gridBestQuoteNumberCellStyle;
            iGColPattern1.ColHdrStyle = this.gridBestQuoteNumberColHdrStyle;
            iGColPattern1.Key = "BLot";
            iGColPattern1.Text = "B.Lot";
            iGColPattern1.Width = 65;
            iGColPattern2.CellStyle = this.gridBestQuoteNumberCellStyle;
            iGColPattern2.ColHdrStyle = this.gridBestQuoteNumberColHdrStyle;
            iGColPattern2.Key = "Bid";
            iGColPattern2.Text = "Bid";
            iGColPattern2.Width = 60;
            iGColPattern3.CellStyle = this.gridBestQuoteNumberCellStyle;
            iGColPattern3.ColHdrStyle = this.gridBestQuoteNumberColHdrStyle;
            iGColPattern3.Key = "Offer";
            iGColPattern3.Text = "Offer";
            iGColPattern3.Width = 60;
            iGColPattern4.CellStyle = this.gridBestQuoteNumberCellStyle;
            iGColPattern4.ColHdrStyle = this.gridBestQuoteNumberColHdrStyle;
            iGColPattern4.Key = "OLot";
            iGColPattern4.Text = "O.Lot";
            iGColPattern4.Width = 65;
            iGColPattern5.CellStyle = this.gridBestQuoteNumberCellStyle;
            iGColPattern5.ColHdrStyle = this.gridBestQuoteNumberColHdrStyle;
            iGColPattern5.Key = "Last";
            iGColPattern5.Text = "Last";
            iGColPattern5.Width = 60;
            iGColPattern6.CellStyle = this.gridBestQuoteNumberCellStyle;
            iGColPattern6.ColHdrStyle = this.gridBestQuoteNumberColHdrStyle;
            iGColPattern6.Key = "Chg";
            iGColPattern6.Text = "Chg";
            iGColPattern6.Width = 50;
            this.gridBestQuote.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6});
            this.gridBestQuote.EnsureVisibleAutoHScroll = false;
            this.gridBestQuote.EnsureVisibleAutoVScroll = false;
            this.gridBestQuote.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridBestQuote.Header.Height = 21;
            this.gridBestQuote.HighlightSelCells = false;
            this.gridBestQuote.Location = new System.Drawing.Point(0, 31);
            this.gridBestQuote.Name = "gridBestQuote";
            this.gridBestQuote.ReadOnly = true;
            this.gridBestQuote.Size = new System.Drawing.Size(360, 49);
            this.gridBestQuote.TabIndex = 4;
            this.gridBestQuote.Tag = "OERows";
            // 
            // FrmBestQuote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 80);
            this.Controls.Add(this.gridBestQuote);
            this.Controls.Add(this.lblStockName);
            this.Controls.Add(this.cboBoard);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblStock);
            this.Name = "FrmBestQuote";
            this.Text = "Best Quote";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBestQuote_FormClosed);
            this.Load += new System.EventHandler(this.FrmBestQuote_Load);
            this.LocationChanged += new System.EventHandler(this.FrmBestQuote_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridBestQuote)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
