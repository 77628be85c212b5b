/*
 * Fills the About box with the running assembly's name and version, the edition, the logged-in
 * user and the login, market and transaction gateway endpoints. All of these are read once, when
 * the form is built. The OK button closes the form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using JalsaNor.Code.Config;
using TraderVersion.Code.Connectivity.LoginCenter;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Utililty;

namespace TraderVersion.GUI.Help.About
{
    /// <summary>
    /// Help > About: the program and its version, the app type running, the user logged in and
    /// the servers of the session.
    /// </summary>
    public partial class FrmAbout : DevExpress.XtraEditors.XtraForm
    {
        public FrmAbout(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            // Runs after InitializeComponent, so the colors reach the designer's labels and
            // button.
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.BLUE);
            this.MdiParent = mdiParent;
            // The name and version come from the assembly that holds this form.
            AssemblyName program = typeof(FrmAbout).Assembly.GetName();
            LoginCenterConnection center = LoginCenterConnection.Instance;
            lblProgram.Text = program.Name + " " + program.Version;
            // An app type of RT shows as "Dealer"; any other app type shows as "Online client".
            lblInfo.Text = "Edition: " + (AppType.AppTypeVersion == ApplicationTypeVersion.RT ? "Dealer" : "Online client") + Environment.NewLine
                + "User: " + UserData.Instance.GetUserID() + " - " + UserData.Instance.GetUserFullName() + Environment.NewLine
                + "Login server: " + center.ServerIP + ":" + center.ServerPort + Environment.NewLine
                + "Market gateway: " + center.MarketGatewayIP + ":" + center.MarketGatewayPort + Environment.NewLine
                + "Transaction gateway: " + center.TransactionGatewayIP + ":" + center.TransactionGatewayPort;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
