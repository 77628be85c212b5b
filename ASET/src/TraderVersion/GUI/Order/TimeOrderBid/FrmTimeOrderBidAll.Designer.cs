namespace TraderVersion.GUI.Order.TimeOrderBid
{
    partial class FrmTimeOrderBidAll
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.ComboBox cboBoard;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblStockName;
        private EvteRio.Windows.iGridLib.iGrid gridTimeOrder;
        private EvteRio.Windows.iGridLib.iGCellStyle gridTimeOrderNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridTimeOrderNumberColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridTimeOrderTextCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridTimeOrderTextColHdrStyle;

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
            this.gridTimeOrderNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridTimeOrderNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridTimeOrderTextCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridTimeOrderTextColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblStockName = new System.Windows.Forms.Label();
            this.gridTimeOrder = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridTimeOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTimeOrderNumberCellStyle
            // 
            this.gridTimeOrderNumberCellStyle.FormatString = "{0:n0}";
            this.gridTimeOrderNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridTimeOrderNumberColHdrStyle
            // 
            this.gridTimeOrderNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridTimeOrderTextCellStyle
            // 
            this.gridTimeOrderTextCellStyle.ValueType = typeof(string);
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStock.Location = new System.Drawing.Point(3, 8);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(45, 13);
            this.lblStock.TabIndex = 0;
            this.lblStock.Text = "Stock :";
            // 
            // txtStock
            // 
            this.txtStock.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStock.Location = new System.Drawing.Point(50, 5);
            this.txtStock.MaxLength = 10;
            this.txtStock.Name = "txtStock";
            this.txtStock.Size = new System.Drawing.Size(70, 20);
            this.txtStock.TabIndex = 1;
            this.txtStock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStock_KeyDown);
            // 
            // cboBoard
            // 
            this.cboBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoard.Items.AddRange(new object[] {
            "RG",
            "TN",
            "NG"});
            this.cboBoard.Location = new System.Drawing.Point(124, 5);
            this.cboBoard.Name = "cboBoard";
            this.cboBoard.Size = new System.Drawing.Size(48, 21);
            this.cboBoard.TabIndex = 2;
            this.cboBoard.SelectedIndexChanged += new System.EventHandler(this.cboBoard_SelectedIndexChanged);
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPrice.Location = new System.Drawing.Point(178, 8);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(45, 13);
            this.lblPrice.TabIndex = 3;
            this.lblPrice.Text = "Price :";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(222, 5);
            this.txtPrice.MaxLength = 10;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(60, 20);
            this.txtPrice.TabIndex = 4;
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            // 
            // lblStockName
            // 
            this.lblStockName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStockName.AutoEllipsis = true;
            this.lblStockName.Location = new System.Drawing.Point(286, 8);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(154, 13);
            this.lblStockName.TabIndex = 5;
            // 
            // gridTimeOrder
            // 
            this.gridTimeOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.gridTimeOrderNumberCellStyle;
            iGColPattern1.ColHdrStyle = this.gridTimeOrderNumberColHdrStyle;
            iGColPattern1.Key = "No";
            iGColPattern1.Text = "No";
            iGColPattern1.Width = 35;
            iGColPattern2.CellStyle = this.gridTimeOrderTextCellStyle;
            iGColPattern2.ColHdrStyle = this.gridTimeOrderTextColHdrStyle;
            iGColPattern2.Key = "Time";
            iGColPattern2.Text = "Time";
            iGColPattern2.Width = 60;
            iGColPattern3.CellStyle = this.gridTimeOrderTextCellStyle;
            iGColPattern3.ColHdrStyle = this.gridTimeOrderTextColHdrStyle;
            iGColPattern3.Key = "OrderNo";
            iGColPattern3.Text = "Order No";
            iGColPattern3.Width = 80;
            iGColPattern4.CellStyle = this.gridTimeOrderTextCellStyle;
            iGColPattern4.ColHdrStyle = this.gridTimeOrderTextColHdrStyle;
            iGColPattern4.Key = "Broker";
            iGColPattern4.Text = "Broker";
            iGColPattern4.Width = 50;
            iGColPattern5.CellStyle = this.gridTimeOrderTextCellStyle;
            iGColPattern5.ColHdrStyle = this.gridTimeOrderTextColHdrStyle;
            iGColPattern5.Key = "Type";
            iGColPattern5.Text = "Type";
            iGColPattern5.Width = 40;
            iGColPattern6.CellStyle = this.gridTimeOrderNumberCellStyle;
            iGColPattern6.ColHdrStyle = this.gridTimeOrderNumberColHdrStyle;
            iGColPattern6.Key = "Lot";
            iGColPattern6.Text = "Lot";
            iGColPattern6.Width = 65;
            iGColPattern7.CellStyle = this.gridTimeOrderNumberCellStyle;
            iGColPattern7.ColHdrStyle = this.gridTimeOrderNumberColHdrStyle;
            iGColPattern7.Key = "Balance";
            iGColPattern7.Text = "Balance";
            iGColPattern7.Width = 65;
            this.gridTimeOrder.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7});
            this.gridTimeOrder.EnsureVisibleAutoHScroll = false;
            this.gridTimeOrder.EnsureVisibleAutoVScroll = false;
            this.gridTimeOrder.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridTimeOrder.Header.Height = 21;
            this.gridTimeOrder.HighlightSelCells = false;
            this.gridTimeOrder.Location = new System.Drawing.Point(0, 31);
            this.gridTimeOrder.Name = "gridTimeOrder";
            this.gridTimeOrder.ReadOnly = true;
            this.gridTimeOrder.Size = new System.Drawing.Size(440, 229);
            this.gridTimeOrder.TabIndex = 6;
            this.gridTimeOrder.Tag = "OERows";
            // 
            // FrmTimeOrderBidAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 260);
            this.Controls.Add(this.gridTimeOrder);
            this.Controls.Add(this.lblStockName);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.cboBoard);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblStock);
            this.Name = "FrmTimeOrderBidAll";
            this.Text = "Time And Order Bid";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTimeOrderBidAll_FormClosed);
            this.Load += new System.EventHandler(this.FrmTimeOrderBidAll_Load);
            this.LocationChanged += new System.EventHandler(this.FrmTimeOrderBidAll_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridTimeOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
