namespace TraderVersion.GUI.Quote.StockListByGroup
{
    partial class FrmStockListByGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridStockList;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockListDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockListDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockListNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockListPercentCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockListNumberColHdrStyle;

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
            this.gridStockList = new EvteRio.Windows.iGridLib.iGrid();
            this.gridStockListDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockListDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridStockListNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockListPercentCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockListNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.gridStockList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridStockListNumberCellStyle
            // 
            this.gridStockListNumberCellStyle.FormatString = "{0:n0}";
            this.gridStockListNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridStockListPercentCellStyle
            // 
            this.gridStockListPercentCellStyle.FormatString = "{0:n2}";
            this.gridStockListPercentCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridStockListNumberColHdrStyle
            // 
            this.gridStockListNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridStockList
            // 
            this.gridStockList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.Key = "Stock";
            iGColPattern1.Text = "Stock";
            iGColPattern1.Width = 55;
            iGColPattern2.Key = "Name";
            iGColPattern2.Text = "Name";
            iGColPattern2.Width = 150;
            iGColPattern3.CellStyle = this.gridStockListNumberCellStyle;
            iGColPattern3.ColHdrStyle = this.gridStockListNumberColHdrStyle;
            iGColPattern3.Key = "Prev";
            iGColPattern3.Text = "Prev";
            iGColPattern3.Width = 55;
            iGColPattern4.CellStyle = this.gridStockListNumberCellStyle;
            iGColPattern4.ColHdrStyle = this.gridStockListNumberColHdrStyle;
            iGColPattern4.Key = "Last";
            iGColPattern4.Text = "Last";
            iGColPattern4.Width = 55;
            iGColPattern5.CellStyle = this.gridStockListNumberCellStyle;
            iGColPattern5.ColHdrStyle = this.gridStockListNumberColHdrStyle;
            iGColPattern5.Key = "Chg";
            iGColPattern5.Text = "Chg";
            iGColPattern5.Width = 50;
            iGColPattern6.CellStyle = this.gridStockListPercentCellStyle;
            iGColPattern6.ColHdrStyle = this.gridStockListNumberColHdrStyle;
            iGColPattern6.Key = "ChgPct";
            iGColPattern6.Text = "%";
            iGColPattern6.Width = 50;
            iGColPattern7.CellStyle = this.gridStockListNumberCellStyle;
            iGColPattern7.ColHdrStyle = this.gridStockListNumberColHdrStyle;
            iGColPattern7.Key = "Open";
            iGColPattern7.Text = "Open";
            iGColPattern7.Width = 55;
            iGColPattern8.CellStyle = this.gridStockListNumberCellStyle;
            iGColPattern8.ColHdrStyle = this.gridStockListNumberColHdrStyle;
            iGColPattern8.Key = "High";
            iGColPattern8.Text = "High";
            iGColPattern8.Width = 55;
            iGColPattern9.CellStyle = this.gridStockListNumberCellStyle;
            iGColPattern9.ColHdrStyle = this.gridStockListNumberColHdrStyle;
            iGColPattern9.Key = "Low";
            iGColPattern9.Text = "Low";
            iGColPattern9.Width = 55;
            iGColPattern10.CellStyle = this.gridStockListNumberCellStyle;
            iGColPattern10.ColHdrStyle = this.gridStockListNumberColHdrStyle;
            iGColPattern10.Key = "Freq";
            iGColPattern10.Text = "Freq";
            iGColPattern10.Width = 50;
            iGColPattern11.CellStyle = this.gridStockListNumberCellStyle;
            iGColPattern11.ColHdrStyle = this.gridStockListNumberColHdrStyle;
            iGColPattern11.Key = "Value";
            iGColPattern11.Text = "Value";
            iGColPattern11.Width = 95;
            iGColPattern12.CellStyle = this.gridStockListNumberCellStyle;
            iGColPattern12.ColHdrStyle = this.gridStockListNumberColHdrStyle;
            iGColPattern12.Key = "Bid";
            iGColPattern12.Text = "Bid";
            iGColPattern12.Width = 55;
            iGColPattern13.CellStyle = this.gridStockListNumberCellStyle;
            iGColPattern13.ColHdrStyle = this.gridStockListNumberColHdrStyle;
            iGColPattern13.Key = "Offer";
            iGColPattern13.Text = "Offer";
            iGColPattern13.Width = 55;
            this.gridStockList.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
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
            this.gridStockList.DefaultCol.CellStyle = this.gridStockListDefaultCellStyle;
            this.gridStockList.DefaultCol.ColHdrStyle = this.gridStockListDefaultColHdrStyle;
            this.gridStockList.Header.Height = 20;
            this.gridStockList.Location = new System.Drawing.Point(0, 0);
            this.gridStockList.Name = "gridStockList";
            this.gridStockList.ReadOnly = true;
            this.gridStockList.RowMode = true;
            this.gridStockList.Size = new System.Drawing.Size(760, 300);
            this.gridStockList.TabIndex = 0;
            // 
            // FrmStockListByGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 300);
            this.Controls.Add(this.gridStockList);
            this.Name = "FrmStockListByGroup";
            this.Text = "Stock List";
            this.Load += new System.EventHandler(this.FrmStockListByGroup_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmStockListByGroup_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridStockList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
