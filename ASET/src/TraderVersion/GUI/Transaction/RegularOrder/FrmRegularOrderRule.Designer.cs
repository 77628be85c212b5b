namespace TraderVersion.GUI.Transaction.RegularOrder
{
    partial class FrmRegularOrderRule
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelSide;
        private System.Windows.Forms.Label lblSide;
        private System.Windows.Forms.Label lblClient;
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboClient;
        private System.Windows.Forms.Label lblStock;
        private TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboStock;
        private System.Windows.Forms.Label lblBoard;
        private System.Windows.Forms.ComboBox cboBoard;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.NumericUpDown numPrice;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.NumericUpDown numQty;
        private System.Windows.Forms.Label lblRule;
        private System.Windows.Forms.ComboBox cboRuleOperator;
        private System.Windows.Forms.NumericUpDown numRulePrice;
        private System.Windows.Forms.Label lblExpired;
        private System.Windows.Forms.DateTimePicker dateExpired;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnList;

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
            this.panelSide = new System.Windows.Forms.Panel();
            this.lblSide = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.cboClient = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.cboStock = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.lblBoard = new System.Windows.Forms.Label();
            this.cboBoard = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.numPrice = new System.Windows.Forms.NumericUpDown();
            this.lblQty = new System.Windows.Forms.Label();
            this.numQty = new System.Windows.Forms.NumericUpDown();
            this.lblRule = new System.Windows.Forms.Label();
            this.cboRuleOperator = new System.Windows.Forms.ComboBox();
            this.numRulePrice = new System.Windows.Forms.NumericUpDown();
            this.lblExpired = new System.Windows.Forms.Label();
            this.dateExpired = new System.Windows.Forms.DateTimePicker();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnList = new System.Windows.Forms.Button();
            this.panelSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRulePrice)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSide
            // 
            this.panelSide.Controls.Add(this.lblSide);
            this.panelSide.Location = new System.Drawing.Point(12, 12);
            this.panelSide.Name = "panelSide";
            this.panelSide.Size = new System.Drawing.Size(318, 24);
            // 
            // lblSide
            // 
            this.lblSide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSide.ForeColor = System.Drawing.Color.Black;
            this.lblSide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSide.Location = new System.Drawing.Point(0, 0);
            this.lblSide.Name = "lblSide";
            this.lblSide.Size = new System.Drawing.Size(318, 24);
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(12, 48);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(60, 13);
            this.lblClient.Text = "Client";
            // 
            // cboClient
            // 
            this.cboClient.Location = new System.Drawing.Point(100, 45);
            this.cboClient.Name = "cboClient";
            this.cboClient.Size = new System.Drawing.Size(230, 21);
            this.cboClient.TabIndex = 0;
            this.cboClient.AutoComplete = true;
            this.cboClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboClient.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboClient.ColumnNames = "AccountName;UserFullName";
            this.cboClient.ColumnWidths = "90;160";
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(12, 75);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(60, 13);
            this.lblStock.Text = "Stock";
            // 
            // cboStock
            // 
            this.cboStock.Location = new System.Drawing.Point(100, 72);
            this.cboStock.Name = "cboStock";
            this.cboStock.Size = new System.Drawing.Size(130, 21);
            this.cboStock.TabIndex = 1;
            this.cboStock.AutoComplete = true;
            this.cboStock.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStock.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStock.ColumnNames = "StockCode;StockName";
            this.cboStock.ColumnWidths = "60;180";
            // 
            // lblBoard
            // 
            this.lblBoard.AutoSize = true;
            this.lblBoard.Location = new System.Drawing.Point(12, 102);
            this.lblBoard.Name = "lblBoard";
            this.lblBoard.Size = new System.Drawing.Size(60, 13);
            this.lblBoard.Text = "Board";
            // 
            // cboBoard
            // 
            this.cboBoard.Location = new System.Drawing.Point(100, 99);
            this.cboBoard.Name = "cboBoard";
            this.cboBoard.Size = new System.Drawing.Size(130, 21);
            this.cboBoard.TabIndex = 2;
            this.cboBoard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoard.Items.AddRange(new object[] { "RG", "TN" });
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(12, 129);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(60, 13);
            this.lblPrice.Text = "Price";
            // 
            // numPrice
            // 
            this.numPrice.Location = new System.Drawing.Point(100, 126);
            this.numPrice.Name = "numPrice";
            this.numPrice.Size = new System.Drawing.Size(130, 20);
            this.numPrice.TabIndex = 3;
            this.numPrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numPrice.ThousandsSeparator = true;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 155);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(60, 13);
            this.lblQty.Text = "Qty (Lot)";
            // 
            // numQty
            // 
            this.numQty.Location = new System.Drawing.Point(100, 152);
            this.numQty.Name = "numQty";
            this.numQty.Size = new System.Drawing.Size(130, 20);
            this.numQty.TabIndex = 4;
            this.numQty.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numQty.ThousandsSeparator = true;
            // 
            // lblRule
            // 
            this.lblRule.AutoSize = true;
            this.lblRule.Location = new System.Drawing.Point(12, 181);
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(60, 13);
            this.lblRule.Text = "Rule: Last";
            // 
            // cboRuleOperator
            // 
            this.cboRuleOperator.Location = new System.Drawing.Point(100, 178);
            this.cboRuleOperator.Name = "cboRuleOperator";
            this.cboRuleOperator.Size = new System.Drawing.Size(45, 21);
            this.cboRuleOperator.TabIndex = 5;
            this.cboRuleOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRuleOperator.Items.AddRange(new object[] { ">=", "<=" });
            // 
            // numRulePrice
            // 
            this.numRulePrice.Location = new System.Drawing.Point(150, 178);
            this.numRulePrice.Name = "numRulePrice";
            this.numRulePrice.Size = new System.Drawing.Size(80, 20);
            this.numRulePrice.TabIndex = 6;
            this.numRulePrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numRulePrice.ThousandsSeparator = true;
            // 
            // lblExpired
            // 
            this.lblExpired.AutoSize = true;
            this.lblExpired.Location = new System.Drawing.Point(12, 208);
            this.lblExpired.Name = "lblExpired";
            this.lblExpired.Size = new System.Drawing.Size(60, 13);
            this.lblExpired.Text = "Expired";
            // 
            // dateExpired
            // 
            this.dateExpired.Location = new System.Drawing.Point(100, 205);
            this.dateExpired.Name = "dateExpired";
            this.dateExpired.Size = new System.Drawing.Size(130, 20);
            this.dateExpired.TabIndex = 7;
            this.dateExpired.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(100, 238);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(80, 25);
            this.btnSend.TabIndex = 8;
            this.btnSend.Text = "&Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(186, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnList
            // 
            this.btnList.Location = new System.Drawing.Point(12, 238);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(80, 25);
            this.btnList.TabIndex = 10;
            this.btnList.Text = "&List";
            this.btnList.UseVisualStyleBackColor = true;
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // FrmRegularOrderRule
            // 
            this.Controls.Add(this.panelSide);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.cboClient);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.cboStock);
            this.Controls.Add(this.lblBoard);
            this.Controls.Add(this.cboBoard);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.numPrice);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.numQty);
            this.Controls.Add(this.lblRule);
            this.Controls.Add(this.cboRuleOperator);
            this.Controls.Add(this.numRulePrice);
            this.Controls.Add(this.lblExpired);
            this.Controls.Add(this.dateExpired);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnList);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 276);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmRegularOrderRule";
            this.Text = "Rule Order";
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRulePrice)).EndInit();
            this.panelSide.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

