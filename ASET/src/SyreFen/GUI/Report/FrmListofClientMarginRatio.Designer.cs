namespace SyreFen.GUI.Report
{
    partial class FrmListofClientMarginRatio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridMarginRatio;
        private EvteRio.Windows.iGridLib.iGCellStyle gridMarginRatioDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridMarginRatioDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridMarginRatioNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridMarginRatioRatioCellStyle;
        private System.Windows.Forms.Button btnRefresh;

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
            this.gridMarginRatioNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridMarginRatioRatioCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridMarginRatio = new EvteRio.Windows.iGridLib.iGrid();
            this.gridMarginRatioDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridMarginRatioDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.btnRefresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridMarginRatio)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMarginRatioNumberCellStyle
            // 
            this.gridMarginRatioNumberCellStyle.FormatString = "{0:n0}";
            this.gridMarginRatioNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridMarginRatioRatioCellStyle
            // 
            this.gridMarginRatioRatioCellStyle.FormatString = "{0:n2}";
            this.gridMarginRatioRatioCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridMarginRatio
            // 
            this.gridMarginRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.Key = "ClientID";
            iGColPattern1.Text = "Client ID";
            iGColPattern1.Width = 80;
            iGColPattern2.Key = "ClientName";
            iGColPattern2.Text = "Client Name";
            iGColPattern2.Width = 130;
            iGColPattern3.CellStyle = this.gridMarginRatioNumberCellStyle;
            iGColPattern3.Key = "RunningBalance";
            iGColPattern3.Text = "Running Balance";
            iGColPattern3.Width = 100;
            iGColPattern4.CellStyle = this.gridMarginRatioNumberCellStyle;
            iGColPattern4.Key = "MarketPortfolio";
            iGColPattern4.Text = "Market Portfolio";
            iGColPattern4.Width = 100;
            iGColPattern5.CellStyle = this.gridMarginRatioNumberCellStyle;
            iGColPattern5.Key = "LqPortfolio";
            iGColPattern5.Text = "LQ Portfolio";
            iGColPattern5.Width = 100;
            iGColPattern6.CellStyle = this.gridMarginRatioRatioCellStyle;
            iGColPattern6.Key = "CurrentRatio";
            iGColPattern6.Text = "Current Ratio %";
            iGColPattern6.Width = 95;
            iGColPattern7.CellStyle = this.gridMarginRatioRatioCellStyle;
            iGColPattern7.Key = "MarginRatio";
            iGColPattern7.Text = "Margin Ratio %";
            iGColPattern7.Width = 95;
            iGColPattern8.CellStyle = this.gridMarginRatioNumberCellStyle;
            iGColPattern8.Key = "MarginDays";
            iGColPattern8.Text = "Margin Days";
            iGColPattern8.Width = 80;
            iGColPattern9.Key = "ForceSell";
            iGColPattern9.Text = "Force Sell";
            iGColPattern9.Width = 70;
            this.gridMarginRatio.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9});
            this.gridMarginRatio.DefaultCol.CellStyle = this.gridMarginRatioDefaultCellStyle;
            this.gridMarginRatio.DefaultCol.ColHdrStyle = this.gridMarginRatioDefaultColHdrStyle;
            this.gridMarginRatio.Header.Height = 20;
            this.gridMarginRatio.Location = new System.Drawing.Point(3, 35);
            this.gridMarginRatio.Name = "gridMarginRatio";
            this.gridMarginRatio.ReadOnly = true;
            this.gridMarginRatio.RowMode = true;
            this.gridMarginRatio.Size = new System.Drawing.Size(854, 264);
            this.gridMarginRatio.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(6, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(87, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FrmListofClientMarginRatio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 302);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.gridMarginRatio);
            this.Name = "FrmListofClientMarginRatio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List of Client Margin Ratio";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmListofClientMarginRatio_FormClosed);
            this.Load += new System.EventHandler(this.FrmListofClientMarginRatio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMarginRatio)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
