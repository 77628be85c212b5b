namespace TraderVersion.GUI.Order.OrderTracking
{
    partial class FrmOrderTracking
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.gridOrderTrackingCol9CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridOrderTrackingCol9ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridOrderTrackingCol11CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridOrderTrackingCol11ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col10CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col10ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridOrderTrackingCol10CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridOrderTrackingCol10ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col7CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col7ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridOrderTrackingCol12CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridOrderTrackingCol12ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col8CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col8ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridOrderTrackingCol13CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridOrderTrackingCol13ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col6CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col6ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.label1 = new System.Windows.Forms.Label();
            this.gridOrderTracking = new EvteRio.Windows.iGridLib.iGrid();
            this.orderTrackingTimer = new System.Windows.Forms.Timer(this.components);
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.btnReload = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.cboSecond = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ckReload = new DevExpress.XtraEditors.CheckEdit();
            this.txtOrderNo = new DevExpress.XtraEditors.TextEdit();
            this.cboAccount = new JalsaNor.Code.Utility.QUALEFENComboBox.QUALEFENComboBox2();
            this.btnAmend = new DevExpress.XtraEditors.SimpleButton();
            this.btnWithdraw = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderTracking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecond.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckReload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAccount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // iGrid1Col0CellStyle
            // 
            this.iGrid1Col0CellStyle.ValueType = typeof(string);
            // 
            // iGrid1Col1CellStyle
            // 
            this.iGrid1Col1CellStyle.ValueType = typeof(string);
            // 
            // iGrid1Col2CellStyle
            // 
            this.iGrid1Col2CellStyle.ValueType = typeof(string);
            // 
            // iGrid1Col10CellStyle
            // 
            this.iGrid1Col10CellStyle.ValueType = typeof(string);
            // 
            // iGrid1Col10ColHdrStyle
            // 
            this.iGrid1Col10ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            // 
            // iGrid1Col3ColHdrStyle
            // 
            this.iGrid1Col3ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopRight;
            // 
            // iGrid1Col4ColHdrStyle
            // 
            this.iGrid1Col4ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopRight;
            // 
            // iGrid1Col7ColHdrStyle
            // 
            this.iGrid1Col7ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopRight;
            // 
            // iGrid1Col8ColHdrStyle
            // 
            this.iGrid1Col8ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopRight;
            // 
            // iGrid1Col6ColHdrStyle
            // 
            this.iGrid1Col6ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 14);
            this.label1.TabIndex = 0;
            this.label1.Tag = "#";
            this.label1.Text = "Order # :";
            // 
            // gridOrderTracking
            // 
            this.gridOrderTracking.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.gridOrderTrackingCol9CellStyle;
            iGColPattern1.ColHdrStyle = this.gridOrderTrackingCol9ColHdrStyle;
            iGColPattern1.Key = "No";
            iGColPattern1.Text = "No";
            iGColPattern1.Visible = false;
            iGColPattern1.Width = 38;
            iGColPattern2.CellStyle = this.iGrid1Col0CellStyle;
            iGColPattern2.ColHdrStyle = this.iGrid1Col0ColHdrStyle;
            iGColPattern2.Key = "OrderNo";
            iGColPattern2.Text = "Order No";
            iGColPattern2.Width = 95;
            iGColPattern3.CellStyle = this.iGrid1Col1CellStyle;
            iGColPattern3.ColHdrStyle = this.iGrid1Col1ColHdrStyle;
            iGColPattern3.Key = "Code";
            iGColPattern3.Text = "Stock";
            iGColPattern3.Width = 56;
            iGColPattern4.CellStyle = this.iGrid1Col2CellStyle;
            iGColPattern4.ColHdrStyle = this.iGrid1Col2ColHdrStyle;
            iGColPattern4.Key = "Type";
            iGColPattern4.Text = "B/S";
            iGColPattern4.Width = 35;
            iGColPattern5.CellStyle = this.gridOrderTrackingCol11CellStyle;
            iGColPattern5.ColHdrStyle = this.gridOrderTrackingCol11ColHdrStyle;
            iGColPattern5.Key = "Board";
            iGColPattern5.Text = "Board";
            iGColPattern5.Width = 46;
            iGColPattern6.CellStyle = this.iGrid1Col10CellStyle;
            iGColPattern6.ColHdrStyle = this.iGrid1Col10ColHdrStyle;
            iGColPattern6.Key = "Status";
            iGColPattern6.Text = "Status";
            iGColPattern6.Width = 82;
            iGColPattern7.CellStyle = this.iGrid1Col3CellStyle;
            iGColPattern7.ColHdrStyle = this.iGrid1Col3ColHdrStyle;
            iGColPattern7.Key = "Price";
            iGColPattern7.Text = "Price";
            iGColPattern7.Width = 61;
            iGColPattern8.CellStyle = this.iGrid1Col4CellStyle;
            iGColPattern8.ColHdrStyle = this.iGrid1Col4ColHdrStyle;
            iGColPattern8.Key = "OrderLot";
            iGColPattern8.Text = "Order";
            iGColPattern8.Width = 61;
            iGColPattern9.CellStyle = this.gridOrderTrackingCol10CellStyle;
            iGColPattern9.ColHdrStyle = this.gridOrderTrackingCol10ColHdrStyle;
            iGColPattern9.Key = "Balance";
            iGColPattern9.Text = "Balance";
            iGColPattern9.Width = 58;
            iGColPattern10.CellStyle = this.iGrid1Col7CellStyle;
            iGColPattern10.ColHdrStyle = this.iGrid1Col7ColHdrStyle;
            iGColPattern10.Key = "Match";
            iGColPattern10.Text = "Traded";
            iGColPattern10.Width = 61;
            iGColPattern11.CellStyle = this.gridOrderTrackingCol12CellStyle;
            iGColPattern11.ColHdrStyle = this.gridOrderTrackingCol12ColHdrStyle;
            iGColPattern11.Key = "QLot";
            iGColPattern11.Text = "QLot";
            iGColPattern11.Width = 62;
            iGColPattern12.CellStyle = this.iGrid1Col8CellStyle;
            iGColPattern12.ColHdrStyle = this.iGrid1Col8ColHdrStyle;
            iGColPattern12.Key = "OrderQueue";
            iGColPattern12.Text = "QOrder";
            iGColPattern12.Width = 61;
            iGColPattern13.CellStyle = this.gridOrderTrackingCol13CellStyle;
            iGColPattern13.ColHdrStyle = this.gridOrderTrackingCol13ColHdrStyle;
            iGColPattern13.Key = "TQLot";
            iGColPattern13.Text = "TQLot";
            iGColPattern13.Width = 61;
            iGColPattern14.CellStyle = this.iGrid1Col6CellStyle;
            iGColPattern14.ColHdrStyle = this.iGrid1Col6ColHdrStyle;
            iGColPattern14.Key = "TOrderQueue";
            iGColPattern14.Text = "TQOrder";
            iGColPattern14.Width = 74;
            this.gridOrderTracking.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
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
            this.gridOrderTracking.EnsureVisibleAutoHScroll = false;
            this.gridOrderTracking.EnsureVisibleAutoVScroll = false;
            this.gridOrderTracking.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Vertical;
            this.gridOrderTracking.Header.Height = 21;
            this.gridOrderTracking.Location = new System.Drawing.Point(0, 33);
            this.gridOrderTracking.Name = "gridOrderTracking";
            this.gridOrderTracking.ReadOnly = true;
            this.gridOrderTracking.RowMode = true;
            this.gridOrderTracking.Size = new System.Drawing.Size(1002, 462);
            this.gridOrderTracking.TabIndex = 3;
            this.gridOrderTracking.Tag = "OERows";
            this.gridOrderTracking.Leave += new System.EventHandler(this.gridOrderTracking_Leave);
            // 
            // orderTrackingTimer
            // 
            this.orderTrackingTimer.Interval = 600;
            this.orderTrackingTimer.Tick += new System.EventHandler(this.orderTrackingTimer_Tick);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 4000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // btnReload
            // 
            this.btnReload.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReload.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnReload.Appearance.Options.UseFont = true;
            this.btnReload.Appearance.Options.UseForeColor = true;
            this.btnReload.Location = new System.Drawing.Point(730, 6);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(75, 20);
            this.btnReload.TabIndex = 13;
            this.btnReload.Tag = "#";
            this.btnReload.Text = "Reload";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Appearance.Options.UseFont = true;
            this.btnRefresh.Appearance.Options.UseForeColor = true;
            this.btnRefresh.Location = new System.Drawing.Point(259, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 20);
            this.btnRefresh.TabIndex = 14;
            this.btnRefresh.Tag = "#";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnClear.Appearance.Options.UseFont = true;
            this.btnClear.Appearance.Options.UseForeColor = true;
            this.btnClear.Location = new System.Drawing.Point(178, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 20);
            this.btnClear.TabIndex = 15;
            this.btnClear.Tag = "#";
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cboSecond
            // 
            this.cboSecond.Location = new System.Drawing.Point(483, 6);
            this.cboSecond.Name = "cboSecond";
            this.cboSecond.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecond.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSecond.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cboSecond.Properties.Appearance.Options.UseBackColor = true;
            this.cboSecond.Properties.Appearance.Options.UseFont = true;
            this.cboSecond.Properties.Appearance.Options.UseForeColor = true;
            this.cboSecond.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSecond.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSecond.Size = new System.Drawing.Size(95, 20);
            this.cboSecond.TabIndex = 16;
            this.cboSecond.Tag = "#";
            this.cboSecond.SelectedIndexChanged += new System.EventHandler(this.cboSecond_SelectedIndexChanged);
            // 
            // ckReload
            // 
            this.ckReload.Location = new System.Drawing.Point(342, 7);
            this.ckReload.Name = "ckReload";
            this.ckReload.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckReload.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.ckReload.Properties.Appearance.Options.UseFont = true;
            this.ckReload.Properties.Appearance.Options.UseForeColor = true;
            this.ckReload.Properties.Caption = "auto reload every";
            this.ckReload.Size = new System.Drawing.Size(134, 19);
            this.ckReload.TabIndex = 17;
            this.ckReload.Tag = "#";
            this.ckReload.CheckedChanged += new System.EventHandler(this.ckReload_CheckedChanged);
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Location = new System.Drawing.Point(59, 6);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtOrderNo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrderNo.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtOrderNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtOrderNo.Properties.Appearance.Options.UseFont = true;
            this.txtOrderNo.Properties.Appearance.Options.UseForeColor = true;
            this.txtOrderNo.Size = new System.Drawing.Size(113, 20);
            this.txtOrderNo.TabIndex = 18;
            this.txtOrderNo.Tag = "#";
            this.txtOrderNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOrderNo_KeyDown);
            // 
            // cboAccount
            // 
            this.cboAccount.Location = new System.Drawing.Point(584, 6);
            this.cboAccount.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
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
            this.cboAccount.Properties.EditValueChanged += new System.EventHandler(this.cboAccount_Properties_EditValueChanged);
            this.cboAccount.Size = new System.Drawing.Size(140, 20);
            this.cboAccount.TabIndex = 19;
            // 
            // btnAmend
            // 
            this.btnAmend.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAmend.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnAmend.Appearance.Options.UseFont = true;
            this.btnAmend.Appearance.Options.UseForeColor = true;
            this.btnAmend.Location = new System.Drawing.Point(839, 72);
            this.btnAmend.Name = "btnAmend";
            this.btnAmend.Size = new System.Drawing.Size(75, 20);
            this.btnAmend.TabIndex = 12;
            this.btnAmend.Tag = "#";
            this.btnAmend.Text = "Amend";
            this.btnAmend.Visible = false;
            this.btnAmend.Click += new System.EventHandler(this.btnAmend_Click);
            // 
            // btnWithdraw
            // 
            this.btnWithdraw.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWithdraw.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnWithdraw.Appearance.Options.UseFont = true;
            this.btnWithdraw.Appearance.Options.UseForeColor = true;
            this.btnWithdraw.Location = new System.Drawing.Point(875, 98);
            this.btnWithdraw.Name = "btnWithdraw";
            this.btnWithdraw.Size = new System.Drawing.Size(75, 20);
            this.btnWithdraw.TabIndex = 11;
            this.btnWithdraw.Tag = "#";
            this.btnWithdraw.Text = "Withdraw";
            this.btnWithdraw.Visible = false;
            this.btnWithdraw.Click += new System.EventHandler(this.btnWithdraw_Click);
            // 
            // FrmOrderTracking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 494);
            this.Controls.Add(this.cboAccount);
            this.Controls.Add(this.txtOrderNo);
            this.Controls.Add(this.ckReload);
            this.Controls.Add(this.cboSecond);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnAmend);
            this.Controls.Add(this.btnWithdraw);
            this.Controls.Add(this.gridOrderTracking);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "FrmOrderTracking";
            this.Text = "Order Tracking";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOrderTracking_FormClosed);
            this.Load += new System.EventHandler(this.FrmOrderTracking_Load);
            this.Activated += new System.EventHandler(this.FrmOrderTracking_Activated);
            this.SizeChanged += new System.EventHandler(this.FrmOrderTracking_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOrderTracking_KeyDown);
            this.LocationChanged += new System.EventHandler(this.FrmOrderTracking_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderTracking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSecond.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckReload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAccount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private EvteRio.Windows.iGridLib.iGrid gridOrderTracking;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col3ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col4ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col6CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col6ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col7CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col7ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col8CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col8ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col10CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col10ColHdrStyle;
        private System.Windows.Forms.Timer orderTrackingTimer;
        private EvteRio.Windows.iGridLib.iGCellStyle gridOrderTrackingCol9CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridOrderTrackingCol9ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridOrderTrackingCol11CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridOrderTrackingCol11ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridOrderTrackingCol10CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridOrderTrackingCol10ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridOrderTrackingCol12CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridOrderTrackingCol12ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridOrderTrackingCol13CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridOrderTrackingCol13ColHdrStyle;
        private System.Windows.Forms.Timer tmrRefresh;
        private DevExpress.XtraEditors.SimpleButton btnReload;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.ComboBoxEdit cboSecond;
        private DevExpress.XtraEditors.CheckEdit ckReload;
        private DevExpress.XtraEditors.TextEdit txtOrderNo;
        private JalsaNor.Code.Utility.QUALEFENComboBox.QUALEFENComboBox2 cboAccount;
        private DevExpress.XtraEditors.SimpleButton btnAmend;
        private DevExpress.XtraEditors.SimpleButton btnWithdraw;

    }
}
