namespace TraderVersion.GUI.Transaction.RuleOrder
{
    partial class FrmRuleOrderList
    {
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridRuleOrderList;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnAmend;
        private System.Windows.Forms.Button btnWithdraw;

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
            this.components = new System.ComponentModel.Container();
            this.gridRuleOrderList = new EvteRio.Windows.iGridLib.iGrid();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnAmend = new System.Windows.Forms.Button();
            this.btnWithdraw = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridRuleOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridRuleOrderList
            // 
            iGColPattern1.Key = "ID";
            iGColPattern1.Text = "ID";
            iGColPattern1.Width = 55;
            iGColPattern2.Key = "Client";
            iGColPattern2.Text = "Client";
            iGColPattern2.Width = 130;
            iGColPattern3.Key = "Stock";
            iGColPattern3.Text = "Stock";
            iGColPattern3.Width = 60;
            iGColPattern4.Key = "BS";
            iGColPattern4.Text = "B/S";
            iGColPattern4.Width = 35;
            iGColPattern5.Key = "Board";
            iGColPattern5.Text = "Board";
            iGColPattern5.Width = 45;
            iGColPattern6.Key = "Lot";
            iGColPattern6.Text = "Lot";
            iGColPattern6.Width = 60;
            iGColPattern7.Key = "Price";
            iGColPattern7.Text = "Price";
            iGColPattern7.Width = 70;
            iGColPattern8.Key = "Rule";
            iGColPattern8.Text = "Rule";
            iGColPattern8.Width = 90;
            iGColPattern9.Key = "RuleDate";
            iGColPattern9.Text = "Rule Date";
            iGColPattern9.Width = 80;
            iGColPattern10.Key = "Expired";
            iGColPattern10.Text = "Expired";
            iGColPattern10.Width = 80;
            iGColPattern11.Key = "Withdrawn";
            iGColPattern11.Text = "Withdrawn";
            iGColPattern11.Width = 70;
            iGColPattern12.Key = "Amended";
            iGColPattern12.Text = "Amended";
            iGColPattern12.Width = 70;
            this.gridRuleOrderList.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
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
            iGColPattern12});
            this.gridRuleOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridRuleOrderList.Header.Height = 20;
            this.gridRuleOrderList.Location = new System.Drawing.Point(3, 35);
            this.gridRuleOrderList.Name = "gridRuleOrderList";
            this.gridRuleOrderList.Size = new System.Drawing.Size(850, 264);
            this.gridRuleOrderList.TabIndex = 1;
            this.gridRuleOrderList.RowMode = true;
            this.gridRuleOrderList.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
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
            // FrmRuleOrderList
            // 
            this.Controls.Add(this.gridRuleOrderList);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnAmend);
            this.Controls.Add(this.btnWithdraw);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 302);
            this.Name = "FrmRuleOrderList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rule Order List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRuleOrderList_FormClosed);
            this.Load += new System.EventHandler(this.FrmRuleOrderList_Load);
            this.SizeChanged += new System.EventHandler(this.FrmRuleOrderList_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridRuleOrderList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

