/*
 * Talks to the login center over one TCP connection, optionally wrapped in TLS, exchanging
 * pipe-delimited ASCII lines. Connect opens the socket and the reader and writer; Login then reads
 * a greeting carrying the session key, sends a request whose secret code is derived from the
 * encrypted password and that key, and reads the reply. On an accepted login a further line gives
 * the transaction and market gateway addresses, kept in properties for the gateway connections,
 * and user details are copied into UserData. Requests and replies are matched only by their order
 * on the stream, so Connect, Login and ChangePassword must run in sequence and never overlap.
 */
using JalsaNor.Code.Config;
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using TraderVersion.Code.Data.User;
using TraderVersion.Message.Login.Request;
using TraderVersion.Message.Login.Response;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Connectivity.LoginCenter
{
    /// <summary>
    /// This class implements login center connection
    /// </summary>
    public class LoginCenterConnection
    {
        /// <summary>
        /// Backing field for Instance, created on first access and reused afterwards.
        /// </summary>
        private static LoginCenterConnection cls;
        private TcpClient tcpClient;
        private NetworkStream networkStream;
        private SslStream sslStream;
        private StreamReader reader;
        private StreamWriter writer;
        /// <summary>
        /// ServerIP and ServerPort must be set before Connect; in TLS mode the IP string is also
        /// the server name checked during the handshake.
        /// </summary>
        public int ServerPort { get; set; }
        public string ServerIP { get; set; }
        /// <summary>
        /// Filled from the greeting line by GetSessionKey; null when that line did not have the
        /// expected shape.
        /// </summary>
        public string SessionKey { get; set; }
        public string LoginSession { get; set; }
        /// <summary>
        /// The four gateway properties are filled only by GetGatewayIPAndPort after an accepted
        /// login; the transaction pair may be replaced by a TLS address when the server offers one.
        /// </summary>
        public string MarketGatewayIP { get; set; }
        public int MarketGatewayPort { get; set; }
        public string TransactionGatewayIP { get; set; }
        public int TransactionGatewayPort { get; set; }
        /// <summary>
        /// Set to true by the constructor; decides in OpenStream and Close whether the TLS stream
        /// or the plain network stream is used.
        /// </summary>
        public Boolean SSLMode { get; set; }
        /// <summary>
        /// Chooses the application type sent at login: Basic sends LITE, any other value sends
        /// FULL.
        /// </summary>
        public ApplicationTypeVersion ApplicationVersionType { get; set; }

        public static LoginCenterConnection Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new LoginCenterConnection();
                }

                return cls;
            }
        }
        private bool allowSsl = false;
        /// <summary>
        /// Login fills these from the numeric status in the reply; UNKNOWN means the reply was not
        /// a lgin message at all.
        /// </summary>
        public enum LoginStatus { ACCEPTED, REJECTED, PASSWORD_EXPIRED, CONCURRENT_LOGIN_REJECTED, REJECTED_INVALID_VERSION, USER_INACTIVE, USER_NOT_ALLOW_MOCK, CONCURRENT_LOGIN_ACCEPTED, USER_EXPIRED, UNKNOWN };
        /// <summary>
        /// ChangePassword fills these from the numeric status in a chpw reply; UNKNOWN covers a
        /// wrong message type or an unlisted code.
        /// </summary>
        public enum ChangePasswordStatus { ACCEPTED, INVALID_OLD_PASSWORD, NOT_STANDARD_NEW_PASSWORD, PASSWORD_CAN_NOT_BE_USED, INVALID_SESSION, UNKNOWN };

        private LoginCenterConnection()
        {
            SSLMode = true;
        }

        /// <summary>
        /// This function implements connect to login center.
        /// </summary>
        /// <param name="err">Message from connect action</param>
        /// <returns>
        /// true - success
        /// false - fail
        /// err - message string
        /// </returns>
        public bool Connect(ref string err)
        {
            try
            {
                // Closes any earlier socket first so a reconnect does not leave the old one open;
                // the TcpClient constructor connects synchronously and throws on failure, which
                // becomes err.
                this.Close();
                tcpClient = new TcpClient(ServerIP, ServerPort);
                // A stream failure such as a rejected TLS handshake closes the new socket and
                // reports a fixed message; the exception detail is logged inside OpenStream.
                if (!this.OpenStream())
                {
                    this.Close();
                    err = "Login Center OpenStream failed";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = ex.Message.ToString();
                return false;
            }
            return true;
        }

        public LoginStatus Login(string userName, string password, ref string message)
        {
            // The server's first line after connecting carries the session key, so it must be read
            // before the request is written; the key feeds the secret code below.
            this.GetSessionKey();
            LoginRequest request = new LoginRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetSystemVersion("1.0.0");
            request.SetUserName(userName);
            if (ApplicationVersionType == ApplicationTypeVersion.Basic)
            {
                request.SetApplicationType("LITE");
            }
            else
            {
                request.SetApplicationType("FULL");
            }
            // The request is given only the secret code built from the encrypted password and this
            // connection's session key, so the code changes with every connection.
            string encryptPassword = KeyUtil.EncryptPassword(password);
            string secretCode = KeyUtil.GetSecretCode(encryptPassword, this.SessionKey);
            request.SetSecretCode(secretCode);

            string publicIP = TraderVersion.Code.Utililty.AppUtil.GetCurrentPublicIP();
            string localIP = TraderVersion.Code.Utililty.AppUtil.GetLocalIPAddress();
            // When a public address is found it is prepended with a comma, giving the form
            // public,local; otherwise only the local address is sent.
            if (!string.IsNullOrEmpty(publicIP))
                localIP = publicIP + "," + localIP;

            request.SetClientLocalAddress(localIP);

            request.SetClientCompInfo(TraderVersion.Code.Utililty.AppUtil.GetComputerInfo());
            string loginString = request.MsgToString();

            this.WriteData(loginString);
            string respondString = this.reader.ReadLine();
            // The reply is one pipe-separated line whose third field names the message type;
            // anything other than lgin returns UNKNOWN before UserData is touched.
            string[] respondElements = respondString.Split(new char[] { '|' });

            if (respondElements[2] != "lgin")
            {
                return LoginStatus.UNKNOWN;
            }

            LoginRespond loginRespond = new LoginRespond();
            // User details are copied into UserData for every lgin reply, whatever its status,
            // before the status is examined.
            loginRespond.AssignValue(respondElements);

            //QUAVITO2.1
            UserData.Instance.SetUserSession(loginRespond.GetLoginSession());
            UserData.Instance.SetUserID(loginRespond.GetUserID());
            UserData.Instance.SetUserName(loginRespond.GetUserName());
            UserData.Instance.SetUserFullName(loginRespond.GetUserFullName());
            UserData.Instance.SetUserType(loginRespond.GetUserType());
            UserData.Instance.SetUserLevel(loginRespond.GetUserLevel());
            UserData.Instance.SetStatus(loginRespond.GetStatus());

            //Set total account
            UserData.Instance.TotalUserAccount = loginRespond.GetUserAccountListCount();

            UserData.Instance.Banner1 = loginRespond.GetBanner1();
            UserData.Instance.Banner2 = loginRespond.GetBanner2();
            UserData.Instance.Banner3 = loginRespond.GetBanner3();

            message = loginRespond.GetMessage();

            // Codes map as 0 REJECTED, 1 PASSWORD_EXPIRED, 2 ACCEPTED, 3
            // CONCURRENT_LOGIN_REJECTED, 4 REJECTED_INVALID_VERSION, 5 USER_INACTIVE, 6
            // USER_NOT_ALLOW_MOCK, 7 CONCURRENT_LOGIN_ACCEPTED, 8 USER_EXPIRED, and any other code
            // falls through to REJECTED. Only after 2 and 7 is the next line read as gateway
            // addresses, so only those two statuses leave the gateway properties ready for the
            // other connections.
            if (loginRespond.GetLoginStatus() == StringUtil.ToInt("2"))
            {
                this.GetGatewayIPAndPort();
                return LoginStatus.ACCEPTED;
            }
            else if (loginRespond.GetLoginStatus() == StringUtil.ToInt("1"))
            {
                return LoginStatus.PASSWORD_EXPIRED;
            }
            else if (loginRespond.GetLoginStatus() == StringUtil.ToInt("0"))
            {
                return LoginStatus.REJECTED;
            }
            else if (loginRespond.GetLoginStatus() == StringUtil.ToInt("3"))
            {
                return LoginStatus.CONCURRENT_LOGIN_REJECTED;
            }
            else if (loginRespond.GetLoginStatus() == StringUtil.ToInt("4"))
            {
                return LoginStatus.REJECTED_INVALID_VERSION;
            }
            else if (loginRespond.GetLoginStatus() == StringUtil.ToInt("5"))
            {
                return LoginStatus.USER_INACTIVE;
            }
            else if (loginRespond.GetLoginStatus() == StringUtil.ToInt("6"))
            {
                return LoginStatus.USER_NOT_ALLOW_MOCK;
            }
            else if (loginRespond.GetLoginStatus() == StringUtil.ToInt("7"))
            {
                this.GetGatewayIPAndPort();
                return LoginStatus.CONCURRENT_LOGIN_ACCEPTED;
            }
            else if (loginRespond.GetLoginStatus() == StringUtil.ToInt("8"))
            {
                return LoginStatus.USER_EXPIRED;
            }
            return LoginStatus.REJECTED;
        }

        /// <summary>
        /// Expects a line of at least three pipe fields starting with lc; the third field becomes
        /// SessionKey and is also stored in UserData. Any other line, or end of stream, sets
        /// SessionKey to null and leaves the UserData key as it was.
        /// </summary>
        private void GetSessionKey()
        {
            string data = this.reader.ReadLine();
            if (data != null)
            {
                string[] buffs = data.Split(new char[] { '|' });
                if (buffs.Length > 2 && buffs[0] == "lc")
                {
                    this.SessionKey = buffs[2];

                    //QUAVITO2.1
                    UserData.Instance.SetKeySession(SessionKey);
                    return;
                }
            }
            this.SessionKey = null;
        }

        /// <summary>
        /// Reads one line and returns its fourth field when the line starts with lc and has at
        /// least four fields; any other line, or end of stream, gives an empty string.
        /// </summary>
        public String GetMessageMock()
        {
            string data = this.reader.ReadLine();
            if (data != null)
            {
                string[] buffs = data.Split(new char[] { '|' });
                if (buffs.Length > 3 && buffs[0] == "lc")
                {
                    return buffs[3];
                }
            }
            return "";
        }

        /// <summary>
        /// Reads an ipls line: field 3 is the transaction gateway as host:port, field 4 the market
        /// gateway as host:port, and an optional field 5 a TLS transaction gateway in the same
        /// form. Hosts and ports are trimmed, and a part that does not split into exactly two
        /// pieces leaves the earlier values in place.
        /// </summary>
        private void GetGatewayIPAndPort()
        {
            string data = this.reader.ReadLine();
            if (data != null)
            {
                string[] buffs = data.Split(new char[] { '|' });
                if (buffs[2] != "ipls")
                {
                    return;
                }
                string[] transactionAddress = buffs[3].Split(new char[] { ':' });
                string[] ipLocalAddress = buffs[4].Split(new char[] { ':' });
                string TransactionGatewaySSLIP = "";
                // Splitting an empty string yields one empty element, so without field 5 the TLS
                // test below fails on length and the plain transaction address stands.
                string[] transactionAddressSSL = TransactionGatewaySSLIP.Split(new char[] { ' ' });
                if (buffs.Length > 5)
                {
                    transactionAddressSSL = buffs[5].Split(new char[] { ':' });
                }
                if (transactionAddress.Length == 2)
                {
                    this.TransactionGatewayIP = transactionAddress[0].Trim();
                    this.TransactionGatewayPort = StringUtil.ToInt(transactionAddress[1].Trim());
                }
                // A TLS address with a non-empty host and a port above zero overrides the plain
                // transaction address and switches TransactionConnection to TLS; for example a
                // field 5 of host:0 is ignored.
                if (transactionAddressSSL.Length == 2 && !string.IsNullOrEmpty(transactionAddressSSL[0]) && StringUtil.ToInt(transactionAddressSSL[1].Trim()) > 0)
                {
                    this.TransactionGatewayIP = transactionAddressSSL[0].Trim();
                    this.TransactionGatewayPort = StringUtil.ToInt(transactionAddressSSL[1].Trim());
                    TransactionConnection.Instance.SSLMode = true;
                }

                if (ipLocalAddress.Length == 2)
                {
                    this.MarketGatewayIP = ipLocalAddress[0].Trim();
                    this.MarketGatewayPort = StringUtil.ToInt(ipLocalAddress[1].Trim());
                }
            }
        }

        private void WriteData(string data)
        {
            // AutoFlush, set in OpenStream, sends each line at once, so the ReadLine that follows
            // sees the server's answer to it.
            this.writer.WriteLine(data);
        }

        /// <summary>
        /// SslStream calls this during AuthenticateAsClient; returning false makes the handshake
        /// throw, which OpenStream logs and reports as failure.
        /// </summary>
        private bool ValidateRemoteCertificate(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
        {
            if (this.allowSsl)
                return true;

            return policyErrors == SslPolicyErrors.None;
        }

        private Boolean OpenStream()
        {
            try
            {
                if (SSLMode)
                {
                    RemoteCertificateValidationCallback callBack = new RemoteCertificateValidationCallback(ValidateRemoteCertificate);
                    this.sslStream = new SslStream(tcpClient.GetStream(), false, callBack);
                    // The configured ServerIP string is the name the server certificate is checked
                    // against.
                    this.sslStream.AuthenticateAsClient(ServerIP);
                    // Both modes read and write ASCII lines over the same socket; the new reader
                    // and writer replace any left from an earlier connection.
                    this.reader = new StreamReader(this.sslStream, Encoding.ASCII);
                    this.writer = new StreamWriter(this.sslStream, Encoding.ASCII);
                }
                else
                {
                    this.networkStream = tcpClient.GetStream();
                    this.reader = new StreamReader(this.networkStream, Encoding.ASCII);
                    this.writer = new StreamWriter(this.networkStream, Encoding.ASCII);
                }
                this.writer.AutoFlush = true;
            }
            catch (Exception e)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Login Center OpenStream Exception = " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns at once before the first Connect. The TcpClient is closed first, then whichever
        /// stream SSLMode says is in use; errors while closing stop here so Connect can always call
        /// this.
        /// </summary>
        public void Close()
        {
            try
            {
                if (tcpClient == null)
                    return;
                tcpClient.Close();
                if (this.SSLMode)
                {
                    if (sslStream != null)
                        this.sslStream.Close();
                }
                else
                    if (networkStream != null)
                    this.networkStream.Close();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Needs a completed login, because the request carries the user session stored in UserData
        /// by Login, and it shares the login stream.
        /// </summary>
        public ChangePasswordStatus ChangePassword(string oldPassword, string newPassword, ref string message)
        {
            ChangePasswordRequest request = new ChangePasswordRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserSession(UserData.Instance.GetUserSession());
            request.SetOldPassword(oldPassword);
            request.SetNewPassword(newPassword);
            string changepasswordString = request.MsgToString();

            this.WriteData(changepasswordString);
            string respondString = this.reader.ReadLine();
            // The reply must be a chpw line; otherwise UNKNOWN is returned and message keeps
            // whatever the caller passed in.
            string[] respondElements = respondString.Split(new char[] { '|' });
            if (respondElements[2] != "chpw")
            {
                return ChangePasswordStatus.UNKNOWN;
            }
            ChangePasswordRespond changepasswordRespond = new ChangePasswordRespond();
            changepasswordRespond.AssignValue(respondElements);

            message = changepasswordRespond.GetMessage();
            // Codes map as 0 ACCEPTED, 1 INVALID_OLD_PASSWORD, 2 NOT_STANDARD_NEW_PASSWORD, 3
            // PASSWORD_CAN_NOT_BE_USED, 4 INVALID_SESSION, and any other value UNKNOWN; the server
            // message is returned for every chpw reply.
            if (changepasswordRespond.GetChpwStatus() == 0)
                return ChangePasswordStatus.ACCEPTED;

            if (changepasswordRespond.GetChpwStatus() == 1)
                return ChangePasswordStatus.INVALID_OLD_PASSWORD;

            if (changepasswordRespond.GetChpwStatus() == 4)
                return ChangePasswordStatus.INVALID_SESSION;

            if (changepasswordRespond.GetChpwStatus() == 2)
                return ChangePasswordStatus.NOT_STANDARD_NEW_PASSWORD;

            if (changepasswordRespond.GetChpwStatus() == 3)
                return ChangePasswordStatus.PASSWORD_CAN_NOT_BE_USED;

            return ChangePasswordStatus.UNKNOWN;
        }//end ChangePassword


    }
}
