namespace TraderVersion.GUI.Transaction.Order
{
    partial class FrmOrderList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridOrderList;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnAmend;
        private System.Windows.Forms.Button btnWithdraw;
        private System.Windows.Forms.Button btnSplitList;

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
            this.gridOrderList = new EvteRio.Windows.iGridLib.iGrid();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnAmend = new System.Windows.Forms.Button();
            this.btnWithdraw = new System.Windows.Forms.Button();
            this.btnSplitList = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridOrderList
            // 
            this.gridOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.Key = "OrderID";
            iGColPattern1.Text = "Order ID";
            iGColPattern1.Width = 70;
            iGColPattern2.Key = "Time";
            iGColPattern2.Text = "Time";
            iGColPattern2.Width = 60;
            iGColPattern3.Key = "JATS";
            iGColPattern3.Text = "JATS";
            iGColPattern3.Width = 70;
            iGColPattern4.Key = "Client";
            iGColPattern4.Text = "Client";
            iGColPattern4.Width = 130;
            iGColPattern5.Key = "BS";
            iGColPattern5.Text = "B/S";
            iGColPattern5.Width = 35;
            iGColPattern6.Key = "Stock";
            iGColPattern6.Text = "Stock";
            iGColPattern6.Width = 60;
            iGColPattern7.Key = "Board";
            iGColPattern7.Text = "Board";
            iGColPattern7.Width = 45;
            iGColPattern8.Key = "Price";
            iGColPattern8.Text = "Price";
            iGColPattern8.Width = 70;
            iGColPattern9.Key = "Lot";
            iGColPattern9.Text = "Lot";
            iGColPattern9.Width = 60;
            iGColPattern10.Key = "Done";
            iGColPattern10.Text = "Done";
            iGColPattern10.Width = 60;
            iGColPattern11.Key = "Status";
            iGColPattern11.Text = "Status";
            iGColPattern11.Width = 50;
            this.gridOrderList.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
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
            this.gridOrderList.Header.Height = 20;
            this.gridOrderList.Location = new System.Drawing.Point(3, 35);
            this.gridOrderList.Name = "gridOrderList";
            this.gridOrderList.RowMode = true;
            this.gridOrderList.SelectionMode = EvteRio.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.gridOrderList.Size = new System.Drawing.Size(740, 264);
            this.gridOrderList.TabIndex = 1;
            this.gridOrderList.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
            this.gridOrderList.CellDoubleClick += new EvteRio.Windows.iGridLib.iGCellDoubleClickEventHandler(this.gridOrderList_CellDoubleClick);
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
            // btnAmend
            // 
            this.btnAmend.Location = new System.Drawing.Point(99, 6);
            this.btnAmend.Name = "btnAmend";
            this.btnAmend.Size = new System.Drawing.Size(87, 23);
            this.btnAmend.TabIndex = 3;
            this.btnAmend.Text = "Amend";
            this.btnAmend.UseVisualStyleBackColor = true;
            this.btnAmend.Click += new System.EventHandler(this.btnAmend_Click);
            // 
            // btnWithdraw
            // 
            this.btnWithdraw.Location = new System.Drawing.Point(192, 6);
            this.btnWithdraw.Name = "btnWithdraw";
            this.btnWithdraw.Size = new System.Drawing.Size(87, 23);
            this.btnWithdraw.TabIndex = 4;
            this.btnWithdraw.Text = "Withdraw";
            this.btnWithdraw.UseVisualStyleBackColor = true;
            this.btnWithdraw.Click += new System.EventHandler(this.btnWithdraw_Click);
            // 
            // btnSplitList
            // 
            this.btnSplitList.Location = new System.Drawing.Point(285, 6);
            this.btnSplitList.Name = "btnSplitList";
            this.btnSplitList.Size = new System.Drawing.Size(87, 23);
            this.btnSplitList.TabIndex = 5;
            this.btnSplitList.Text = "Split List";
            this.btnSplitList.UseVisualStyleBackColor = true;
            this.btnSplitList.Click += new System.EventHandler(this.btnSplitList_Click);
            // 
            // FrmOrderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 302);
            this.Controls.Add(this.btnSplitList);
            this.Controls.Add(this.btnWithdraw);
            this.Controls.Add(this.btnAmend);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.gridOrderList);
            this.Name = "FrmOrderList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOrderList_FormClosed);
            this.Load += new System.EventHandler(this.FrmOrderList_Load);
            this.SizeChanged += new System.EventHandler(this.FrmOrderList_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
