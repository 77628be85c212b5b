namespace TraderVersion.GUI.Preferences
{
    partial class FrmPreferences
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpLocal;
        private System.Windows.Forms.GroupBox grpServer;
        private System.Windows.Forms.CheckBox chkAutoScroll;
        private System.Windows.Forms.CheckBox chkExpandOrder;
        private System.Windows.Forms.CheckBox chkFormMagnify;
        private System.Windows.Forms.CheckBox chkSaveLastLot;
        private System.Windows.Forms.CheckBox chkSingleClick;
        private System.Windows.Forms.CheckBox chkShortcutMarketOrder;
        private System.Windows.Forms.CheckBox chkExitFormAfterOrder;
        private System.Windows.Forms.CheckBox chkConfirmOrderAfterInput;
        private System.Windows.Forms.CheckBox chkConfirmAfterSent;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;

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
            this.grpLocal = new System.Windows.Forms.GroupBox();
            this.grpServer = new System.Windows.Forms.GroupBox();
            this.chkAutoScroll = new System.Windows.Forms.CheckBox();
            this.chkExpandOrder = new System.Windows.Forms.CheckBox();
            this.chkFormMagnify = new System.Windows.Forms.CheckBox();
            this.chkSaveLastLot = new System.Windows.Forms.CheckBox();
            this.chkSingleClick = new System.Windows.Forms.CheckBox();
            this.chkShortcutMarketOrder = new System.Windows.Forms.CheckBox();
            this.chkExitFormAfterOrder = new System.Windows.Forms.CheckBox();
            this.chkConfirmOrderAfterInput = new System.Windows.Forms.CheckBox();
            this.chkConfirmAfterSent = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpLocal.SuspendLayout();
            this.grpServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLocal
            // 
            this.grpLocal.Controls.Add(this.chkAutoScroll);
            this.grpLocal.Controls.Add(this.chkExpandOrder);
            this.grpLocal.Controls.Add(this.chkFormMagnify);
            this.grpLocal.Controls.Add(this.chkSaveLastLot);
            this.grpLocal.Controls.Add(this.chkSingleClick);
            this.grpLocal.Controls.Add(this.chkShortcutMarketOrder);
            this.grpLocal.Location = new System.Drawing.Point(12, 8);
            this.grpLocal.Name = "grpLocal";
            this.grpLocal.Size = new System.Drawing.Size(330, 170);
            this.grpLocal.TabIndex = 0;
            this.grpLocal.TabStop = false;
            this.grpLocal.Text = "On this computer";
            // 
            // grpServer
            // 
            this.grpServer.Controls.Add(this.chkExitFormAfterOrder);
            this.grpServer.Controls.Add(this.chkConfirmOrderAfterInput);
            this.grpServer.Controls.Add(this.chkConfirmAfterSent);
            this.grpServer.Location = new System.Drawing.Point(12, 184);
            this.grpServer.Name = "grpServer";
            this.grpServer.Size = new System.Drawing.Size(330, 95);
            this.grpServer.TabIndex = 1;
            this.grpServer.TabStop = false;
            this.grpServer.Text = "Kept by the trading server";
            // 
            // chkAutoScroll
            // 
            this.chkAutoScroll.AutoSize = true;
            this.chkAutoScroll.Location = new System.Drawing.Point(12, 20);
            this.chkAutoScroll.Name = "chkAutoScroll";
            this.chkAutoScroll.TabIndex = 0;
            this.chkAutoScroll.Text = "Scroll the order list to new orders";
            this.chkAutoScroll.UseVisualStyleBackColor = true;
            // 
            // chkExpandOrder
            // 
            this.chkExpandOrder.AutoSize = true;
            this.chkExpandOrder.Location = new System.Drawing.Point(12, 44);
            this.chkExpandOrder.Name = "chkExpandOrder";
            this.chkExpandOrder.TabIndex = 1;
            this.chkExpandOrder.Text = "Show details after an order, amend or withdraw";
            this.chkExpandOrder.UseVisualStyleBackColor = true;
            // 
            // chkFormMagnify
            // 
            this.chkFormMagnify.AutoSize = true;
            this.chkFormMagnify.Location = new System.Drawing.Point(12, 68);
            this.chkFormMagnify.Name = "chkFormMagnify";
            this.chkFormMagnify.TabIndex = 2;
            this.chkFormMagnify.Text = "Snap windows to their neighbours";
            this.chkFormMagnify.UseVisualStyleBackColor = true;
            // 
            // chkSaveLastLot
            // 
            this.chkSaveLastLot.AutoSize = true;
            this.chkSaveLastLot.Location = new System.Drawing.Point(12, 92);
            this.chkSaveLastLot.Name = "chkSaveLastLot";
            this.chkSaveLastLot.TabIndex = 3;
            this.chkSaveLastLot.Text = "Keep the lot after an order is sent";
            this.chkSaveLastLot.UseVisualStyleBackColor = true;
            // 
            // chkSingleClick
            // 
            this.chkSingleClick.AutoSize = true;
            this.chkSingleClick.Location = new System.Drawing.Point(12, 116);
            this.chkSingleClick.Name = "chkSingleClick";
            this.chkSingleClick.TabIndex = 4;
            this.chkSingleClick.Text = "Order with a single click on the order book";
            this.chkSingleClick.UseVisualStyleBackColor = true;
            // 
            // chkShortcutMarketOrder
            // 
            this.chkShortcutMarketOrder.AutoSize = true;
            this.chkShortcutMarketOrder.Location = new System.Drawing.Point(12, 140);
            this.chkShortcutMarketOrder.Name = "chkShortcutMarketOrder";
            this.chkShortcutMarketOrder.TabIndex = 5;
            this.chkShortcutMarketOrder.Text = "Market order hot keys (Ctrl+F2, Ctrl+F4)";
            this.chkShortcutMarketOrder.UseVisualStyleBackColor = true;
            // 
            // chkExitFormAfterOrder
            // 
            this.chkExitFormAfterOrder.AutoSize = true;
            this.chkExitFormAfterOrder.Location = new System.Drawing.Point(12, 20);
            this.chkExitFormAfterOrder.Name = "chkExitFormAfterOrder";
            this.chkExitFormAfterOrder.TabIndex = 0;
            this.chkExitFormAfterOrder.Text = "Close the order form after an order";
            this.chkExitFormAfterOrder.UseVisualStyleBackColor = true;
            // 
            // chkConfirmOrderAfterInput
            // 
            this.chkConfirmOrderAfterInput.AutoSize = true;
            this.chkConfirmOrderAfterInput.Location = new System.Drawing.Point(12, 44);
            this.chkConfirmOrderAfterInput.Name = "chkConfirmOrderAfterInput";
            this.chkConfirmOrderAfterInput.TabIndex = 1;
            this.chkConfirmOrderAfterInput.Text = "Confirm an order before it is sent";
            this.chkConfirmOrderAfterInput.UseVisualStyleBackColor = true;
            // 
            // chkConfirmAfterSent
            // 
            this.chkConfirmAfterSent.AutoSize = true;
            this.chkConfirmAfterSent.Location = new System.Drawing.Point(12, 68);
            this.chkConfirmAfterSent.Name = "chkConfirmAfterSent";
            this.chkConfirmAfterSent.TabIndex = 2;
            this.chkConfirmAfterSent.Text = "Confirm after an order is sent";
            this.chkConfirmAfterSent.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(186, 287);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(267, 287);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 318);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(330, 18);
            this.lblStatus.TabIndex = 4;
            // 
            // FrmPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 340);
            this.Controls.Add(this.grpLocal);
            this.Controls.Add(this.grpServer);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmPreferences";
            this.Text = "Preferences";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPreferences_FormClosed);
            this.Load += new System.EventHandler(this.FrmPreferences_Load);
            this.grpLocal.ResumeLayout(false);
            this.grpLocal.PerformLayout();
            this.grpServer.ResumeLayout(false);
            this.grpServer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
