using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using JalsaNor.Code.Config;
using StandInServer;
using SyreFen.GUI;
using TraderVersion.Code.Config;
using TraderVersion.Code.Connectivity.LoginCenter;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.Broker;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.StockSummary;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.GUI;
using TraderVersion.GUI.Main;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.GUI.Transaction.Trade;
using TraderVersion.Message.Market.Response.Object;
using Xunit;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The stand-in servers started here on free ports, and a user logged in to both gateways
    /// through the client's own connection classes, as the login window does. Until the login
    /// window is in the build, the master data it keeps (stocks, brokers, summaries, accounts) is
    /// stored here the same way.
    /// </summary>
    public sealed class StandInSession : IDisposable, IGeneralSocket
    {
        public readonly StandIn Server;
        private readonly List<object> received = new List<object>();

        public StandInSession()
        {
            this.Server = StartServer();
            SocketEvent.Instance.AddEventListener(SocketConnType.General, this);
        }

        public static StandIn StartServer()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "TraderVersion.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            Dictionary<string, string> settings = StandInServer.Program.Defaults();
            settings["seed"] = Path.Combine(root, "stubs", "Server", "seed");
            settings["certificate"] = Path.Combine(root, "run", "cert", "login-center.pfx");
            foreach (string port in new[] { "login", "market", "transaction", "feed" })
            {
                settings[port] = "0";
            }
            StandIn server = new StandIn();
            server.Start(settings);
            return server;
        }

        /// <summary>
        /// Logs in to the login center, then both gateways, and asks for the master data.
        /// </summary>
        public void LogIn(string user, string password)
        {
            LoginCenterConnection center = LoginCenterConnection.Instance;
            center.ServerIP = "127.0.0.1";
            center.ServerPort = this.Server.LoginPort;
            string message = "";
            Assert.True(center.Connect(ref message), message);
            Assert.Equal(LoginCenterConnection.LoginStatus.ACCEPTED, center.Login(user, password, ref message));
            center.Close();

            MarketInfoConnection market = MarketInfoConnection.Instance;
            market.ServerIP = center.MarketGatewayIP;
            market.ServerPort = center.MarketGatewayPort;
            Assert.True(market.Connect(ref message), message);
            Assert.Equal(MarketInfoConnection.LoginStatus.ACCEPTED, market.Login(UserData.Instance.GetUserID(), UserData.Instance.GetUserSession(), ref message));
            market.StartThread();
            market.WriteSocketData(MarketMessageWrapper.GetRequestMsgBrokerName("l", "*"));
            market.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockName("l", "*"));
            market.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockSummary("l", "*", "RG"));

            TransactionConnection trans = TransactionConnection.Instance;
            trans.ServerIP = center.TransactionGatewayIP;
            trans.ServerPort = center.TransactionGatewayPort;
            Assert.True(trans.Connect(ref message), message);
            Assert.Equal(TransactionConnection.LoginStatus.ACCEPTED, trans.Login(UserData.Instance.GetUserID(), UserData.Instance.GetUserSession(), ref message));
            trans.StartThread();
            trans.WriteSocketData(TransMessageWrapper.GetTSStockDataSubscribe());
            // The member list's end comes after this user's accounts are in the table (an earlier test's may be there).
            WaitFor(() => StockTable.Instance.GetStockList().Count > 0 && this.Received<TsListIdentityRespond>()
                .Any(l => l.GetFieldData().GetMsgCommandID() == "mlst" && l.GetFieldData().GetIdentityFlag() == TsListIdentityField.EIdentityFlag.END));
        }

        /// <summary>
        /// Logs in through the login window, as the program does (agreeing to the online client's disclaimer), and
        /// runs the test on the main window it opens; then both windows and their listeners go, and the app type and
        /// feed address the other tests expect are put back.
        /// </summary>
        public static void WithMainWindow(ApplicationTypeVersion type, string user, string password, Action<StandInSession, FrmMain> test)
        {
            ApplicationTypeVersion before = AppType.AppTypeVersion;
            try
            {
                using (StandInSession session = new StandInSession())
                {
                    AppType.AppTypeVersion = type;
                    AppConfig.ConfigLogin.IP = "127.0.0.1";
                    AppConfig.ConfigLogin.Port = session.Server.LoginPort.ToString();
                    AppConfig.ConfigFeed.URL = "http://127.0.0.1:" + session.Server.FeedPort + "/j.php";
                    // A login starts the day: the orders and trades an earlier test kept go.
                    lock (FrmOrderList.OrderListData)
                    {
                        FrmOrderList.OrderListData.Clear();
                    }
                    lock (FrmTradeList.allData)
                    {
                        FrmTradeList.allData.Clear();
                    }
                    FrmMain last = FrmMain.main;
                    ArrayList listeners = (ArrayList)typeof(SocketEvent).GetField("_listenersGeneral", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                    object[] kept = listeners.ToArray();
                    FrmLogin login = new FrmLogin();
                    login.Show();
                    login.Controls["txtmUser"].Text = user;
                    login.Controls["txtmPassword"].Text = password;
                    ((Button)login.Controls["btnLogin"]).PerformClick();
                    if (type == ApplicationTypeVersion.OL)
                    {
                        FrmDisclaimer disclaimer = null;
                        WaitFor(() => (disclaimer = Application.OpenForms.OfType<FrmDisclaimer>().FirstOrDefault(f => f.Visible)) != null);
                        ((Button)disclaimer.Controls["btnAgree"]).PerformClick();
                    }
                    WaitFor(() => FrmMain.main != last && FrmMain.main.Visible, 20000);
                    FrmMain main = FrmMain.main;
                    try
                    {
                        test(session, main);
                    }
                    finally
                    {
                        // Logged out, so the closing connections aren't logged in again into the next test.
                        typeof(FrmMain).GetField("isLogout", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, true);
                        main.Dispose();
                        login.Dispose();
                        // The windows' listeners go too, or the next test's messages would reach them first.
                        foreach (object listener in listeners.ToArray().Except(kept))
                        {
                            SocketEvent.Instance.RemoveEventListener(SocketConnType.General, listener);
                        }
                    }
                }
            }
            finally
            {
                AppType.AppTypeVersion = before;
                AppConfig.ConfigFeed.URL = AppConfig.ConfigFeed.DEFAULT_URL;
            }
        }

        /// <summary>
        /// Answers the next message box with OK, once it shows, and keeps what it said.
        /// </summary>
        public static Func<string> AnswerMessageBox()
        {
            string text = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    timer.Dispose();
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            return () => text;
        }

        /// <summary>
        /// A window's field (a control or a menu item) by its designer name.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Clicks a menu item or a toolbar button of the main window.
        /// </summary>
        public static void ClickItem(FrmMain main, string item)
        {
            object control = Field<object>(main, item);
            if (control is BarItem)
            {
                ((BarItem)control).PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
        }

        /// <summary>
        /// Pumps the window messages until the condition holds, and fails after the timeout.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int timeoutMilliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public List<T> Received<T>()
        {
            lock (this.received)
            {
                return this.received.OfType<T>().ToList();
            }
        }

        public void Dispose()
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.General, this);
            // The windows a test has disposed stop listening, as they do when the program ends: the
            // login window listens (and pauses on each member list) for the whole session.
            ArrayList listeners = (ArrayList)typeof(SocketEvent).GetField("_listenersGeneral", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            foreach (Control window in listeners.OfType<Control>().Where(c => c.IsDisposed).ToList())
            {
                SocketEvent.Instance.RemoveEventListener(SocketConnType.General, window);
            }
            MarketInfoConnection.Instance.Close();
            TransactionConnection.Instance.Close();
            this.Server.Stop();
        }

        void IGeneralSocket.OnConnected(object data, SocketConnType sockType)
        {
        }

        void IGeneralSocket.OnDisconnected(object data, SocketConnType sockType)
        {
        }

        void IGeneralSocket.OnError(object data, SocketConnType sockType)
        {
        }

        void IGeneralSocket.OnMessage(object data, SocketConnType sockType)
        {
            lock (this.received)
            {
                this.received.Add(data);
            }
            BrokerNameRespond broker = data as BrokerNameRespond;
            if (broker != null)
            {
                BrokerData brokerData = new BrokerData();
                brokerData.SetBrokerCode(broker.GetBrokerCode());
                brokerData.SetBrokerName(broker.GetBrokerName());
                brokerData.SetBrokerType(broker.GetBrokerType());
                BrokerTable.Instance.AddBroker(broker.GetBrokerCode(), brokerData);
            }
            StockNameRespond stock = data as StockNameRespond;
            if (stock != null)
            {
                StockData stockData = new StockData();
                stockData.SetStockCode(stock.GetStock());
                stockData.SetStockName(stock.GetStockName());
                stockData.SetSharePerLot(stock.GetSharesPerLot());
                StockTable.Instance.AddStock(stock.GetStock(), stockData);
            }
            StockSummaryRespond summary = data as StockSummaryRespond;
            if (summary != null)
            {
                StockSummaryTable.Instance.AddStockSum(summary.GetStock(), new StockSummaryData(summary));
            }
            MemberListRespond member = data as MemberListRespond;
            if (member != null)
            {
                UserMemberData memberData = new UserMemberData();
                memberData.SetUserid(member.GetFieldData().GetUserid());
                memberData.SetUsername(member.GetFieldData().GetUsername());
                memberData.SetFullname(member.GetFieldData().GetFullname());
                memberData.SetUserAccountid(member.GetFieldData().GetUserAccountId());
                memberData.SetUserAccountName(member.GetFieldData().GetUserAccountName());
                memberData.SetUserAccountType(member.GetFieldData().GetUserAccountType());
                memberData.SetAccount(member.GetFieldData().GetAccount());
                memberData.SetUserType(member.GetFieldData().GetUserType());
                memberData.SetIsActive(member.GetFieldData().GetIsActive());
                UserMemberTable.Instance.AddMemberAccount(member.GetFieldData().GetUserid(), memberData);
            }
        }
    }
}
