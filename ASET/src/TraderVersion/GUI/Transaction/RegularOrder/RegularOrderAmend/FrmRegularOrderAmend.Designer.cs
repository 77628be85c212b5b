namespace TraderVersion.GUI.Transaction.RegularOrder.RegularOrderAmend
{
    partial class FrmRegularOrderAmend
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.ComboBox cboOrder;
        private System.Windows.Forms.Panel panelSide;
        private System.Windows.Forms.Label lblSide;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.Label lblBoard;
        private System.Windows.Forms.TextBox txtBoard;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.NumericUpDown numPrice;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.NumericUpDown numQty;
        private System.Windows.Forms.Label lblNewPrice;
        private System.Windows.Forms.NumericUpDown numNewPrice;
        private System.Windows.Forms.Label lblNewQty;
        private System.Windows.Forms.NumericUpDown numNewQty;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;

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
            this.components = new System.ComponentModel.Container();
            this.lblOrder = new System.Windows.Forms.Label();
            this.cboOrder = new System.Windows.Forms.ComboBox();
            this.panelSide = new System.Windows.Forms.Panel();
            this.lblSide = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.lblBoard = new System.Windows.Forms.Label();
            this.txtBoard = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.numPrice = new System.Windows.Forms.NumericUpDown();
            this.lblQty = new System.Windows.Forms.Label();
            this.numQty = new System.Windows.Forms.NumericUpDown();
            this.lblNewPrice = new System.Windows.Forms.Label();
            this.numNewPrice = new System.Windows.Forms.NumericUpDown();
            this.lblNewQty = new System.Windows.Forms.Label();
            this.numNewQty = new System.Windows.Forms.NumericUpDown();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNewPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNewQty)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new System.Drawing.Point(12, 15);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(60, 13);
            this.lblOrder.Text = "Order";
            // 
            // cboOrder
            // 
            this.cboOrder.Location = new System.Drawing.Point(100, 12);
            this.cboOrder.Name = "cboOrder";
            this.cboOrder.Size = new System.Drawing.Size(130, 21);
            this.cboOrder.TabIndex = 0;
            this.cboOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrder.SelectedIndexChanged += new System.EventHandler(this.cboOrder_SelectedIndexChanged);
            // 
            // panelSide
            // 
            this.panelSide.Controls.Add(this.lblSide);
            this.panelSide.Location = new System.Drawing.Point(240, 12);
            this.panelSide.Name = "panelSide";
            this.panelSide.Size = new System.Drawing.Size(90, 21);
            // 
            // lblSide
            // 
            this.lblSide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSide.ForeColor = System.Drawing.Color.Black;
            this.lblSide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSide.Location = new System.Drawing.Point(0, 0);
            this.lblSide.Name = "lblSide";
            this.lblSide.Size = new System.Drawing.Size(90, 21);
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(12, 42);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(60, 13);
            this.lblClient.Text = "Client";
            // 
            // txtClient
            // 
            this.txtClient.Location = new System.Drawing.Point(100, 39);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(230, 20);
            this.txtClient.ReadOnly = true;
            this.txtClient.TabStop = false;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(12, 68);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(60, 13);
            this.lblStock.Text = "Stock";
            // 
            // txtStock
            // 
            this.txtStock.Location = new System.Drawing.Point(100, 65);
            this.txtStock.Name = "txtStock";
            this.txtStock.Size = new System.Drawing.Size(130, 20);
            this.txtStock.ReadOnly = true;
            this.txtStock.TabStop = false;
            // 
            // lblBoard
            // 
            this.lblBoard.AutoSize = true;
            this.lblBoard.Location = new System.Drawing.Point(12, 94);
            this.lblBoard.Name = "lblBoard";
            this.lblBoard.Size = new System.Drawing.Size(60, 13);
            this.lblBoard.Text = "Board";
            // 
            // txtBoard
            // 
            this.txtBoard.Location = new System.Drawing.Point(100, 91);
            this.txtBoard.Name = "txtBoard";
            this.txtBoard.Size = new System.Drawing.Size(130, 20);
            this.txtBoard.ReadOnly = true;
            this.txtBoard.TabStop = false;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(12, 120);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(60, 13);
            this.lblPrice.Text = "Price";
            // 
            // numPrice
            // 
            this.numPrice.Location = new System.Drawing.Point(100, 118);
            this.numPrice.Name = "numPrice";
            this.numPrice.Size = new System.Drawing.Size(130, 20);
            this.numPrice.TabIndex = 9;
            this.numPrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numPrice.ThousandsSeparator = true;
            this.numPrice.ReadOnly = true;
            this.numPrice.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numPrice.TabStop = false;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 146);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(60, 13);
            this.lblQty.Text = "Qty (Lot)";
            // 
            // numQty
            // 
            this.numQty.Location = new System.Drawing.Point(100, 144);
            this.numQty.Name = "numQty";
            this.numQty.Size = new System.Drawing.Size(130, 20);
            this.numQty.TabIndex = 9;
            this.numQty.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numQty.ThousandsSeparator = true;
            this.numQty.ReadOnly = true;
            this.numQty.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.numQty.TabStop = false;
            // 
            // lblNewPrice
            // 
            this.lblNewPrice.AutoSize = true;
            this.lblNewPrice.Location = new System.Drawing.Point(12, 172);
            this.lblNewPrice.Name = "lblNewPrice";
            this.lblNewPrice.Size = new System.Drawing.Size(60, 13);
            this.lblNewPrice.Text = "New Price";
            // 
            // numNewPrice
            // 
            this.numNewPrice.Location = new System.Drawing.Point(100, 170);
            this.numNewPrice.Name = "numNewPrice";
            this.numNewPrice.Size = new System.Drawing.Size(130, 20);
            this.numNewPrice.TabIndex = 1;
            this.numNewPrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numNewPrice.ThousandsSeparator = true;
            // 
            // lblNewQty
            // 
            this.lblNewQty.AutoSize = true;
            this.lblNewQty.Location = new System.Drawing.Point(12, 198);
            this.lblNewQty.Name = "lblNewQty";
            this.lblNewQty.Size = new System.Drawing.Size(60, 13);
            this.lblNewQty.Text = "New Qty (Lot)";
            // 
            // numNewQty
            // 
            this.numNewQty.Location = new System.Drawing.Point(100, 196);
            this.numNewQty.Name = "numNewQty";
            this.numNewQty.Size = new System.Drawing.Size(130, 20);
            this.numNewQty.TabIndex = 2;
            this.numNewQty.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numNewQty.ThousandsSeparator = true;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(100, 228);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(80, 25);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "&Amend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(186, 228);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmRegularOrderAmend
            // 
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.cboOrder);
            this.Controls.Add(this.panelSide);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblBoard);
            this.Controls.Add(this.txtBoard);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.numPrice);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.numQty);
            this.Controls.Add(this.lblNewPrice);
            this.Controls.Add(this.numNewPrice);
            this.Controls.Add(this.lblNewQty);
            this.Controls.Add(this.numNewQty);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 266);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmRegularOrderAmend";
            this.Text = "Amend Order";
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNewPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNewQty)).EndInit();
            this.panelSide.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

