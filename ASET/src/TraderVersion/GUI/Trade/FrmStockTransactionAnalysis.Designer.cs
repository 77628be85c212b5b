namespace TraderVersion.GUI.Trade
{
    partial class FrmStockTransactionAnalysis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.ComboBox cboBoard;
        private System.Windows.Forms.Label lblStockName;
        private EvteRio.Windows.iGridLib.iGrid gridStockTransAna;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockTransAnaNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockTransAnaNumberColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockTransAnaPriceCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockTransAnaPriceColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockTransAnaTextCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockTransAnaTextColHdrStyle;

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
            this.gridStockTransAnaNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockTransAnaNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridStockTransAnaPriceCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockTransAnaPriceColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridStockTransAnaTextCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockTransAnaTextColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            this.lblStockName = new System.Windows.Forms.Label();
            this.gridStockTransAna = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridStockTransAna)).BeginInit();
            this.SuspendLayout();
            // 
            // gridStockTransAnaNumberCellStyle
            // 
            this.gridStockTransAnaNumberCellStyle.FormatString = "{0:n0}";
            this.gridStockTransAnaNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridStockTransAnaNumberColHdrStyle
            // 
            this.gridStockTransAnaNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridStockTransAnaPriceCellStyle
            // 
            this.gridStockTransAnaPriceCellStyle.FormatString = "{0:n2}";
            this.gridStockTransAnaPriceCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridStockTransAnaPriceColHdrStyle
            // 
            this.gridStockTransAnaPriceColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridStockTransAnaTextCellStyle
            // 
            this.gridStockTransAnaTextCellStyle.ValueType = typeof(string);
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
            this.lblStockName.Size = new System.Drawing.Size(300, 13);
            this.lblStockName.TabIndex = 3;
            // 
            // gridStockTransAna
            // 
            this.gridStockTransAna.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.gridStockTransAnaTextCellStyle;
            iGColPattern1.ColHdrStyle = this.gridStockTransAnaTextColHdrStyle;
            iGColPattern1.Key = "Broker";
            iGColPattern1.Text = "Broker";
            iGColPattern1.Width = 50;
            iGColPattern2.CellStyle = this.gridStockTransAnaNumberCellStyle;
            iGColPattern2.ColHdrStyle = this.gridStockTransAnaNumberColHdrStyle;
            iGColPattern2.Key = "BFreq";
            iGColPattern2.Text = "B.Freq";
            iGColPattern2.Width = 50;
            iGColPattern3.CellStyle = this.gridStockTransAnaNumberCellStyle;
            iGColPattern3.ColHdrStyle = this.gridStockTransAnaNumberColHdrStyle;
            iGColPattern3.Key = "BLot";
            iGColPattern3.Text = "B.Lot";
            iGColPattern3.Width = 60;
            iGColPattern4.CellStyle = this.gridStockTransAnaNumberCellStyle;
            iGColPattern4.ColHdrStyle = this.gridStockTransAnaNumberColHdrStyle;
            iGColPattern4.Key = "BVal";
            iGColPattern4.Text = "B.Val";
            iGColPattern4.Width = 90;
            iGColPattern5.CellStyle = this.gridStockTransAnaPriceCellStyle;
            iGColPattern5.ColHdrStyle = this.gridStockTransAnaPriceColHdrStyle;
            iGColPattern5.Key = "BAvg";
            iGColPattern5.Text = "B.Avg";
            iGColPattern5.Width = 60;
            iGColPattern6.CellStyle = this.gridStockTransAnaNumberCellStyle;
            iGColPattern6.ColHdrStyle = this.gridStockTransAnaNumberColHdrStyle;
            iGColPattern6.Key = "SFreq";
            iGColPattern6.Text = "S.Freq";
            iGColPattern6.Width = 50;
            iGColPattern7.CellStyle = this.gridStockTransAnaNumberCellStyle;
            iGColPattern7.ColHdrStyle = this.gridStockTransAnaNumberColHdrStyle;
            iGColPattern7.Key = "SLot";
            iGColPattern7.Text = "S.Lot";
            iGColPattern7.Width = 60;
            iGColPattern8.CellStyle = this.gridStockTransAnaNumberCellStyle;
            iGColPattern8.ColHdrStyle = this.gridStockTransAnaNumberColHdrStyle;
            iGColPattern8.Key = "SVal";
            iGColPattern8.Text = "S.Val";
            iGColPattern8.Width = 90;
            iGColPattern9.CellStyle = this.gridStockTransAnaPriceCellStyle;
            iGColPattern9.ColHdrStyle = this.gridStockTransAnaPriceColHdrStyle;
            iGColPattern9.Key = "SAvg";
            iGColPattern9.Text = "S.Avg";
            iGColPattern9.Width = 60;
            iGColPattern10.CellStyle = this.gridStockTransAnaNumberCellStyle;
            iGColPattern10.ColHdrStyle = this.gridStockTransAnaNumberColHdrStyle;
            iGColPattern10.Key = "NLot";
            iGColPattern10.Text = "N.Lot";
            iGColPattern10.Width = 60;
            iGColPattern11.CellStyle = this.gridStockTransAnaNumberCellStyle;
            iGColPattern11.ColHdrStyle = this.gridStockTransAnaNumberColHdrStyle;
            iGColPattern11.Key = "NVal";
            iGColPattern11.Text = "N.Val";
            iGColPattern11.Width = 90;
            iGColPattern12.CellStyle = this.gridStockTransAnaNumberCellStyle;
            iGColPattern12.ColHdrStyle = this.gridStockTransAnaNumberColHdrStyle;
            iGColPattern12.Key = "TLot";
            iGColPattern12.Text = "T.Lot";
            iGColPattern12.Width = 60;
            iGColPattern13.CellStyle = this.gridStockTransAnaNumberCellStyle;
            iGColPattern13.ColHdrStyle = this.gridStockTransAnaNumberColHdrStyle;
            iGColPattern13.Key = "TVal";
            iGColPattern13.Text = "T.Val";
            iGColPattern13.Width = 90;
            this.gridStockTransAna.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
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
            iGColPattern11,
            iGColPattern12,
            iGColPattern13});
            this.gridStockTransAna.EnsureVisibleAutoHScroll = false;
            this.gridStockTransAna.EnsureVisibleAutoVScroll = false;
            this.gridStockTransAna.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridStockTransAna.Header.Height = 21;
            this.gridStockTransAna.HighlightSelCells = false;
            this.gridStockTransAna.Location = new System.Drawing.Point(0, 31);
            this.gridStockTransAna.Name = "gridStockTransAna";
            this.gridStockTransAna.ReadOnly = true;
            this.gridStockTransAna.Size = new System.Drawing.Size(480, 269);
            this.gridStockTransAna.TabIndex = 4;
            this.gridStockTransAna.Tag = "OERows";
            // 
            // FrmStockTransactionAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.gridStockTransAna);
            this.Controls.Add(this.lblStockName);
            this.Controls.Add(this.cboBoard);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblStock);
            this.Name = "FrmStockTransactionAnalysis";
            this.Text = "Stock Transaction Analysis";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmStockTransactionAnalysis_FormClosed);
            this.Load += new System.EventHandler(this.FrmStockTransactionAnalysis_Load);
            this.LocationChanged += new System.EventHandler(this.FrmStockTransactionAnalysis_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridStockTransAna)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
