namespace TraderVersion.GUI.Transaction.RuleOrder
{
    partial class FrmRuleOrderWithdrawList
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern13 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern14 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.iGCellStyleDesign = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.iGCellStyleDesign1 = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.gbWithdraw = new System.Windows.Forms.GroupBox();
            this.gridRuleOrderList = new EvteRio.Windows.iGridLib.iGrid();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnWithdraw = new System.Windows.Forms.Button();
            this.lblNotCheckedNumber = new System.Windows.Forms.Label();
            this.lblCheckedNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkConfirm = new System.Windows.Forms.CheckBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.gbWithdraw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRuleOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // iGCellStyleDesign
            // 
            this.iGCellStyleDesign.Type = EvteRio.Windows.iGridLib.iGCellType.Bool;
            // 
            // iGCellStyleDesign1
            // 
            this.iGCellStyleDesign1.Type = EvteRio.Windows.iGridLib.iGCellType.Bool;
            // 
            // gbWithdraw
            // 
            this.gbWithdraw.Controls.Add(this.gridRuleOrderList);
            this.gbWithdraw.Controls.Add(this.btnCancel);
            this.gbWithdraw.Controls.Add(this.btnWithdraw);
            this.gbWithdraw.Controls.Add(this.lblNotCheckedNumber);
            this.gbWithdraw.Controls.Add(this.lblCheckedNumber);
            this.gbWithdraw.Controls.Add(this.label2);
            this.gbWithdraw.Controls.Add(this.label1);
            this.gbWithdraw.Controls.Add(this.chkConfirm);
            this.gbWithdraw.Controls.Add(this.chkAll);
            this.gbWithdraw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWithdraw.Location = new System.Drawing.Point(0, 0);
            this.gbWithdraw.Name = "gbWithdraw";
            this.gbWithdraw.Size = new System.Drawing.Size(1044, 342);
            this.gbWithdraw.TabIndex = 1;
            this.gbWithdraw.TabStop = false;
            // 
            // gridRuleOrderList
            // 
            this.gridRuleOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.iGCellStyleDesign;
            iGColPattern1.Key = "Check";
            iGColPattern1.MaxWidth = 24;
            iGColPattern1.MinWidth = 24;
            iGColPattern1.Width = 24;
            iGColPattern2.Key = "id";
            iGColPattern2.MinWidth = 40;
            iGColPattern2.Text = "ID";
            iGColPattern2.Width = 58;
            iGColPattern3.Key = "user";
            iGColPattern3.MinWidth = 80;
            iGColPattern3.Text = "User";
            iGColPattern3.Width = 97;
            iGColPattern4.Key = "stock";
            iGColPattern4.MinWidth = 50;
            iGColPattern4.Text = "Stock";
            iGColPattern4.Width = 55;
            iGColPattern5.Key = "side";
            iGColPattern5.MinWidth = 40;
            iGColPattern5.Text = "B/S";
            iGColPattern5.Width = 45;
            iGColPattern6.Key = "board";
            iGColPattern6.MinWidth = 50;
            iGColPattern6.Text = "Board";
            iGColPattern6.Width = 55;
            iGColPattern7.Key = "session";
            iGColPattern7.MinWidth = 60;
            iGColPattern7.Text = "Session";
            iGColPattern7.Width = 65;
            iGColPattern8.Key = "execuser";
            iGColPattern8.MinWidth = 80;
            iGColPattern8.Text = "ExecUser";
            iGColPattern8.Width = 85;
            iGColPattern9.Key = "qtylot";
            iGColPattern9.MinWidth = 70;
            iGColPattern9.Text = "Qty (Lot)";
            iGColPattern9.Width = 75;
            iGColPattern10.Key = "price";
            iGColPattern10.MinWidth = 70;
            iGColPattern10.Text = "Price";
            iGColPattern10.Width = 75;
            iGColPattern11.Key = "split";
            iGColPattern11.MinWidth = 60;
            iGColPattern11.Text = "Split";
            iGColPattern11.Width = 65;
            iGColPattern12.Key = "pricerule";
            iGColPattern12.MinWidth = 100;
            iGColPattern12.Text = "Rule";
            iGColPattern12.Width = 105;
            iGColPattern13.Key = "ruletime";
            iGColPattern13.MinWidth = 150;
            iGColPattern13.Text = "RuleTime";
            iGColPattern13.Width = 155;
            iGColPattern14.Key = "expired";
            iGColPattern14.MinWidth = 70;
            iGColPattern14.Text = "Expired";
            iGColPattern14.Width = 75;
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
            iGColPattern12,
            iGColPattern13,
            iGColPattern14});
            this.gridRuleOrderList.Header.Height = 20;
            this.gridRuleOrderList.Location = new System.Drawing.Point(3, 66);
            this.gridRuleOrderList.Name = "gridRuleOrderList";
            this.gridRuleOrderList.RowMode = true;
            this.gridRuleOrderList.Size = new System.Drawing.Size(1035, 270);
            this.gridRuleOrderList.TabIndex = 8;
            this.gridRuleOrderList.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.ReserveSpace;
            this.gridRuleOrderList.AfterCommitEdit += new EvteRio.Windows.iGridLib.iGAfterCommitEditEventHandler(this.gridRuleOrderList_AfterCommitEdit);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(383, 37);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnWithdraw
            // 
            this.btnWithdraw.Location = new System.Drawing.Point(302, 37);
            this.btnWithdraw.Name = "btnWithdraw";
            this.btnWithdraw.Size = new System.Drawing.Size(75, 23);
            this.btnWithdraw.TabIndex = 0;
            this.btnWithdraw.Text = "&Withdraw";
            this.btnWithdraw.UseVisualStyleBackColor = true;
            this.btnWithdraw.Click += new System.EventHandler(this.btnWithdraw_Click);
            // 
            // lblNotCheckedNumber
            // 
            this.lblNotCheckedNumber.AutoSize = true;
            this.lblNotCheckedNumber.Location = new System.Drawing.Point(259, 48);
            this.lblNotCheckedNumber.Name = "lblNotCheckedNumber";
            this.lblNotCheckedNumber.Size = new System.Drawing.Size(13, 13);
            this.lblNotCheckedNumber.TabIndex = 5;
            this.lblNotCheckedNumber.Text = "0";
            // 
            // lblCheckedNumber
            // 
            this.lblCheckedNumber.AutoSize = true;
            this.lblCheckedNumber.Location = new System.Drawing.Point(259, 25);
            this.lblCheckedNumber.Name = "lblCheckedNumber";
            this.lblCheckedNumber.Size = new System.Drawing.Size(13, 13);
            this.lblCheckedNumber.TabIndex = 4;
            this.lblCheckedNumber.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(166, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Not Checked :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(166, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Checked :";
            // 
            // chkConfirm
            // 
            this.chkConfirm.AutoSize = true;
            this.chkConfirm.Location = new System.Drawing.Point(34, 33);
            this.chkConfirm.Name = "chkConfirm";
            this.chkConfirm.Size = new System.Drawing.Size(61, 17);
            this.chkConfirm.TabIndex = 1;
            this.chkConfirm.Text = "Confirm";
            this.chkConfirm.UseVisualStyleBackColor = true;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Location = new System.Drawing.Point(110, 35);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(37, 17);
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.Click += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // FrmRuleOrderWithdrawList
            // 
            this.ClientSize = new System.Drawing.Size(1044, 342);
            this.Controls.Add(this.gbWithdraw);
            this.Name = "FrmRuleOrderWithdrawList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rule Order Withdraw";
            this.Load += new System.EventHandler(this.FrmRuleOrderWithdrawList_Load);
            this.LocationChanged += new System.EventHandler(this.FrmRuleOrderWithdrawList_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmRuleOrderWithdrawList_SizeChanged);
            this.gbWithdraw.ResumeLayout(false);
            this.gbWithdraw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRuleOrderList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
