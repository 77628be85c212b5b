namespace TraderVersion.GUI.Transaction.ApprovalList
{
    partial class FrmApprovalList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridApproval;
        private EvteRio.Windows.iGridLib.iGCellStyle gridApprovalDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridApprovalDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridApprovalNumberCellStyle;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnApprove;
        private System.Windows.Forms.Button btnReject;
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
            this.gridApprovalNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridApproval = new EvteRio.Windows.iGridLib.iGrid();
            this.gridApprovalDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridApprovalDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnApprove = new System.Windows.Forms.Button();
            this.btnReject = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridApproval)).BeginInit();
            this.SuspendLayout();
            // 
            // gridApprovalNumberCellStyle
            // 
            this.gridApprovalNumberCellStyle.FormatString = "{0:n0}";
            this.gridApprovalNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridApproval
            // 
            this.gridApproval.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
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
            iGColPattern8.CellStyle = this.gridApprovalNumberCellStyle;
            iGColPattern8.Key = "Price";
            iGColPattern8.Text = "Price";
            iGColPattern8.Width = 70;
            iGColPattern9.CellStyle = this.gridApprovalNumberCellStyle;
            iGColPattern9.Key = "Volume";
            iGColPattern9.Text = "Volume";
            iGColPattern9.Width = 80;
            iGColPattern10.CellStyle = this.gridApprovalNumberCellStyle;
            iGColPattern10.Key = "Amount";
            iGColPattern10.Text = "Amount";
            iGColPattern10.Width = 100;
            this.gridApproval.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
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
            this.gridApproval.DefaultCol.CellStyle = this.gridApprovalDefaultCellStyle;
            this.gridApproval.DefaultCol.ColHdrStyle = this.gridApprovalDefaultColHdrStyle;
            this.gridApproval.Header.Height = 20;
            this.gridApproval.Location = new System.Drawing.Point(3, 35);
            this.gridApproval.Name = "gridApproval";
            this.gridApproval.ReadOnly = true;
            this.gridApproval.RowMode = true;
            this.gridApproval.Size = new System.Drawing.Size(708, 264);
            this.gridApproval.TabIndex = 3;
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
            // btnApprove
            // 
            this.btnApprove.Location = new System.Drawing.Point(92, 6);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(80, 23);
            this.btnApprove.TabIndex = 1;
            this.btnApprove.Text = "Approve";
            this.btnApprove.UseVisualStyleBackColor = true;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnReject
            // 
            this.btnReject.Location = new System.Drawing.Point(178, 6);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(80, 23);
            this.btnReject.TabIndex = 2;
            this.btnReject.Text = "Reject";
            this.btnReject.UseVisualStyleBackColor = true;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(266, 11);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(445, 17);
            // 
            // FrmApprovalList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 302);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnReject);
            this.Controls.Add(this.btnApprove);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.gridApproval);
            this.Name = "FrmApprovalList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Approval List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmApprovalList_FormClosed);
            this.Load += new System.EventHandler(this.FrmApprovalList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridApproval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
