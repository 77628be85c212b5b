namespace TraderVersion.GUI.Chart
{
    partial class FrmChartStockIntraday
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.Label lblStockName;
        private AxSTOCKCHARTXLib.AxStockChartX intradayChart;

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
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.lblStockName = new System.Windows.Forms.Label();
            this.intradayChart = new AxSTOCKCHARTXLib.AxStockChartX();
            ((System.ComponentModel.ISupportInitialize)(this.intradayChart)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStock.Location = new System.Drawing.Point(3, 8);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(45, 13);
            this.lblStock.TabIndex = 0;
            this.lblStock.Text = "Stock :";
            // 
            // txtStock
            // 
            this.txtStock.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStock.Location = new System.Drawing.Point(50, 5);
            this.txtStock.MaxLength = 10;
            this.txtStock.Name = "txtStock";
            this.txtStock.Size = new System.Drawing.Size(70, 20);
            this.txtStock.TabIndex = 1;
            this.txtStock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStock_KeyDown);
            // 
            // lblStockName
            // 
            this.lblStockName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStockName.AutoEllipsis = true;
            this.lblStockName.Location = new System.Drawing.Point(124, 8);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(476, 13);
            this.lblStockName.TabIndex = 2;
            // 
            // intradayChart
            // 
            this.intradayChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.intradayChart.ChartBackColor = System.Drawing.Color.Black;
            this.intradayChart.ChartForeColor = System.Drawing.Color.White;
            this.intradayChart.DisplayTitles = true;
            this.intradayChart.Gridcolor = System.Drawing.Color.DimGray;
            this.intradayChart.Location = new System.Drawing.Point(0, 31);
            this.intradayChart.Name = "intradayChart";
            this.intradayChart.RightDrawingSpacePixels = 1;
            this.intradayChart.ScalePrecision = 0;
            this.intradayChart.Size = new System.Drawing.Size(600, 329);
            this.intradayChart.TabIndex = 3;
            // 
            // FrmChartStockIntraday
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 360);
            this.Controls.Add(this.intradayChart);
            this.Controls.Add(this.lblStockName);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblStock);
            this.Name = "FrmChartStockIntraday";
            this.Text = "Chart Stock Intraday";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmChartStockIntraday_FormClosed);
            this.Load += new System.EventHandler(this.FrmChartStockIntraday_Load);
            this.LocationChanged += new System.EventHandler(this.FrmChartStockIntraday_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.intradayChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
