namespace TraderVersion.GUI.Other
{
    partial class FrmListMessageTS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EvteRio.Windows.iGridLib.iGrid gridMessage;
        private EvteRio.Windows.iGridLib.iGCellStyle gridMessageDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridMessageDefaultColHdrStyle;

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
            this.gridMessage = new EvteRio.Windows.iGridLib.iGrid();
            this.gridMessageDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridMessageDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.gridMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMessage
            // 
            iGColPattern1.Key = "Time";
            iGColPattern1.Text = "Time";
            iGColPattern1.Width = 65;
            iGColPattern2.Key = "Level";
            iGColPattern2.Text = "Level";
            iGColPattern2.Width = 65;
            iGColPattern3.Key = "Title";
            iGColPattern3.Text = "Title";
            iGColPattern3.Width = 100;
            iGColPattern4.Key = "Message";
            iGColPattern4.Text = "Message";
            iGColPattern4.Width = 380;
            this.gridMessage.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4});
            this.gridMessage.DefaultCol.CellStyle = this.gridMessageDefaultCellStyle;
            this.gridMessage.DefaultCol.ColHdrStyle = this.gridMessageDefaultColHdrStyle;
            this.gridMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMessage.Header.Height = 20;
            this.gridMessage.Name = "gridMessage";
            this.gridMessage.ReadOnly = true;
            this.gridMessage.RowMode = true;
            this.gridMessage.TabIndex = 0;
            // 
            // FrmListMessageTS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 220);
            this.Controls.Add(this.gridMessage);
            this.Name = "FrmListMessageTS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Messages";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmListMessageTS_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmListMessageTS_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridMessage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
