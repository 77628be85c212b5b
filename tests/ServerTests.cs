/*
 * Drives the client's login center, market gateway and transaction gateway connections against a
 * server started for each test, and checks login statuses, password change, concurrent logins, the
 * first parsed list replies and the index feed read through a config file. xUnit builds a new
 * instance per test, so each test gets its own server. Login points the LoginCenterConnection
 * singleton at that server. MarketLogin and the transaction gateway then use the gateway address,
 * port, user ID and session that the accepted login left behind. Messages raised through
 * SocketEvent are collected in received under a lock, and Dispose removes the listener, stops the
 * server and closes the login connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using JalsaNor.Code.Utility.Helper;
using StandInServer;
using TraderVersion.Code.Config;
using TraderVersion.Code.Connectivity.LoginCenter;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.Market.Response.Object;
using Xunit;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The client's connection classes against the stand-in servers, started here on free ports.
    /// The certificate comes from stubs/Server/cert.sh (run by the README's test command).
    /// </summary>
    public class ServerTests : IDisposable, IGeneralSocket
    {
        /// <summary>
        /// Started as a field initializer, so every test instance gets a freshly started server
        /// with its own ports.
        /// </summary>
        private readonly StandIn server = StandInSession.StartServer();
        /// <summary>
        /// Holds every object passed to OnMessage, in arrival order. Socket reading threads add to
        /// it while the test thread reads it through Received, so both sides lock the list itself.
        /// </summary>
        private readonly List<object> received = new List<object>();

        /// <summary>
        /// LoginCenterConnection.Instance is shared by all tests, so it is closed here. The
        /// listener is removed even in tests that never added it.
        /// </summary>
        public void Dispose()
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.General, this);
            this.server.Stop();
            LoginCenterConnection.Instance.Close();
        }

        void IGeneralSocket.OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Runs for every General-type socket message once a test has added this listener. The
        /// object is stored as it is, and Received later filters it by its runtime type.
        /// </summary>
        void IGeneralSocket.OnMessage(object data, SocketConnType sockType)
        {
            lock (this.received)
            {
                this.received.Add(data);
            }
        }

        void IGeneralSocket.OnDisconnected(object data, SocketConnType sockType)
        {
        }

        void IGeneralSocket.OnError(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Returns a copy of the received objects of type T, made under the lock, so the polling
        /// loop can enumerate it while reader threads keep appending.
        /// </summary>
        private List<T> Received<T>()
        {
            lock (this.received)
            {
                return this.received.OfType<T>().ToList();
            }
        }

        /// <summary>
        /// Reconfigures and reconnects the same singleton on every call, pointing it at this test's
        /// login port. The connect result is asserted, with error as the failure text. The login
        /// status is returned, and message receives the server's text.
        /// </summary>
        private LoginCenterConnection.LoginStatus Login(string user, string password, ref string message)
        {
            LoginCenterConnection connection = LoginCenterConnection.Instance;
            connection.ServerIP = "127.0.0.1";
            connection.ServerPort = this.server.LoginPort;
            string error = "";
            Assert.True(connection.Connect(ref error), error);
            return connection.Login(user, password, ref message);
        }

        /// <summary>
        /// Works only after an accepted Login: the gateway IP and port come from the login center,
        /// and the user ID and session come from what UserData recorded on that login.
        /// </summary>
        private MarketInfoConnection.LoginStatus MarketLogin()
        {
            MarketInfoConnection market = MarketInfoConnection.Instance;
            market.ServerIP = LoginCenterConnection.Instance.MarketGatewayIP;
            market.ServerPort = LoginCenterConnection.Instance.MarketGatewayPort;
            string error = "";
            Assert.True(market.Connect(ref error), error);
            return market.Login(UserData.Instance.GetUserID(), UserData.Instance.GetUserSession(), ref error);
        }

        [Fact]
        public void LoginCenterAcceptsTheUserOverTlsAndNamesBothGateways()
        {
            string message = "";

            LoginCenterConnection.LoginStatus status = this.Login("alice", "alice123", ref message);

            Assert.Equal(LoginCenterConnection.LoginStatus.ACCEPTED, status);
            Assert.Equal("Welcome Alice Wijaya", message);
            // The user ID and account count are what the server returns for this user. The gateway
            // ports must equal the server's own ports, which shows that the login reply carries
            // them into LoginCenterConnection.
            Assert.Equal("U1001", UserData.Instance.GetUserID());
            Assert.False(string.IsNullOrEmpty(UserData.Instance.GetUserSession()));
            Assert.Equal(2, UserData.Instance.TotalUserAccount);
            Assert.Equal(this.server.MarketPort, LoginCenterConnection.Instance.MarketGatewayPort);
            Assert.Equal(this.server.TransactionPort, LoginCenterConnection.Instance.TransactionGatewayPort);
        }

        /// <summary>
        /// A wrong password, an unknown user, an inactive account and an expired account each map
        /// to their own LoginStatus. The message must not be empty.
        /// </summary>
        [Theory]
        [InlineData("alice", "wrong1", LoginCenterConnection.LoginStatus.REJECTED)]
        [InlineData("nobody", "alice123", LoginCenterConnection.LoginStatus.REJECTED)]
        [InlineData("dewi", "dewi123", LoginCenterConnection.LoginStatus.USER_INACTIVE)]
        [InlineData("eko", "eko123", LoginCenterConnection.LoginStatus.USER_EXPIRED)]
        public void LoginCenterRefusesWithTheStatusTheClientKnows(string user, string password, LoginCenterConnection.LoginStatus expected)
        {
            string message = "";

            Assert.Equal(expected, this.Login(user, password, ref message));
            Assert.NotEqual("", message);
        }

        [Fact]
        public void ExpiredPasswordIsChangedOnTheSameConnectionAndThenLogsIn()
        {
            string message = "";
            // An expired password returns PASSWORD_EXPIRED, but the same connection instance then
            // takes ChangePassword calls without a new connect.
            Assert.Equal(LoginCenterConnection.LoginStatus.PASSWORD_EXPIRED, this.Login("citra", "citra123", ref message));
            LoginCenterConnection connection = LoginCenterConnection.Instance;

            // The order matters here. A wrong old password and a too-short new one are each
            // refused with their own status, and neither changes the stored password, so the third
            // call with the original old password is still accepted.
            Assert.Equal(LoginCenterConnection.ChangePasswordStatus.INVALID_OLD_PASSWORD, connection.ChangePassword("citra999", "citra456", ref message));
            Assert.Equal(LoginCenterConnection.ChangePasswordStatus.NOT_STANDARD_NEW_PASSWORD, connection.ChangePassword("citra123", "short", ref message));
            Assert.Equal(LoginCenterConnection.ChangePasswordStatus.ACCEPTED, connection.ChangePassword("citra123", "citra456", ref message));
            // Logging in again with the new password shows the server stored the change.
            Assert.Equal(LoginCenterConnection.LoginStatus.ACCEPTED, this.Login("citra", "citra456", ref message));
        }

        [Fact]
        public void SecondLoginOfAUserOnAGatewayIsRefusedOrTakesOverByUser()
        {
            string message = "";
            Assert.Equal(LoginCenterConnection.LoginStatus.ACCEPTED, this.Login("bima", "bima123", ref message));
            Assert.Equal(MarketInfoConnection.LoginStatus.ACCEPTED, this.MarketLogin());

            // This user already holds a market gateway session, so a second login center login is
            // refused.
            Assert.Equal(LoginCenterConnection.LoginStatus.CONCURRENT_LOGIN_REJECTED, this.Login("bima", "bima123", ref message));

            Assert.Equal(LoginCenterConnection.LoginStatus.ACCEPTED, this.Login("alice", "alice123", ref message));
            Assert.Equal(MarketInfoConnection.LoginStatus.ACCEPTED, this.MarketLogin());
            // For this user, the same situation gives CONCURRENT_LOGIN_ACCEPTED instead, and the
            // market gateway port is still reported. Which outcome applies depends on the user.
            Assert.Equal(LoginCenterConnection.LoginStatus.CONCURRENT_LOGIN_ACCEPTED, this.Login("alice", "alice123", ref message));
            Assert.Equal(this.server.MarketPort, LoginCenterConnection.Instance.MarketGatewayPort);
            // MarketInfoConnection.Instance is a singleton that later tests reuse, so it is closed
            // here.
            MarketInfoConnection.Instance.Close();
        }

        [Fact]
        public void BothGatewaysLogInAndAnswerTheFirstListsAsTheClientParsesThem()
        {
            string message = "";
            Assert.Equal(LoginCenterConnection.LoginStatus.ACCEPTED, this.Login("alice", "alice123", ref message));
            // The gateway logins need only the addresses and session already taken from the login
            // center, so its connection can be closed first.
            LoginCenterConnection.Instance.Close();
            // The listener is added before either reading thread starts, so replies are not raised
            // before anything is listening.
            SocketEvent.Instance.AddEventListener(SocketConnType.General, this);

            Assert.Equal(MarketInfoConnection.LoginStatus.ACCEPTED, this.MarketLogin());
            // StartThread starts the loop that raises OnMessage. The three requests that follow
            // ask for all ("*") broker names, stock names and RG stock summaries.
            MarketInfoConnection.Instance.StartThread();
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgBrokerName("l", "*"));
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockName("l", "*"));
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockSummary("l", "*", "RG"));
            TransactionConnection trans = TransactionConnection.Instance;
            trans.ServerIP = LoginCenterConnection.Instance.TransactionGatewayIP;
            trans.ServerPort = LoginCenterConnection.Instance.TransactionGatewayPort;
            string error = "";
            Assert.True(trans.Connect(ref error), error);
            Assert.Equal(TransactionConnection.LoginStatus.ACCEPTED, trans.Login(UserData.Instance.GetUserID(), UserData.Instance.GetUserSession(), ref error));
            trans.StartThread();
            trans.WriteSocketData(TransMessageWrapper.GetTSStockDataSubscribe());
            // Polls at most 100 times at 100 ms, about 10 seconds, until two markers have arrived:
            // the stsm list identity with status "1" and the tstk identity flagged END. After
            // that, or after the timeout, the counts below are read.
            for (int i = 0; i < 100 && !(this.Received<ListIdentityRespond>().Any(l => l.GetMsg_command_request() == "stsm" && l.GetStatus_list() == "1")
                && this.Received<TsListIdentityRespond>().Any(l => l.GetFieldData().GetMsgCommandID() == "tstk" && l.GetFieldData().GetIdentityFlag() == TsListIdentityField.EIdentityFlag.END)); i++)
            {
                Thread.Sleep(100);
            }

            Assert.Equal(6, this.Received<BrokerNameRespond>().Count);
            Assert.Contains(this.Received<StockNameRespond>(), s => s.GetStock() == "TAMB" && s.GetStockName() == "Tambang Jaya Tbk" && s.GetSharesPerLot() == 100);
            StockSummaryRespond summary = this.Received<StockSummaryRespond>().Single(s => s.GetStock() == "BNKA");
            // The values are checked in the order prev, open, last, high, low, freq, vol, chg. For
            // example, chg 125 is last 9275 minus prev 9150.
            Assert.Equal(new double[] { 9150, 9175, 9275, 9275, 9175, 9, 157000, 125 }, new[] { summary.GetPrev(), summary.GetOpen(), summary.GetLast(),
                summary.GetHigh(), summary.GetLow(), summary.GetFreq(), summary.GetVol(), summary.GetChg() });
            // The best bid of 9250 sits one step below the best offer of 9275 and also equals the
            // high.
            Assert.Equal(new double[] { 9250, 9275, 20000, 15000 }, new[] { summary.GetBestBidPrice(), summary.GetBestOfferPrice(),
                summary.GetBestBidVolume(), summary.GetBestOfferVolume() });
            Assert.Equal(10, this.Received<TSStockNameRespond>().Count);
            // The member list must hold exactly these two account IDs, in this order.
            Assert.Equal(new[] { "ALC01", "ALC02" }, this.Received<MemberListRespond>().Select(m => m.GetFieldData().GetUserAccountId()));
            MarketInfoConnection.Instance.SendLogout();
            trans.SendLogout();
        }

        [Fact]
        public void IndexFeedIsReadFromTheAddressInConfigXml()
        {
            // Writes a temporary config whose default feed URL points at the server's feed port.
            // ReloadConfig loads it into the static AppConfig.ConfigFeed, which APIHelper then
            // reads.
            string config = Path.GetTempFileName();
            File.WriteAllText(config, "<setting><Default_Feed><URL>http://127.0.0.1:" + this.server.FeedPort + "/j.php</URL></Default_Feed></setting>");

            new AppConfig().ReloadConfig(config);
            List<IndexApiObject> feed = new APIHelper().GetAPIObjectData();
            // The static URL is restored and the file deleted before the asserts, so a failing
            // assert does not leave the process pointing at this test's server.
            AppConfig.ConfigFeed.URL = AppConfig.ConfigFeed.DEFAULT_URL;
            File.Delete(config);

            // Each symbol must appear exactly once, since Single throws otherwise. N and OType are
            // compared with the values the server serves.
            Assert.Equal(38650.52, feed.Single(f => f.S == "-DJIA").N);
            Assert.Equal(0, feed.Single(f => f.S == "-DJIA").OType);
            Assert.Equal(16250, feed.Single(f => f.S == "USD-IDR").N);
            Assert.Equal(1, feed.Single(f => f.S == "USD-IDR").OType);
        }
    }
}
