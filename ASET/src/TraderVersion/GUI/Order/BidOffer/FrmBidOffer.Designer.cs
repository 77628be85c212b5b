namespace TraderVersion.GUI.Order.BidOffer
{
    partial class FrmBidOffer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.ComboBox cboBoard;
        private System.Windows.Forms.Label lblStockName;
        private System.Windows.Forms.Label lblNotation;
        private DevExpress.Utils.ToolTipController toolTipNotation;
        private EvteRio.Windows.iGridLib.iGrid gridBidOffer;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBidOfferNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridBidOfferNumberColHdrStyle;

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
            this.gridBidOfferNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBidOfferNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            this.components = new System.ComponentModel.Container();
            this.lblStockName = new System.Windows.Forms.Label();
            this.lblNotation = new System.Windows.Forms.Label();
            this.toolTipNotation = new DevExpress.Utils.ToolTipController(this.components);
            this.gridBidOffer = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridBidOffer)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBidOfferNumberCellStyle
            // 
            this.gridBidOfferNumberCellStyle.FormatString = "{0:n0}";
            this.gridBidOfferNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridBidOfferNumberColHdrStyle
            // 
            this.gridBidOfferNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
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
            // lblStockName
            // 
            this.lblStockName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStockName.AutoEllipsis = true;
            this.lblStockName.Location = new System.Drawing.Point(176, 8);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(150, 13);
            this.lblStockName.TabIndex = 3;
            // 
            // lblNotation
            // 
            this.lblNotation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNotation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNotation.Location = new System.Drawing.Point(328, 8);
            this.lblNotation.Name = "lblNotation";
            this.lblNotation.Size = new System.Drawing.Size(30, 13);
            this.lblNotation.TabIndex = 5;
            this.lblNotation.Visible = false;
            // 
            // toolTipNotation
            // 
            this.toolTipNotation.AllowHtmlText = true;
            this.toolTipNotation.AutoPopDelay = 8000;
            // 
            // gridBidOffer
            // 
            this.gridBidOffer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.gridBidOfferNumberCellStyle;
            iGColPattern1.ColHdrStyle = this.gridBidOfferNumberColHdrStyle;
            iGColPattern1.Key = "BFreq";
            iGColPattern1.Text = "Freq";
            iGColPattern1.Width = 45;
            iGColPattern2.CellStyle = this.gridBidOfferNumberCellStyle;
            iGColPattern2.ColHdrStyle = this.gridBidOfferNumberColHdrStyle;
            iGColPattern2.Key = "BLot";
            iGColPattern2.Text = "Lot";
            iGColPattern2.Width = 65;
            iGColPattern3.CellStyle = this.gridBidOfferNumberCellStyle;
            iGColPattern3.ColHdrStyle = this.gridBidOfferNumberColHdrStyle;
            iGColPattern3.Key = "Bid";
            iGColPattern3.Text = "Bid";
            iGColPattern3.Width = 60;
            iGColPattern4.CellStyle = this.gridBidOfferNumberCellStyle;
            iGColPattern4.ColHdrStyle = this.gridBidOfferNumberColHdrStyle;
            iGColPattern4.Key = "Offer";
            iGColPattern4.Text = "Offer";
            iGColPattern4.Width = 60;
            iGColPattern5.CellStyle = this.gridBidOfferNumberCellStyle;
            iGColPattern5.ColHdrStyle = this.gridBidOfferNumberColHdrStyle;
            iGColPattern5.Key = "OLot";
            iGColPattern5.Text = "Lot";
            iGColPattern5.Width = 65;
            iGColPattern6.CellStyle = this.gridBidOfferNumberCellStyle;
            iGColPattern6.ColHdrStyle = this.gridBidOfferNumberColHdrStyle;
            iGColPattern6.Key = "OFreq";
            iGColPattern6.Text = "Freq";
            iGColPattern6.Width = 45;
            this.gridBidOffer.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6});
            this.gridBidOffer.EnsureVisibleAutoHScroll = false;
            this.gridBidOffer.EnsureVisibleAutoVScroll = false;
            this.gridBidOffer.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridBidOffer.Header.Height = 21;
            this.gridBidOffer.HighlightSelCells = false;
            this.gridBidOffer.Location = new System.Drawing.Point(0, 31);
            this.gridBidOffer.Name = "gridBidOffer";
            this.gridBidOffer.ReadOnly = true;
            this.gridBidOffer.Size = new System.Drawing.Size(360, 161);
            this.gridBidOffer.TabIndex = 4;
            this.gridBidOffer.Tag = "OERows";
            // 
            // FrmBidOffer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 192);
            this.Controls.Add(this.gridBidOffer);
            this.Controls.Add(this.lblStockName);
            this.Controls.Add(this.lblNotation);
            this.Controls.Add(this.cboBoard);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblStock);
            this.Name = "FrmBidOffer";
            this.Text = "Order Book";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBidOffer_FormClosed);
            this.Load += new System.EventHandler(this.FrmBidOffer_Load);
            this.LocationChanged += new System.EventHandler(this.FrmBidOffer_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridBidOffer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
