namespace SyreFen.GUI.Quotes.Currency
{
    partial class FrmCurrency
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.iGCellStyleDesign1 = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
            this.gridCurrency = new EvteRio.Windows.iGridLib.iGrid();
            this.CurrencyTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridCurrency)).BeginInit();
            this.SuspendLayout();
            // 
            // iGCellStyleDesign1
            // 
            this.iGCellStyleDesign1.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.TopRight;
            // 
            // gridCurrency
            // 
            this.gridCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            iGColPattern1.Key = "Name";
            iGColPattern1.Text = "Name";
            iGColPattern1.Width = 150;
            iGColPattern2.CellStyle = this.iGCellStyleDesign1;
            iGColPattern2.Key = "Rate";
            iGColPattern2.Text = "Rate";
            iGColPattern2.Width = 130;
            this.gridCurrency.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2});
            this.gridCurrency.EnsureVisibleAutoHScroll = false;
            this.gridCurrency.EnsureVisibleAutoVScroll = false;
            this.gridCurrency.GridLines.Mode = (EvteRio.Windows.iGridLib.iGGridLinesMode)1;
            this.gridCurrency.Header.Height = 21;
            this.gridCurrency.HighlightSelCells = false;
            this.gridCurrency.Location = new System.Drawing.Point(0, 0);
            this.gridCurrency.Name = "gridCurrency";
            this.gridCurrency.ReadOnly = true;
            this.gridCurrency.Size = new System.Drawing.Size(304, 263);
            this.gridCurrency.TabIndex = 7;
            this.gridCurrency.Tag = "OERows";
            this.gridCurrency.VScrollBar.Visibility = (EvteRio.Windows.iGridLib.iGScrollBarVisibility)1;
            // 
            // CurrencyTimer
            // 
            this.CurrencyTimer.Enabled = true;
            this.CurrencyTimer.Interval = 60000;
            this.CurrencyTimer.Tick += new System.EventHandler(this.CurrencyTimer_Tick);
            // 
            // FrmCurrency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 262);
            this.Controls.Add(this.gridCurrency);
            this.Name = "FrmCurrency";
            this.Text = "Currency";
            this.Load += new System.EventHandler(this.FrmCurrency_Load);
            this.SizeChanged += new System.EventHandler(this.FrmCurrency_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridCurrency)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EvteRio.Windows.iGridLib.iGrid gridCurrency;
        private System.Windows.Forms.Timer CurrencyTimer;
        private EvteRio.Windows.iGridLib.iGCellStyleDesign iGCellStyleDesign1;
    }
}
