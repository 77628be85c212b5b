namespace TraderVersion.GUI.Transaction.NegotiatedDeal.Input
{
    partial class FrmNegDealInput
    {
        private System.Windows.Forms.Label lblSide;
        private System.Windows.Forms.Label lblClient;
        private Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboClient;
        private System.Windows.Forms.Label lblStock;
        private Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboStock;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.NumericUpDown numPrice;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.NumericUpDown numQty;
        private System.Windows.Forms.Label lblContraTrader;
        private Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboContraTrader;
        private System.Windows.Forms.Label lblContraAccount;
        private System.Windows.Forms.TextBox txtContraAccount;
        private System.Windows.Forms.Label lblSettleDate;
        private System.Windows.Forms.DateTimePicker dateSettle;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.ComboBox cboInstruction;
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
            this.lblClient = new System.Windows.Forms.Label();
            this.cboClient = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.cboStock = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.numPrice = new System.Windows.Forms.NumericUpDown();
            this.lblQty = new System.Windows.Forms.Label();
            this.numQty = new System.Windows.Forms.NumericUpDown();
            this.lblContraTrader = new System.Windows.Forms.Label();
            this.cboContraTrader = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblContraAccount = new System.Windows.Forms.Label();
            this.txtContraAccount = new System.Windows.Forms.TextBox();
            this.lblSettleDate = new System.Windows.Forms.Label();
            this.dateSettle = new System.Windows.Forms.DateTimePicker();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.cboInstruction = new System.Windows.Forms.ComboBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSide
            // 
            this.lblSide.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSide.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSide.ForeColor = System.Drawing.Color.Black;
            this.lblSide.Name = "lblSide";
            this.lblSide.Size = new System.Drawing.Size(354, 30);
            this.lblSide.Tag = "#";
            this.lblSide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(12, 45);
            this.lblClient.Name = "lblClient";
            this.lblClient.Text = "Client Account";
            // 
            // cboClient
            // 
            this.cboClient.AutoComplete = true;
            this.cboClient.ColumnNames = "AccountID;AccountName";
            this.cboClient.ColumnWidths = "60;150";
            this.cboClient.Location = new System.Drawing.Point(140, 42);
            this.cboClient.Name = "cboClient";
            this.cboClient.Size = new System.Drawing.Size(200, 22);
            this.cboClient.TabIndex = 1;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(12, 73);
            this.lblStock.Name = "lblStock";
            this.lblStock.Text = "Stock";
            // 
            // cboStock
            // 
            this.cboStock.AutoComplete = true;
            this.cboStock.ColumnNames = "Code;Name";
            this.cboStock.ColumnWidths = "60;180";
            this.cboStock.Location = new System.Drawing.Point(140, 70);
            this.cboStock.Name = "cboStock";
            this.cboStock.Size = new System.Drawing.Size(200, 22);
            this.cboStock.TabIndex = 2;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(12, 101);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Text = "Price";
            // 
            // numPrice
            // 
            this.numPrice.Location = new System.Drawing.Point(140, 98);
            this.numPrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numPrice.Name = "numPrice";
            this.numPrice.Size = new System.Drawing.Size(150, 21);
            this.numPrice.TabIndex = 3;
            this.numPrice.ThousandsSeparator = true;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 129);
            this.lblQty.Name = "lblQty";
            this.lblQty.Text = "Volume (Shares)";
            // 
            // numQty
            // 
            this.numQty.Location = new System.Drawing.Point(140, 126);
            this.numQty.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
            this.numQty.Name = "numQty";
            this.numQty.Size = new System.Drawing.Size(150, 21);
            this.numQty.TabIndex = 4;
            this.numQty.ThousandsSeparator = true;
            // 
            // lblContraTrader
            // 
            this.lblContraTrader.AutoSize = true;
            this.lblContraTrader.Location = new System.Drawing.Point(12, 157);
            this.lblContraTrader.Name = "lblContraTrader";
            this.lblContraTrader.Text = "Counterpart Trader";
            // 
            // cboContraTrader
            // 
            this.cboContraTrader.AutoComplete = true;
            this.cboContraTrader.ColumnNames = "BrokerCode;BrokerName";
            this.cboContraTrader.ColumnWidths = "80;170";
            this.cboContraTrader.Location = new System.Drawing.Point(140, 154);
            this.cboContraTrader.Name = "cboContraTrader";
            this.cboContraTrader.Size = new System.Drawing.Size(200, 22);
            this.cboContraTrader.TabIndex = 5;
            // 
            // lblContraAccount
            // 
            this.lblContraAccount.AutoSize = true;
            this.lblContraAccount.Location = new System.Drawing.Point(12, 185);
            this.lblContraAccount.Name = "lblContraAccount";
            this.lblContraAccount.Text = "Counterpart Account";
            // 
            // txtContraAccount
            // 
            this.txtContraAccount.Location = new System.Drawing.Point(140, 182);
            this.txtContraAccount.Name = "txtContraAccount";
            this.txtContraAccount.Size = new System.Drawing.Size(150, 21);
            this.txtContraAccount.TabIndex = 6;
            // 
            // lblSettleDate
            // 
            this.lblSettleDate.AutoSize = true;
            this.lblSettleDate.Location = new System.Drawing.Point(12, 213);
            this.lblSettleDate.Name = "lblSettleDate";
            this.lblSettleDate.Text = "Settlement Date";
            // 
            // dateSettle
            // 
            this.dateSettle.CustomFormat = "dd-MMM-yyyy";
            this.dateSettle.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateSettle.Location = new System.Drawing.Point(140, 210);
            this.dateSettle.Name = "dateSettle";
            this.dateSettle.Size = new System.Drawing.Size(150, 21);
            this.dateSettle.TabIndex = 7;
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(12, 241);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Text = "Instruction";
            // 
            // cboInstruction
            // 
            this.cboInstruction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstruction.Items.AddRange(new object[] { "VP", "FOP" });
            this.cboInstruction.Location = new System.Drawing.Point(140, 238);
            this.cboInstruction.Name = "cboInstruction";
            this.cboInstruction.Size = new System.Drawing.Size(80, 21);
            this.cboInstruction.TabIndex = 8;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(140, 268);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 9;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 298);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(330, 30);
            // 
            // FrmNegDealInput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(354, 334);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.cboInstruction);
            this.Controls.Add(this.lblInstruction);
            this.Controls.Add(this.dateSettle);
            this.Controls.Add(this.lblSettleDate);
            this.Controls.Add(this.txtContraAccount);
            this.Controls.Add(this.lblContraAccount);
            this.Controls.Add(this.cboContraTrader);
            this.Controls.Add(this.lblContraTrader);
            this.Controls.Add(this.numQty);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.numPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.cboStock);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.cboClient);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.lblSide);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmNegDealInput";
            this.Text = "Negotiation";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmNegDealInput_FormClosed);
            this.Load += new System.EventHandler(this.FrmNegDealInput_Load);
            this.LocationChanged += new System.EventHandler(this.FrmNegDealInput_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
