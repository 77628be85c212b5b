namespace TraderVersion.GUI.Transaction.Negotiation
{
    partial class FrmNegotiationList
    {
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnAmend;
        private EvteRio.Windows.iGridLib.iGrid gridNegDeal;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol3ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol4ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol5CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol5ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol6CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol6ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol7CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol7ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol8CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol8ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol9CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol9ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol10CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol10ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol11CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol11ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol12CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol12ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNegDealCol13CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNegDealCol13ColHdrStyle;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern9 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern10 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern11 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern12 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern13 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridNegDealColPattern14 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridNegDealCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol5CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol5ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol6CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol6ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol7CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol7ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol8CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol8ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol9CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol9ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol10CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol10ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol11CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol11ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol12CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol12ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNegDealCol13CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNegDealCol13ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnAmend = new System.Windows.Forms.Button();
            this.gridNegDeal = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridNegDeal)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(6, 6);
            this.btnRefresh.Size = new System.Drawing.Size(87, 23);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.TabIndex = 0;
            // 
            // btnAmend
            // 
            this.btnAmend.Location = new System.Drawing.Point(99, 6);
            this.btnAmend.Size = new System.Drawing.Size(87, 23);
            this.btnAmend.Text = "Amend";
            this.btnAmend.UseVisualStyleBackColor = true;
            this.btnAmend.Click += new System.EventHandler(this.btnAmend_Click);
            this.btnAmend.Name = "btnAmend";
            this.btnAmend.TabIndex = 1;
            // 
            // gridNegDeal
            // 
            gridNegDealColPattern1.CellStyle = this.gridNegDealCol0CellStyle;
            gridNegDealColPattern1.ColHdrStyle = this.gridNegDealCol0ColHdrStyle;
            gridNegDealColPattern1.Key = "NegDealID";
            gridNegDealColPattern1.Text = "Deal ID";
            gridNegDealColPattern1.Width = 70;
            gridNegDealColPattern2.CellStyle = this.gridNegDealCol1CellStyle;
            gridNegDealColPattern2.ColHdrStyle = this.gridNegDealCol1ColHdrStyle;
            gridNegDealColPattern2.Key = "Time";
            gridNegDealColPattern2.Text = "Time";
            gridNegDealColPattern2.Width = 65;
            gridNegDealColPattern3.CellStyle = this.gridNegDealCol2CellStyle;
            gridNegDealColPattern3.ColHdrStyle = this.gridNegDealCol2ColHdrStyle;
            gridNegDealColPattern3.Key = "Stock";
            gridNegDealColPattern3.Text = "Stock";
            gridNegDealColPattern3.Width = 60;
            gridNegDealColPattern4.CellStyle = this.gridNegDealCol3CellStyle;
            gridNegDealColPattern4.ColHdrStyle = this.gridNegDealCol3ColHdrStyle;
            gridNegDealColPattern4.Key = "BS";
            gridNegDealColPattern4.Text = "B/S";
            gridNegDealColPattern4.Width = 35;
            this.gridNegDealCol4CellStyle.FormatString = "{0:n0}";
            this.gridNegDealCol4CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.gridNegDealCol4ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            gridNegDealColPattern5.CellStyle = this.gridNegDealCol4CellStyle;
            gridNegDealColPattern5.ColHdrStyle = this.gridNegDealCol4ColHdrStyle;
            gridNegDealColPattern5.Key = "Price";
            gridNegDealColPattern5.Text = "Price";
            gridNegDealColPattern5.Width = 70;
            this.gridNegDealCol5CellStyle.FormatString = "{0:n0}";
            this.gridNegDealCol5CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.gridNegDealCol5ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            gridNegDealColPattern6.CellStyle = this.gridNegDealCol5CellStyle;
            gridNegDealColPattern6.ColHdrStyle = this.gridNegDealCol5ColHdrStyle;
            gridNegDealColPattern6.Key = "Qty";
            gridNegDealColPattern6.Text = "Volume";
            gridNegDealColPattern6.Width = 85;
            gridNegDealColPattern7.CellStyle = this.gridNegDealCol6CellStyle;
            gridNegDealColPattern7.ColHdrStyle = this.gridNegDealCol6ColHdrStyle;
            gridNegDealColPattern7.Key = "Client";
            gridNegDealColPattern7.Text = "Client";
            gridNegDealColPattern7.Width = 130;
            gridNegDealColPattern8.CellStyle = this.gridNegDealCol7CellStyle;
            gridNegDealColPattern8.ColHdrStyle = this.gridNegDealCol7ColHdrStyle;
            gridNegDealColPattern8.Key = "ContraBroker";
            gridNegDealColPattern8.Text = "Contra Broker";
            gridNegDealColPattern8.Width = 85;
            gridNegDealColPattern9.CellStyle = this.gridNegDealCol8CellStyle;
            gridNegDealColPattern9.ColHdrStyle = this.gridNegDealCol8ColHdrStyle;
            gridNegDealColPattern9.Key = "ContraTrader";
            gridNegDealColPattern9.Text = "Contra Trader";
            gridNegDealColPattern9.Width = 90;
            gridNegDealColPattern10.CellStyle = this.gridNegDealCol9CellStyle;
            gridNegDealColPattern10.ColHdrStyle = this.gridNegDealCol9ColHdrStyle;
            gridNegDealColPattern10.Key = "SettleDate";
            gridNegDealColPattern10.Text = "Settle Date";
            gridNegDealColPattern10.Width = 85;
            gridNegDealColPattern11.CellStyle = this.gridNegDealCol10CellStyle;
            gridNegDealColPattern11.ColHdrStyle = this.gridNegDealCol10ColHdrStyle;
            gridNegDealColPattern11.Key = "Instruction";
            gridNegDealColPattern11.Text = "Instr.";
            gridNegDealColPattern11.Width = 45;
            gridNegDealColPattern12.CellStyle = this.gridNegDealCol11CellStyle;
            gridNegDealColPattern12.ColHdrStyle = this.gridNegDealCol11ColHdrStyle;
            gridNegDealColPattern12.Key = "Status";
            gridNegDealColPattern12.Text = "Status";
            gridNegDealColPattern12.Width = 75;
            gridNegDealColPattern13.CellStyle = this.gridNegDealCol12CellStyle;
            gridNegDealColPattern13.ColHdrStyle = this.gridNegDealCol12ColHdrStyle;
            gridNegDealColPattern13.Key = "JatsDealNo";
            gridNegDealColPattern13.Text = "JATS Deal No";
            gridNegDealColPattern13.Width = 90;
            gridNegDealColPattern14.CellStyle = this.gridNegDealCol13CellStyle;
            gridNegDealColPattern14.ColHdrStyle = this.gridNegDealCol13ColHdrStyle;
            gridNegDealColPattern14.Key = "Message";
            gridNegDealColPattern14.Text = "Message";
            gridNegDealColPattern14.Width = 150;
            this.gridNegDeal.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            gridNegDealColPattern1,
            gridNegDealColPattern2,
            gridNegDealColPattern3,
            gridNegDealColPattern4,
            gridNegDealColPattern5,
            gridNegDealColPattern6,
            gridNegDealColPattern7,
            gridNegDealColPattern8,
            gridNegDealColPattern9,
            gridNegDealColPattern10,
            gridNegDealColPattern11,
            gridNegDealColPattern12,
            gridNegDealColPattern13,
            gridNegDealColPattern14});
            this.gridNegDeal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridNegDeal.Header.Height = 20;
            this.gridNegDeal.Location = new System.Drawing.Point(3, 35);
            this.gridNegDeal.RowMode = true;
            this.gridNegDeal.Size = new System.Drawing.Size(882, 264);
            this.gridNegDeal.Name = "gridNegDeal";
            this.gridNegDeal.TabIndex = 2;
            // 
            // FrmNegotiationList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(888, 302);
            this.Controls.Add(this.gridNegDeal);
            this.Controls.Add(this.btnAmend);
            this.Controls.Add(this.btnRefresh);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "FrmNegotiationList";
            this.Text = "Negotiation List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmNegotiationList_FormClosed);
            this.Load += new System.EventHandler(this.FrmNegotiationList_Load);
            this.LocationChanged += new System.EventHandler(this.FrmNegotiationList_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmNegotiationList_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridNegDeal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
