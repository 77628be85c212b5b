namespace TraderVersion.GUI.Quotes.FavoriteStock
{
    partial class FrmAddStockGroup
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridStockGroupCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockGroupCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridStockGroupCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockGroupCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblStockGroupName = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.gridStockGroup = new EvteRio.Windows.iGridLib.iGrid();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.cboStock = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridStockGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // gridStockGroupCol1ColHdrStyle
            // 
            this.gridStockGroupCol1ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            // 
            // lblStockGroupName
            // 
            this.lblStockGroupName.AutoSize = true;
            this.lblStockGroupName.Location = new System.Drawing.Point(3, 3);
            this.lblStockGroupName.Name = "lblStockGroupName";
            this.lblStockGroupName.Size = new System.Drawing.Size(67, 13);
            this.lblStockGroupName.TabIndex = 0;
            this.lblStockGroupName.Text = "Group Name";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(77, 0);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(194, 20);
            this.txtGroupName.TabIndex = 2;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(3, 25);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(35, 13);
            this.lblStock.TabIndex = 3;
            this.lblStock.Text = "Stock";
            // 
            // gridStockGroup
            // 
            this.gridStockGroup.AutoResizeCols = true;
            iGColPattern1.CellStyle = this.gridStockGroupCol0CellStyle;
            iGColPattern1.ColHdrStyle = this.gridStockGroupCol0ColHdrStyle;
            iGColPattern1.Key = "Stock";
            iGColPattern1.Text = "Stock";
            iGColPattern1.Width = 108;
            iGColPattern2.CellStyle = this.gridStockGroupCol1CellStyle;
            iGColPattern2.ColHdrStyle = this.gridStockGroupCol1ColHdrStyle;
            iGColPattern2.Key = "StockName";
            iGColPattern2.Text = "Name";
            iGColPattern2.Width = 139;
            this.gridStockGroup.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2});
            this.gridStockGroup.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.gridStockGroup.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.gridStockGroup.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridStockGroup.Header.Height = 20;
            this.gridStockGroup.Location = new System.Drawing.Point(3, 48);
            this.gridStockGroup.Name = "gridStockGroup";
            this.gridStockGroup.ReadOnly = true;
            this.gridStockGroup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridStockGroup.RowMode = true;
            this.gridStockGroup.Size = new System.Drawing.Size(268, 143);
            this.gridStockGroup.TabIndex = 8;
            this.gridStockGroup.VScrollBar.Visibility = EvteRio.Windows.iGridLib.iGScrollBarVisibility.Always;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(168, 22);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(48, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(194, 197);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(121, 197);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(223, 22);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(46, 23);
            this.btnDel.TabIndex = 7;
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = ":";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = ":";
            // 
            // cboStock
            // 
            this.cboStock.AutoComplete = true;
            this.cboStock.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboStock.AutoDropdown = true;
            this.cboStock.BackColorEven = System.Drawing.Color.White;
            this.cboStock.BackColorOdd = System.Drawing.Color.White;
            this.cboStock.ColumnNames = "";
            this.cboStock.ColumnWidthDefault = 75;
            this.cboStock.ColumnWidths = "50;150";
            this.cboStock.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboStock.FormattingEnabled = true;
            this.cboStock.LinkedColumnIndex = 0;
            this.cboStock.LinkedTextBox = null;
            this.cboStock.Location = new System.Drawing.Point(77, 22);
            this.cboStock.Name = "cboStock";
            this.cboStock.Size = new System.Drawing.Size(85, 21);
            this.cboStock.TabIndex = 5;
            // 
            // FrmAddStockGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 228);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.gridStockGroup);
            this.Controls.Add(this.cboStock);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.lblStockGroupName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddStockGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Stock Group";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAddStockGroup_FormClosed);
            this.Load += new System.EventHandler(this.FrmAddStockGroup_Load);
            this.SizeChanged += new System.EventHandler(this.FrmAddStockGroup_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridStockGroup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblStockGroupName;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Label lblStock;
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboStock;
        private EvteRio.Windows.iGridLib.iGrid gridStockGroup;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockGroupCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockGroupCol0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockGroupCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockGroupCol1ColHdrStyle;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
