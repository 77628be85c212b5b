namespace TraderVersion.GUI.Transaction.CashManagement
{
    partial class FrmCashDepositConfirmation
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.DateTimePicker dateDepositDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtFromAccountName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtFromAcountNo;
        private System.Windows.Forms.ComboBox cboFromBank;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numDepositAmount;
        private System.Windows.Forms.Label lblClientAccount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Code.Utililty.QUALEFENComboBox.MultiColumnComboBox cboClientAcc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOtherBank;
       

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
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.dateDepositDate = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtFromAccountName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtFromAcountNo = new System.Windows.Forms.TextBox();
            this.cboFromBank = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.numDepositAmount = new System.Windows.Forms.NumericUpDown();
            this.lblClientAccount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboClientAcc = new TraderVersion.Code.Utililty.QUALEFENComboBox.MultiColumnComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOtherBank = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numDepositAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Client";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Deposit Amount (IDR)";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Enabled = false;
            this.btnSubmit.Location = new System.Drawing.Point(141, 248);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 19;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // dateDepositDate
            // 
            this.dateDepositDate.CustomFormat = "dd-MM-yyyy";
            this.dateDepositDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateDepositDate.Location = new System.Drawing.Point(141, 108);
            this.dateDepositDate.Name = "dateDepositDate";
            this.dateDepositDate.Size = new System.Drawing.Size(150, 21);
            this.dateDepositDate.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 114);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Deposit Date";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(21, 212);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(76, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "Account Name";
            // 
            // txtFromAccountName
            // 
            this.txtFromAccountName.Location = new System.Drawing.Point(141, 212);
            this.txtFromAccountName.Name = "txtFromAccountName";
            this.txtFromAccountName.Size = new System.Drawing.Size(271, 21);
            this.txtFromAccountName.TabIndex = 11;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(21, 186);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Account No";
            // 
            // txtFromAcountNo
            // 
            this.txtFromAcountNo.Location = new System.Drawing.Point(141, 186);
            this.txtFromAcountNo.Name = "txtFromAcountNo";
            this.txtFromAcountNo.Size = new System.Drawing.Size(271, 21);
            this.txtFromAcountNo.TabIndex = 9;
            // 
            // cboFromBank
            // 
            this.cboFromBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFromBank.FormattingEnabled = true;
            this.cboFromBank.Location = new System.Drawing.Point(141, 135);
            this.cboFromBank.Name = "cboFromBank";
            this.cboFromBank.Size = new System.Drawing.Size(271, 21);
            this.cboFromBank.TabIndex = 5;
            this.cboFromBank.SelectionChangeCommitted += new System.EventHandler(this.cboFromBank_SelectionChangeCommitted);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 138);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "From Bank";
            // 
            // numDepositAmount
            // 
            this.numDepositAmount.Location = new System.Drawing.Point(141, 83);
            this.numDepositAmount.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numDepositAmount.Name = "numDepositAmount";
            this.numDepositAmount.Size = new System.Drawing.Size(150, 21);
            this.numDepositAmount.TabIndex = 42;
            this.numDepositAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDepositAmount.ThousandsSeparator = true;
            // 
            // lblClientAccount
            // 
            this.lblClientAccount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblClientAccount.AutoSize = true;
            this.lblClientAccount.Location = new System.Drawing.Point(302, -31);
            this.lblClientAccount.Name = "lblClientAccount";
            this.lblClientAccount.Size = new System.Drawing.Size(58, 13);
            this.lblClientAccount.TabIndex = 44;
            this.lblClientAccount.Text = "Client Acc.";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(12, 288);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(419, 61);
            this.label3.TabIndex = 54;
            this.label3.Text = "Note:  \r\nYour request will be verified first. We will enter your funds into our s" +
                "ystem if the funds have entered into RDN. ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(9, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(230, 17);
            this.label4.TabIndex = 55;
            this.label4.Text = "Cash Deposit Confimation Form ";
            // 
            // cboClientAcc
            // 
            this.cboClientAcc.AutoComplete = true;
            this.cboClientAcc.AutoDropdown = true;
            this.cboClientAcc.BackColorEven = System.Drawing.Color.White;
            this.cboClientAcc.BackColorOdd = System.Drawing.Color.White;
            this.cboClientAcc.ColumnNames = "";
            this.cboClientAcc.ColumnWidthDefault = 75;
            this.cboClientAcc.ColumnWidths = "50;150";
            this.cboClientAcc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboClientAcc.FormattingEnabled = true;
            this.cboClientAcc.LinkedColumnIndex = 0;
            this.cboClientAcc.LinkedTextBox = null;
            this.cboClientAcc.Location = new System.Drawing.Point(141, 54);
            this.cboClientAcc.Name = "cboClientAcc";
            this.cboClientAcc.Size = new System.Drawing.Size(150, 22);
            this.cboClientAcc.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 56;
            this.label1.Text = "Other Bank";
            // 
            // txtOtherBank
            // 
            this.txtOtherBank.Enabled = false;
            this.txtOtherBank.Location = new System.Drawing.Point(141, 160);
            this.txtOtherBank.Name = "txtOtherBank";
            this.txtOtherBank.Size = new System.Drawing.Size(271, 21);
            this.txtOtherBank.TabIndex = 57;
            // 
            // FrmCashDepositConfirmation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(443, 364);
            this.Controls.Add(this.txtOtherBank);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblClientAccount);
            this.Controls.Add(this.cboClientAcc);
            this.Controls.Add(this.numDepositAmount);
            this.Controls.Add(this.txtFromAccountName);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtFromAcountNo);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dateDepositDate);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.cboFromBank);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCashDepositConfirmation";
            this.Text = "Cash Deposit Confirmation";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCashDepositConfirmation_FormClosed);
            this.Load += new System.EventHandler(this.FrmCashDepositConfirmation_Load);
            this.LocationChanged += new System.EventHandler(this.FrmCashDepositConfirmation_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCashDepositConfirmation_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.numDepositAmount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
