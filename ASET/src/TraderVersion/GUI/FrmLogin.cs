using DevExpress.XtraEditors;
using SyreFen.GUI;
using MaterialSkin;
using MaterialSkin.Controls;
using JalsaNor.Code.Config;
using TraderVersion.Code.Data.Link;
using JalsaNor.Code.Data.UserShortcut;
using JalsaNor.Code.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;
using System.Text;
using TraderVersion.Code.Config;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Connectivity.LoginCenter;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.Broker;
using TraderVersion.Code.Data.BrokerNews;
using TraderVersion.Code.Data.Company;
using TraderVersion.Code.Data.FavouriteStock;
using TraderVersion.Code.Data.Server;
using TraderVersion.Code.Data.Stock;
using DevExpress.Utils;
using TraderVersion.Code.Data.StockSummary;
using TraderVersion.Code.Data.TradingLimit;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty.Threading;
using TraderVersion.Connectivity.Socket;
using TraderVersion.Connectivity.Socket.Management;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.GUI.File.ChangePassword;
using TraderVersion.GUI.Main;
using TraderVersion.Message.Market.Response.Object;
using JalsaNor.Code.Data.TradingStatus;
using SyreFen.Properties;

namespace TraderVersion.GUI
{
    public partial class FrmLogin : Form, IGeneralSocket
    {
        private AppConfig appconfig = new AppConfig();

        public FrmLogin()
        {
            this.InitializeComponent();
            this.Icon = Resources.Icon;
            this.tsRememberMe.IsOn = Settings.Default.IsRemember;
            this.txtmUser.Text = Settings.Default.UserName;
            // The stored password is decrypted with DPAPI before it is shown. An empty setting
            // stays empty.
            this.txtmPassword.Text = UnprotectPassword(Settings.Default.Password);

            // Replaces the items set in the designer. Index 0 is always selected afterwards, which
            // makes ProcessLogin use the address from txtIP/txtPort by default.
            cboDefaultServer.Items.Clear();
            if (AppType.AppTypeVersion == ApplicationTypeVersion.OL)
            {
                cboDefaultServer.Items.AddRange(new string[] { "Main", "Local", "DR" });
            }
            else
            {
                cboDefaultServer.Items.AddRange(new string[] { "Local", "Public", "DR" });
            }
            cboDefaultServer.SelectedIndex = 0;
        }

        #region "Declaration"
        private FrmMain fMain;

        private bool flagLoginTG = false;
        private bool flagLoginMIG = false;

        private Thread thrLogin;
        private Thread thrUpdate;
        private bool inUpdateProcess = false;
        private FrmDisclaimer frmDisclaimer;
        #endregion

        private void FrmLoginB_Load(object sender, EventArgs e)
        {
            LoadLoginIPandPortFormMemory();

            
            if (AppType.AppTypeVersion == ApplicationTypeVersion.RT)
            {
                this.lblAppType.Text = "RT";
                this.lblAppType.Visible = true;
            }
            else
            {
                this.lblAppType.Text = "OLT";
                this.lblAppType.Visible = true;
            }

            // The listener is registered in Load, before any login can start, so replies to the
            // requests sent in ProcessLogin reach OnMessage.
            SocketEvent.Instance.AddEventListener(SocketConnType.APP_TRADER, this);

            // The version type is stored on the login connection singleton before the user can
            // press Login.
            SetApplicationType(JalsaNor.Code.Config.AppType.AppTypeVersion);
        }

        public void SetApplicationType(JalsaNor.Code.Config.ApplicationTypeVersion oVersion)
        {
            LoginCenterConnection conn = LoginCenterConnection.Instance;
            conn.ApplicationVersionType = oVersion;
        }

        #region "Custom GUI Style"

        public string VisualSkinPath
        {
            get
            {
                return @"Skin\Skins\";
            }
        }

        /// <summary>
        /// Only checks that the skin file exists under VisualSkinPath, falling back to the default
        /// name when none is given. The path is relative, so it resolves against the process's
        /// current directory.
        /// </summary>
        private void DisplayVisualStyle(string name, string description)
        {
            try
            {
                if (string.IsNullOrEmpty(name))
                {
                    name = "XP (Blue).vssf";
                }

                // Builds the path to the file
                string path = VisualSkinPath + name;

                if (!System.IO.File.Exists(path))
                {
                    throw new System.IO.FileNotFoundException(string.Format("Could not find VSSF skin file in {0}", path));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unable to load visual style ({0})", ex.Message));
            }
        }
        #endregion

        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        #region "General Function"

        /// <summary>
        /// Fills the hidden address fields, overriding the designer defaults, so that server index
        /// 0 uses the configured login server.
        /// </summary>
        private void LoadLoginIPandPortFormMemory()
        {
            //Initialising all variables of Login Server
            this.txtIP.Text = AppConfig.ConfigLogin.IP;
            this.txtPort.Text = AppConfig.ConfigLogin.Port;
        }

        /// <summary>
        /// Copies the hidden IP and port fields into the shared ConfigLogin and writes them to
        /// config.xml, a path relative to the current directory. IP2/Port2 and IP3/Port3 are not
        /// changed here.
        /// </summary>
        private void SaveLoginIPandPortToFile()
        {
            AppConfig.ConfigLogin.IP = this.txtIP.Text;
            AppConfig.ConfigLogin.Port = this.txtPort.Text;
            this.appconfig.SaveConfig("config.xml");
        }

        /// <summary>
        /// Encrypts with Windows DPAPI under the current user, so the stored value can be decrypted
        /// only by the same Windows user on the same machine. The result is Base64 so that it fits
        /// a string setting.
        /// </summary>
        private static string ProtectPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
                return password;

            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// A value that is not Base64, or that this Windows user cannot decrypt, is returned
        /// unchanged rather than raising an error. Either way, whatever comes back is put into the
        /// password field.
        /// </summary>
        private static string UnprotectPassword(string stored)
        {
            if (string.IsNullOrEmpty(stored))
                return stored;

            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }

        #endregion

        bool inLoginProcess = false;

        /// <summary>
        /// Runs on the background thread started by DoLogin, so every UI change goes through
        /// UpdateLabelStatus or the Invoke helpers. Every failure branch stops the progress bar and
        /// returns. Success only sets flagLoginMIG and flagLoginTG; the main window is opened later
        /// by the timer on the UI thread.
        /// </summary>
        private void ProcessLogin()
        {
            inLoginProcess = true;

            LoginCenterConnection conn = LoginCenterConnection.Instance;

            string username, password;
            conn.ServerIP = this.txtIP.Text;
            // The port text must parse as a decimal integer; Convert.ToInt32 throws otherwise. The
            // same applies to Port2 and Port3 below.
            conn.ServerPort = Convert.ToInt32(this.txtPort.Text);

            // The combo's position, not its label, picks the server: index 0 keeps the address
            // from txtIP/txtPort, index 1 uses IP2/Port2 and index 2 uses IP3/Port3. Because the
            // labels differ by application type ("Main, Local, DR" for OL, "Local, Public, DR"
            // otherwise), "Local" means index 1 in one build and index 0 in the other.
            if (cboDefaultServer_index == 1)
            {
                conn.ServerIP = AppConfig.ConfigLogin.IP2;
                conn.ServerPort = Convert.ToInt32(AppConfig.ConfigLogin.Port2);
            }
            else if (cboDefaultServer_index == 2)
            {
                conn.ServerIP = AppConfig.ConfigLogin.IP3;
                conn.ServerPort = Convert.ToInt32(AppConfig.ConfigLogin.Port3);
            }

            string errorMessage = "";

            string message = "";

            // Each pause holds up only the login thread; the form stays responsive while status
            // text is shown.
            ThreadUtil.SleepThread(150);

            UpdateLabelStatus("Connecting Login Server..");
            //Connect login server
            if (conn.Connect(ref errorMessage))
            {
                UpdateLabelStatus("Login Server Connected");
                ThreadUtil.SleepThread(100);

                //Send Request message to login server
                username = this.txtmUser.Text;
                password = this.txtmPassword.Text;

                LoginCenterConnection.LoginStatus loginStatus = conn.Login(username, password, ref message);

                if (loginStatus == LoginCenterConnection.LoginStatus.ACCEPTED)
                {
                    AppLogger.Instance.AddLog("INFO-LOGIN", this.txtmUser.Text + " - Login accepted from Login Center...");

                    UpdateLabelStatus("Login Server - [OK]");
                    ThreadUtil.SleepThread(300);

                    // A user of type "C" with no linked account is offered linking. Yes abandons
                    // the login and closes the login server connection; No carries on to the
                    // gateways.
                    if(UserData.Instance.TotalUserAccount <= 0 && UserData.Instance.GetUserType().ToUpper() == "C")
                    {
                        string strMsg = "You have no client account, would you like to link your user to account now?";
                        DialogResult resMsg = MessageBox.Show(strMsg, "Link to Account", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (resMsg == DialogResult.Yes)
                        {
                            UpdateLabelStatus("Login Cancelled");
                            conn.Close();
                            InvokeDelStopProgressBar();
                            InvokeDelWebRegistration(1);
                            return;
                        }
                    }
                 
                }
                else if (loginStatus == LoginCenterConnection.LoginStatus.PASSWORD_EXPIRED)
                {
                    AppLogger.Instance.AddLog("INFO-LOGIN", this.txtmUser.Text + " - Password Expired...");

                    UpdateLabelStatus("its time to change your password.");
                    ThreadUtil.SleepThread(150);
                    InvokeDelShowChgPassword();
                    InvokeDelStopProgressBar();
                    return;
                }
                else if (loginStatus == LoginCenterConnection.LoginStatus.REJECTED)
                {
                    AppLogger.Instance.AddLog("ERROR-LOGIN", this.txtmUser.Text + " - Login Rejected...");

                    UpdateLabelStatus(message);
                    ThreadUtil.SleepThread(150);
                    InvokeDelStopProgressBar();

                    inLoginProcess = false;
                    return;
                }
                else if (loginStatus == LoginCenterConnection.LoginStatus.CONCURRENT_LOGIN_REJECTED)
                {
                    AppLogger.Instance.AddLog("ERROR-LOGIN", this.txtmUser.Text + " - Concurrent User Rejected...");

                    UpdateLabelStatus("Another Login Instance Detected");
                    ThreadUtil.SleepThread(150);

                    InvokeDelStopProgressBar();
                    inLoginProcess = false;
                    return;
                }
                else if (loginStatus == LoginCenterConnection.LoginStatus.REJECTED_INVALID_VERSION)
                {
                    AppLogger.Instance.AddLog("ERROR-LOGIN", this.txtmUser.Text + " - Rejected due invalid version...");

                    UpdateLabelStatus("Invalid Aplication Version");
                    ThreadUtil.SleepThread(150);
                    InvokeDelStopProgressBar();

                    inLoginProcess = false;
                    return;
                }
                else if (loginStatus == LoginCenterConnection.LoginStatus.USER_INACTIVE)
                {
                    AppLogger.Instance.AddLog("ERROR-LOGIN", this.txtmUser.Text + " - User In Active...");

                    UpdateLabelStatus("Invalid username or password");
                    ThreadUtil.SleepThread(150);
                    InvokeDelStopProgressBar();

                    inLoginProcess = false;
                    return;
                }
                else if (loginStatus == LoginCenterConnection.LoginStatus.USER_NOT_ALLOW_MOCK)
                {
                    AppLogger.Instance.AddLog("ERROR-LOGIN", this.txtmUser.Text + " - User Not Allow Mock...");

                    UpdateLabelStatus("Sorry, you can't log in at this time");
                    ThreadUtil.SleepThread(150);
                    InvokeDelStopProgressBar();

                    inLoginProcess = false;
                    return;
                }
                else if (loginStatus == LoginCenterConnection.LoginStatus.USER_EXPIRED)
                {
                    AppLogger.Instance.AddLog("ERROR-LOGIN", this.txtmUser.Text + " - User has Expired...");

                    UpdateLabelStatus("you are no longer able to log in");
                    
                    ThreadUtil.SleepThread(150);
                    InvokeDelStopProgressBar();

                    inLoginProcess = false;
                    MessageBox.Show("you are no longer able to log in", "User Expired", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (loginStatus == LoginCenterConnection.LoginStatus.CONCURRENT_LOGIN_ACCEPTED)
                {
                    AppLogger.Instance.AddLog("INFO-LOGIN", this.txtmUser.Text + " - Concurrent LOGIN Accepted...");

                    UpdateLabelStatus("Login Server - [OK]");
                    ThreadUtil.SleepThread(300);

                    if (UserData.Instance.TotalUserAccount <= 0 && UserData.Instance.GetUserType().ToUpper() == "C")
                    {
                        string strMsg = "You have no client account, would you like to link your user to account now?";
                        DialogResult resMsg = MessageBox.Show(strMsg, "Link to Account", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (resMsg == DialogResult.Yes)
                        {
                            UpdateLabelStatus("Login Cancelled");
                            conn.Close();
                            InvokeDelStopProgressBar();
                            InvokeDelWebRegistration(1);
                            return;
                        }
                    }

                    // MessageBox.Show runs on the login thread and blocks it, so the gateways are
                    // not contacted until the user dismisses the server's message.
                    MessageBox.Show(message, "Login Status", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                // The login server connection is closed before the gateways are dialled. The
                // gateway addresses are still read from conn afterwards, so they must already be
                // set by the time Close runs.
                conn.Close();
                ThreadUtil.SleepThread(200);

                //Create Market Gateway connection
                MarketInfoConnection mig = MarketInfoConnection.Instance;
                mig.ServerIP = conn.MarketGatewayIP;
                mig.ServerPort = conn.MarketGatewayPort;

                UpdateLabelStatus("Connecting Market Gateway..");
                ThreadUtil.SleepThread(200);

                //Open connection to Market Gateway
                Boolean isConn = mig.Connect(ref errorMessage);

                //If connection to Market gateway sucessfull, proceed
                if (isConn)
                {
                    UpdateLabelStatus("Market Gateway Connected");
                    ThreadUtil.SleepThread(150);

                    string message1 = "";

                    //Send Login request to Market Gateway
                    MarketInfoConnection.LoginStatus MIGLoginStatus = mig.Login(UserData.Instance.GetUserID(),
                        UserData.Instance.GetUserSession(), ref message1);

                    if (MIGLoginStatus == MarketInfoConnection.LoginStatus.ACCEPTED)
                    {
                        //Show Login Validation as OK
                        UpdateLabelStatus("Market Gateway - [OK]");
                        ThreadUtil.SleepThread(150);

                        //Start Market Gateway Thread
                        mig.StartThread();
                        ThreadUtil.SleepThread(200);

                        //Send Request to Market Gateway
                        string data = MarketMessageWrapper.GetRequestMsgBrokerName("l", "*");
                        mig.WriteSocketData(data);
                        data = MarketMessageWrapper.GetRequestMsgBrokerName("s", "*");
                        mig.WriteSocketData(data);

                        data = MarketMessageWrapper.GetRequestMsgStockName("l", "*");
                        mig.WriteSocketData(data);
                        data = MarketMessageWrapper.GetRequestMsgStockName("s", "*");
                        mig.WriteSocketData(data);

                        data = MarketMessageWrapper.GetRequestMsgStockSummary("l", "*", "RG");
                        mig.WriteSocketData(data);

                        UpdateLabelStatus("Market Data Subscription - [OK]");
                        ThreadUtil.SleepThread(150);
                        // This flag alone does not open the main window; the timer also waits for
                        // flagLoginTG.
                        this.flagLoginMIG = true;

                        TransactionConnection tg = TransactionConnection.Instance;
                        tg.ServerIP = conn.TransactionGatewayIP;
                        tg.ServerPort = conn.TransactionGatewayPort;
                        UpdateLabelStatus("Connecting Trans Gateway..");

                        //Open connection to Trans Gateway
                        bool isConnTG = tg.Connect(ref errorMessage);

                        if (isConnTG)
                        {
                            UpdateLabelStatus("Trans Gateway Connected");
                            ThreadUtil.SleepThread(150);

                            TransactionConnection.LoginStatus loginStatus_tg = tg.Login(UserData.Instance.GetUserID(), UserData.Instance.GetUserSession(), ref message1);
                            if (loginStatus_tg == TransactionConnection.LoginStatus.ACCEPTED)
                            {
                                UpdateLabelStatus("Trans Gateway - [OK]");
                                ThreadUtil.SleepThread(150);

                                ThreadUtil.SleepThread(150);

                                //Start Trans Gateway Thread
                                tg.StartThread();

                                UpdateLabelStatus("Starting Application..");
                                ThreadUtil.SleepThread(150);

                                ThreadUtil.SleepThread(200);

                                //Send Request to Trans Gateway
                                FavouriteStockRequestField msgFavStock = new FavouriteStockRequestField();
                                data = TransMessageWrapper.GetFavouriteStockRequest("s", msgFavStock);
                                TransactionConnection.Instance.WriteSocketData(data);

                                data = TransMessageWrapper.GetTSStockDataSubscribe();
                                TransactionConnection.Instance.WriteSocketData(data);

                                this.flagLoginTG = true;

                                string uname = string.Empty;
                                string pass = string.Empty;

                                // The credentials are saved only after both gateways have accepted
                                // the login, so a failed attempt never overwrites what is stored.
                                // With the switch off, empty strings are saved, which clears any
                                // earlier values because ProtectPassword returns an empty input
                                // unchanged.
                                if (tsRememberMe.IsOn)
                                {
                                    uname = this.txtmUser.Text;
                                    pass = this.txtmPassword.Text;
                                }

                                Settings.Default.UserName = uname;
                                Settings.Default.Password = ProtectPassword(pass);
                                Settings.Default.IsRemember = tsRememberMe.IsOn;
                                Settings.Default.Save();

                            }
                            else if (loginStatus_tg == TransactionConnection.LoginStatus.SERVER_ID_FAIL)
                            {
                                ThreadUtil.SleepThread(150);

                                this.flagLoginTG = false;
                                return ;
                            }
                            else if (loginStatus_tg == TransactionConnection.LoginStatus.REJECTED)
                            {
                                ThreadUtil.SleepThread(150);
                                InvokeDelStopProgressBar();
                                UpdateLabelStatus("[Trans Gateway] - Login Reject");
                                this.flagLoginTG = false;
                                return;
                            }
                        }
                        else
                        {
                            UpdateLabelStatus("[Trans Gateway]  - Connection Fail");

                            InvokeDelStopProgressBar();
                            UpdateLabelStatus("[Trans Gateway] - Login Reject");
                            this.flagLoginTG = false;
                            return;
                        }
                    }
                    else if (MIGLoginStatus == MarketInfoConnection.LoginStatus.SERVER_ID_FAIL)
                    {
                        UpdateLabelStatus("[Market Gateway] - Server Identify Fail");
                        ThreadUtil.SleepThread(150);

                        InvokeDelStopProgressBar();
                        this.flagLoginMIG = false;
                        return;
                    }
                    else if (MIGLoginStatus == MarketInfoConnection.LoginStatus.REJECTED)
                    {
                        ThreadUtil.SleepThread(150);

                        InvokeDelStopProgressBar();
                        UpdateLabelStatus("[Market Gateway] - Login Reject");
                        this.flagLoginMIG = false;
                        return;
                    }
                }
                else
                {
                    UpdateLabelStatus("[Market Gateway]  - Connection Fail");
                    ThreadUtil.SleepThread(150);
                    InvokeDelStopProgressBar();
                    this.flagLoginMIG = false;
                    return;
                }
            }
            else
            {
                UpdateLabelStatus("Login Server Connection Fail");
                ThreadUtil.SleepThread(150);
                InvokeDelStopProgressBar();
            }

            inLoginProcess = false;
        }

        public void RunLogin()
        {
            ProcessLogin();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtmUser.Text))
            {
                lblStatus.Text = "Client ID must be filled !";
                lblStatus.Visible = true;
                txtmUser.Focus();
                return;
            }
            
            if (string.IsNullOrEmpty(txtmPassword.Text))
            {
                lblStatus.Text = "Password must be filled !";
                lblStatus.Visible = true;
                txtmPassword.Focus();
                return;
            }

            // For OL builds this handler stops after showing the disclaimer and never calls
            // DoLogin itself. The disclaimer window is reused unless it has been disposed, and it
            // is brought to the front if it is already open.
            if (AppType.AppTypeVersion == ApplicationTypeVersion.OL)
            {
                if(frmDisclaimer == null || frmDisclaimer.IsDisposed)
                    frmDisclaimer = new FrmDisclaimer(this);

                if (!frmDisclaimer.Visible)
                    frmDisclaimer.Show(this);
                else
                    frmDisclaimer.BringToFront();
                
                return;
            }

            DoLogin();
        }

        /// <summary>
        /// The login button is disabled before the worker thread starts, so a second click cannot
        /// start another thread. StopProgressBar re-enables it.
        /// </summary>
        public void DoLogin()
        {
            pbrLogin.Style = ProgressBarStyle.Marquee;
            pbrLogin.MarqueeAnimationSpeed = 20;
            lblStatus.Visible = false;

            // This pause runs on the UI thread and freezes the form for that time.
            ThreadUtil.SleepThread(150);

            // The timer must be running before the thread can raise the flags, or the main window
            // would never open.
            tmrFrmMain.Enabled = true;
            btnLogin.Enabled = false;

            thrLogin = new Thread(RunLogin);
            thrLogin.IsBackground = true;
            thrLogin.Start();
        }

        private void btnLogin_EnabledChanged(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The text turns red while the button is disabled, that is, while a login is running.
            btn.ForeColor = (btn.Enabled) ? Color.WhiteSmoke : Color.Red;
        }

        private void btnLogin_Paint(object sender, PaintEventArgs e)
        {
        }

        #region "Event"
        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Types are matched exactly with GetType(), so a subclass of a handled message type falls
        /// through every branch. Any exception raised while storing a message is caught at the end
        /// of this method.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            try
            {
                if (data == null)
                {
                    return;
                }

                else if (data.GetType() == typeof(TraderVersion.Message.Market.Response.Object.TradingStatusRespond))
                {
                    TradingStatusMemory.Instance.TradingStatus = (TraderVersion.Message.Market.Response.Object.TradingStatusRespond)data;
                }

                if (data.GetType() == typeof(TraderVersion.Message.Market.Response.Object.BrokerNameRespond))
                {
                    TraderVersion.Message.Market.Response.Object.BrokerNameRespond Msg = (TraderVersion.Message.Market.Response.Object.BrokerNameRespond)data;

                    BrokerData oBroker = new BrokerData();
                    oBroker.SetBrokerCode(Msg.GetBrokerCode());
                    oBroker.SetBrokerName(Msg.GetBrokerName());
                    oBroker.SetBrokerStatus(Msg.GetBrokerStatus());
                    oBroker.SetBrokerType(Msg.GetBrokerType());
                    BrokerTable.Instance.AddBroker(Msg.GetBrokerCode(), oBroker);
                }
                else if (data.GetType() == typeof(TraderVersion.Message.Market.Response.Object.StockNameRespond))
                {
                    TraderVersion.Message.Market.Response.Object.StockNameRespond Msg = (TraderVersion.Message.Market.Response.Object.StockNameRespond)data;

                    StockData oStock = new StockData();
                    oStock.SetStockCode(Msg.GetStock());
                    oStock.SetStockName(Msg.GetStockName());
                    oStock.SetSectorType(Msg.GetSectorType());
                    oStock.SetSecurityStatus(Msg.GetSecurityStatus());
                    oStock.SetSecurityType(Msg.GetSecurityType());
                    oStock.SetSharePerLot(Msg.GetSharesPerLot());
                    oStock.SetNotation(Msg.GetNotation());
                    oStock.SetNotationDesc(Msg.GetNotationDesc());

                    
                    StockTable.Instance.AddStock(Msg.GetStock(), oStock);
                }
                else if (data.GetType() == typeof(TraderVersion.Message.Market.Response.Object.StockSummaryRespond))
                {
                    TraderVersion.Message.Market.Response.Object.StockSummaryRespond Msg = (TraderVersion.Message.Market.Response.Object.StockSummaryRespond)data;

                    StockSummaryData oStock = new StockSummaryData(Msg);
                    StockSummaryTable.Instance.AddStockSum(Msg.GetStock(), oStock);
                }
                else if (data.GetType() == typeof(JalsaNor.Code.Message.Trans.Response.Object.ShortcutRespond))
                {
                    JalsaNor.Code.Message.Trans.Response.Object.ShortcutRespond Msg = (JalsaNor.Code.Message.Trans.Response.Object.ShortcutRespond)data;
                    UserShortcutTable.SetShortcut(Msg);
                }
                else if (data.GetType() == typeof(TsServerStatusRespond))
                {
                    TsServerStatusRespond Msg = (TsServerStatusRespond)data;

                    // Only the four listed server types are recorded; any other server type is
                    // ignored.
                    if (Msg.GetFieldData().GetServerType() == TsServerStatusField.EServerType.TRANSACTION_SERVER)
                    {
                        ServerData.Instance.TsStatus = Msg.GetFieldData().GetServerStatus();
                    }
                    else if (Msg.GetFieldData().GetServerType() == TsServerStatusField.EServerType.RMS_MARTIN_SERVER)
                    {
                        ServerData.Instance.MartinStatus = Msg.GetFieldData().GetServerStatus();
                    }
                    else if (Msg.GetFieldData().GetServerType() == TsServerStatusField.EServerType.RMS_JATS_SERVER)
                    {
                        ServerData.Instance.JatsStatus = Msg.GetFieldData().GetServerStatus();
                    }
                    else if (Msg.GetFieldData().GetServerType() == TsServerStatusField.EServerType.TRADING_SERVER)
                    {
                        ServerData.Instance.TsTradingStatus = Msg.GetFieldData().GetServerStatus();
                    }

                }

                else if (data.GetType() == typeof(MessageFromTsServer))
                {
                    MessageFromTsServer Msg = (MessageFromTsServer)data;

                    // Only messages at level "c" whose title starts with "TRDI" are kept as broker
                    // news. All other messages are only written to the console or dropped.
                    if (Msg.GetFieldData().GetMessageLevel() == "c")
                    {
                        Console.WriteLine((Msg.GetFieldData().GetTitle()));
                        Console.WriteLine((Msg.GetFieldData().GetMessage()));

                        string strTitle = Msg.GetFieldData().GetTitle();
                        if (!string.IsNullOrEmpty(strTitle))
                        {
                            if (strTitle.StartsWith("TRDI"))
                            {
                                // The key is the list size plus one before the add: with 3 stored
                                // messages the new key is "4".
                                string brokerKey = (BrokerNewsTable.Instance.GetMessageList().Count + 1).ToString();
                                BrokerNewsTable.Instance.GetMessageList().Add(brokerKey, Msg);
                            }
                        }
                    }
                }

                else if (data.GetType() == typeof(MiServerStatusRespond))
                {
                    MiServerStatusRespond Msg = (MiServerStatusRespond)data;
                    ServerData.Instance.MiStatus = Msg.GetServerStatus();
                }
                else if (data.GetType() == typeof(TraderVersion.Message.Market.Response.Object.TradingStatusRespond))
                {
                    TraderVersion.Message.Market.Response.Object.TradingStatusRespond Msg = (TraderVersion.Message.Market.Response.Object.TradingStatusRespond)data;
                    ServerData.Instance.TradingStatus = Msg.GetTradingStatus();
                }
                else if (data.GetType() == typeof(MarketHistoricalServerStatusRespond))
                {
                    MarketHistoricalServerStatusRespond Msg = (MarketHistoricalServerStatusRespond)data;
                    ServerData.Instance.MHStatus = Msg.GetServerStatus();
                }

                else if (data.GetType() == typeof(TraderVersion.Code.Message.Trans.Response.Object.MemberListRespond))
                {
                    MemberListRespond Msg = (MemberListRespond)data;

                    UserMemberData objMember = new UserMemberData();
                    objMember.SetParentid(Msg.GetFieldData().GetParentid());
                    objMember.SetUserAccountid(Msg.GetFieldData().GetUserAccountId());
                    objMember.SetUserAccountName(Msg.GetFieldData().GetUserAccountName());
                    objMember.SetFullname(Msg.GetFieldData().GetFullname());
                    objMember.SetUserid(Msg.GetFieldData().GetUserid());
                    objMember.SetUsername(Msg.GetFieldData().GetUsername());
                    objMember.SetUserType(Msg.GetFieldData().GetUserType());
                    objMember.SetLevel(Msg.GetFieldData().GetLevel());
                    objMember.SetStatus(Msg.GetFieldData().GetStatus());
                    objMember.SetIsActive(Msg.GetFieldData().GetIsActive());
                    objMember.SetAccount(Msg.GetFieldData().GetAccount());
                    objMember.SetUserAccountType(Msg.GetFieldData().GetUserAccountType());
                    objMember.SetUserNameAlias(Msg.GetFieldData().GetUserNameAlias());
                    objMember.SetOfficeId(Msg.GetFieldData().GetOfficeId());
                    objMember.SetOfficeName(Msg.GetFieldData().GetOfficeName());
                    

                    UserMemberTable.Instance.AddMemberAccount(Msg.GetFieldData().GetUserid(), objMember);
                }
                else if (data.GetType() == typeof(TraderVersion.Code.Message.Trans.Response.Object.TsListIdentityRespond))
                {
                    TsListIdentityRespond Msg = (TsListIdentityRespond)data;
                    if (Msg.GetFieldData().GetMsgCommandID() == "mlst")
                    {
                        // The end of the "mlst" list sets flagLoginTG, which together with
                        // flagLoginMIG lets the timer open the main window. The 150 ms and 500 ms
                        // pauses both hold up the thread that delivered the message.
                        if (Msg.GetFieldData().GetIdentityFlag() == TsListIdentityField.EIdentityFlag.END)
                        {
                            ThreadUtil.SleepThread(150);

                            try
                            {
                                Thread.Sleep(500);
                            }
                            catch (Exception)
                            {
                            }

                            this.flagLoginTG = true;
                        }
                        else if (Msg.GetFieldData().GetIdentityFlag() == TsListIdentityField.EIdentityFlag.START)
                        {
                            ThreadUtil.SleepThread(150);
                        }

                    }
                }
                else if (data.GetType() == typeof(TsTimeUpdateRespond))
                {
                    TsTimeUpdateRespond Msg = (TsTimeUpdateRespond)data;
                    // Replaces the application clock with the server's time.
                    ServerTime.Instance.AppTime = new TraderVersion.Code.Data.Server.Time(Msg.GetFieldData().GetTime());
                }
                else if (data.GetType() == typeof(TSStockNameRespond))
                {
                    TSStockNameRespond Msg = (TSStockNameRespond)data;

                    TSStockData oStock = new TSStockData();
                    oStock.SetStockCode(Msg.GetFieldData().GetStock());
                    oStock.SetStockName(Msg.GetFieldData().GetStockName());
                    oStock.SetSectorType(Msg.GetFieldData().GetSectorType());
                    oStock.SetSecurityStatus(Msg.GetFieldData().GetSecurityStatus());
                    oStock.SetSecurityType(Msg.GetFieldData().GetSecurityType());
                    oStock.SetSharePerLot(Msg.GetFieldData().GetSharesPerLot());
                    oStock.SetBoardRG(Msg.GetFieldData().GetBoardRG());
                    oStock.SetBoardTN(Msg.GetFieldData().GetBoardTN());
                    oStock.SetBoardNG(Msg.GetFieldData().GetBoardNG());

                    StockTable.Instance.AddTSStock(oStock.GetStockCode(), oStock);
                }

                else if (data.GetType() == typeof(FavouriteStockRespond))
                {
                    FavouriteStockRespond Msg = (FavouriteStockRespond)data;

                    // A delete removes the group by name. Any other response type adds the
                    // group, keyed by its group name.
                    if (Msg.GetResponseType() == TraderVersion.Code.Message.Trans.TransactionMessage.ResponseFlagType.DELETE)
                    {
                        FavouriteStockTable.Instance.RemoveFavStock(Msg.GetFieldData().GetGroupName());
                    }
                    else
                    {
                        FavouriteStockData objMember = new FavouriteStockData();
                        objMember.SetFavID(Msg.GetFieldData().GetFavID());
                        objMember.SetUserID(Msg.GetFieldData().GetUserID());
                        objMember.SetGroupName(Msg.GetFieldData().GetGroupName());
                        objMember.SetStockList(Msg.GetFieldData().GetStockList());

                        FavouriteStockTable.Instance.AddFavStock(objMember.GetGroupName(), objMember);
                    }
                }

                else if (data.GetType() == typeof(TraderVersion.Code.Message.Trans.Response.Object.TradingLimitRespond))
                {
                    TradingLimitRespond Msg = (TradingLimitRespond)data;
                    TraderVersion.Code.Data.TradingLimit.BrokerTradingLimit.Instance.UpdateBrokerTradingLimit(Msg);
                }

                else if (data.GetType() == typeof(TraderVersion.Code.Message.Trans.Response.Object.BrokerBankRespond))
                {
                    BrokerBankRespond Msg = (BrokerBankRespond)data;
                    BrokerBankTable.Instance.InsertData(Msg.GetFieldData().GetBankID(), Msg);
                }

                else if (data.GetType() == typeof(TraderVersion.Code.Message.Trans.Response.Object.CurrentUserDetailInfoRespond))
                {
                    CurrentUserDetailInfoRespond Msg = (CurrentUserDetailInfoRespond)data;
                    UserDetailInfoTable.Instance.InsertData(Msg.GetFieldData().GetUserAccountID(), Msg);
                }
                else if (data.GetType() == typeof(TraderVersion.Code.Message.Trans.Response.Object.LinkRespond))
                {
                    LinkRespond Msg = (LinkRespond)data;
                    LinkTable.Instance.UpdateData(Msg);
                }
                else if (data.GetType() == typeof(ClientNotificationRespond))
                {
                    // Margin calls and forced sells, sent at login before the main window listens.
                    TraderVersion.Code.Data.ClientNotification.ClientNotificationTable.Instance.UpdateClientNotificationTable((ClientNotificationRespond)data);
                }
                else if (data.GetType() == typeof(BrokerNewsRespond))
                {
                    // Broker news and announcements, kept for the news windows.
                    BrokerNewsRespond Msg = (BrokerNewsRespond)data;

                    BrokerNewsData oNews = new BrokerNewsData();
                    oNews.SetNewsType(Msg.GetNewsType());
                    oNews.SetNewsID(Msg.GetNewsID());
                    oNews.SetDate(Msg.GetDate());
                    oNews.SetTime(Msg.GetTime());
                    oNews.SetHeadline(Msg.GetHeadline());
                    oNews.SetContent(Msg.GetContent());
                    BrokerNewsTable.Instance.AddBrokerNews(oNews);
                }
                else if (data.GetType() == typeof(JalsaNor.Code.Message.Market.Response.Object.IQPlusNewsRespond))
                {
                    JalsaNor.Code.Message.Market.Response.Object.IQPlusNewsRespond Msg = (JalsaNor.Code.Message.Market.Response.Object.IQPlusNewsRespond)data;

                    JalsaNor.Code.Data.IQPlusNews.IQPlusNewsData oNews = new JalsaNor.Code.Data.IQPlusNews.IQPlusNewsData();
                    oNews.SetNewsKey(Msg.GetNewsKey());
                    oNews.SetStatus(Msg.GetStatus());
                    oNews.SetNumPacket(Msg.GetNumPacket());
                    oNews.SetPacket(Msg.GetPacket());
                    oNews.SetNewsId(Msg.GetNewsId());
                    oNews.SetDate(Msg.GetDate());
                    oNews.SetTime(Msg.GetTime());
                    oNews.SetCategory(Msg.GetCategory());
                    oNews.SetSubject(Msg.GetSubject());
                    oNews.SetHeadline(Msg.GetHeadline());
                    oNews.SetContent(Msg.GetContent());
                    JalsaNor.Code.Data.IQPlusNews.IQPlusNewsTable.Instance.AddIQPlusNews(oNews);
                }
                else if (data.GetType() == typeof(JalsaNor.Code.Message.Market.Response.Object.RegionalIndexAndCurrencyRespond))
                {
                    // Regional indices and exchange rates, kept for the currency window.
                    JalsaNor.Code.Message.Market.Response.Object.RegionalIndexAndCurrencyRespond Msg = (JalsaNor.Code.Message.Market.Response.Object.RegionalIndexAndCurrencyRespond)data;

                    JalsaNor.Code.Data.RegionalIndexAndCurrency.RegionalIndexAndCurrencyData oRate = new JalsaNor.Code.Data.RegionalIndexAndCurrency.RegionalIndexAndCurrencyData();
                    oRate.SetType(Msg.GetType());
                    oRate.SetCode(Msg.GetCode());
                    oRate.SetDescription(Msg.GetDescription());
                    oRate.SetFields(Msg.GetFields());
                    JalsaNor.Code.Data.RegionalIndexAndCurrency.RegionalIndexAndCurrencyTable.Instance.AddRegionalIndexAndCurrency(oRate);
                }
                else if (data.GetType() == typeof(CurrentUserParameterRespond))
                {
                    // Copies every per-user trading parameter from the reply into the UserData
                    // singleton. A later reply overwrites all of them.
                    UserData.Instance.AllowLoginMock = ((CurrentUserParameterRespond)data).GetFieldData().AllowLoginMock;
                    UserData.Instance.SessionInMinute = ((CurrentUserParameterRespond)data).GetFieldData().SessionTimeMinute;
                    UserData.Instance.CanSplitMatchOrder = ((CurrentUserParameterRespond)data).GetFieldData().CanSplitMatchOrder;

                    UserData.Instance.ApproveOfflineAction = ((CurrentUserParameterRespond)data).GetFieldData().ApproveOfflineAction;
                    UserData.Instance.AllowNotifMargin = ((CurrentUserParameterRespond)data).GetFieldData().AllowNotifMargin;

                    UserData.Instance.MaxSplitOrder = ((CurrentUserParameterRespond)data).GetFieldData().MaxSplitOrder;
                    UserData.Instance.AllowAutoSplit = ((CurrentUserParameterRespond)data).GetFieldData().AllowAutoSplit;
                    UserData.Instance.MaxOrderAutoSplit = ((CurrentUserParameterRespond)data).GetFieldData().MaxOrderAutoSplit;
                    UserData.Instance.MaxOrderRG_Shares = ((CurrentUserParameterRespond)data).GetFieldData().MaxOrderRG_Shares;

                    UserData.Instance.ExitFormAfterOrder = ((CurrentUserParameterRespond)data).GetFieldData().ExitFormAfterOrder;
                    UserData.Instance.ConfirmOrderAfterInput = ((CurrentUserParameterRespond)data).GetFieldData().ConfirmOrderAfterInput;
                    UserData.Instance.ConfirmAfterSent = ((CurrentUserParameterRespond)data).GetFieldData().ConfirmAfterSent;
                    
                    UserData.Instance.MaxLotPerOrder = ((CurrentUserParameterRespond)data).GetFieldData().MaxLotPerOrder;
                    UserData.Instance.MaxValuePerOrder = ((CurrentUserParameterRespond)data).GetFieldData().MaxValuePerOrder;
                    UserData.Instance.AllowBoardTN = ((CurrentUserParameterRespond)data).GetFieldData().AllowBoardTN;
                    UserData.Instance.AllowNormalizeOrder = ((CurrentUserParameterRespond)data).GetFieldData().AllowNormalizeOrder;

                    UserData.Instance.TSMode = ((CurrentUserParameterRespond)data).GetFieldData().TSMode;
                }
                else if (data.GetType() == typeof(UserAccessLevelListRespond))
                {
                    UserAccessLevelListRespond Msg = (UserAccessLevelListRespond)data;
                    UserData.Instance.MapAccessLevel.Add(Msg.GetFieldData().AccessID, Msg);
                }
                
                
            }
            catch (Exception e)
            {

            }

        }

        private delegate void DelAddListInfo(string message);

        /// <summary>
        /// BeginInvoke queues the update without waiting, so the login thread keeps going. Messages
        /// are still applied in the order they were sent.
        /// </summary>
        private void UpdateLabelStatus(string message)
        {
            if (this.InvokeRequired)
            {
                delUpdateLabelStatus = new DelUpdateLabelStatus(UpdateLabelStatus);
                this.BeginInvoke(delUpdateLabelStatus, message);
            }
            else
            {
                lblStatus.Text = message;
                lblStatus.Visible = true;
            }
        }

        private delegate void DelUpdateLabelStatus(string message);

        private DelAddListInfo delAddListInfo;
        private DelUpdateLabelStatus delUpdateLabelStatus;
        private DelChgPassword delChgPassword;
        private DelProgressBarReset delProgressBarReset;
        private DelWebRegistration delWebRegistration;

        private void InvokeDelStopProgressBar()
        {
            if (pbrLogin.InvokeRequired)
            {
                delProgressBarReset = new DelProgressBarReset(StopProgressBar);
                this.BeginInvoke(delProgressBarReset);
            }
            else
            {
                StopProgressBar();
            }
        }

        /// <summary>
        /// Always marshalled with BeginInvoke without checking InvokeRequired, so the
        /// change-password dialog is shown modally on the UI thread.
        /// </summary>
        private void InvokeDelShowChgPassword()
        {
            delChgPassword = new DelChgPassword(ShowFormChgPassword);
            this.BeginInvoke(delChgPassword);
        }

        private void InvokeDelWebRegistration(int par1)
        {
            delWebRegistration = new DelWebRegistration(ShowWebRegistration);
            this.BeginInvoke(delWebRegistration, par1);
        }

        private delegate void DelWebRegistration(int par1);

        /// <summary>
        /// Opens a page of the broker's web site in the browser: 1 links the user to an account,
        /// 2 signs up, 3 resets a forgotten password. Without a browser the address is shown.
        /// </summary>
        private void ShowWebRegistration(int par1)
        {
            string url = par1 == 2 ? AppWebLinkConst.WEB_REGISTER : par1 == 3 ? AppWebLinkConst.WEB_FORGET_PASSWORD : AppWebLinkConst.WEB_LOGIN_FRONT;
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.AddLog("ERROR-Application", "Web page " + url + " : " + ex.Message);
                UpdateLabelStatus(url);
            }
        }

        private delegate void DelChgPassword();

        private void ShowFormChgPassword()
        {
            FrmChgPassword Form = new FrmChgPassword(this);
            Form.ShowDialog();
        }

        private delegate void DelProgressBarReset();

        /// <summary>
        /// Returns the bar to an idle state and re-enables login. This runs both after a failure
        /// and after the main window has been opened.
        /// </summary>
        private void StopProgressBar()
        {
            pbrLogin.MarqueeAnimationSpeed = 0;
            pbrLogin.Style = ProgressBarStyle.Blocks;
            pbrLogin.Value = 0;
            btnLogin.Enabled = true;
        }
        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }



        #endregion

        /// <summary>
        /// During a login, the thread is stopped and all three singleton connections are closed, so
        /// the next attempt starts from fresh connections.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (inLoginProcess)
            {
                try
                {
                    thrLogin.Abort();
                }
                catch (Exception ex) { }

                lblStatus.Visible = true;
                lblStatus.Text = "Login Canceled";
                pbrLogin.MarqueeAnimationSpeed = 0;
                pbrLogin.Value = 0;

                LoginCenterConnection.Instance.Close();
                MarketInfoConnection.Instance.Close();
                TransactionConnection.Instance.Close();
                btnLogin.Enabled = true;

                inLoginProcess = false;
            }
            else
            {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }

        private void txtUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnLogin.PerformClick();
            }
        }

        /// <summary>
        /// Polls every 1000 ms (designer interval) for both flags set by the login thread. FrmMain
        /// is created only here so that it is built on the UI thread. Each flag is cleared and the
        /// timer is disabled in the same tick, so the main window is shown once per login.
        /// </summary>
        private void tmrFrmMain_Tick(object sender, EventArgs e)
        {
            if (flagLoginTG && flagLoginMIG)
            {
                if (fMain == null)
                    fMain = new FrmMain();

                // A main window closed by the user is disposed and cannot be shown again, so a
                // fresh one is created.
                if (fMain.IsDisposed)
                    fMain = new FrmMain();

                fMain.Show();

                fMain.SetFormLoginObject(this);
                // The login form is hidden rather than closed, and a reference to it is handed to
                // the main window first.
                this.Hide();

                tmrFrmMain.Enabled = false;

                flagLoginTG = false;
                flagLoginMIG = false;

                StopProgressBar();
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The user field gets focus every time the form is activated, not only on first show.
        /// </summary>
        private void FrmLogin_Activated(object sender, EventArgs e)
        {
            txtmUser.Focus();
        }

        private void linkLblShowDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveLoginIPandPortToFile();
        }
        
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnLogin.PerformClick();
            }
        }

        /// <summary>
        /// Accepts letters, digits, backspace (char 8) and the characters + - _ . ? * @ !; every
        /// other key is swallowed. The accepted character is upper-cased, so typing "a" enters "A".
        /// </summary>
        private void txtUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsLetterOrDigit(e.KeyChar)
                            || e.KeyChar == (char)8
                            || ("+-_.?*@!".Contains(e.KeyChar)));
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        private void lblStatus_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter in the hidden IP field starts a login the same way as Enter in the user and
        /// password fields.
        /// </summary>
        private void txtIP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnLogin.PerformClick();
            }
        }

        private void txtPassword_Enter(object sender, EventArgs e)
        {
            txtmPassword.SelectAll();
        }

        private void txtUser_Enter(object sender, EventArgs e)
        {
            txtmUser.SelectAll();
        }

        private void lnkFogetPass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowWebRegistration(3); //Forget Password (3)
        }

        private void linkSignUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowWebRegistration(2); //Register
        }

        private void btnmLogin_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The form has no border or title bar. Releasing the mouse capture and sending
        /// WM_NCLBUTTONDOWN with HT_CAPTION makes Windows drag the window as if its caption had
        /// been grabbed.
        /// </summary>
        private void FrmLogin_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The exit is logged before Application.Exit closes every open form.
            AppLogger.Instance.AddLog("INFO-Application", "Application exit...");
            Application.Exit();
        }

        /// <summary>
        /// Notation codes and descriptions are comma-separated lists paired by position. For
        /// example, notation "A,B" with descriptions "x,y" sets the control text to "AB" and builds
        /// two red-coded tooltip lines, "A: x" and "B: y". An empty notation clears the text and
        /// detaches the control from the tooltip controller. An unknown stock code leaves
        /// everything unchanged.
        /// </summary>
        public void SetNotationToolTip(string szStockCode, Control ctrl, ToolTipController tpController)
        {
            TraderVersion.Code.Data.Stock.StockData Msg = StockTable.Instance.GetStock(szStockCode);
            if (Msg != null)
            {
                string stockNotation = Msg.GetNotation();
                string notatioonDescl = Msg.GetNotationDesc();
                if (!string.IsNullOrEmpty(stockNotation))
                {
                    ctrl.Text = stockNotation.Replace(",", "");
                    string[] arrNotation = stockNotation.Split(Convert.ToChar(","));
                    string[] arrNotationDesc = notatioonDescl.Split(Convert.ToChar(","));

                    string strDesc = "";
                    // The loop stops at the shorter of the two lists, so only positions present in
                    // both are paired.
                    for (int i = 0; i < arrNotationDesc.Length && i < arrNotation.Length; i++)
                    {
                        strDesc = strDesc + "<color=Red><b>" + arrNotation[i] + "</b> </color>: " + arrNotationDesc[i] + "<br>";
                    }

                    tpController.SetTitle(ctrl, "<color=Red>Stock Remark</color>");
                    tpController.SetToolTip(ctrl, strDesc);
                }
                else
                {
                    ctrl.Text = "";
                    tpController.RemoveClientControl(ctrl);
                }
            }
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void textBox1_Leave(object sender, EventArgs e)
        {

        }

        private void textBox1_Enter(object sender, EventArgs e)
        {

        }

        private void FrmLogin_Move(object sender, EventArgs e)
        {

        }

        private void btnTooglePassword_Click(object sender, EventArgs e)
        {
             // '\0' means the password is shown as typed; any other character masks it with
             // U+25CF. The eye image follows the new state: eye_2 while the text is visible.
             txtmPassword.PasswordChar = txtmPassword.PasswordChar.Equals('\0') ? '\u25CF' : '\0';
            btnTooglePassword.BackgroundImage = txtmPassword.PasswordChar.Equals('\0')
                ? Resources.eye_2 : Resources.eye_1;
        }

        private void cboDefaultServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboDefaultServer_index = cboDefaultServer.SelectedIndex;
        }

        int cboDefaultServer_index = 0;

        /// <summary>
        /// e.Index is -1 when the closed box is drawn with no selection; it is clamped to 0, so
        /// item 0's text is drawn instead. This relies on the list never being empty, which the
        /// constructor ensures by always adding three items.
        /// </summary>
        private void cboDefaultServer_DrawItem(object sender, DrawItemEventArgs e)
        {
            int index = e.Index >= 0 ? e.Index : 0;

            Brush brush = Brushes.Black;

            e.DrawBackground();
            e.Graphics.DrawString(cboDefaultServer.Items[index].ToString(), e.Font, brush, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }
    }
}
