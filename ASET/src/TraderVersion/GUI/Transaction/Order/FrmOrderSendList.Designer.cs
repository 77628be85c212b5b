namespace TraderVersion.GUI.Transaction.Order
{
    partial class FrmOrderSendList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridOrderSend;
        private EvteRio.Windows.iGridLib.iGCellStyle gridOrderSendDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridOrderSendDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridOrderSendNumberCellStyle;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblStatus;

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
            this.gridOrderSendNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridOrderSend = new EvteRio.Windows.iGridLib.iGrid();
            this.gridOrderSendDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridOrderSendDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderSend)).BeginInit();
            this.SuspendLayout();
            // 
            // gridOrderSendNumberCellStyle
            // 
            this.gridOrderSendNumberCellStyle.FormatString = "{0:n0}";
            this.gridOrderSendNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridOrderSend
            // 
            this.gridOrderSend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.Key = "OrderID";
            iGColPattern1.Text = "Order ID";
            iGColPattern1.Width = 70;
            iGColPattern2.Key = "OrderTime";
            iGColPattern2.Text = "Time";
            iGColPattern2.Width = 65;
            iGColPattern3.Key = "Client";
            iGColPattern3.Text = "Client";
            iGColPattern3.Width = 80;
            iGColPattern4.Key = "Account";
            iGColPattern4.Text = "Account";
            iGColPattern4.Width = 70;
            iGColPattern5.Key = "Side";
            iGColPattern5.Text = "Side";
            iGColPattern5.Width = 45;
            iGColPattern6.Key = "Stock";
            iGColPattern6.Text = "Stock";
            iGColPattern6.Width = 60;
            iGColPattern7.Key = "Board";
            iGColPattern7.Text = "Board";
            iGColPattern7.Width = 45;
            iGColPattern8.CellStyle = this.gridOrderSendNumberCellStyle;
            iGColPattern8.Key = "Price";
            iGColPattern8.Text = "Price";
            iGColPattern8.Width = 70;
            iGColPattern9.CellStyle = this.gridOrderSendNumberCellStyle;
            iGColPattern9.Key = "Volume";
            iGColPattern9.Text = "Volume";
            iGColPattern9.Width = 80;
            iGColPattern10.CellStyle = this.gridOrderSendNumberCellStyle;
            iGColPattern10.Key = "Amount";
            iGColPattern10.Text = "Amount";
            iGColPattern10.Width = 100;
            this.gridOrderSend.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9,
            iGColPattern10});
            this.gridOrderSend.DefaultCol.CellStyle = this.gridOrderSendDefaultCellStyle;
            this.gridOrderSend.DefaultCol.ColHdrStyle = this.gridOrderSendDefaultColHdrStyle;
            this.gridOrderSend.Header.Height = 20;
            this.gridOrderSend.Location = new System.Drawing.Point(3, 35);
            this.gridOrderSend.Name = "gridOrderSend";
            this.gridOrderSend.ReadOnly = true;
            this.gridOrderSend.RowMode = true;
            this.gridOrderSend.Size = new System.Drawing.Size(708, 264);
            this.gridOrderSend.TabIndex = 2;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(6, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(92, 6);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(80, 23);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(180, 11);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(531, 17);
            // 
            // FrmOrderSendList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 302);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.gridOrderSend);
            this.Name = "FrmOrderSendList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order Send List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOrderSendList_FormClosed);
            this.Load += new System.EventHandler(this.FrmOrderSendList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderSend)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
