namespace SyreFen.GUI.Transaction.Trade_OLT
{
    partial class FrmTradeList_Portfolio_OLT
    {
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
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gridTradeList = new EvteRio.Windows.iGridLib.iGrid();
            this.txtType = new DevExpress.XtraEditors.TextEdit();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.cboAccount = new JalsaNor.Code.Utility.QUALEFENComboBox.QUALEFENComboBox2();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.iGCellStyleDesign1 = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.iGCellStyleDesignN0 = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.iGColHdrStyleDesign2 = new EvteRio.Windows.iGridLib.iGColHdrStyleDesign();
            this.iGCellStyleDesignN2 = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.iGColHdrStyleDesign1 = new EvteRio.Windows.iGridLib.iGColHdrStyleDesign();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // iGCellStyleDesign1
            // 
            this.iGCellStyleDesign1.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            // 
            // iGCellStyleDesignN0
            // 
            this.iGCellStyleDesignN0.FormatString = "{0:n0}";
            this.iGCellStyleDesignN0.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGColHdrStyleDesign2
            // 
            this.iGColHdrStyleDesign2.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGCellStyleDesignN2
            // 
            this.iGCellStyleDesignN2.FormatString = "{0:n2}";
            this.iGCellStyleDesignN2.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 9;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPanel2.Controls.Add(this.gridTradeList, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtType, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAccount, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cboAccount, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtName, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnRefresh, 4, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(788, 416);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // gridTradeList
            // 
            iGColPattern1.CellStyle = this.iGCellStyleDesign1;
            iGColPattern1.Key = "Stock";
            iGColPattern1.Text = "Share";
            iGColPattern1.Width = 50;
            iGColPattern2.CellStyle = this.iGCellStyleDesignN0;
            iGColPattern2.ColHdrStyle = this.iGColHdrStyleDesign2;
            iGColPattern2.Key = "QtyBuy";
            iGColPattern2.Text = "Qty Buy";
            iGColPattern2.Width = 58;
            iGColPattern3.CellStyle = this.iGCellStyleDesignN0;
            iGColPattern3.ColHdrStyle = this.iGColHdrStyleDesign2;
            iGColPattern3.Key = "QtySell";
            iGColPattern3.Text = "Qty Sell";
            iGColPattern3.Width = 58;
            iGColPattern4.CellStyle = this.iGCellStyleDesignN0;
            iGColPattern4.ColHdrStyle = this.iGColHdrStyleDesign2;
            iGColPattern4.Key = "QtyNet";
            iGColPattern4.Text = "QtyNet";
            iGColPattern4.Width = 58;
            iGColPattern5.CellStyle = this.iGCellStyleDesignN0;
            iGColPattern5.ColHdrStyle = this.iGColHdrStyleDesign2;
            iGColPattern5.Key = "AmountBuy";
            iGColPattern5.Text = "Amount Buy";
            iGColPattern5.Width = 85;
            iGColPattern6.CellStyle = this.iGCellStyleDesignN0;
            iGColPattern6.ColHdrStyle = this.iGColHdrStyleDesign2;
            iGColPattern6.Key = "AmountSell";
            iGColPattern6.Text = "Amount Sell";
            iGColPattern6.Width = 85;
            iGColPattern7.CellStyle = this.iGCellStyleDesignN0;
            iGColPattern7.ColHdrStyle = this.iGColHdrStyleDesign2;
            iGColPattern7.Key = "AmountNet";
            iGColPattern7.Text = "Amount Net";
            iGColPattern7.Width = 100;
            iGColPattern8.CellStyle = this.iGCellStyleDesignN2;
            iGColPattern8.ColHdrStyle = this.iGColHdrStyleDesign2;
            iGColPattern8.Key = "AvgPriceBuy";
            iGColPattern8.Text = "Avg. Buy";
            iGColPattern8.Width = 94;
            iGColPattern9.CellStyle = this.iGCellStyleDesignN2;
            iGColPattern9.ColHdrStyle = this.iGColHdrStyleDesign2;
            iGColPattern9.Key = "AvgPriceSell";
            iGColPattern9.Text = "Avg. Sell";
            iGColPattern9.Width = 94;
            this.gridTradeList.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9});
            this.tableLayoutPanel2.SetColumnSpan(this.gridTradeList, 9);
            this.gridTradeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTradeList.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.None;
            this.gridTradeList.Header.Height = 21;
            this.gridTradeList.Location = new System.Drawing.Point(3, 32);
            this.gridTradeList.Name = "gridTradeList";
            this.gridTradeList.RowMode = true;
            this.gridTradeList.Size = new System.Drawing.Size(938, 381);
            this.gridTradeList.TabIndex = 10;
            this.gridTradeList.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.OnDemand;
            this.gridTradeList.AfterContentsSorted += new System.EventHandler(this.gridTradeList_AfterContentsSorted);
            // 
            // txtType
            // 
            this.txtType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtType.Location = new System.Drawing.Point(378, 6);
            this.txtType.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtType.Name = "txtType";
            this.txtType.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtType.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtType.Properties.Appearance.Options.UseBackColor = true;
            this.txtType.Properties.Appearance.Options.UseFont = true;
            this.txtType.Properties.Appearance.Options.UseForeColor = true;
            this.txtType.Properties.ReadOnly = true;
            this.txtType.Size = new System.Drawing.Size(74, 20);
            this.txtType.TabIndex = 4;
            // 
            // lblAccount
            // 
            this.lblAccount.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccount.Appearance.Options.UseFont = true;
            this.lblAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccount.Location = new System.Drawing.Point(3, 3);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(49, 23);
            this.lblAccount.TabIndex = 0;
            this.lblAccount.Text = "Account";
            // 
            // cboAccount
            // 
            this.cboAccount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboAccount.Location = new System.Drawing.Point(58, 6);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cboAccount.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cboAccount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAccount.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cboAccount.Properties.Appearance.Options.UseBackColor = true;
            this.cboAccount.Properties.Appearance.Options.UseFont = true;
            this.cboAccount.Properties.Appearance.Options.UseForeColor = true;
            this.cboAccount.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cboAccount.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.cboAccount.Properties.NullText = "";
            this.cboAccount.Properties.ShowFooter = false;
            this.cboAccount.Properties.ShowHeader = false;
            this.cboAccount.Properties.Tag = "";
            this.cboAccount.Size = new System.Drawing.Size(114, 20);
            this.cboAccount.TabIndex = 1;
            this.cboAccount.EditValueChanged += new System.EventHandler(this.cboAccount_EditValueChanged);
            // 
            // txtName
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtName.Location = new System.Drawing.Point(178, 6);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtName.Name = "txtName";
            this.txtName.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtName.Properties.Appearance.Options.UseBackColor = true;
            this.txtName.Properties.Appearance.Options.UseFont = true;
            this.txtName.Properties.Appearance.Options.UseForeColor = true;
            this.txtName.Properties.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(194, 20);
            this.txtName.TabIndex = 2;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Appearance.Options.UseFont = true;
            this.btnRefresh.Location = new System.Drawing.Point(458, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(61, 23);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // iGColHdrStyleDesign1
            // 
            this.iGColHdrStyleDesign1.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            // 
            // FrmTradeList_Portfolio_OLT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 416);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "FrmTradeList_Portfolio_OLT";
            this.Text = "Net Summary";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTradeList_Portfolio_OLT_FormClosing);
            this.Load += new System.EventHandler(this.FrmTradeList_Portfolio_OLT_Load);
            this.SizeChanged += new System.EventHandler(this.FrmTradeList_Portfolio_OLT_SizeChanged);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTradeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.TextEdit txtType;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private JalsaNor.Code.Utility.QUALEFENComboBox.QUALEFENComboBox2 cboAccount;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private EvteRio.Windows.iGridLib.iGrid gridTradeList;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesign1;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesignN0;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesignN2;
        private EvteRio.Windows.iGridLib.iGColHdrStyleDesign iGColHdrStyleDesign1;
        private EvteRio.Windows.iGridLib.iGColHdrStyleDesign iGColHdrStyleDesign2;
    }
}
