namespace TraderVersion.GUI.Trade
{
    partial class FrmTradingSummary
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridBoard;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBoardDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridBoardDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBoardNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridBoardNumberColHdrStyle;
        private EvteRio.Windows.iGridLib.iGrid gridInvestor;
        private EvteRio.Windows.iGridLib.iGCellStyle gridInvestorDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridInvestorDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridInvestorNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridInvestorNumberColHdrStyle;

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
            this.gridBoard = new EvteRio.Windows.iGridLib.iGrid();
            this.gridBoardDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBoardDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridBoardNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBoardNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridInvestor = new EvteRio.Windows.iGridLib.iGrid();
            this.gridInvestorDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridInvestorDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridInvestorNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridInvestorNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.gridBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvestor)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBoardNumberCellStyle
            // 
            this.gridBoardNumberCellStyle.FormatString = "{0:n0}";
            this.gridBoardNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridBoardNumberColHdrStyle
            // 
            this.gridBoardNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridInvestorNumberCellStyle
            // 
            this.gridInvestorNumberCellStyle.FormatString = "{0:n0}";
            this.gridInvestorNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridInvestorNumberColHdrStyle
            // 
            this.gridInvestorNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridBoard
            // 
            this.gridBoard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.Key = "Board";
            iGColPattern1.Text = "Board";
            iGColPattern1.Width = 100;
            iGColPattern2.CellStyle = this.gridBoardNumberCellStyle;
            iGColPattern2.ColHdrStyle = this.gridBoardNumberColHdrStyle;
            iGColPattern2.Key = "Volume";
            iGColPattern2.Text = "Volume";
            iGColPattern2.Width = 100;
            iGColPattern3.CellStyle = this.gridBoardNumberCellStyle;
            iGColPattern3.ColHdrStyle = this.gridBoardNumberColHdrStyle;
            iGColPattern3.Key = "Value";
            iGColPattern3.Text = "Value";
            iGColPattern3.Width = 110;
            iGColPattern4.CellStyle = this.gridBoardNumberCellStyle;
            iGColPattern4.ColHdrStyle = this.gridBoardNumberColHdrStyle;
            iGColPattern4.Key = "Freq";
            iGColPattern4.Text = "Freq";
            iGColPattern4.Width = 70;
            this.gridBoard.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4});
            this.gridBoard.DefaultCol.CellStyle = this.gridBoardDefaultCellStyle;
            this.gridBoard.DefaultCol.ColHdrStyle = this.gridBoardDefaultColHdrStyle;
            this.gridBoard.Header.Height = 20;
            this.gridBoard.Location = new System.Drawing.Point(0, 0);
            this.gridBoard.Name = "gridBoard";
            this.gridBoard.ReadOnly = true;
            this.gridBoard.RowMode = true;
            this.gridBoard.Size = new System.Drawing.Size(400, 110);
            this.gridBoard.TabIndex = 0;
            // 
            // gridInvestor
            // 
            this.gridInvestor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern5.Key = "Investor";
            iGColPattern5.Text = "Investor";
            iGColPattern5.Width = 100;
            iGColPattern6.CellStyle = this.gridInvestorNumberCellStyle;
            iGColPattern6.ColHdrStyle = this.gridInvestorNumberColHdrStyle;
            iGColPattern6.Key = "Volume";
            iGColPattern6.Text = "Volume";
            iGColPattern6.Width = 100;
            iGColPattern7.CellStyle = this.gridInvestorNumberCellStyle;
            iGColPattern7.ColHdrStyle = this.gridInvestorNumberColHdrStyle;
            iGColPattern7.Key = "Value";
            iGColPattern7.Text = "Value";
            iGColPattern7.Width = 110;
            iGColPattern8.CellStyle = this.gridInvestorNumberCellStyle;
            iGColPattern8.ColHdrStyle = this.gridInvestorNumberColHdrStyle;
            iGColPattern8.Key = "Freq";
            iGColPattern8.Text = "Freq";
            iGColPattern8.Width = 70;
            this.gridInvestor.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8});
            this.gridInvestor.DefaultCol.CellStyle = this.gridInvestorDefaultCellStyle;
            this.gridInvestor.DefaultCol.ColHdrStyle = this.gridInvestorDefaultColHdrStyle;
            this.gridInvestor.Header.Height = 20;
            this.gridInvestor.Location = new System.Drawing.Point(0, 112);
            this.gridInvestor.Name = "gridInvestor";
            this.gridInvestor.ReadOnly = true;
            this.gridInvestor.RowMode = true;
            this.gridInvestor.Size = new System.Drawing.Size(400, 218);
            this.gridInvestor.TabIndex = 1;
            // 
            // FrmTradingSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 330);
            this.Controls.Add(this.gridBoard);
            this.Controls.Add(this.gridInvestor);
            this.Name = "FrmTradingSummary";
            this.Text = "Trading Summary";
            this.Load += new System.EventHandler(this.FrmTradingSummary_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTradingSummary_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvestor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
