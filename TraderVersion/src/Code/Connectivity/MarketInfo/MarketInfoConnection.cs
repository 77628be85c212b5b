/*
 * Manages the plain TCP connection to the market information gateway at ServerIP and ServerPort.
 * Connect opens the socket and an ASCII line reader and writer; Login or Relogin then reads a
 * greeting starting with mig, sends the user ID and session, and reads one reply whose status 1
 * means accepted. StartThread then hands the raw network stream to a market-type SocketClient,
 * through which later writes go, while CheckConnection and SendLogout use that client or the
 * original writer. DoRelogin chains Close, Connect and Relogin to rebuild the session after the
 * link drops.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using JalsaNor.Code.Utility;
using TraderVersion.Code.Message.Market.Request.Object;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Utililty;
using TraderVersion.Connectivity.Socket.Client;

namespace TraderVersion.Code.Connectivity.MarketInfo
{
    /// <summary>
    /// This class implements MarketInfo connection
    /// </summary>
    public class MarketInfoConnection
    {
        /// <summary>
        /// Backing field for Instance, created on first access and reused afterwards.
        /// </summary>
        private static MarketInfoConnection cls;
        private TcpClient tcpClient;
        private NetworkStream networkStream;
        private StreamReader reader;
        private StreamWriter writer;
        /// <summary>
        /// Null until StartThread; once set, CheckConnection and WriteSocketData send through it
        /// instead of the line writer.
        /// </summary>
        private SocketClient sckClient;
        public int ServerPort { get; set; }
        public string ServerIP { get; set; }

        /// <summary>
        /// Connected reflects only the last socket operation, so the ping write is what actually
        /// probes the link; a write error is logged and gives false. Before Connect tcpClient is
        /// null, which also ends in the catch and false.
        /// </summary>
        public bool CheckConnection()
        {
            try
            {
                if (tcpClient.Connected)
                {
                    if (sckClient != null)
                        sckClient.WriteData("ping");
                    else
                        writer.WriteLine("ping");
                    return true;
                }
            }
            catch (Exception e)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Market Gateway CheckConnection Exception  = " + e.Message);
            }
            return false;
        }


        /// <summary>
        /// Always writes through the line writer, even after StartThread, and true means only that
        /// the write raised no error.
        /// </summary>
        public bool SendLogout()
        {
            try
            {
                if (tcpClient.Connected)
                {
                    writer.WriteLine("logout");
                    return true;
                }
            }
            catch (Exception e) { }
            return false;
        }

        /// <summary>
        /// Poll in read mode is true when data is waiting or the peer has closed; with nothing
        /// available that means closure, so that pair gives false. The wait is at most one
        /// microsecond.
        /// </summary>
        public bool IsConnected()
        {
            try
            {
                if (tcpClient.Client.Poll(1, SelectMode.SelectRead) && (tcpClient.Client.Available == 0))
                {
                    return false;
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        public static MarketInfoConnection Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new MarketInfoConnection();
                }

                return cls;
            }
        }

        /// <summary>
        /// SERVER_ID_FAIL covers a failed connect or a missing mig greeting; REJECTED covers a
        /// reply other than status 1.
        /// </summary>
        public enum LoginStatus { SERVER_ID_FAIL, ACCEPTED, REJECTED, UNKNOWN };

        private MarketInfoConnection()
        {
        }

        /// <summary>
        /// This function implements connect to MarketInformation
        /// </summary>
        /// <param name="err">message</param>
        /// <returns>
        /// 		true - success
        /// 		false - fail
        ///             err - message string
        /// </returns>
        public bool Connect(ref string err)
        {
            // Connects synchronously to ServerIP and ServerPort, replacing any earlier socket;
            // true reflects the socket connect, while stream setup errors are logged inside
            // OpenStream.
            try
            {
                this.Close();
                tcpClient = new TcpClient(ServerIP, ServerPort);
                System.Console.WriteLine(ServerIP + "=" + ServerPort);
                this.OpenStream();
            }
            catch (Exception ex)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Market Gateway Connect Exception  = " + ex.Message);
                err = ex.Message.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the link from scratch with Close, then Connect, then Relogin on the fresh
        /// stream; any failure or exception along the way is reported as SERVER_ID_FAIL.
        /// </summary>
        public LoginStatus DoRelogin(string userID, string session)
        {
            JalsaNor.Code.Utility.AppLogger.Instance.AddLog("INFO-CONNECTION", "Market Gateway DoRelogin.");
            string refError = "";
            try
            {
                this.Close();
                bool isConned = this.Connect(ref refError);
                if (!isConned)
                {
                    //-- Write Debug --
                    System.Console.WriteLine("DoRelogin (MG) : LoginStatus.SERVER_ID_FAIL --> RefError : " + refError);

                    return LoginStatus.SERVER_ID_FAIL;
                }

                return Relogin(userID, session);
            }
            catch (Exception e)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Market Gateway DoRelogin Exception  = " + e.Message);

                //-- Write Debug --
                System.Console.WriteLine("DoRelogin (MG) : LoginStatus.SERVER_ID_FAIL --> Exception : " + e.Message);

                return LoginStatus.SERVER_ID_FAIL;
            }
        }

        /// <summary>
        /// Same exchange as Login with a relogin request; read errors are not caught here, so when
        /// called through DoRelogin they become SERVER_ID_FAIL.
        /// </summary>
        public LoginStatus Relogin(string userID, string session)
        {
            if (!this.GetReplyConnect())
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Market Gateway Relogin failed : SERVER_ID_FAIL");
                return LoginStatus.SERVER_ID_FAIL;
            }

            MarketInfoReloginRequest loginRequest = new MarketInfoReloginRequest();
            loginRequest.SetMsgRef(AppUtil.GenerateNumber());
            loginRequest.setUserID(userID);
            loginRequest.setUserReq(userID);
            loginRequest.setUserSession(session);
            this.WriteData(loginRequest.MsgToString());

            string respondString = this.reader.ReadLine();
            string[] respondElements = respondString.Split(new char[] { '|' });

            MarketInfoReloginRespond marketInfoRelogin = new MarketInfoReloginRespond();
            marketInfoRelogin.AssignValue(respondElements);

            // Status is compared as text: only "1" is ACCEPTED, and any other value logs the
            // server message and gives REJECTED.
            if (marketInfoRelogin.GetLoginStatus() == "1")
            {

                return LoginStatus.ACCEPTED;
            }
            JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Market Gateway Relogin failed : " + marketInfoRelogin.GetMessage());
            return LoginStatus.REJECTED;
        }

        /// <summary>
        /// refStatus receives the server message only when the status is "0", or the exception text
        /// when reading fails; an empty reply or end of stream gives REJECTED with refStatus
        /// unchanged.
        /// </summary>
        public LoginStatus Login(string userID, string session, ref string refStatus)
        {
            if (!this.GetReplyConnect())
            {
                return LoginStatus.SERVER_ID_FAIL;
            }

            MarketInfoLoginRequest loginRequest = new MarketInfoLoginRequest();
            loginRequest.SetMsgRef(AppUtil.GenerateNumber());
            loginRequest.setUserID(userID);
            loginRequest.setUserReq(userID);
            loginRequest.setUserSession(session);
            this.WriteData(loginRequest.MsgToString());

            try
            {
                string respondString = this.reader.ReadLine();
                if (string.IsNullOrEmpty(respondString))
                    return LoginStatus.REJECTED;
                string[] respondElements = respondString.Split(new char[] { '|' });

                MarketInfoLoginRespond marketInfoLoginRespond = new MarketInfoLoginRespond();
                marketInfoLoginRespond.AssignValue(respondElements);
                if (marketInfoLoginRespond.GetLoginStatus() == "1")
                {
                    return LoginStatus.ACCEPTED;
                }
                else if (marketInfoLoginRespond.GetLoginStatus() == "0")
                    refStatus = marketInfoLoginRespond.GetMessage();
            }
            catch (Exception e)
            { refStatus = e.Message; }

            return LoginStatus.REJECTED;
        }//end login

        
        /// <summary>
        /// Gives the SocketClient the raw network stream rather than the reader, so bytes the
        /// reader has already buffered stay in the reader; call this only after the login reply has
        /// been read.
        /// </summary>
        public bool StartThread()
        {
            sckClient = new SocketClient();

            sckClient.SetSocketType(TraderVersion.Connectivity.Socket.Management.Event.SocketConnType.Market);

            return sckClient.StartClient(networkStream);
        }

        public SocketClient GetSocket()
        {
            return sckClient;
        }

        /// <summary>
        /// Before StartThread sckClient is null, so the call ends in the logged error and message
        /// box rather than sending.
        /// </summary>
        public void WriteSocketData(string data)
        {
            try
            {
                sckClient.WriteData(data);
            }
            catch (Exception e)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Error WriteSocketData to server (market) : " + e.Message);
                MessageBox.Show("Error WriteSocketData to server (market) : " + e.Message, "Sock-Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The gateway opens each new connection with a line starting mig and at least three
        /// fields; it must be consumed before the login request so the next ReadLine returns the
        /// login answer.
        /// </summary>
        private bool GetReplyConnect()
        {
            string data = this.reader.ReadLine();
            if (data != null)
            {
                string[] buffs = data.Split(new char[] { '|' });
                if (buffs.Length >= 3 && buffs[0] == "mig")
                {
                    return true;
                }
            }
            else
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "MarketGateway GetReplyConnect Error : DATA NULL");
            }
            return false;
        }

        /// <summary>
        /// Write errors are logged and shown in a modal message box, so callers carry on after the
        /// dialog is closed.
        /// </summary>
        private void WriteData(string data)
        {
            try
            {
                this.writer.WriteLine(data);
            }
            catch (Exception e)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Error WriteData to server (market) : " + e.Message);
                MessageBox.Show("Error WriteData to server (market) : " + e.Message, "Sock-Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private Boolean OpenStream()
        {
            try
            {
                this.networkStream = tcpClient.GetStream();
                // Writes that cannot finish within one second throw, which WriteData reports;
                // reads keep their default of no timeout, so ReadLine waits until the gateway
                // answers or closes.
                this.networkStream.WriteTimeout = 1000;// 1s
                this.reader = new StreamReader(this.networkStream, Encoding.ASCII);
                this.writer = new StreamWriter(this.networkStream, Encoding.ASCII);
                this.writer.AutoFlush = true;
            }
            catch (Exception e)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Error MarketGateway OpenStream : " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns at once before the first Connect; closes the client and then the stream,
        /// ignoring errors so Connect and DoRelogin can call it unconditionally.
        /// </summary>
        public void Close()
        {
            try
            {
                if (tcpClient == null)
                {
                    return;
                }

                tcpClient.Close();
                if (networkStream != null)
                {
                    this.networkStream.Close();
                }
            }
            catch (Exception e)
            {
            }
        }
    }
}
