namespace TraderVersion.GUI.News.RenbevexNews
{
    public partial class FrmRenbevexNews
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.iGrid1Col0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridMarketNewsCol4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridMarketNewsCol4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridMarketNews = new EvteRio.Windows.iGridLib.iGrid();
            this.wbContent = new System.Windows.Forms.WebBrowser();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMarketNews)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gridMarketNews);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.wbContent);
            this.splitContainer1.Size = new System.Drawing.Size(572, 323);
            this.splitContainer1.SplitterDistance = 161;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 3;
            // 
            // gridMarketNews
            // 
            this.gridMarketNews.AutoResizeCols = true;
            iGridColPattern1.CellStyle = this.iGrid1Col0CellStyle;
            iGridColPattern1.ColHdrStyle = this.iGrid1Col0ColHdrStyle;
            iGridColPattern1.Key = "No";
            iGridColPattern1.MaxWidth = 50;
            iGridColPattern1.MinWidth = 30;
            iGridColPattern1.Width = 30;
            iGridColPattern2.CellStyle = this.iGrid1Col1CellStyle;
            iGridColPattern2.ColHdrStyle = this.iGrid1Col1ColHdrStyle;
            iGridColPattern2.Key = "Date";
            iGridColPattern2.Text = "Date";
            iGridColPattern2.Width = 126;
            iGridColPattern3.CellStyle = this.iGrid1Col2CellStyle;
            iGridColPattern3.ColHdrStyle = this.iGrid1Col2ColHdrStyle;
            iGridColPattern3.Key = "Time";
            iGridColPattern3.Text = "Time";
            iGridColPattern3.Width = 68;
            iGridColPattern4.CellStyle = this.iGrid1Col3CellStyle;
            iGridColPattern4.ColHdrStyle = this.iGrid1Col3ColHdrStyle;
            iGridColPattern4.Key = "Headline";
            iGridColPattern4.Text = "Headline";
            iGridColPattern4.Width = 344;
            iGridColPattern5.CellStyle = this.gridMarketNewsCol4CellStyle;
            iGridColPattern5.ColHdrStyle = this.gridMarketNewsCol4ColHdrStyle;
            iGridColPattern5.Key = "ID";
            iGridColPattern5.Text = "ID";
            iGridColPattern5.Visible = false;
            this.gridMarketNews.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGridColPattern1,
            iGridColPattern2,
            iGridColPattern3,
            iGridColPattern4,
            iGridColPattern5});
            this.gridMarketNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMarketNews.EnsureVisibleAutoHScroll = false;
            this.gridMarketNews.EnsureVisibleAutoVScroll = false;
            this.gridMarketNews.Header.Height = 20;
            this.gridMarketNews.Location = new System.Drawing.Point(0, 0);
            this.gridMarketNews.Name = "gridMarketNews";
            this.gridMarketNews.ReadOnly = true;
            this.gridMarketNews.RowSelectionInCellMode = EvteRio.Windows.iGridLib.iGRowSelectionInCellModeTypes.SelectCell;
            this.gridMarketNews.Size = new System.Drawing.Size(572, 161);
            this.gridMarketNews.TabIndex = 0;
            this.gridMarketNews.CurRowChanged += new System.EventHandler(this.gridMarketNews_CurRowChanged);
            this.gridMarketNews.Click += new System.EventHandler(this.gridMarketNews_Click);
            // 
            // wbContent
            // 
            this.wbContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbContent.Location = new System.Drawing.Point(0, 0);
            this.wbContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbContent.Name = "wbContent";
            this.wbContent.Size = new System.Drawing.Size(572, 161);
            this.wbContent.TabIndex = 0;
            // 
            // timerUpdate
            // 
            this.timerUpdate.Enabled = true;
            this.timerUpdate.Interval = 1000;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // FrmRenbevexNews
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(572, 323);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmRenbevexNews";
            this.Text = "Renbevex News";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMarketNews_FormClosed);
            this.Load += new System.EventHandler(this.FrmMarketNews_Load);
            this.LocationChanged += new System.EventHandler(this.FrmRenbevexNews_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmRenbevexNews_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMarketNews)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col3ColHdrStyle;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private EvteRio.Windows.iGridLib.iGrid gridMarketNews;
        private EvteRio.Windows.iGridLib.iGCellStyle gridMarketNewsCol4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridMarketNewsCol4ColHdrStyle;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.WebBrowser wbContent;
    }
}
