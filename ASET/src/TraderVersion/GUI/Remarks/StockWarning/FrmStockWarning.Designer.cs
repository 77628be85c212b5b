namespace TraderVersion.GUI.Remarks.StockWarning
{
    partial class FrmStockWarning
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridStockWarning;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockWarningDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockWarningDefaultColHdrStyle;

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
            this.gridStockWarning = new EvteRio.Windows.iGridLib.iGrid();
            this.gridStockWarningDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockWarningDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.gridStockWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // gridStockWarning
            // 
            this.gridStockWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.Key = "Stock";
            iGColPattern1.Text = "Stock";
            iGColPattern1.Width = 60;
            iGColPattern2.Key = "Name";
            iGColPattern2.Text = "Name";
            iGColPattern2.Width = 160;
            iGColPattern3.Key = "Remark";
            iGColPattern3.Text = "Remark";
            iGColPattern3.Width = 190;
            this.gridStockWarning.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3});
            this.gridStockWarning.DefaultCol.CellStyle = this.gridStockWarningDefaultCellStyle;
            this.gridStockWarning.DefaultCol.ColHdrStyle = this.gridStockWarningDefaultColHdrStyle;
            this.gridStockWarning.Header.Height = 20;
            this.gridStockWarning.Location = new System.Drawing.Point(0, 0);
            this.gridStockWarning.Name = "gridStockWarning";
            this.gridStockWarning.ReadOnly = true;
            this.gridStockWarning.RowMode = true;
            this.gridStockWarning.Size = new System.Drawing.Size(420, 260);
            this.gridStockWarning.TabIndex = 0;
            // 
            // FrmStockWarning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.gridStockWarning);
            this.Name = "FrmStockWarning";
            this.Text = "Stock Warning";
            this.Load += new System.EventHandler(this.FrmStockWarning_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmStockWarning_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridStockWarning)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
