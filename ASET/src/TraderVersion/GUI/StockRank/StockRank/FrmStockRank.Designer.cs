namespace TraderVersion.GUI.StockRank.StockRank
{
    partial class FrmStockRank
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridStockRank;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockRankDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockRankDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockRankNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockRankPercentCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockRankNumberColHdrStyle;
        private System.Windows.Forms.Label lblBoard;
        private System.Windows.Forms.ComboBox cboBoard;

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
            this.gridStockRank = new EvteRio.Windows.iGridLib.iGrid();
            this.gridStockRankDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockRankDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridStockRankNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockRankPercentCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockRankNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblBoard = new System.Windows.Forms.Label();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridStockRank)).BeginInit();
            this.SuspendLayout();
            // 
            // gridStockRankNumberCellStyle
            // 
            this.gridStockRankNumberCellStyle.FormatString = "{0:n0}";
            this.gridStockRankNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridStockRankPercentCellStyle
            // 
            this.gridStockRankPercentCellStyle.FormatString = "{0:n2}";
            this.gridStockRankPercentCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridStockRankNumberColHdrStyle
            // 
            this.gridStockRankNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // lblBoard
            // 
            this.lblBoard.AutoSize = true;
            this.lblBoard.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBoard.Location = new System.Drawing.Point(3, 8);
            this.lblBoard.Name = "lblBoard";
            this.lblBoard.Size = new System.Drawing.Size(45, 13);
            this.lblBoard.TabIndex = 0;
            this.lblBoard.Text = "Board :";
            // 
            // cboBoard
            // 
            this.cboBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoard.Items.AddRange(new object[] {
            "RG",
            "TN",
            "NG"});
            this.cboBoard.Location = new System.Drawing.Point(50, 5);
            this.cboBoard.Name = "cboBoard";
            this.cboBoard.Size = new System.Drawing.Size(60, 21);
            this.cboBoard.TabIndex = 1;
            this.cboBoard.SelectedIndexChanged += new System.EventHandler(this.cboBoard_SelectedIndexChanged);
            // 
            // gridStockRank
            // 
            this.gridStockRank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.Key = "Stock";
            iGColPattern1.Text = "Stock";
            iGColPattern1.Width = 55;
            iGColPattern2.Key = "Name";
            iGColPattern2.Text = "Name";
            iGColPattern2.Width = 150;
            iGColPattern3.CellStyle = this.gridStockRankNumberCellStyle;
            iGColPattern3.ColHdrStyle = this.gridStockRankNumberColHdrStyle;
            iGColPattern3.Key = "Prev";
            iGColPattern3.Text = "Prev";
            iGColPattern3.Width = 55;
            iGColPattern4.CellStyle = this.gridStockRankNumberCellStyle;
            iGColPattern4.ColHdrStyle = this.gridStockRankNumberColHdrStyle;
            iGColPattern4.Key = "Last";
            iGColPattern4.Text = "Last";
            iGColPattern4.Width = 55;
            iGColPattern5.CellStyle = this.gridStockRankNumberCellStyle;
            iGColPattern5.ColHdrStyle = this.gridStockRankNumberColHdrStyle;
            iGColPattern5.Key = "Chg";
            iGColPattern5.Text = "Chg";
            iGColPattern5.Width = 50;
            iGColPattern6.CellStyle = this.gridStockRankPercentCellStyle;
            iGColPattern6.ColHdrStyle = this.gridStockRankNumberColHdrStyle;
            iGColPattern6.Key = "ChgPct";
            iGColPattern6.Text = "%";
            iGColPattern6.Width = 50;
            iGColPattern7.CellStyle = this.gridStockRankNumberCellStyle;
            iGColPattern7.ColHdrStyle = this.gridStockRankNumberColHdrStyle;
            iGColPattern7.Key = "Freq";
            iGColPattern7.Text = "Freq";
            iGColPattern7.Width = 50;
            iGColPattern8.CellStyle = this.gridStockRankNumberCellStyle;
            iGColPattern8.ColHdrStyle = this.gridStockRankNumberColHdrStyle;
            iGColPattern8.Key = "Lot";
            iGColPattern8.Text = "Lot";
            iGColPattern8.Width = 70;
            iGColPattern9.CellStyle = this.gridStockRankNumberCellStyle;
            iGColPattern9.ColHdrStyle = this.gridStockRankNumberColHdrStyle;
            iGColPattern9.Key = "Value";
            iGColPattern9.Text = "Value";
            iGColPattern9.Width = 95;
            this.gridStockRank.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9});
            this.gridStockRank.DefaultCol.CellStyle = this.gridStockRankDefaultCellStyle;
            this.gridStockRank.DefaultCol.ColHdrStyle = this.gridStockRankDefaultColHdrStyle;
            this.gridStockRank.Header.Height = 20;
            this.gridStockRank.Location = new System.Drawing.Point(0, 31);
            this.gridStockRank.Name = "gridStockRank";
            this.gridStockRank.ReadOnly = true;
            this.gridStockRank.RowMode = true;
            this.gridStockRank.Size = new System.Drawing.Size(640, 289);
            this.gridStockRank.TabIndex = 2;
            // 
            // FrmStockRank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 320);
            this.Controls.Add(this.gridStockRank);
            this.Controls.Add(this.cboBoard);
            this.Controls.Add(this.lblBoard);
            this.Name = "FrmStockRank";
            this.Text = "Stock Ranking";
            this.Load += new System.EventHandler(this.FrmStockRank_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmStockRank_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridStockRank)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
