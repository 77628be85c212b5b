namespace TraderVersion.GUI.History
{
    partial class FrmHistorical
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel panelInput;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.ComboBox cboBoard;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblStatus;
        private EvteRio.Windows.iGridLib.iGrid gridHistory;
        private EvteRio.Windows.iGridLib.iGCellStyle gridHistoryDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridHistoryDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridHistoryNumberCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridHistoryNumberColHdrStyle;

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
            this.gridHistoryDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridHistoryDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridHistoryNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridHistoryNumberColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.panelInput = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.btnShow = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gridHistory = new EvteRio.Windows.iGridLib.iGrid();
            this.panelInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // gridHistoryNumberCellStyle
            // 
            this.gridHistoryNumberCellStyle.FormatString = "{0:#,0.##}";
            this.gridHistoryNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridHistoryNumberColHdrStyle
            // 
            this.gridHistoryNumberColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.lblCode);
            this.panelInput.Controls.Add(this.txtCode);
            this.panelInput.Controls.Add(this.cboBoard);
            this.panelInput.Controls.Add(this.lblFrom);
            this.panelInput.Controls.Add(this.dtFrom);
            this.panelInput.Controls.Add(this.lblTo);
            this.panelInput.Controls.Add(this.dtTo);
            this.panelInput.Controls.Add(this.btnShow);
            this.panelInput.Controls.Add(this.lblName);
            this.panelInput.Controls.Add(this.lblStatus);
            this.panelInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInput.Location = new System.Drawing.Point(0, 0);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(760, 30);
            this.panelInput.TabIndex = 0;
            this.panelInput.WrapContents = false;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCode.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Stock :";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(85, 20);
            this.txtCode.TabIndex = 1;
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            // 
            // cboBoard
            // 
            this.cboBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoard.Items.AddRange(new object[] {
            "RG",
            "TN",
            "NG"});
            this.cboBoard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.cboBoard.Name = "cboBoard";
            this.cboBoard.Size = new System.Drawing.Size(48, 21);
            this.cboBoard.TabIndex = 2;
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
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 8;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Margin = new System.Windows.Forms.Padding(6, 7, 0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 9;
            // 
            // gridHistory
            // 
            this.gridHistory.DefaultCol.CellStyle = this.gridHistoryDefaultCellStyle;
            this.gridHistory.DefaultCol.ColHdrStyle = this.gridHistoryDefaultColHdrStyle;
            this.gridHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHistory.GridLines.Mode = EvteRio.Windows.iGridLib.iGGridLinesMode.Horizontal;
            this.gridHistory.Header.Height = 21;
            this.gridHistory.HighlightSelCells = false;
            this.gridHistory.Location = new System.Drawing.Point(0, 30);
            this.gridHistory.Name = "gridHistory";
            this.gridHistory.ReadOnly = true;
            this.gridHistory.RowMode = true;
            this.gridHistory.Size = new System.Drawing.Size(760, 290);
            this.gridHistory.TabIndex = 1;
            // 
            // FrmHistorical
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 320);
            this.Controls.Add(this.gridHistory);
            this.Controls.Add(this.panelInput);
            this.Name = "FrmHistorical";
            this.Text = "History";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmHistorical_FormClosed);
            this.Load += new System.EventHandler(this.FrmHistorical_Load);
            this.LocationChanged += new System.EventHandler(this.FrmHistorical_LocationChanged);
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
