namespace TraderVersion.GUI.Trade
{
    partial class FrmBrokerTransactionAnalysis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblBroker;
        private System.Windows.Forms.TextBox txtBroker;
        private System.Windows.Forms.ComboBox cboBoard;
        private System.Windows.Forms.Label lblBrokerName;
        private EvteRio.Windows.iGridLib.iGrid gridBrokerTransAna;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBrokerTransAnaNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridBrokerTransAnaNumberColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBrokerTransAnaPriceCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridBrokerTransAnaPriceColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBrokerTransAnaTextCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridBrokerTransAnaTextColHdrStyle;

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
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern11 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern12 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern13 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridBrokerTransAnaNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBrokerTransAnaNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridBrokerTransAnaPriceCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBrokerTransAnaPriceColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridBrokerTransAnaTextCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBrokerTransAnaTextColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblBroker = new System.Windows.Forms.Label();
            this.txtBroker = new System.Windows.Forms.TextBox();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            this.lblBrokerName = new System.Windows.Forms.Label();
            this.gridBrokerTransAna = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridBrokerTransAna)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBrokerTransAnaNumberCellStyle
            // 
            this.gridBrokerTransAnaNumberCellStyle.FormatString = "{0:n0}";
            this.gridBrokerTransAnaNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridBrokerTransAnaNumberColHdrStyle
            // 
            this.gridBrokerTransAnaNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridBrokerTransAnaPriceCellStyle
            // 
            this.gridBrokerTransAnaPriceCellStyle.FormatString = "{0:n2}";
            this.gridBrokerTransAnaPriceCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridBrokerTransAnaPriceColHdrStyle
            // 
            this.gridBrokerTransAnaPriceColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridBrokerTransAnaTextCellStyle
            // 
            this.gridBrokerTransAnaTextCellStyle.ValueType = typeof(string);
            // 
            // lblBroker
            // 
            this.lblBroker.AutoSize = true;
            this.lblBroker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBroker.Location = new System.Drawing.Point(3, 8);
            this.lblBroker.Name = "lblBroker";
            this.lblBroker.Size = new System.Drawing.Size(50, 13);
            this.lblBroker.TabIndex = 0;
            this.lblBroker.Text = "Broker :";
            // 
            // txtBroker
            // 
            this.txtBroker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBroker.Location = new System.Drawing.Point(56, 5);
            this.txtBroker.MaxLength = 10;
            this.txtBroker.Name = "txtBroker";
            this.txtBroker.Size = new System.Drawing.Size(50, 20);
            this.txtBroker.TabIndex = 1;
            this.txtBroker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBroker_KeyDown);
            // 
            // cboBoard
            // 
            this.cboBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoard.Items.AddRange(new object[] {
            "RG",
            "TN",
            "NG"});
            this.cboBoard.Location = new System.Drawing.Point(110, 5);
            this.cboBoard.Name = "cboBoard";
            this.cboBoard.Size = new System.Drawing.Size(48, 21);
            this.cboBoard.TabIndex = 2;
            this.cboBoard.SelectedIndexChanged += new System.EventHandler(this.cboBoard_SelectedIndexChanged);
            // 
            // lblBrokerName
            // 
            this.lblBrokerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBrokerName.AutoEllipsis = true;
            this.lblBrokerName.Location = new System.Drawing.Point(162, 8);
            this.lblBrokerName.Name = "lblBrokerName";
            this.lblBrokerName.Size = new System.Drawing.Size(314, 13);
            this.lblBrokerName.TabIndex = 3;
            // 
            // gridBrokerTransAna
            // 
            this.gridBrokerTransAna.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.CellStyle = this.gridBrokerTransAnaTextCellStyle;
            iGColPattern1.ColHdrStyle = this.gridBrokerTransAnaTextColHdrStyle;
            iGColPattern1.Key = "Stock";
            iGColPattern1.Text = "Stock";
            iGColPattern1.Width = 50;
            iGColPattern2.CellStyle = this.gridBrokerTransAnaNumberCellStyle;
            iGColPattern2.ColHdrStyle = this.gridBrokerTransAnaNumberColHdrStyle;
            iGColPattern2.Key = "BFreq";
            iGColPattern2.Text = "B.Freq";
            iGColPattern2.Width = 50;
            iGColPattern3.CellStyle = this.gridBrokerTransAnaNumberCellStyle;
            iGColPattern3.ColHdrStyle = this.gridBrokerTransAnaNumberColHdrStyle;
            iGColPattern3.Key = "BLot";
            iGColPattern3.Text = "B.Lot";
            iGColPattern3.Width = 60;
            iGColPattern4.CellStyle = this.gridBrokerTransAnaNumberCellStyle;
            iGColPattern4.ColHdrStyle = this.gridBrokerTransAnaNumberColHdrStyle;
            iGColPattern4.Key = "BVal";
            iGColPattern4.Text = "B.Val";
            iGColPattern4.Width = 90;
            iGColPattern5.CellStyle = this.gridBrokerTransAnaPriceCellStyle;
            iGColPattern5.ColHdrStyle = this.gridBrokerTransAnaPriceColHdrStyle;
            iGColPattern5.Key = "BAvg";
            iGColPattern5.Text = "B.Avg";
            iGColPattern5.Width = 60;
            iGColPattern6.CellStyle = this.gridBrokerTransAnaNumberCellStyle;
            iGColPattern6.ColHdrStyle = this.gridBrokerTransAnaNumberColHdrStyle;
            iGColPattern6.Key = "SFreq";
            iGColPattern6.Text = "S.Freq";
            iGColPattern6.Width = 50;
            iGColPattern7.CellStyle = this.gridBrokerTransAnaNumberCellStyle;
            iGColPattern7.ColHdrStyle = this.gridBrokerTransAnaNumberColHdrStyle;
            iGColPattern7.Key = "SLot";
            iGColPattern7.Text = "S.Lot";
            iGColPattern7.Width = 60;
            iGColPattern8.CellStyle = this.gridBrokerTransAnaNumberCellStyle;
            iGColPattern8.ColHdrStyle = this.gridBrokerTransAnaNumberColHdrStyle;
            iGColPattern8.Key = "SVal";
            iGColPattern8.Text = "S.Val";
            iGColPattern8.Width = 90;
            iGColPattern9.CellStyle = this.gridBrokerTransAnaPriceCellStyle;
            iGColPattern9.ColHdrStyle = this.gridBrokerTransAnaPriceColHdrStyle;
            iGColPattern9.Key = "SAvg";
            iGColPattern9.Text = "S.Avg";
            iGColPattern9.Width = 60;
            iGColPattern10.CellStyle = this.gridBrokerTransAnaNumberCellStyle;
            iGColPattern10.ColHdrStyle = this.gridBrokerTransAnaNumberColHdrStyle;
            iGColPattern10.Key = "NLot";
            iGColPattern10.Text = "N.Lot";
            iGColPattern10.Width = 60;
            iGColPattern11.CellStyle = this.gridBrokerTransAnaNumberCellStyle;
            iGColPattern11.ColHdrStyle = this.gridBrokerTransAnaNumberColHdrStyle;
            iGColPattern11.Key = "NVal";
            iGColPattern11.Text = "N.Val";
            iGColPattern11.Width = 90;
            iGColPattern12.CellStyle = this.gridBrokerTransAnaNumberCellStyle;
            iGColPattern12.ColHdrStyle = this.gridBrokerTransAnaNumberColHdrStyle;
            iGColPattern12.Key = "TLot";
            iGColPattern12.Text = "T.Lot";
            iGColPattern12.Width = 60;
            iGColPattern13.CellStyle = this.gridBrokerTransAnaNumberCellStyle;
            iGColPattern13.ColHdrStyle = this.gridBrokerTransAnaNumberColHdrStyle;
            iGColPattern13.Key = "TVal";
            iGColPattern13.Text = "T.Val";
            iGColPattern13.Width = 90;
            this.gridBrokerTransAna.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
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
            iGColPattern13});
            this.gridBrokerTransAna.EnsureVisibleAutoHScroll = false;
            this.gridBrokerTransAna.EnsureVisibleAutoVScroll = false;
            this.gridBrokerTransAna.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridBrokerTransAna.Header.Height = 21;
            this.gridBrokerTransAna.HighlightSelCells = false;
            this.gridBrokerTransAna.Location = new System.Drawing.Point(0, 31);
            this.gridBrokerTransAna.Name = "gridBrokerTransAna";
            this.gridBrokerTransAna.ReadOnly = true;
            this.gridBrokerTransAna.Size = new System.Drawing.Size(480, 269);
            this.gridBrokerTransAna.TabIndex = 4;
            this.gridBrokerTransAna.Tag = "OERows";
            // 
            // FrmBrokerTransactionAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.gridBrokerTransAna);
            this.Controls.Add(this.lblBrokerName);
            this.Controls.Add(this.cboBoard);
            this.Controls.Add(this.txtBroker);
            this.Controls.Add(this.lblBroker);
            this.Name = "FrmBrokerTransactionAnalysis";
            this.Text = "Broker Transaction Analysis";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBrokerTransactionAnalysis_FormClosed);
            this.Load += new System.EventHandler(this.FrmBrokerTransactionAnalysis_Load);
            this.LocationChanged += new System.EventHandler(this.FrmBrokerTransactionAnalysis_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridBrokerTransAna)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
