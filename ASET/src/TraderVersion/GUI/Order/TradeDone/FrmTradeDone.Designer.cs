namespace TraderVersion.GUI.Order.TradeDone
{
    partial class FrmTradeDone
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.ComboBox cboBoard;
        private System.Windows.Forms.Label lblStockName;
        private EvteRio.Windows.iGridLib.iGrid gridTradeDone;
        private EvteRio.Windows.iGridLib.iGCellStyle gridTradeDoneNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridTradeDoneNumberColHdrStyle;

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
            this.gridTradeDoneNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridTradeDoneNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            this.lblStockName = new System.Windows.Forms.Label();
            this.gridTradeDone = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeDone)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTradeDoneNumberCellStyle
            // 
            this.gridTradeDoneNumberCellStyle.FormatString = "{0:n0}";
            this.gridTradeDoneNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridTradeDoneNumberColHdrStyle
            // 
            this.gridTradeDoneNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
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
            this.lblStockName.Size = new System.Drawing.Size(232, 13);
            this.lblStockName.TabIndex = 3;
            // 
            // gridTradeDone
            // 
            this.gridTradeDone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.gridTradeDoneNumberCellStyle;
            iGColPattern1.ColHdrStyle = this.gridTradeDoneNumberColHdrStyle;
            iGColPattern1.Key = "Price";
            iGColPattern1.Text = "Price";
            iGColPattern1.Width = 60;
            iGColPattern2.CellStyle = this.gridTradeDoneNumberCellStyle;
            iGColPattern2.ColHdrStyle = this.gridTradeDoneNumberColHdrStyle;
            iGColPattern2.Key = "BFreq";
            iGColPattern2.Text = "B.Freq";
            iGColPattern2.Width = 50;
            iGColPattern3.CellStyle = this.gridTradeDoneNumberCellStyle;
            iGColPattern3.ColHdrStyle = this.gridTradeDoneNumberColHdrStyle;
            iGColPattern3.Key = "BLot";
            iGColPattern3.Text = "B.Lot";
            iGColPattern3.Width = 60;
            iGColPattern4.CellStyle = this.gridTradeDoneNumberCellStyle;
            iGColPattern4.ColHdrStyle = this.gridTradeDoneNumberColHdrStyle;
            iGColPattern4.Key = "SFreq";
            iGColPattern4.Text = "S.Freq";
            iGColPattern4.Width = 50;
            iGColPattern5.CellStyle = this.gridTradeDoneNumberCellStyle;
            iGColPattern5.ColHdrStyle = this.gridTradeDoneNumberColHdrStyle;
            iGColPattern5.Key = "SLot";
            iGColPattern5.Text = "S.Lot";
            iGColPattern5.Width = 60;
            iGColPattern6.CellStyle = this.gridTradeDoneNumberCellStyle;
            iGColPattern6.ColHdrStyle = this.gridTradeDoneNumberColHdrStyle;
            iGColPattern6.Key = "TLot";
            iGColPattern6.Text = "T.Lot";
            iGColPattern6.Width = 60;
            iGColPattern7.CellStyle = this.gridTradeDoneNumberCellStyle;
            iGColPattern7.ColHdrStyle = this.gridTradeDoneNumberColHdrStyle;
            iGColPattern7.Key = "Value";
            iGColPattern7.Text = "T.Val";
            iGColPattern7.Width = 70;
            this.gridTradeDone.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7});
            this.gridTradeDone.EnsureVisibleAutoHScroll = false;
            this.gridTradeDone.EnsureVisibleAutoVScroll = false;
            this.gridTradeDone.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridTradeDone.Header.Height = 21;
            this.gridTradeDone.HighlightSelCells = false;
            this.gridTradeDone.Location = new System.Drawing.Point(0, 31);
            this.gridTradeDone.Name = "gridTradeDone";
            this.gridTradeDone.ReadOnly = true;
            this.gridTradeDone.Size = new System.Drawing.Size(410, 229);
            this.gridTradeDone.TabIndex = 4;
            this.gridTradeDone.Tag = "OERows";
            // 
            // FrmTradeDone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 260);
            this.Controls.Add(this.gridTradeDone);
            this.Controls.Add(this.lblStockName);
            this.Controls.Add(this.cboBoard);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblStock);
            this.Name = "FrmTradeDone";
            this.Text = "Trade Done";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTradeDone_FormClosed);
            this.Load += new System.EventHandler(this.FrmTradeDone_Load);
            this.LocationChanged += new System.EventHandler(this.FrmTradeDone_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeDone)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
