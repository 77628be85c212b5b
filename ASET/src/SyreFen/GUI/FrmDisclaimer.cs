/*
 * Shows a gate before login: Agree closes it and calls DoLogin on the FrmLogin passed in, while
 * Disagree only closes it. The link opens the full disclaimer text in a separate owned window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TraderVersion.GUI;

namespace SyreFen.GUI
{
    public class FrmDisclaimer : DevExpress.XtraEditors.XtraForm
    {
        private FrmLogin frmLogin;

        private IContainer components;
        private Button btnDisagree;
        private Button btnAgree;
        private Label label1;
        private LinkLabel linkLabel1;

        public FrmDisclaimer(Form mdiParent)
        {
            InitializeComponent();
            // The cast runs at construction, so passing any form other than FrmLogin throws
            // InvalidCastException here rather than later on Agree.
            frmLogin = (FrmLogin)mdiParent;
        }
        
        private void FrmDisclaimer_Load(object sender, EventArgs e)
        {
            btnAgree.Focus();
            btnAgree.Select();
        }      

        private void btnAgree_Click(object sender, EventArgs e)
        {
            this.Close();
            // DoLogin runs only from this handler, after the prompt has closed.
            frmLogin.DoLogin();
        }

        private void btnDisagree_Click(object sender, EventArgs e)
        {
            // Closing without calling DoLogin leaves the login unstarted.
            this.Close();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form f = new FrmDisclaimerText();
            // Shown modeless with this form as owner, so the text window stays above it and closes
            // with it.
            f.Show(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnDisagree = new Button();
            this.btnAgree = new Button();
            this.label1 = new Label();
            this.linkLabel1 = new LinkLabel();
            this.SuspendLayout();
            // 
            // btnDisagree
            // 
            this.btnDisagree.BackColor = Color.Red;
            this.btnDisagree.FlatStyle = FlatStyle.Flat;
            this.btnDisagree.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.btnDisagree.ForeColor = Color.White;
            this.btnDisagree.Location = new Point(147, 83);
            this.btnDisagree.Name = "btnDisagree";
            this.btnDisagree.Size = new Size(85, 25);
            this.btnDisagree.TabIndex = 0;
            this.btnDisagree.Text = "Disagree";
            this.btnDisagree.UseVisualStyleBackColor = false;
            this.btnDisagree.Click += new EventHandler(this.btnDisagree_Click);
            // 
            // btnAgree
            // 
            this.btnAgree.BackColor = Color.Lime;
            this.btnAgree.FlatStyle = FlatStyle.Flat;
            this.btnAgree.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.btnAgree.ForeColor = Color.White;
            this.btnAgree.Location = new Point(15, 83);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new Size(86, 25);
            this.btnAgree.TabIndex = 1;
            this.btnAgree.Text = "Agree";
            this.btnAgree.UseVisualStyleBackColor = false;
            this.btnAgree.Click += new EventHandler(this.btnAgree_Click);
            // 
            // label1
            // 
            this.label1.Font = new Font("Tahoma", 10F);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(226, 34);
            this.label1.TabIndex = 2;
            this.label1.Text = "Plase read this disclaimer first, press agree to continue";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new Font("Tahoma", 10F);
            this.linkLabel1.Location = new Point(12, 52);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(145, 17);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Click to view disclaimer";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // FrmDisclaimer
            // 
            this.Appearance.BackColor = Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(250, 136);
            this.ControlBox = false;
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAgree);
            this.Controls.Add(this.btnDisagree);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDisclaimer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Disclaimer";
            this.Load += new EventHandler(this.FrmDisclaimer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
