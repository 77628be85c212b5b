namespace TraderVersion.GUI.Transaction.AdvertisingOrder.Amend
{
    partial class FrmAdvOrderAmend
    {
        private System.Windows.Forms.Label lblSide;
        private System.Windows.Forms.Label lblOrderID;
        private System.Windows.Forms.TextBox txtOrderID;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblNewPrice;
        private System.Windows.Forms.NumericUpDown numNewPrice;
        private System.Windows.Forms.Label lblNewQty;
        private System.Windows.Forms.NumericUpDown numNewQty;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblStatus;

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

        private void InitializeComponent()
        {
            this.lblSide = new System.Windows.Forms.Label();
            this.lblOrderID = new System.Windows.Forms.Label();
            this.txtOrderID = new System.Windows.Forms.TextBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblNewPrice = new System.Windows.Forms.Label();
            this.numNewPrice = new System.Windows.Forms.NumericUpDown();
            this.lblNewQty = new System.Windows.Forms.Label();
            this.numNewQty = new System.Windows.Forms.NumericUpDown();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numNewPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNewQty)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSide
            // 
            this.lblSide.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSide.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSide.ForeColor = System.Drawing.Color.Black;
            this.lblSide.Size = new System.Drawing.Size(354, 30);
            this.lblSide.Tag = "#";
            this.lblSide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSide.Name = "lblSide";
            // 
            // lblOrderID
            // 
            this.lblOrderID.AutoSize = true;
            this.lblOrderID.Location = new System.Drawing.Point(12, 45);
            this.lblOrderID.Text = "Order ID";
            this.lblOrderID.Name = "lblOrderID";
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(140, 42);
            this.txtOrderID.ReadOnly = true;
            this.txtOrderID.Size = new System.Drawing.Size(150, 21);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.TabIndex = 0;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(12, 73);
            this.lblStock.Text = "Stock";
            this.lblStock.Name = "lblStock";
            // 
            // txtStock
            // 
            this.txtStock.Location = new System.Drawing.Point(140, 70);
            this.txtStock.ReadOnly = true;
            this.txtStock.Size = new System.Drawing.Size(150, 21);
            this.txtStock.Name = "txtStock";
            this.txtStock.TabIndex = 1;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(12, 101);
            this.lblPrice.Text = "Price";
            this.lblPrice.Name = "lblPrice";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(140, 98);
            this.txtPrice.ReadOnly = true;
            this.txtPrice.Size = new System.Drawing.Size(150, 21);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.TabIndex = 2;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 129);
            this.lblQty.Text = "Volume (Lot)";
            this.lblQty.Name = "lblQty";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(140, 126);
            this.txtQty.ReadOnly = true;
            this.txtQty.Size = new System.Drawing.Size(150, 21);
            this.txtQty.Name = "txtQty";
            this.txtQty.TabIndex = 3;
            // 
            // lblNewPrice
            // 
            this.lblNewPrice.AutoSize = true;
            this.lblNewPrice.Location = new System.Drawing.Point(12, 157);
            this.lblNewPrice.Text = "New Price";
            this.lblNewPrice.Name = "lblNewPrice";
            // 
            // numNewPrice
            // 
            this.numNewPrice.Location = new System.Drawing.Point(140, 154);
            this.numNewPrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numNewPrice.Size = new System.Drawing.Size(150, 21);
            this.numNewPrice.ThousandsSeparator = true;
            this.numNewPrice.Name = "numNewPrice";
            this.numNewPrice.TabIndex = 4;
            // 
            // lblNewQty
            // 
            this.lblNewQty.AutoSize = true;
            this.lblNewQty.Location = new System.Drawing.Point(12, 185);
            this.lblNewQty.Text = "New Volume (Lot)";
            this.lblNewQty.Name = "lblNewQty";
            // 
            // numNewQty
            // 
            this.numNewQty.Location = new System.Drawing.Point(140, 182);
            this.numNewQty.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
            this.numNewQty.Size = new System.Drawing.Size(150, 21);
            this.numNewQty.ThousandsSeparator = true;
            this.numNewQty.Name = "numNewQty";
            this.numNewQty.TabIndex = 5;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(140, 212);
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnSend.Name = "btnSend";
            this.btnSend.TabIndex = 6;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 242);
            this.lblStatus.Size = new System.Drawing.Size(330, 30);
            this.lblStatus.Name = "lblStatus";
            // 
            // FrmAdvOrderAmend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(354, 278);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.numNewQty);
            this.Controls.Add(this.lblNewQty);
            this.Controls.Add(this.numNewPrice);
            this.Controls.Add(this.lblNewPrice);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.txtOrderID);
            this.Controls.Add(this.lblOrderID);
            this.Controls.Add(this.lblSide);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmAdvOrderAmend";
            this.Text = "Advertising Amend";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAdvOrderAmend_FormClosed);
            this.Load += new System.EventHandler(this.FrmAdvOrderAmend_Load);
            this.LocationChanged += new System.EventHandler(this.FrmAdvOrderAmend_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numNewPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNewQty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
