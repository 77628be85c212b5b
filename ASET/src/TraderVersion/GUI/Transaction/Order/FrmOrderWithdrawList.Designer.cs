namespace TraderVersion.GUI.Transaction.Order
{
    partial class FrmOrderWithdrawList
    {
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesign;
        private EvteRio.Windows.iGridLib.iGrid gridOrderList;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.CheckBox chkConfirm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCheckedNumber;
        private System.Windows.Forms.Label lblNotCheckedNumber;
        private System.Windows.Forms.Button btnWithdraw;
        private System.Windows.Forms.Button btnCancel;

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
            this.iGCellStyleDesign = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.gridOrderList = new EvteRio.Windows.iGridLib.iGrid();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.chkConfirm = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCheckedNumber = new System.Windows.Forms.Label();
            this.lblNotCheckedNumber = new System.Windows.Forms.Label();
            this.btnWithdraw = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // iGCellStyleDesign
            // 
            this.iGCellStyleDesign.Type = EvteRio.Windows.iGridLib.iGCellType.Bool;
            // 
            // gridOrderList
            // 
            this.gridOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.iGCellStyleDesign;
            iGColPattern1.Key = "Check";
            iGColPattern1.Width = 24;
            iGColPattern2.Key = "OrderID";
            iGColPattern2.Text = "Order ID";
            iGColPattern2.Width = 70;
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
            iGColPattern10.Key = "Status";
            iGColPattern10.Text = "Status";
            iGColPattern10.Width = 50;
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
            iGColPattern10});
            this.gridOrderList.Header.Height = 20;
            this.gridOrderList.Location = new System.Drawing.Point(3, 58);
            this.gridOrderList.Name = "gridOrderList";
            this.gridOrderList.RowMode = true;
            this.gridOrderList.SingleClickEdit = true;
            this.gridOrderList.Size = new System.Drawing.Size(680, 241);
            this.gridOrderList.TabIndex = 0;
            this.gridOrderList.AfterCommitEdit += new EvteRio.Windows.iGridLib.iGAfterCommitEditEventHandler(this.gridOrderList_AfterCommitEdit);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Location = new System.Drawing.Point(8, 8);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(37, 17);
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.Click += new System.EventHandler(this.chkAll_Click);
            // 
            // chkConfirm
            // 
            this.chkConfirm.AutoSize = true;
            this.chkConfirm.Checked = true;
            this.chkConfirm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConfirm.Location = new System.Drawing.Point(8, 32);
            this.chkConfirm.Name = "chkConfirm";
            this.chkConfirm.Size = new System.Drawing.Size(61, 17);
            this.chkConfirm.TabIndex = 2;
            this.chkConfirm.Text = "Confirm";
            this.chkConfirm.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(120, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.Text = "Checked :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(120, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.Text = "Not Checked :";
            // 
            // lblCheckedNumber
            // 
            this.lblCheckedNumber.AutoSize = true;
            this.lblCheckedNumber.Location = new System.Drawing.Point(205, 9);
            this.lblCheckedNumber.Name = "lblCheckedNumber";
            this.lblCheckedNumber.Size = new System.Drawing.Size(13, 13);
            this.lblCheckedNumber.Text = "0";
            // 
            // lblNotCheckedNumber
            // 
            this.lblNotCheckedNumber.AutoSize = true;
            this.lblNotCheckedNumber.Location = new System.Drawing.Point(205, 33);
            this.lblNotCheckedNumber.Name = "lblNotCheckedNumber";
            this.lblNotCheckedNumber.Size = new System.Drawing.Size(13, 13);
            this.lblNotCheckedNumber.Text = "0";
            // 
            // btnWithdraw
            // 
            this.btnWithdraw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWithdraw.Location = new System.Drawing.Point(515, 20);
            this.btnWithdraw.Name = "btnWithdraw";
            this.btnWithdraw.Size = new System.Drawing.Size(80, 25);
            this.btnWithdraw.TabIndex = 3;
            this.btnWithdraw.Text = "&Withdraw";
            this.btnWithdraw.UseVisualStyleBackColor = true;
            this.btnWithdraw.Click += new System.EventHandler(this.btnWithdraw_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(601, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmOrderWithdrawList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 302);
            this.Controls.Add(this.gridOrderList);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.chkConfirm);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblCheckedNumber);
            this.Controls.Add(this.lblNotCheckedNumber);
            this.Controls.Add(this.btnWithdraw);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmOrderWithdrawList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order Withdraw";
            this.Load += new System.EventHandler(this.FrmOrderWithdrawList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
