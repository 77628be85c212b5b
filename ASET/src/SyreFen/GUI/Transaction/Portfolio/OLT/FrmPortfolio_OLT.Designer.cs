namespace SyreFen.GUI.Transaction.Portfolio.OLT
{
    partial class FrmPortfolio_OLT
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblAccount;
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboClientAcc;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblName;
        private EvteRio.Windows.iGridLib.iGrid gridSummary;
        private EvteRio.Windows.iGridLib.iGrid gridPortfolioStock;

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
            this.components = new System.ComponentModel.Container();
            this.lblAccount = new System.Windows.Forms.Label();
            this.cboClientAcc = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.gridSummary = new EvteRio.Windows.iGridLib.iGrid();
            this.gridPortfolioStock = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolioStock)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(8, 10);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(50, 13);
            this.lblAccount.Text = "Account";
            // 
            // cboClientAcc
            // 
            this.cboClientAcc.Location = new System.Drawing.Point(62, 6);
            this.cboClientAcc.Name = "cboClientAcc";
            this.cboClientAcc.Size = new System.Drawing.Size(150, 21);
            this.cboClientAcc.TabIndex = 0;
            this.cboClientAcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClientAcc.ColumnNames = "AccountName;UserFullName";
            this.cboClientAcc.ColumnWidths = "90;160";
            this.cboClientAcc.SelectionChangeCommitted += new System.EventHandler(this.cboClientAcc_SelectionChangeCommitted);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(218, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(87, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(315, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(10, 13);
            this.lblName.Text = "";
            // 
            // gridSummary
            // 
            iGColPattern1.Key = "Item";
            iGColPattern1.Text = "Item";
            iGColPattern1.Width = 130;
            iGColPattern2.Key = "Value";
            iGColPattern2.Text = "Value";
            iGColPattern2.Width = 150;
            this.gridSummary.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2});
            this.gridSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.gridSummary.Header.Height = 20;
            this.gridSummary.Location = new System.Drawing.Point(3, 35);
            this.gridSummary.Name = "gridSummary";
            this.gridSummary.Size = new System.Drawing.Size(300, 300);
            this.gridSummary.TabIndex = 2;
            this.gridSummary.RowMode = true;
            // 
            // gridPortfolioStock
            // 
            iGColPattern3.Key = "Stock";
            iGColPattern3.Text = "Stock";
            iGColPattern3.Width = 60;
            iGColPattern4.Key = "Lot";
            iGColPattern4.Text = "Lot";
            iGColPattern4.Width = 70;
            iGColPattern5.Key = "Available";
            iGColPattern5.Text = "Available";
            iGColPattern5.Width = 70;
            iGColPattern6.Key = "AvgPrice";
            iGColPattern6.Text = "Avg Price";
            iGColPattern6.Width = 75;
            iGColPattern7.Key = "MarketPrice";
            iGColPattern7.Text = "Market Price";
            iGColPattern7.Width = 80;
            iGColPattern8.Key = "MarketValue";
            iGColPattern8.Text = "Market Value";
            iGColPattern8.Width = 100;
            iGColPattern9.Key = "Unrealized";
            iGColPattern9.Text = "Unrealized";
            iGColPattern9.Width = 90;
            iGColPattern10.Key = "UnrealizedPerc";
            iGColPattern10.Text = "Unrealized %";
            iGColPattern10.Width = 80;
            this.gridPortfolioStock.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9,
            iGColPattern10});
            this.gridPortfolioStock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPortfolioStock.Header.Height = 20;
            this.gridPortfolioStock.Location = new System.Drawing.Point(309, 35);
            this.gridPortfolioStock.Name = "gridPortfolioStock";
            this.gridPortfolioStock.Size = new System.Drawing.Size(640, 300);
            this.gridPortfolioStock.TabIndex = 3;
            this.gridPortfolioStock.RowMode = true;
            this.gridPortfolioStock.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
            // 
            // FrmPortfolio_OLT
            // 
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.cboClientAcc);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.gridSummary);
            this.Controls.Add(this.gridPortfolioStock);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 338);
            this.Name = "FrmPortfolio_OLT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Portfolio";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPortfolio_OLT_FormClosed);
            this.Load += new System.EventHandler(this.FrmPortfolio_OLT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolioStock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

