namespace SyreFen.GUI.Report
{
    partial class FrmTopClients
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridTradeListCol17CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridTradeListCol17ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyleDesign1 = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.gridTradeListCol8CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridTradeListCol8ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridTradeListCol5CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridTradeListCol5ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridTradeListCol6CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridTradeListCol6ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridTradeList = new EvteRio.Windows.iGridLib.iGrid();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTradeListCol17CellStyle
            // 
            this.gridTradeListCol17CellStyle.ValueType = typeof(string);
            // 
            // iGCellStyleDesign1
            // 
            this.iGCellStyleDesign1.ValueType = typeof(string);
            // 
            // gridTradeList
            // 
            iGColPattern1.Key = "No";
            iGColPattern1.Text = "No";
            iGColPattern1.Width = 47;
            iGColPattern2.CellStyle = this.gridTradeListCol17CellStyle;
            iGColPattern2.ColHdrStyle = this.gridTradeListCol17ColHdrStyle;
            iGColPattern2.Key = "ClientID";
            iGColPattern2.Text = "Client ID";
            iGColPattern2.Width = 84;
            iGColPattern3.CellStyle = this.iGCellStyleDesign1;
            iGColPattern3.Key = "ClientFullName";
            iGColPattern3.Text = "Client Name";
            iGColPattern3.Width = 205;
            iGColPattern4.Key = "BuyValue";
            iGColPattern4.Text = "Buy Value";
            iGColPattern4.Width = 127;
            iGColPattern5.CellStyle = this.gridTradeListCol8CellStyle;
            iGColPattern5.ColHdrStyle = this.gridTradeListCol8ColHdrStyle;
            iGColPattern5.Key = "SellValue";
            iGColPattern5.Text = "Sell Value";
            iGColPattern5.Width = 120;
            iGColPattern6.CellStyle = this.gridTradeListCol5CellStyle;
            iGColPattern6.ColHdrStyle = this.gridTradeListCol5ColHdrStyle;
            iGColPattern6.Key = "NetValue";
            iGColPattern6.Text = "Net Value";
            iGColPattern6.Width = 121;
            iGColPattern7.CellStyle = this.gridTradeListCol6CellStyle;
            iGColPattern7.ColHdrStyle = this.gridTradeListCol6ColHdrStyle;
            iGColPattern7.Key = "TotalValue";
            iGColPattern7.Text = "Total Value";
            iGColPattern7.Width = 120;
            this.gridTradeList.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7});
            this.gridTradeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTradeList.Header.Height = 21;
            this.gridTradeList.Location = new System.Drawing.Point(0, 0);
            this.gridTradeList.Name = "gridTradeList";
            this.gridTradeList.RowMode = true;
            this.gridTradeList.Size = new System.Drawing.Size(845, 386);
            this.gridTradeList.TabIndex = 13;
            this.gridTradeList.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
            this.gridTradeList.BeforeContentsSorted += new System.EventHandler(this.gridTradeList_BeforeContentsSorted);
            this.gridTradeList.AfterContentsSorted += new System.EventHandler(this.gridTradeList_AfterContentsSorted);
            this.gridTradeList.Click += new System.EventHandler(this.gridTradeList_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmTopClients
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 386);
            this.Controls.Add(this.gridTradeList);
            this.Name = "FrmTopClients";
            this.Text = "Top Clients";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTopClients_FormClosed);
            this.Load += new System.EventHandler(this.FrmTopClients_Load);
            this.SizeChanged += new System.EventHandler(this.FrmTopClients_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeList)).EndInit();
            this.ResumeLayout(false);
        }

        private EvteRio.Windows.iGridLib.iGrid gridTradeList;
        private EvteRio.Windows.iGridLib.iGCellStyle gridTradeListCol17CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridTradeListCol17ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridTradeListCol8CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridTradeListCol8ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridTradeListCol5CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridTradeListCol5ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridTradeListCol6CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridTradeListCol6ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesign1;
        private System.Windows.Forms.Timer timer1;
    }
}
