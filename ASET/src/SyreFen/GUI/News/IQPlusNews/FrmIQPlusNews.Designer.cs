using EvteRio.Windows.iGridLib;
namespace SyreFen.GUI.News.IQPlusNews
{
    partial class FrmIQPlusNews
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridIQPlusNews = new EvteRio.Windows.iGridLib.iGrid();
            this.gridIQPlusNewsCol4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridIQPlusNewsCol4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIQPlusNews)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.gridIQPlusNews);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Size = new System.Drawing.Size(677, 526);
            this.splitContainer1.SplitterDistance = 159;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 5;
            // 
            // gridIQPlusNews
            // 
            iGColPattern1.Key = "No";
            iGColPattern1.MaxWidth = 50;
            iGColPattern1.MinWidth = 30;
            iGColPattern1.Width = 39;
            iGColPattern2.Key = "Date";
            iGColPattern2.Text = "Date";
            iGColPattern2.Width = 105;
            iGColPattern3.Key = "Time";
            iGColPattern3.Text = "Time";
            iGColPattern3.Width = 119;
            iGColPattern4.Key = "Headline";
            iGColPattern4.Text = "Headline";
            iGColPattern4.Width = 399;
            iGColPattern5.CellStyle = this.gridIQPlusNewsCol4CellStyle;
            iGColPattern5.ColHdrStyle = this.gridIQPlusNewsCol4ColHdrStyle;
            iGColPattern5.Key = "NewsID";
            iGColPattern5.Text = "NewsID";
            iGColPattern5.Visible = false;
            this.gridIQPlusNews.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5});
            this.gridIQPlusNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridIQPlusNews.Header.Height = 21;
            this.gridIQPlusNews.Location = new System.Drawing.Point(0, 0);
            this.gridIQPlusNews.Name = "gridIQPlusNews";
            this.gridIQPlusNews.ReadOnly = true;
            this.gridIQPlusNews.RowSelectionInCellMode = EvteRio.Windows.iGridLib.iGRowSelectionInCellModeTypes.SingleRow;
            this.gridIQPlusNews.Size = new System.Drawing.Size(677, 159);
            this.gridIQPlusNews.TabIndex = 0;
            this.gridIQPlusNews.Click += new System.EventHandler(this.gridIQPlusNews_Click);
            this.gridIQPlusNews.CurRowChanged += new System.EventHandler(this.gridIQPlusNews_CurRowChanged);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(677, 366);
            this.webBrowser1.TabIndex = 0;
            // 
            // FrmIQPlusNews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 526);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmIQPlusNews";
            this.Text = "IQ Plus";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmIQPlusNews_FormClosed);
            this.Load += new System.EventHandler(this.FrmIQPlusNews_Load);
            this.LocationChanged += new System.EventHandler(this.FrmIQPlusNews_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmIQPlusNews_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridIQPlusNews)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EvteRio.Windows.iGridLib.iGCellStyle gridIQPlusNewsCol4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridIQPlusNewsCol4ColHdrStyle;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private EvteRio.Windows.iGridLib.iGrid gridIQPlusNews;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
