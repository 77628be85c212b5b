namespace SyreFen.GUI
{
    partial class FrmDisclaimerText
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtDisclaimer;
        private System.Windows.Forms.Button btnClose;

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
            this.txtDisclaimer = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtDisclaimer
            // 
            this.txtDisclaimer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDisclaimer.BackColor = System.Drawing.Color.White;
            this.txtDisclaimer.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDisclaimer.Location = new System.Drawing.Point(12, 12);
            this.txtDisclaimer.Multiline = true;
            this.txtDisclaimer.Name = "txtDisclaimer";
            this.txtDisclaimer.ReadOnly = true;
            this.txtDisclaimer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDisclaimer.Size = new System.Drawing.Size(420, 280);
            this.txtDisclaimer.TabStop = false;
            this.txtDisclaimer.Text = "DISCLAIMER\r\n\r\n"
                + "Trading in securities carries risk. The value of a security can go down as well as up, and you may lose part or all "
                + "of the money you invest. Past performance is no guide to future results.\r\n\r\n"
                + "Prices, news, charts and other information shown in this application are given for information only. They may be "
                + "delayed, incomplete or wrong, and they are not advice or an offer to buy or sell any security.\r\n\r\n"
                + "Every order you enter is your own decision and your own responsibility. An order is only executed when the "
                + "exchange matches it; a connection failure, a system fault or a market halt can delay or stop an order.\r\n\r\n"
                + "Keep your user ID, password and PIN secret. Everything done with them counts as done by you.\r\n\r\n"
                + "By pressing Agree you state that you have read and understood this disclaimer and accept these risks.";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(347, 300);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmDisclaimerText
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(444, 335);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtDisclaimer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDisclaimerText";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Disclaimer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
