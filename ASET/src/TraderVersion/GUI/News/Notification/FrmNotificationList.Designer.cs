namespace TraderVersion.GUI.News.Notification
{
    public partial class FrmNotificationList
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
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGridColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridNotificationCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNotificationCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNotificationCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridNotificationCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridNotification = new EvteRio.Windows.iGridLib.iGrid();
            this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.gridNotification)).BeginInit();
            this.SuspendLayout();
            // 
            // gridNotification
            // 
            this.gridNotification.AutoResizeCols = true;
            iGridColPattern1.CellStyle = this.gridNotificationCol0CellStyle;
            iGridColPattern1.ColHdrStyle = this.gridNotificationCol0ColHdrStyle;
            iGridColPattern1.Key = "DataType";
            iGridColPattern1.Text = "Type";
            iGridColPattern1.Width = 109;
            iGridColPattern2.CellStyle = this.gridNotificationCol1CellStyle;
            iGridColPattern2.ColHdrStyle = this.gridNotificationCol1ColHdrStyle;
            iGridColPattern2.Key = "Message";
            iGridColPattern2.Text = "Message";
            iGridColPattern2.Width = 283;
            this.gridNotification.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGridColPattern1,
            iGridColPattern2});
            this.gridNotification.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.gridNotification.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.gridNotification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridNotification.Header.Height = 20;
            this.gridNotification.Location = new System.Drawing.Point(0, 0);
            this.gridNotification.Name = "gridNotification";
            this.gridNotification.ReadOnly = true;
            this.gridNotification.Size = new System.Drawing.Size(396, 142);
            this.gridNotification.TabIndex = 0;
            this.gridNotification.CellClick += new EvteRio.Windows.iGridLib.iGCellClickEventHandler(this.gridNotification_CellClick);
            // 
            // FrmNotificationList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 142);
            this.Controls.Add(this.gridNotification);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmNotificationList";
            this.Text = "Notification List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNotificationList_FormClosing);
            this.Load += new System.EventHandler(this.FrmNotificationList_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmNotificationList_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridNotification)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EvteRio.Windows.iGridLib.iGrid gridNotification;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNotificationCol0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNotificationCol0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridNotificationCol1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridNotificationCol1ColHdrStyle;
    }
}
