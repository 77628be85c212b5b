namespace TraderVersion.GUI.Index
{
    partial class FrmRegionalIndex
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridRegionalIndex;
        private EvteRio.Windows.iGridLib.iGCellStyle gridRegionalIndexDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridRegionalIndexDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridRegionalIndexPercentCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridRegionalIndexNumberColHdrStyle;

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
            this.gridRegionalIndex = new EvteRio.Windows.iGridLib.iGrid();
            this.gridRegionalIndexDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridRegionalIndexDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridRegionalIndexPercentCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridRegionalIndexNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.gridRegionalIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // gridRegionalIndexPercentCellStyle
            // 
            this.gridRegionalIndexPercentCellStyle.FormatString = "{0:n2}";
            this.gridRegionalIndexPercentCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridRegionalIndexNumberColHdrStyle
            // 
            this.gridRegionalIndexNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridRegionalIndex
            // 
            this.gridRegionalIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.Key = "Index";
            iGColPattern1.Text = "Index";
            iGColPattern1.Width = 170;
            iGColPattern2.CellStyle = this.gridRegionalIndexPercentCellStyle;
            iGColPattern2.ColHdrStyle = this.gridRegionalIndexNumberColHdrStyle;
            iGColPattern2.Key = "Last";
            iGColPattern2.Text = "Last";
            iGColPattern2.Width = 80;
            iGColPattern3.CellStyle = this.gridRegionalIndexPercentCellStyle;
            iGColPattern3.ColHdrStyle = this.gridRegionalIndexNumberColHdrStyle;
            iGColPattern3.Key = "Chg";
            iGColPattern3.Text = "Chg";
            iGColPattern3.Width = 70;
            this.gridRegionalIndex.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3});
            this.gridRegionalIndex.DefaultCol.CellStyle = this.gridRegionalIndexDefaultCellStyle;
            this.gridRegionalIndex.DefaultCol.ColHdrStyle = this.gridRegionalIndexDefaultColHdrStyle;
            this.gridRegionalIndex.Header.Height = 20;
            this.gridRegionalIndex.Location = new System.Drawing.Point(0, 0);
            this.gridRegionalIndex.Name = "gridRegionalIndex";
            this.gridRegionalIndex.ReadOnly = true;
            this.gridRegionalIndex.RowMode = true;
            this.gridRegionalIndex.Size = new System.Drawing.Size(340, 260);
            this.gridRegionalIndex.TabIndex = 0;
            // 
            // FrmRegionalIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 260);
            this.Controls.Add(this.gridRegionalIndex);
            this.Name = "FrmRegionalIndex";
            this.Text = "Regional Indices";
            this.Load += new System.EventHandler(this.FrmRegionalIndex_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRegionalIndex_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridRegionalIndex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
