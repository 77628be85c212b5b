namespace TraderVersion.GUI.Transaction.NegotiatedDeal.Confirm
{
    partial class FrmNegDealConfirm
    {
        private System.Windows.Forms.Label lblSide;
        private System.Windows.Forms.Label lblDealID;
        private System.Windows.Forms.TextBox txtDealID;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.TextBox txtStock;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblContraTrader;
        private System.Windows.Forms.TextBox txtContraTrader;
        private System.Windows.Forms.Label lblSettleDate;
        private System.Windows.Forms.TextBox txtSettleDate;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.TextBox txtInstruction;
        private System.Windows.Forms.Label lblClient;
        private Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboClient;
        private System.Windows.Forms.Button btnConfirm;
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
            this.lblDealID = new System.Windows.Forms.Label();
            this.txtDealID = new System.Windows.Forms.TextBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblContraTrader = new System.Windows.Forms.Label();
            this.txtContraTrader = new System.Windows.Forms.TextBox();
            this.lblSettleDate = new System.Windows.Forms.Label();
            this.txtSettleDate = new System.Windows.Forms.TextBox();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.txtInstruction = new System.Windows.Forms.TextBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.cboClient = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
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
            // lblDealID
            // 
            this.lblDealID.AutoSize = true;
            this.lblDealID.Location = new System.Drawing.Point(12, 45);
            this.lblDealID.Text = "Deal ID";
            this.lblDealID.Name = "lblDealID";
            // 
            // txtDealID
            // 
            this.txtDealID.Location = new System.Drawing.Point(140, 42);
            this.txtDealID.ReadOnly = true;
            this.txtDealID.Size = new System.Drawing.Size(150, 21);
            this.txtDealID.Name = "txtDealID";
            this.txtDealID.TabIndex = 0;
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
            this.lblQty.Text = "Volume (Shares)";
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
            // lblContraTrader
            // 
            this.lblContraTrader.AutoSize = true;
            this.lblContraTrader.Location = new System.Drawing.Point(12, 157);
            this.lblContraTrader.Text = "Counterpart";
            this.lblContraTrader.Name = "lblContraTrader";
            // 
            // txtContraTrader
            // 
            this.txtContraTrader.Location = new System.Drawing.Point(140, 154);
            this.txtContraTrader.ReadOnly = true;
            this.txtContraTrader.Size = new System.Drawing.Size(200, 21);
            this.txtContraTrader.Name = "txtContraTrader";
            this.txtContraTrader.TabIndex = 4;
            // 
            // lblSettleDate
            // 
            this.lblSettleDate.AutoSize = true;
            this.lblSettleDate.Location = new System.Drawing.Point(12, 185);
            this.lblSettleDate.Text = "Settlement Date";
            this.lblSettleDate.Name = "lblSettleDate";
            // 
            // txtSettleDate
            // 
            this.txtSettleDate.Location = new System.Drawing.Point(140, 182);
            this.txtSettleDate.ReadOnly = true;
            this.txtSettleDate.Size = new System.Drawing.Size(150, 21);
            this.txtSettleDate.Name = "txtSettleDate";
            this.txtSettleDate.TabIndex = 5;
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(12, 213);
            this.lblInstruction.Text = "Instruction";
            this.lblInstruction.Name = "lblInstruction";
            // 
            // txtInstruction
            // 
            this.txtInstruction.Location = new System.Drawing.Point(140, 210);
            this.txtInstruction.ReadOnly = true;
            this.txtInstruction.Size = new System.Drawing.Size(80, 21);
            this.txtInstruction.Name = "txtInstruction";
            this.txtInstruction.TabIndex = 6;
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(12, 241);
            this.lblClient.Text = "Client Account";
            this.lblClient.Name = "lblClient";
            // 
            // cboClient
            // 
            this.cboClient.AutoComplete = true;
            this.cboClient.ColumnNames = "AccountID;AccountName";
            this.cboClient.ColumnWidths = "60;150";
            this.cboClient.Location = new System.Drawing.Point(140, 238);
            this.cboClient.Size = new System.Drawing.Size(200, 22);
            this.cboClient.Name = "cboClient";
            this.cboClient.TabIndex = 7;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(140, 268);
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.TabIndex = 8;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 298);
            this.lblStatus.Size = new System.Drawing.Size(330, 30);
            this.lblStatus.Name = "lblStatus";
            // 
            // FrmNegDealConfirm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(354, 334);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.cboClient);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.txtInstruction);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.txtSettleDate);
            this.Controls.Add(this.lblSettleDate);
            this.Controls.Add(this.txtContraTrader);
            this.Controls.Add(this.lblContraTrader);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtStock);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.txtDealID);
            this.Controls.Add(this.lblDealID);
            this.Controls.Add(this.lblSide);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmNegDealConfirm";
            this.Text = "Negotiation Confirm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmNegDealConfirm_FormClosed);
            this.Load += new System.EventHandler(this.FrmNegDealConfirm_Load);
            this.LocationChanged += new System.EventHandler(this.FrmNegDealConfirm_LocationChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
