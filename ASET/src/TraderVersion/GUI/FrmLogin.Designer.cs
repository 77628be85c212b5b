using MaterialSkin.Controls;

namespace TraderVersion.GUI
{
    partial class FrmLogin
    {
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
            this.components = new System.ComponentModel.Container();
            this.gridTradeListCol7CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridTradeListCol7ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.lblStatus = new System.Windows.Forms.Label();
            this.tmrFrmMain = new System.Windows.Forms.Timer(this.components);
            this.pbrLogin = new System.Windows.Forms.ProgressBar();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtmUser = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.txtmPassword = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.toolTipStyleController = new DevExpress.Utils.ToolTipController(this.components);
            this.lblAppType = new System.Windows.Forms.Label();
            this.tsRememberMe = new DevExpress.XtraEditors.ToggleSwitch();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTooglePassword = new System.Windows.Forms.Button();
            this.cboDefaultServer = new System.Windows.Forms.ComboBox();
            this.linkSignUp = new System.Windows.Forms.LinkLabel();
            this.lnkFogetPass = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tsRememberMe.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pbrLogin
            // 
            this.pbrLogin.Location = new System.Drawing.Point(123, 473);
            this.pbrLogin.MarqueeAnimationSpeed = 0;
            this.pbrLogin.Name = "pbrLogin";
            this.pbrLogin.Size = new System.Drawing.Size(147, 10);
            this.pbrLogin.TabIndex = 1;
            this.pbrLogin.Tag = "#NoSkinTag#";
            this.pbrLogin.Visible = false;
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(515, 37);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(100, 20);
            this.txtIP.TabIndex = 1;
            this.txtIP.Text = "loginserver.example";
            this.txtIP.Visible = false;
            this.txtIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIP_KeyDown);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.Navy;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnLogin.Location = new System.Drawing.Point(95, 349);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(200, 28);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Tag = "#NoSkinTag#";
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.EnabledChanged += new System.EventHandler(this.btnLogin_EnabledChanged);
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            this.btnLogin.Paint += new System.Windows.Forms.PaintEventHandler(this.btnLogin_Paint);
            // 
            // tmrFrmMain
            // 
            this.tmrFrmMain.Enabled = true;
            this.tmrFrmMain.Interval = 1000;
            this.tmrFrmMain.Tick += new System.EventHandler(this.tmrFrmMain_Tick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Navy;
            this.lblStatus.Location = new System.Drawing.Point(10, 413);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(380, 23);
            this.lblStatus.TabIndex = 15;
            this.lblStatus.Tag = "#NoSkinTag#";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.Visible = false;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(506, 12);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(100, 20);
            this.txtPort.TabIndex = 18;
            this.txtPort.Text = "2003";
            this.txtPort.Visible = false;
            // 
            // txtmUser
            // 
            this.txtmUser.Depth = 0;
            this.txtmUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtmUser.Hint = "AsetID";
            this.txtmUser.Location = new System.Drawing.Point(96, 248);
            this.txtmUser.MaxLength = 32767;
            this.txtmUser.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtmUser.Name = "txtmUser";
            this.txtmUser.PasswordChar = '\0';
            this.txtmUser.SelectedText = "";
            this.txtmUser.SelectionLength = 0;
            this.txtmUser.SelectionStart = 0;
            this.txtmUser.Size = new System.Drawing.Size(200, 23);
            this.txtmUser.TabIndex = 19;
            this.txtmUser.TabStop = false;
            this.txtmUser.Tag = "#NoSkinTag#";
            this.txtmUser.UseSystemPasswordChar = false;
            this.txtmUser.Enter += new System.EventHandler(this.txtUser_Enter);
            this.txtmUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUser_KeyDown);
            this.txtmUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUser_KeyPress);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Navy;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(95, 384);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(200, 28);
            this.btnClose.TabIndex = 21;
            this.btnClose.Tag = "#NoSkinTag#";
            this.btnClose.Text = "Exit";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // linkSignUp
            // 
            this.linkSignUp.BackColor = System.Drawing.Color.Transparent;
            this.linkSignUp.AutoSize = true;
            this.linkSignUp.Location = new System.Drawing.Point(95, 440);
            this.linkSignUp.Name = "linkSignUp";
            this.linkSignUp.TabIndex = 22;
            this.linkSignUp.TabStop = true;
            this.linkSignUp.Text = "Sign Up";
            this.linkSignUp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSignUp_LinkClicked);
            // 
            // lnkFogetPass
            // 
            this.lnkFogetPass.BackColor = System.Drawing.Color.Transparent;
            this.lnkFogetPass.AutoSize = true;
            this.lnkFogetPass.Location = new System.Drawing.Point(190, 440);
            this.lnkFogetPass.Name = "lnkFogetPass";
            this.lnkFogetPass.TabIndex = 23;
            this.lnkFogetPass.TabStop = true;
            this.lnkFogetPass.Text = "Forgot Password?";
            this.lnkFogetPass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFogetPass_LinkClicked);
            // 
            // txtmPassword
            // 
            this.txtmPassword.Depth = 0;
            this.txtmPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtmPassword.Hint = "Password";
            this.txtmPassword.Location = new System.Drawing.Point(96, 291);
            this.txtmPassword.MaxLength = 32767;
            this.txtmPassword.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtmPassword.Name = "txtmPassword";
            this.txtmPassword.PasswordChar = '\u25CF';
            this.txtmPassword.SelectedText = "";
            this.txtmPassword.SelectionLength = 0;
            this.txtmPassword.SelectionStart = 0;
            this.txtmPassword.Size = new System.Drawing.Size(199, 23);
            this.txtmPassword.TabIndex = 20;
            this.txtmPassword.TabStop = false;
            this.txtmPassword.Tag = "#NoSkinTag#";
            this.txtmPassword.UseSystemPasswordChar = false;
            this.txtmPassword.Enter += new System.EventHandler(this.txtPassword_Enter);
            this.txtmPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // toolTipStyleController
            // 
            this.toolTipStyleController.AllowHtmlText = true;
            this.toolTipStyleController.Appearance.BackColor = System.Drawing.Color.Black;
            this.toolTipStyleController.Appearance.Options.UseBackColor = true;
            this.toolTipStyleController.AutoPopDelay = 8000;
            this.toolTipStyleController.ShowBeak = true;
            this.toolTipStyleController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // lblAppType
            // 
            this.lblAppType.BackColor = System.Drawing.Color.Transparent;
            this.lblAppType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppType.ForeColor = System.Drawing.Color.Red;
            this.lblAppType.Location = new System.Drawing.Point(310, 571);
            this.lblAppType.Name = "lblAppType";
            this.lblAppType.Size = new System.Drawing.Size(74, 20);
            this.lblAppType.TabIndex = 31;
            this.lblAppType.Text = "version";
            this.lblAppType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAppType.Visible = false;
            // 
            // tsRememberMe
            // 
            this.tsRememberMe.Location = new System.Drawing.Point(202, 320);
            this.tsRememberMe.Name = "tsRememberMe";
            this.tsRememberMe.Properties.OffText = "No";
            this.tsRememberMe.Properties.OnText = "Yes";
            this.tsRememberMe.Size = new System.Drawing.Size(93, 24);
            this.tsRememberMe.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(92, 317);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 30);
            this.label1.TabIndex = 34;
            this.label1.Text = "Remember me";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnTooglePassword
            // 
            this.btnTooglePassword.BackgroundImage = global::SyreFen.Properties.Resources.eye_1;
            this.btnTooglePassword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTooglePassword.FlatAppearance.BorderSize = 0;
            this.btnTooglePassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTooglePassword.Location = new System.Drawing.Point(268, 282);
            this.btnTooglePassword.Name = "btnTooglePassword";
            this.btnTooglePassword.Size = new System.Drawing.Size(28, 30);
            this.btnTooglePassword.TabIndex = 35;
            this.btnTooglePassword.UseVisualStyleBackColor = true;
            this.btnTooglePassword.Click += new System.EventHandler(this.btnTooglePassword_Click);
            // 
            // cboDefaultServer
            // 
            this.cboDefaultServer.BackColor = System.Drawing.Color.White;
            this.cboDefaultServer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboDefaultServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefaultServer.FormattingEnabled = true;
            this.cboDefaultServer.Items.AddRange(new object[] {
            "Main",
            "Local",
            "DR"});
            this.cboDefaultServer.Location = new System.Drawing.Point(95, 202);
            this.cboDefaultServer.Name = "cboDefaultServer";
            this.cboDefaultServer.Size = new System.Drawing.Size(200, 21);
            this.cboDefaultServer.TabIndex = 36;
            this.cboDefaultServer.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboDefaultServer_DrawItem);
            this.cboDefaultServer.SelectedIndexChanged += new System.EventHandler(this.cboDefaultServer_SelectedIndexChanged);
            // 
            // FrmLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::SyreFen.Properties.Resources.Login1___4_M2S;
            this.ClientSize = new System.Drawing.Size(400, 600);
            this.Controls.Add(this.cboDefaultServer);
            this.Controls.Add(this.linkSignUp);
            this.Controls.Add(this.lnkFogetPass);
            this.Controls.Add(this.btnTooglePassword);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tsRememberMe);
            this.Controls.Add(this.lblAppType);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtmPassword);
            this.Controls.Add(this.txtmUser);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pbrLogin);
            this.Controls.Add(this.btnLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "XC";
            this.Text = "DORLETRA Online Trading";
            this.Activated += new System.EventHandler(this.FrmLogin_Activated);
            this.Load += new System.EventHandler(this.FrmLoginB_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmLogin_MouseDown);
            this.Move += new System.EventHandler(this.FrmLogin_Move);
            ((System.ComponentModel.ISupportInitialize)(this.tsRememberMe.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EvteRio.Windows.iGridLib.iGCellStyle gridTradeListCol7CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridTradeListCol7ColHdrStyle;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar pbrLogin;
        private System.Windows.Forms.Timer tmrFrmMain;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox txtPort;
        private MaterialSkin.Controls.MaterialSingleLineTextField txtmUser;
        private System.Windows.Forms.Button btnClose;
        private MaterialSkin.Controls.MaterialSingleLineTextField txtmPassword;
        private DevExpress.Utils.ToolTipController toolTipStyleController;
        private System.Windows.Forms.Label lblAppType;
        private DevExpress.XtraEditors.ToggleSwitch tsRememberMe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnTooglePassword;
        private System.Windows.Forms.ComboBox cboDefaultServer;
        private System.Windows.Forms.LinkLabel linkSignUp;
        private System.Windows.Forms.LinkLabel lnkFogetPass;
    }
}
