namespace TraderVersion.GUI.Transaction.AdvertisingOrder
{
    partial class FrmAdvertisingOrder
    {
        private System.Windows.Forms.Label lblSide;
        private System.Windows.Forms.Label lblClient;
        private Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboClient;
        private System.Windows.Forms.Label lblStock;
        private Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboStock;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.NumericUpDown numPrice;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.NumericUpDown numQty;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnAmend;
        private EvteRio.Windows.iGridLib.iGrid gridAdvertising;
        private EvteRio.Windows.iGridLib.iGCellStyle gridAdvertisingCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridAdvertisingCol0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridAdvertisingCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridAdvertisingCol1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridAdvertisingCol2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridAdvertisingCol2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridAdvertisingCol3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridAdvertisingCol3ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridAdvertisingCol4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridAdvertisingCol4ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridAdvertisingCol5CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridAdvertisingCol5ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridAdvertisingCol6CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridAdvertisingCol6ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridAdvertisingCol7CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridAdvertisingCol7ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridAdvertisingCol8CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridAdvertisingCol8ColHdrStyle;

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
            EvteRio.Windows.iGridLib.iGColPattern gridAdvertisingColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridAdvertisingColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridAdvertisingColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridAdvertisingColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridAdvertisingColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridAdvertisingColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridAdvertisingColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridAdvertisingColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern gridAdvertisingColPattern9 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridAdvertisingCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridAdvertisingCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridAdvertisingCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridAdvertisingCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridAdvertisingCol2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridAdvertisingCol2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridAdvertisingCol3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridAdvertisingCol3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridAdvertisingCol4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridAdvertisingCol4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridAdvertisingCol5CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridAdvertisingCol5ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridAdvertisingCol6CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridAdvertisingCol6ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridAdvertisingCol7CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridAdvertisingCol7ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridAdvertisingCol8CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridAdvertisingCol8ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblSide = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.cboClient = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.cboStock = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.numPrice = new System.Windows.Forms.NumericUpDown();
            this.lblQty = new System.Windows.Forms.Label();
            this.numQty = new System.Windows.Forms.NumericUpDown();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnAmend = new System.Windows.Forms.Button();
            this.gridAdvertising = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAdvertising)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSide
            // 
            this.lblSide.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSide.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSide.ForeColor = System.Drawing.Color.Black;
            this.lblSide.Size = new System.Drawing.Size(700, 30);
            this.lblSide.Tag = "#";
            this.lblSide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSide.Name = "lblSide";
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(12, 45);
            this.lblClient.Text = "Client Account";
            this.lblClient.Name = "lblClient";
            // 
            // cboClient
            // 
            this.cboClient.AutoComplete = true;
            this.cboClient.ColumnNames = "AccountID;AccountName";
            this.cboClient.ColumnWidths = "60;150";
            this.cboClient.Location = new System.Drawing.Point(140, 42);
            this.cboClient.Size = new System.Drawing.Size(200, 22);
            this.cboClient.Name = "cboClient";
            this.cboClient.TabIndex = 0;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(12, 73);
            this.lblStock.Text = "Stock";
            this.lblStock.Name = "lblStock";
            // 
            // cboStock
            // 
            this.cboStock.AutoComplete = true;
            this.cboStock.ColumnNames = "Code;Name";
            this.cboStock.ColumnWidths = "60;180";
            this.cboStock.Location = new System.Drawing.Point(140, 70);
            this.cboStock.Size = new System.Drawing.Size(200, 22);
            this.cboStock.Name = "cboStock";
            this.cboStock.TabIndex = 1;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(12, 101);
            this.lblPrice.Text = "Price";
            this.lblPrice.Name = "lblPrice";
            // 
            // numPrice
            // 
            this.numPrice.Location = new System.Drawing.Point(140, 98);
            this.numPrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numPrice.Size = new System.Drawing.Size(150, 21);
            this.numPrice.ThousandsSeparator = true;
            this.numPrice.Name = "numPrice";
            this.numPrice.TabIndex = 2;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 129);
            this.lblQty.Text = "Volume (Lot)";
            this.lblQty.Name = "lblQty";
            // 
            // numQty
            // 
            this.numQty.Location = new System.Drawing.Point(140, 126);
            this.numQty.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
            this.numQty.Size = new System.Drawing.Size(150, 21);
            this.numQty.ThousandsSeparator = true;
            this.numQty.Name = "numQty";
            this.numQty.TabIndex = 3;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(140, 154);
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnSend.Name = "btnSend";
            this.btnSend.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 184);
            this.lblStatus.Size = new System.Drawing.Size(676, 30);
            this.lblStatus.Name = "lblStatus";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(6, 220);
            this.btnRefresh.Size = new System.Drawing.Size(87, 23);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.TabIndex = 5;
            // 
            // btnAmend
            // 
            this.btnAmend.Location = new System.Drawing.Point(99, 220);
            this.btnAmend.Size = new System.Drawing.Size(87, 23);
            this.btnAmend.Text = "Amend";
            this.btnAmend.UseVisualStyleBackColor = true;
            this.btnAmend.Click += new System.EventHandler(this.btnAmend_Click);
            this.btnAmend.Name = "btnAmend";
            this.btnAmend.TabIndex = 6;
            // 
            // gridAdvertising
            // 
            gridAdvertisingColPattern1.CellStyle = this.gridAdvertisingCol0CellStyle;
            gridAdvertisingColPattern1.ColHdrStyle = this.gridAdvertisingCol0ColHdrStyle;
            gridAdvertisingColPattern1.Key = "OrderID";
            gridAdvertisingColPattern1.Text = "Order ID";
            gridAdvertisingColPattern1.Width = 70;
            gridAdvertisingColPattern2.CellStyle = this.gridAdvertisingCol1CellStyle;
            gridAdvertisingColPattern2.ColHdrStyle = this.gridAdvertisingCol1ColHdrStyle;
            gridAdvertisingColPattern2.Key = "Time";
            gridAdvertisingColPattern2.Text = "Time";
            gridAdvertisingColPattern2.Width = 65;
            gridAdvertisingColPattern3.CellStyle = this.gridAdvertisingCol2CellStyle;
            gridAdvertisingColPattern3.ColHdrStyle = this.gridAdvertisingCol2ColHdrStyle;
            gridAdvertisingColPattern3.Key = "Client";
            gridAdvertisingColPattern3.Text = "Client";
            gridAdvertisingColPattern3.Width = 70;
            gridAdvertisingColPattern4.CellStyle = this.gridAdvertisingCol3CellStyle;
            gridAdvertisingColPattern4.ColHdrStyle = this.gridAdvertisingCol3ColHdrStyle;
            gridAdvertisingColPattern4.Key = "Stock";
            gridAdvertisingColPattern4.Text = "Stock";
            gridAdvertisingColPattern4.Width = 60;
            gridAdvertisingColPattern5.CellStyle = this.gridAdvertisingCol4CellStyle;
            gridAdvertisingColPattern5.ColHdrStyle = this.gridAdvertisingCol4ColHdrStyle;
            gridAdvertisingColPattern5.Key = "BS";
            gridAdvertisingColPattern5.Text = "B/S";
            gridAdvertisingColPattern5.Width = 35;
            this.gridAdvertisingCol5CellStyle.FormatString = "{0:n0}";
            this.gridAdvertisingCol5CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.gridAdvertisingCol5ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            gridAdvertisingColPattern6.CellStyle = this.gridAdvertisingCol5CellStyle;
            gridAdvertisingColPattern6.ColHdrStyle = this.gridAdvertisingCol5ColHdrStyle;
            gridAdvertisingColPattern6.Key = "Price";
            gridAdvertisingColPattern6.Text = "Price";
            gridAdvertisingColPattern6.Width = 70;
            this.gridAdvertisingCol6CellStyle.FormatString = "{0:n0}";
            this.gridAdvertisingCol6CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.gridAdvertisingCol6ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            gridAdvertisingColPattern7.CellStyle = this.gridAdvertisingCol6CellStyle;
            gridAdvertisingColPattern7.ColHdrStyle = this.gridAdvertisingCol6ColHdrStyle;
            gridAdvertisingColPattern7.Key = "Lot";
            gridAdvertisingColPattern7.Text = "Lot";
            gridAdvertisingColPattern7.Width = 70;
            gridAdvertisingColPattern8.CellStyle = this.gridAdvertisingCol7CellStyle;
            gridAdvertisingColPattern8.ColHdrStyle = this.gridAdvertisingCol7ColHdrStyle;
            gridAdvertisingColPattern8.Key = "Status";
            gridAdvertisingColPattern8.Text = "Status";
            gridAdvertisingColPattern8.Width = 50;
            gridAdvertisingColPattern9.CellStyle = this.gridAdvertisingCol8CellStyle;
            gridAdvertisingColPattern9.ColHdrStyle = this.gridAdvertisingCol8ColHdrStyle;
            gridAdvertisingColPattern9.Key = "JatsOrderNo";
            gridAdvertisingColPattern9.Text = "JATS Order No";
            gridAdvertisingColPattern9.Width = 100;
            this.gridAdvertising.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            gridAdvertisingColPattern1,
            gridAdvertisingColPattern2,
            gridAdvertisingColPattern3,
            gridAdvertisingColPattern4,
            gridAdvertisingColPattern5,
            gridAdvertisingColPattern6,
            gridAdvertisingColPattern7,
            gridAdvertisingColPattern8,
            gridAdvertisingColPattern9});
            this.gridAdvertising.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAdvertising.Header.Height = 20;
            this.gridAdvertising.Location = new System.Drawing.Point(3, 249);
            this.gridAdvertising.RowMode = true;
            this.gridAdvertising.Size = new System.Drawing.Size(694, 190);
            this.gridAdvertising.Name = "gridAdvertising";
            this.gridAdvertising.TabIndex = 7;
            // 
            // FrmAdvertisingOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(700, 442);
            this.Controls.Add(this.gridAdvertising);
            this.Controls.Add(this.btnAmend);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.numQty);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.numPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.cboStock);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.cboClient);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.lblSide);
            this.KeyPreview = true;
            this.Name = "FrmAdvertisingOrder";
            this.Text = "Advertising";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAdvertisingOrder_FormClosed);
            this.Load += new System.EventHandler(this.FrmAdvertisingOrder_Load);
            this.LocationChanged += new System.EventHandler(this.FrmAdvertisingOrder_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAdvertising)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
