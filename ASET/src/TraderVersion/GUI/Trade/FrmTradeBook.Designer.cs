namespace TraderVersion.GUI.Trade
{
    partial class FrmTradeBook
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridTradeBook;
        private EvteRio.Windows.iGridLib.iGCellStyle gridTradeBookDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridTradeBookDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridTradeBookNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridTradeBookNumberColHdrStyle;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.ComboBox cboBoard;
        private System.Windows.Forms.Label lblStockName;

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
            this.gridTradeBook = new EvteRio.Windows.iGridLib.iGrid();
            this.gridTradeBookDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridTradeBookDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridTradeBookNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridTradeBookNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            this.lblStockName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeBook)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTradeBookNumberCellStyle
            // 
            this.gridTradeBookNumberCellStyle.FormatString = "{0:n0}";
            this.gridTradeBookNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridTradeBookNumberColHdrStyle
            // 
            this.gridTradeBookNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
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
            this.lblStockName.Size = new System.Drawing.Size(292, 13);
            this.lblStockName.TabIndex = 3;
            // 
            // gridTradeBook
            // 
            this.gridTradeBook.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.gridTradeBookNumberCellStyle;
            iGColPattern1.ColHdrStyle = this.gridTradeBookNumberColHdrStyle;
            iGColPattern1.Key = "Price";
            iGColPattern1.Text = "Price";
            iGColPattern1.Width = 60;
            iGColPattern2.Key = "Broker";
            iGColPattern2.Text = "Broker";
            iGColPattern2.Width = 60;
            iGColPattern3.CellStyle = this.gridTradeBookNumberCellStyle;
            iGColPattern3.ColHdrStyle = this.gridTradeBookNumberColHdrStyle;
            iGColPattern3.Key = "BFreq";
            iGColPattern3.Text = "B.Freq";
            iGColPattern3.Width = 50;
            iGColPattern4.CellStyle = this.gridTradeBookNumberCellStyle;
            iGColPattern4.ColHdrStyle = this.gridTradeBookNumberColHdrStyle;
            iGColPattern4.Key = "BLot";
            iGColPattern4.Text = "B.Lot";
            iGColPattern4.Width = 60;
            iGColPattern5.CellStyle = this.gridTradeBookNumberCellStyle;
            iGColPattern5.ColHdrStyle = this.gridTradeBookNumberColHdrStyle;
            iGColPattern5.Key = "SFreq";
            iGColPattern5.Text = "S.Freq";
            iGColPattern5.Width = 50;
            iGColPattern6.CellStyle = this.gridTradeBookNumberCellStyle;
            iGColPattern6.ColHdrStyle = this.gridTradeBookNumberColHdrStyle;
            iGColPattern6.Key = "SLot";
            iGColPattern6.Text = "S.Lot";
            iGColPattern6.Width = 60;
            iGColPattern7.CellStyle = this.gridTradeBookNumberCellStyle;
            iGColPattern7.ColHdrStyle = this.gridTradeBookNumberColHdrStyle;
            iGColPattern7.Key = "TLot";
            iGColPattern7.Text = "T.Lot";
            iGColPattern7.Width = 60;
            iGColPattern8.CellStyle = this.gridTradeBookNumberCellStyle;
            iGColPattern8.ColHdrStyle = this.gridTradeBookNumberColHdrStyle;
            iGColPattern8.Key = "Value";
            iGColPattern8.Text = "Value";
            iGColPattern8.Width = 80;
            this.gridTradeBook.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8});
            this.gridTradeBook.DefaultCol.CellStyle = this.gridTradeBookDefaultCellStyle;
            this.gridTradeBook.DefaultCol.ColHdrStyle = this.gridTradeBookDefaultColHdrStyle;
            this.gridTradeBook.Header.Height = 20;
            this.gridTradeBook.Location = new System.Drawing.Point(0, 31);
            this.gridTradeBook.Name = "gridTradeBook";
            this.gridTradeBook.ReadOnly = true;
            this.gridTradeBook.RowMode = true;
            this.gridTradeBook.Size = new System.Drawing.Size(490, 269);
            this.gridTradeBook.TabIndex = 4;
            // 
            // FrmTradeBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 300);
            this.Controls.Add(this.gridTradeBook);
            this.Controls.Add(this.lblStockName);
            this.Controls.Add(this.cboBoard);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblStock);
            this.Name = "FrmTradeBook";
            this.Text = "Trade Book";
            this.Load += new System.EventHandler(this.FrmTradeBook_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTradeBook_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeBook)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
