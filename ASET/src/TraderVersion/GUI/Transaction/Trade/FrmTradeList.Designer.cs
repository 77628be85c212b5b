namespace TraderVersion.GUI.Transaction.Trade
{
    partial class FrmTradeList
    {
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridTradeList;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnDetail;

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
            this.components = new System.ComponentModel.Container();
            this.gridTradeList = new EvteRio.Windows.iGridLib.iGrid();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnDetail = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTradeList
            // 
            iGColPattern1.Key = "TradeID";
            iGColPattern1.Text = "Trade ID";
            iGColPattern1.Width = 70;
            iGColPattern2.Key = "Time";
            iGColPattern2.Text = "Time";
            iGColPattern2.Width = 60;
            iGColPattern3.Key = "JATS";
            iGColPattern3.Text = "Trade No";
            iGColPattern3.Width = 70;
            iGColPattern4.Key = "OrderID";
            iGColPattern4.Text = "Order ID";
            iGColPattern4.Width = 70;
            iGColPattern5.Key = "Client";
            iGColPattern5.Text = "Client";
            iGColPattern5.Width = 130;
            iGColPattern6.Key = "BS";
            iGColPattern6.Text = "B/S";
            iGColPattern6.Width = 35;
            iGColPattern7.Key = "Stock";
            iGColPattern7.Text = "Stock";
            iGColPattern7.Width = 60;
            iGColPattern8.Key = "Board";
            iGColPattern8.Text = "Board";
            iGColPattern8.Width = 45;
            iGColPattern9.Key = "Price";
            iGColPattern9.Text = "Price";
            iGColPattern9.Width = 70;
            iGColPattern10.Key = "Lot";
            iGColPattern10.Text = "Lot";
            iGColPattern10.Width = 60;
            iGColPattern11.Key = "Value";
            iGColPattern11.Text = "Value";
            iGColPattern11.Width = 100;
            this.gridTradeList.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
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
            this.gridTradeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridTradeList.Header.Height = 20;
            this.gridTradeList.Location = new System.Drawing.Point(3, 35);
            this.gridTradeList.Name = "gridTradeList";
            this.gridTradeList.Size = new System.Drawing.Size(780, 264);
            this.gridTradeList.TabIndex = 1;
            this.gridTradeList.RowMode = true;
            this.gridTradeList.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(6, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(87, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnDetail
            // 
            this.btnDetail.Location = new System.Drawing.Point(99, 6);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(87, 23);
            this.btnDetail.TabIndex = 3;
            this.btnDetail.Text = "Detail";
            this.btnDetail.UseVisualStyleBackColor = true;
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // FrmTradeList
            // 
            this.Controls.Add(this.gridTradeList);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnDetail);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 302);
            this.Name = "FrmTradeList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trade List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTradeList_FormClosed);
            this.Load += new System.EventHandler(this.FrmTradeList_Load);
            this.SizeChanged += new System.EventHandler(this.FrmTradeList_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

