namespace SyreFen.GUI.Report
{
    partial class FrmClientPosition
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel panelInput;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Label lblStatus;
        private EvteRio.Windows.iGridLib.iGrid gridPosition;
        private EvteRio.Windows.iGridLib.iGCellStyle gridPositionDefaultCellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridPositionDefaultColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridPositionNumberCellStyle;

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
            this.gridPositionDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridPositionDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridPositionNumberCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.panelInput = new System.Windows.Forms.FlowLayoutPanel();
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gridPosition = new EvteRio.Windows.iGridLib.iGrid();
            this.panelInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPositionNumberCellStyle
            // 
            this.gridPositionNumberCellStyle.FormatString = "{0:#,0.##}";
            this.gridPositionNumberCellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.lblStock);
            this.panelInput.Controls.Add(this.txtStock);
            this.panelInput.Controls.Add(this.btnShow);
            this.panelInput.Controls.Add(this.lblStatus);
            this.panelInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInput.Location = new System.Drawing.Point(0, 0);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(860, 30);
            this.panelInput.TabIndex = 0;
            this.panelInput.WrapContents = false;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblStock.Name = "lblStock";
            this.lblStock.TabIndex = 0;
            this.lblStock.Text = "Stock :";
            // 
            // txtStock
            // 
            this.txtStock.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.txtStock.MaxLength = 10;
            this.txtStock.Name = "txtStock";
            this.txtStock.Size = new System.Drawing.Size(70, 20);
            this.txtStock.TabIndex = 1;
            this.txtStock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStock_KeyDown);
            // 
            // btnShow
            // 
            this.btnShow.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(70, 23);
            this.btnShow.TabIndex = 2;
            this.btnShow.Text = "Refresh";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Margin = new System.Windows.Forms.Padding(6, 7, 0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 3;
            // 
            // gridPosition
            // 
            this.gridPosition.DefaultCol.CellStyle = this.gridPositionDefaultCellStyle;
            this.gridPosition.DefaultCol.ColHdrStyle = this.gridPositionDefaultColHdrStyle;
            this.gridPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPosition.Header.Height = 20;
            this.gridPosition.Location = new System.Drawing.Point(0, 30);
            this.gridPosition.Name = "gridPosition";
            this.gridPosition.ReadOnly = true;
            this.gridPosition.RowMode = true;
            this.gridPosition.Size = new System.Drawing.Size(860, 272);
            this.gridPosition.TabIndex = 1;
            // 
            // FrmClientPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 302);
            this.Controls.Add(this.gridPosition);
            this.Controls.Add(this.panelInput);
            this.Name = "FrmClientPosition";
            this.Text = "Client Stock Position";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmClientPosition_FormClosed);
            this.Load += new System.EventHandler(this.FrmClientPosition_Load);
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPosition)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
