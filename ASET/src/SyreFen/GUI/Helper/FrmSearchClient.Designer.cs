namespace SyreFen.GUI.Helper
{
    partial class FrmSearchClient
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridClientCol2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridClientCol2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridStockCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridStockCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridStockCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridClientCol3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridClientCol3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridClientCol4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridClientCol4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridClient = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridClient)).BeginInit();
            this.SuspendLayout();
            // 
            // gridStockCol0CellStyle
            // 
            this.gridStockCol0CellStyle.ReadOnly = ((EvteRio.Windows.iGridLib.iGBool)(0));
            this.gridStockCol0CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            // 
            // gridStockCol1CellStyle
            // 
            this.gridStockCol1CellStyle.ReadOnly = ((EvteRio.Windows.iGridLib.iGBool)(0));
            this.gridStockCol1CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            // 
            // gridClient
            // 
            this.gridClient.Appearance = ((EvteRio.Windows.iGridLib.iGControlPaintAppearance)(1));
            this.gridClient.AutoResizeCols = true;
            this.gridClient.BorderStyle = ((EvteRio.Windows.iGridLib.iGBorderStyle)(2));
            iGColPattern1.CellStyle = this.gridClientCol2CellStyle;
            iGColPattern1.ColHdrStyle = this.gridClientCol2ColHdrStyle;
            iGColPattern1.Key = "ID";
            iGColPattern1.Text = "ID";
            iGColPattern1.Visible = false;
            iGColPattern2.CellStyle = this.gridStockCol0CellStyle;
            iGColPattern2.ColHdrStyle = this.gridStockCol0ColHdrStyle;
            iGColPattern2.Key = "Code";
            iGColPattern2.Text = "Code";
            iGColPattern2.Width = 62;
            iGColPattern3.CellStyle = this.gridStockCol1CellStyle;
            iGColPattern3.ColHdrStyle = this.gridStockCol1ColHdrStyle;
            iGColPattern3.Key = "Name";
            iGColPattern3.Text = "Name";
            iGColPattern3.Width = 291;
            iGColPattern4.CellStyle = this.gridClientCol3CellStyle;
            iGColPattern4.ColHdrStyle = this.gridClientCol3ColHdrStyle;
            iGColPattern4.Key = "UserID";
            iGColPattern4.Text = "UserID";
            iGColPattern4.Visible = false;
            iGColPattern5.CellStyle = this.gridClientCol4CellStyle;
            iGColPattern5.ColHdrStyle = this.gridClientCol4ColHdrStyle;
            iGColPattern5.Key = "Shortcut";
            iGColPattern5.Text = "Shortcut";
            iGColPattern5.Visible = false;
            this.gridClient.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5});
            this.gridClient.DefaultAutoGroupRow.Height = 18;
            this.gridClient.DefaultRow.Height = 18;
            this.gridClient.DefaultRow.NormalCellHeight = 18;
            this.gridClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridClient.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridClient.ForeColor = System.Drawing.Color.Black;
            this.gridClient.ForeColorDisabled = System.Drawing.Color.Gray;
            this.gridClient.GridLines.Mode = ((EvteRio.Windows.iGridLib.iGGridLinesMode)(1));
            this.gridClient.Header.AllowPress = false;
            this.gridClient.Header.Appearance = ((EvteRio.Windows.iGridLib.iGControlPaintAppearance)(1));
            this.gridClient.Header.Height = 18;
            this.gridClient.Header.UseXPStyles = false;
            this.gridClient.HotTracking = false;
            this.gridClient.Location = new System.Drawing.Point(0, 0);
            this.gridClient.Name = "gridClient";
            this.gridClient.ReadOnly = true;
            this.gridClient.RowMode = true;
            this.gridClient.RowTextVisible = true;
            this.gridClient.SelRowsBackColorNoFocus = System.Drawing.SystemColors.HotTrack;
            this.gridClient.Size = new System.Drawing.Size(372, 264);
            this.gridClient.TabIndex = 3;
            this.gridClient.VScrollBar.Visibility = ((EvteRio.Windows.iGridLib.iGScrollBarVisibility)(1));
            this.gridClient.SelectionChanged += new System.EventHandler(this.gridClient_SelectionChanged);
            this.gridClient.DoubleClick += new System.EventHandler(this.gridClient_DoubleClick);
            // 
            // FrmSearchClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 264);
            this.Controls.Add(this.gridClient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSearchClient";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmSearchClient";
            this.Activated += new System.EventHandler(this.FrmSearchClient_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSearchClient_FormClosing);
            this.Load += new System.EventHandler(this.FrmSearchClient_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmSearchClient_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridClient)).EndInit();
            this.ResumeLayout(false);

        }

        private EvteRio.Windows.iGridLib.iGrid gridClient;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockCol0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridStockCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridStockCol1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridClientCol2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridClientCol2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridClientCol3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridClientCol3ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridClientCol4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridClientCol4ColHdrStyle;
    }
}
