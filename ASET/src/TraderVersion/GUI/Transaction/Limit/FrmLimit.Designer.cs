using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace TraderVersion.GUI.Transaction.Limit
{
    public partial class FrmLimit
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
            EvteRio.Windows.iGridLib.iGColPattern colDescriptionPattern = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern colValuePattern = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGRowPattern rowOpenCashBalPattern = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern rowCurrentCashPosPattern = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern rowPlannedCashPosPattern = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern rowLimit1Pattern = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGRowPattern rowLimit2Pattern = new EvteRio.Windows.iGridLib.iGRowPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow0Text = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow0Description = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow0Value = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow1Text = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow1Description = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow1Value = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow2Text = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow2Description = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow2Value = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow3Text = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow3Description = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow3Value = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow4Text = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow4Description = new EvteRio.Windows.iGridLib.iGCellPattern();
            EvteRio.Windows.iGridLib.iGCellPattern cellRow4Value = new EvteRio.Windows.iGridLib.iGCellPattern();
            this.gridLimitCol0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridLimitCol0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridLimitCol1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridLimitCol1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridLimitRowStyle1 = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridLimitRowStyle2 = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridLimitCellStyleR1C1 = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridLimitCellStyleR2C1 = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridLimitCellStyleR4C1 = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridLimit = new EvteRio.Windows.iGridLib.iGrid();
            this.iGrid1DefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLimitCol0CellStyle
            // 
            this.gridLimitCol0CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            // 
            // gridLimitCol1CellStyle
            // 
            this.gridLimitCol1CellStyle.FormatString = "{0:n0}";
            this.gridLimitCol1CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            this.gridLimitCol1CellStyle.ValueType = typeof (double);
            // 
            // gridLimitRowStyle1
            // 
            this.gridLimitRowStyle1.TextFormatFlags = EvteRio.Windows.iGridLib.iGStringFormatFlags.WordWrap;
            // 
            // gridLimitRowStyle2
            // 
            this.gridLimitRowStyle2.TextFormatFlags = EvteRio.Windows.iGridLib.iGStringFormatFlags.WordWrap;
            // 
            // gridLimitCellStyleR1C1
            // 
            this.gridLimitCellStyleR1C1.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridLimitCellStyleR2C1
            // 
            this.gridLimitCellStyleR2C1.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridLimitCellStyleR4C1
            // 
            this.gridLimitCellStyleR4C1.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridLimit
            // 
            this.gridLimit.AutoResizeCols = true;
            colDescriptionPattern.CellStyle = this.gridLimitCol0CellStyle;
            colDescriptionPattern.ColHdrStyle = this.gridLimitCol0ColHdrStyle;
            colDescriptionPattern.Key = "Description";
            colDescriptionPattern.Width = 438;
            colValuePattern.CellStyle = this.gridLimitCol1CellStyle;
            colValuePattern.ColHdrStyle = this.gridLimitCol1ColHdrStyle;
            colValuePattern.Key = "Value";
            colValuePattern.Width = 180;
            this.gridLimit.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            colDescriptionPattern,
            colValuePattern});
            this.gridLimit.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.gridLimit.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.gridLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLimit.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridLimit.Header.AllowPress = false;
            this.gridLimit.HighlightSelCells = false;
            this.gridLimit.Location = new System.Drawing.Point(0, 0);
            this.gridLimit.Name = "gridLimit";
            this.gridLimit.ReadOnly = true;
            rowOpenCashBalPattern.Height = 20;
            rowOpenCashBalPattern.NormalCellHeight = 30;
            rowCurrentCashPosPattern.CellStyle = this.gridLimitRowStyle1;
            rowCurrentCashPosPattern.Height = 40;
            rowCurrentCashPosPattern.NormalCellHeight = 30;
            rowPlannedCashPosPattern.CellStyle = this.gridLimitRowStyle2;
            rowPlannedCashPosPattern.Height = 40;
            rowPlannedCashPosPattern.NormalCellHeight = 30;
            rowLimit1Pattern.Height = 20;
            rowLimit1Pattern.NormalCellHeight = 30;
            rowLimit2Pattern.Height = 20;
            rowLimit2Pattern.NormalCellHeight = 30;
            cellRow0Description.Value = "Open Cash Balance";
            cellRow0Value.Value = "0";
            cellRow1Description.Value = "Current Cash Position taking into account matched trades and negotiated deals";
            cellRow1Value.Style = this.gridLimitCellStyleR1C1;
            cellRow1Value.Value = "0";
            cellRow2Description.Value = "Current cash position taking into open order ( Planned pos )";
            cellRow2Value.Style = this.gridLimitCellStyleR2C1;
            cellRow2Value.Value = "0";
            cellRow3Description.Value = "Limit Value ( The maximun value of the planned pos )";
            cellRow3Value.Value = "0";
            cellRow4Description.Value = "Limit Value ( The maximun value of the planned pos )";
            cellRow4Value.Style = this.gridLimitCellStyleR4C1;
            cellRow4Value.Value = "0";
            this.gridLimit.Rows.AddRange(new EvteRio.Windows.iGridLib.iGRowPattern[] {
            rowOpenCashBalPattern,
            rowCurrentCashPosPattern,
            rowPlannedCashPosPattern,
            rowLimit1Pattern,
            rowLimit2Pattern},
            new EvteRio.Windows.iGridLib.iGCellPattern[] {
            cellRow0Text,
            cellRow0Description,
            cellRow0Value,
            cellRow1Text,
            cellRow1Description,
            cellRow1Value,
            cellRow2Text,
            cellRow2Description,
            cellRow2Value,
            cellRow3Text,
            cellRow3Description,
            cellRow3Value,
            cellRow4Text,
            cellRow4Description,
            cellRow4Value});
            this.gridLimit.Size = new System.Drawing.Size(622, 188);
            this.gridLimit.TabIndex = 0;
            // 
            // FrmLimit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(622, 188);
            this.Controls.Add(this.gridLimit);
            this.KeyPreview = true;
            this.Name = "FrmLimit";
            this.Text = "Limit";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmLimit_FormClosed);
            this.Load += new System.EventHandler(this.FrmLimit_Load);
            this.LocationChanged += new System.EventHandler(this.FrmLimit_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmLimit_SizeChanged);
            this.KeyDown += new KeyEventHandler(this.FrmLimit_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private EvteRio.Windows.iGridLib.iGrid gridLimit;
        private iGCellStyle gridLimitCol0CellStyle;
        private iGColHdrStyle gridLimitCol0ColHdrStyle;
        private iGCellStyle gridLimitCol1CellStyle;
        private iGColHdrStyle gridLimitCol1ColHdrStyle;
        private iGCellStyle iGrid1DefaultCellStyle;
        private iGColHdrStyle iGrid1DefaultColHdrStyle;
        private iGCellStyle gridLimitRowStyle1;
        private iGCellStyle gridLimitRowStyle2;
        private iGCellStyle gridLimitCellStyleR1C1;
        private iGCellStyle gridLimitCellStyleR2C1;
        private iGCellStyle gridLimitCellStyleR4C1;
    }
}
