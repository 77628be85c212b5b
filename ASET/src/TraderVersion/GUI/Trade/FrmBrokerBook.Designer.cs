namespace TraderVersion.GUI.Trade
{
    partial class FrmBrokerBook
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridBrokerBook;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBrokerBookDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridBrokerBookDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBrokerBookNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBrokerBookPercentCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridBrokerBookNumberColHdrStyle;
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
            this.gridBrokerBook = new EvteRio.Windows.iGridLib.iGrid();
            this.gridBrokerBookDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBrokerBookDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridBrokerBookNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBrokerBookPercentCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBrokerBookNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            this.lblStockName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridBrokerBook)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBrokerBookNumberCellStyle
            // 
            this.gridBrokerBookNumberCellStyle.FormatString = "{0:n0}";
            this.gridBrokerBookNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridBrokerBookPercentCellStyle
            // 
            this.gridBrokerBookPercentCellStyle.FormatString = "{0:n2}";
            this.gridBrokerBookPercentCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridBrokerBookNumberColHdrStyle
            // 
            this.gridBrokerBookNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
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
            this.lblStockName.Size = new System.Drawing.Size(422, 13);
            this.lblStockName.TabIndex = 3;
            // 
            // gridBrokerBook
            // 
            this.gridBrokerBook.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.Key = "Broker";
            iGColPattern1.Text = "Broker";
            iGColPattern1.Width = 50;
            iGColPattern2.CellStyle = this.gridBrokerBookNumberCellStyle;
            iGColPattern2.ColHdrStyle = this.gridBrokerBookNumberColHdrStyle;
            iGColPattern2.Key = "BLot";
            iGColPattern2.Text = "B.Lot";
            iGColPattern2.Width = 60;
            iGColPattern3.CellStyle = this.gridBrokerBookNumberCellStyle;
            iGColPattern3.ColHdrStyle = this.gridBrokerBookNumberColHdrStyle;
            iGColPattern3.Key = "BValue";
            iGColPattern3.Text = "B.Val";
            iGColPattern3.Width = 85;
            iGColPattern4.CellStyle = this.gridBrokerBookPercentCellStyle;
            iGColPattern4.ColHdrStyle = this.gridBrokerBookNumberColHdrStyle;
            iGColPattern4.Key = "BAvg";
            iGColPattern4.Text = "B.Avg";
            iGColPattern4.Width = 60;
            iGColPattern5.CellStyle = this.gridBrokerBookNumberCellStyle;
            iGColPattern5.ColHdrStyle = this.gridBrokerBookNumberColHdrStyle;
            iGColPattern5.Key = "SLot";
            iGColPattern5.Text = "S.Lot";
            iGColPattern5.Width = 60;
            iGColPattern6.CellStyle = this.gridBrokerBookNumberCellStyle;
            iGColPattern6.ColHdrStyle = this.gridBrokerBookNumberColHdrStyle;
            iGColPattern6.Key = "SValue";
            iGColPattern6.Text = "S.Val";
            iGColPattern6.Width = 85;
            iGColPattern7.CellStyle = this.gridBrokerBookPercentCellStyle;
            iGColPattern7.ColHdrStyle = this.gridBrokerBookNumberColHdrStyle;
            iGColPattern7.Key = "SAvg";
            iGColPattern7.Text = "S.Avg";
            iGColPattern7.Width = 60;
            iGColPattern8.CellStyle = this.gridBrokerBookNumberCellStyle;
            iGColPattern8.ColHdrStyle = this.gridBrokerBookNumberColHdrStyle;
            iGColPattern8.Key = "NValue";
            iGColPattern8.Text = "Net Val";
            iGColPattern8.Width = 90;
            this.gridBrokerBook.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8});
            this.gridBrokerBook.DefaultCol.CellStyle = this.gridBrokerBookDefaultCellStyle;
            this.gridBrokerBook.DefaultCol.ColHdrStyle = this.gridBrokerBookDefaultColHdrStyle;
            this.gridBrokerBook.Header.Height = 20;
            this.gridBrokerBook.Location = new System.Drawing.Point(0, 31);
            this.gridBrokerBook.Name = "gridBrokerBook";
            this.gridBrokerBook.ReadOnly = true;
            this.gridBrokerBook.RowMode = true;
            this.gridBrokerBook.Size = new System.Drawing.Size(600, 269);
            this.gridBrokerBook.TabIndex = 4;
            // 
            // FrmBrokerBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.gridBrokerBook);
            this.Controls.Add(this.lblStockName);
            this.Controls.Add(this.cboBoard);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblStock);
            this.Name = "FrmBrokerBook";
            this.Text = "Broker Book";
            this.Load += new System.EventHandler(this.FrmBrokerBook_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBrokerBook_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridBrokerBook)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
