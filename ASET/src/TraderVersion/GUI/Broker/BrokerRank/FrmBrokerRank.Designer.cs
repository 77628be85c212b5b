namespace TraderVersion.GUI.Broker.BrokerRank
{
    partial class FrmBrokerRank
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridBrokerRank;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBrokerRankDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridBrokerRankDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridBrokerRankNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridBrokerRankNumberColHdrStyle;
        private System.Windows.Forms.Label lblBoard;
        private System.Windows.Forms.ComboBox cboBoard;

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
            this.gridBrokerRank = new EvteRio.Windows.iGridLib.iGrid();
            this.gridBrokerRankDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBrokerRankDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridBrokerRankNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridBrokerRankNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblBoard = new System.Windows.Forms.Label();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridBrokerRank)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBrokerRankNumberCellStyle
            // 
            this.gridBrokerRankNumberCellStyle.FormatString = "{0:n0}";
            this.gridBrokerRankNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridBrokerRankNumberColHdrStyle
            // 
            this.gridBrokerRankNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // lblBoard
            // 
            this.lblBoard.AutoSize = true;
            this.lblBoard.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBoard.Location = new System.Drawing.Point(3, 8);
            this.lblBoard.Name = "lblBoard";
            this.lblBoard.Size = new System.Drawing.Size(45, 13);
            this.lblBoard.TabIndex = 0;
            this.lblBoard.Text = "Board :";
            // 
            // cboBoard
            // 
            this.cboBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoard.Items.AddRange(new object[] {
            "RG",
            "TN",
            "NG",
            "ALL"});
            this.cboBoard.Location = new System.Drawing.Point(50, 5);
            this.cboBoard.Name = "cboBoard";
            this.cboBoard.Size = new System.Drawing.Size(60, 21);
            this.cboBoard.TabIndex = 1;
            this.cboBoard.SelectedIndexChanged += new System.EventHandler(this.cboBoard_SelectedIndexChanged);
            // 
            // gridBrokerRank
            // 
            this.gridBrokerRank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.Key = "Broker";
            iGColPattern1.Text = "Broker";
            iGColPattern1.Width = 50;
            iGColPattern2.Key = "Name";
            iGColPattern2.Text = "Name";
            iGColPattern2.Width = 150;
            iGColPattern3.CellStyle = this.gridBrokerRankNumberCellStyle;
            iGColPattern3.ColHdrStyle = this.gridBrokerRankNumberColHdrStyle;
            iGColPattern3.Key = "TValue";
            iGColPattern3.Text = "T.Val";
            iGColPattern3.Width = 95;
            iGColPattern4.CellStyle = this.gridBrokerRankNumberCellStyle;
            iGColPattern4.ColHdrStyle = this.gridBrokerRankNumberColHdrStyle;
            iGColPattern4.Key = "TVolume";
            iGColPattern4.Text = "T.Vol";
            iGColPattern4.Width = 85;
            iGColPattern5.CellStyle = this.gridBrokerRankNumberCellStyle;
            iGColPattern5.ColHdrStyle = this.gridBrokerRankNumberColHdrStyle;
            iGColPattern5.Key = "TFreq";
            iGColPattern5.Text = "T.Freq";
            iGColPattern5.Width = 50;
            iGColPattern6.CellStyle = this.gridBrokerRankNumberCellStyle;
            iGColPattern6.ColHdrStyle = this.gridBrokerRankNumberColHdrStyle;
            iGColPattern6.Key = "BValue";
            iGColPattern6.Text = "B.Val";
            iGColPattern6.Width = 95;
            iGColPattern7.CellStyle = this.gridBrokerRankNumberCellStyle;
            iGColPattern7.ColHdrStyle = this.gridBrokerRankNumberColHdrStyle;
            iGColPattern7.Key = "SValue";
            iGColPattern7.Text = "S.Val";
            iGColPattern7.Width = 95;
            iGColPattern8.CellStyle = this.gridBrokerRankNumberCellStyle;
            iGColPattern8.ColHdrStyle = this.gridBrokerRankNumberColHdrStyle;
            iGColPattern8.Key = "NValue";
            iGColPattern8.Text = "Net Val";
            iGColPattern8.Width = 95;
            this.gridBrokerRank.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8});
            this.gridBrokerRank.DefaultCol.CellStyle = this.gridBrokerRankDefaultCellStyle;
            this.gridBrokerRank.DefaultCol.ColHdrStyle = this.gridBrokerRankDefaultColHdrStyle;
            this.gridBrokerRank.Header.Height = 20;
            this.gridBrokerRank.Location = new System.Drawing.Point(0, 31);
            this.gridBrokerRank.Name = "gridBrokerRank";
            this.gridBrokerRank.ReadOnly = true;
            this.gridBrokerRank.RowMode = true;
            this.gridBrokerRank.Size = new System.Drawing.Size(700, 289);
            this.gridBrokerRank.TabIndex = 2;
            // 
            // FrmBrokerRank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 320);
            this.Controls.Add(this.gridBrokerRank);
            this.Controls.Add(this.cboBoard);
            this.Controls.Add(this.lblBoard);
            this.Name = "FrmBrokerRank";
            this.Text = "Broker Ranking";
            this.Load += new System.EventHandler(this.FrmBrokerRank_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBrokerRank_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridBrokerRank)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
