namespace TraderVersion.GUI.Transaction.CashManagement.CashWithdrawal
{
    partial class FrmCashWithdrawalList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridCashWithdraw;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol3ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol5CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol5ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol6CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol6ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol7CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol7ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol8CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol8ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol9CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol9ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol10CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol10ColHdrStyle;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnCancel;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol11CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol11ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol12CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol12ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridCashWithdrawCol13CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridCashWithdrawCol13ColHdrStyle;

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
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern9 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern10 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern11 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern12 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern13 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridCashWithdrawCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol10CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol10ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol9CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol9ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol11CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol11ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol12CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol12ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol13CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol13ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol5CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol5ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol6CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol6ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol7CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol7ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdrawCol8CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridCashWithdrawCol8ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridCashWithdraw = new EvteRio.Windows.iGridLib.iGrid();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridCashWithdraw)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCashWithdrawCol9CellStyle
            // 
            this.gridCashWithdrawCol9CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            // 
            // gridCashWithdrawCol3CellStyle
            // 
            this.gridCashWithdrawCol3CellStyle.FormatString = "{0:n0}";
            this.gridCashWithdrawCol3CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridCashWithdrawCol3ColHdrStyle
            // 
            this.gridCashWithdrawCol3ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridCashWithdrawCol8ColHdrStyle
            // 
            this.gridCashWithdrawCol8ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            // 
            // gridCashWithdraw
            // 
            this.gridCashWithdraw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            iGridColPattern1.CellStyle = this.gridCashWithdrawCol0CellStyle;
            iGridColPattern1.ColHdrStyle = this.gridCashWithdrawCol0ColHdrStyle;
            iGridColPattern1.Key = "WithdrawID";
            iGridColPattern1.Text = "WithdrawID";
            iGridColPattern1.Width = 87;
            iGridColPattern2.CellStyle = this.gridCashWithdrawCol10CellStyle;
            iGridColPattern2.ColHdrStyle = this.gridCashWithdrawCol10ColHdrStyle;
            iGridColPattern2.Key = "ClientAccName";
            iGridColPattern2.Text = "ClientAccName";
            iGridColPattern2.Width = 121;
            iGridColPattern3.CellStyle = this.gridCashWithdrawCol9CellStyle;
            iGridColPattern3.ColHdrStyle = this.gridCashWithdrawCol9ColHdrStyle;
            iGridColPattern3.Key = "ClientAccType";
            iGridColPattern3.Text = "ClientAccType";
            iGridColPattern3.Width = 96;
            iGridColPattern4.CellStyle = this.gridCashWithdrawCol1CellStyle;
            iGridColPattern4.ColHdrStyle = this.gridCashWithdrawCol1ColHdrStyle;
            iGridColPattern4.Key = "Date";
            iGridColPattern4.Text = "Date";
            iGridColPattern4.Width = 168;
            iGridColPattern5.CellStyle = this.gridCashWithdrawCol2CellStyle;
            iGridColPattern5.ColHdrStyle = this.gridCashWithdrawCol2ColHdrStyle;
            iGridColPattern5.Key = "ClientAccID";
            iGridColPattern5.Text = "ClientAccID";
            iGridColPattern5.Visible = false;
            iGridColPattern5.Width = 85;
            iGridColPattern6.CellStyle = this.gridCashWithdrawCol3CellStyle;
            iGridColPattern6.ColHdrStyle = this.gridCashWithdrawCol3ColHdrStyle;
            iGridColPattern6.Key = "Amount";
            iGridColPattern6.Text = "Amount";
            iGridColPattern6.Width = 125;
            iGridColPattern7.CellStyle = this.gridCashWithdrawCol11CellStyle;
            iGridColPattern7.ColHdrStyle = this.gridCashWithdrawCol11ColHdrStyle;
            iGridColPattern7.Key = "BankName";
            iGridColPattern7.Text = "BankName";
            iGridColPattern7.Width = 113;
            iGridColPattern8.CellStyle = this.gridCashWithdrawCol12CellStyle;
            iGridColPattern8.ColHdrStyle = this.gridCashWithdrawCol12ColHdrStyle;
            iGridColPattern8.Key = "BankAccount";
            iGridColPattern8.Text = "BankAccount";
            iGridColPattern8.Width = 144;
            iGridColPattern9.CellStyle = this.gridCashWithdrawCol13CellStyle;
            iGridColPattern9.ColHdrStyle = this.gridCashWithdrawCol13ColHdrStyle;
            iGridColPattern9.Key = "Beneficiary";
            iGridColPattern9.Text = "Beneficiary";
            iGridColPattern9.Width = 167;
            iGridColPattern10.CellStyle = this.gridCashWithdrawCol5CellStyle;
            iGridColPattern10.ColHdrStyle = this.gridCashWithdrawCol5ColHdrStyle;
            iGridColPattern10.Key = "RefNo";
            iGridColPattern10.Text = "RefNo";
            iGridColPattern10.Width = 99;
            iGridColPattern11.CellStyle = this.gridCashWithdrawCol6CellStyle;
            iGridColPattern11.ColHdrStyle = this.gridCashWithdrawCol6ColHdrStyle;
            iGridColPattern11.Key = "Remark";
            iGridColPattern11.Text = "Remark";
            iGridColPattern11.Width = 105;
            iGridColPattern12.CellStyle = this.gridCashWithdrawCol7CellStyle;
            iGridColPattern12.ColHdrStyle = this.gridCashWithdrawCol7ColHdrStyle;
            iGridColPattern12.Key = "ExeDate";
            iGridColPattern12.Text = "ExeDate";
            iGridColPattern12.Width = 112;
            iGridColPattern13.CellStyle = this.gridCashWithdrawCol8CellStyle;
            iGridColPattern13.ColHdrStyle = this.gridCashWithdrawCol8ColHdrStyle;
            iGridColPattern13.Key = "Status";
            iGridColPattern13.Text = "Status";
            iGridColPattern13.Width = 79;
            this.gridCashWithdraw.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGridColPattern1,
            iGridColPattern2,
            iGridColPattern3,
            iGridColPattern4,
            iGridColPattern5,
            iGridColPattern6,
            iGridColPattern7,
            iGridColPattern8,
            iGridColPattern9,
            iGridColPattern10,
            iGridColPattern11,
            iGridColPattern12,
            iGridColPattern13});
            this.gridCashWithdraw.Header.Height = 20;
            this.gridCashWithdraw.Location = new System.Drawing.Point(3, 35);
            this.gridCashWithdraw.Name = "gridCashWithdraw";
            this.gridCashWithdraw.RowMode = true;
            this.gridCashWithdraw.SingleClickEdit = true;
            this.gridCashWithdraw.Size = new System.Drawing.Size(783, 264);
            this.gridCashWithdraw.TabIndex = 1;
            this.gridCashWithdraw.VScrollBar.CustomButtons.AddRange(new EvteRio.Windows.iGridLib.iGScrollBarCustomButton[] {
            new EvteRio.Windows.iGridLib.iGScrollBarCustomButton(EvteRio.Windows.iGridLib.iGScrollBarCustomButtonAlign.ButtonBefore, EvteRio.Windows.iGridLib.iGActions.PopupMenu, -1, "Column Visibility", true, null)});
            this.gridCashWithdraw.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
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
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(99, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(101, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel Withdraw";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmCashWithdrawalList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 302);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.gridCashWithdraw);
            this.Name = "FrmCashWithdrawalList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cash Withdrawal List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCashWithdrawalList_FormClosed);
            this.Load += new System.EventHandler(this.FrmCashWithdrawalList_Load);
            this.LocationChanged += new System.EventHandler(this.FrmCashWithdrawalList_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmCashWithdrawalList_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridCashWithdraw)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
