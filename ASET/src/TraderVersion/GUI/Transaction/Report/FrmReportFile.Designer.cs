namespace TraderVersion.GUI.Transaction.Report
{
    partial class FrmReportFile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel panelInput;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.ComboBox cboAccount;
        private System.Windows.Forms.ComboBox cboSide;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Label lblStatus;
        private EvteRio.Windows.iGridLib.iGrid gridReport;
        private EvteRio.Windows.iGridLib.iGCellStyle gridReportDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridReportDefaultColHdrStyle;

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
            this.gridReportDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridReportDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.panelInput = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAccount = new System.Windows.Forms.Label();
            this.cboAccount = new System.Windows.Forms.ComboBox();
            this.cboSide = new System.Windows.Forms.ComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.btnShow = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gridReport = new EvteRio.Windows.iGridLib.iGrid();
            this.panelInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridReport)).BeginInit();
            this.SuspendLayout();
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.lblAccount);
            this.panelInput.Controls.Add(this.cboAccount);
            this.panelInput.Controls.Add(this.cboSide);
            this.panelInput.Controls.Add(this.lblFrom);
            this.panelInput.Controls.Add(this.dtFrom);
            this.panelInput.Controls.Add(this.lblTo);
            this.panelInput.Controls.Add(this.dtTo);
            this.panelInput.Controls.Add(this.btnShow);
            this.panelInput.Controls.Add(this.lblStatus);
            this.panelInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInput.Location = new System.Drawing.Point(0, 0);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(760, 30);
            this.panelInput.TabIndex = 0;
            this.panelInput.WrapContents = false;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.TabIndex = 0;
            this.lblAccount.Text = "Account :";
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(170, 21);
            this.cboAccount.TabIndex = 1;
            // 
            // cboSide
            // 
            this.cboSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSide.Items.AddRange(new object[] {
            "All",
            "Buy",
            "Sell"});
            this.cboSide.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.cboSide.Name = "cboSide";
            this.cboSide.Size = new System.Drawing.Size(55, 21);
            this.cboSide.TabIndex = 2;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.TabIndex = 3;
            this.lblFrom.Text = "From :";
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "dd-MMM-yyyy";
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(100, 20);
            this.dtFrom.TabIndex = 4;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblTo.Name = "lblTo";
            this.lblTo.TabIndex = 5;
            this.lblTo.Text = "To :";
            // 
            // dtTo
            // 
            this.dtTo.CustomFormat = "dd-MMM-yyyy";
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(100, 20);
            this.dtTo.TabIndex = 6;
            // 
            // btnShow
            // 
            this.btnShow.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(60, 23);
            this.btnShow.TabIndex = 7;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Margin = new System.Windows.Forms.Padding(6, 7, 0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 8;
            // 
            // gridReport
            // 
            this.gridReport.DefaultCol.CellStyle = this.gridReportDefaultCellStyle;
            this.gridReport.DefaultCol.ColHdrStyle = this.gridReportDefaultColHdrStyle;
            this.gridReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridReport.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridReport.Header.Height = 21;
            this.gridReport.Location = new System.Drawing.Point(0, 30);
            this.gridReport.Name = "gridReport";
            this.gridReport.ReadOnly = true;
            this.gridReport.RowMode = true;
            this.gridReport.Size = new System.Drawing.Size(760, 290);
            this.gridReport.TabIndex = 1;
            // 
            // FrmReportFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 320);
            this.Controls.Add(this.gridReport);
            this.Controls.Add(this.panelInput);
            this.Name = "FrmReportFile";
            this.Text = "Report";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmReportFile_FormClosed);
            this.Load += new System.EventHandler(this.FrmReportFile_Load);
            this.LocationChanged += new System.EventHandler(this.FrmReportFile_LocationChanged);
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridReport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
