/*
 * Manages the TCP connection to the transaction gateway, optionally wrapped in SSL. Connect
 * discards any previous socket, opens ServerIP:ServerPort and builds an ASCII reader and
 * auto-flushing writer over either an SslStream or the plain NetworkStream. Login or Relogin then
 * run a synchronous handshake on that reader: a greeting line is checked, one request is written
 * and one reply line is parsed. After a successful login, StartThread hands the same stream to a
 * SocketClient whose threads take over reading and queued writing. The required order is Connect,
 * then Login or Relogin, then StartThread, and SSLMode must not change between Connect and Close.
 */
using System;
using System.Text;
//TCP connection
using System.Net.Sockets;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using TraderVersion.Code.Message.Trans;
using TraderVersion.Connectivity.Socket.Client;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Message.Util;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Market.Request.Object;
using TraderVersion.Code.Message.Market.Response.Object;
using System.Windows.Forms;
using TraderVersion.Code.Utililty;


namespace TraderVersion.Code.Transaction.Connectivity
{
    public class TransactionConnection
    {
		//Class to connect to Tcp server
        TcpClient tcpClient;
        NetworkStream networkStream;
        StreamReader reader;
        StreamWriter writer;
        SslStream sslStream;
        SocketClient sckClient;

        /// <summary>
        /// Backing field for Instance, created on first access.
        /// </summary>
        private static TransactionConnection cls;
        /// <summary>
        /// When true, ValidateRemoteCertificate accepts any server certificate; when false, only
        /// certificates with no SslPolicyErrors pass.
        /// </summary>
        private bool allowSsl = false;
        //constructor of Class
        public TransactionConnection()
        {
            // OpenStream and Close both branch on SSLMode, so it must be set before Connect and
            // left unchanged until Close.
            SSLMode = false;
        }
        //property for server port number
        public int ServerPort { get; set; }
        //property for Server IP
        public string ServerIP { get; set; }
        //Flag for using SSL or not
        public bool SSLMode { get; set; }

        public static  TransactionConnection Instance
        {
             get 
             {
                 if (cls == null) { cls = new TransactionConnection (); }
                 return cls; 
             }
        }

        /// <summary>
        /// SERVER_ID_FAIL is returned when connecting fails or the greeting check fails. REJECTED
        /// covers a refused login, an empty reply and any exception during the handshake.
        /// </summary>
        public enum LoginStatus
        {
            SERVER_ID_FAIL = 0,
            ACCEPTED = 1,
            REJECTED = 2,
            UNKNOWN = 3
        }

        /// <summary>
        /// A 1-microsecond Poll for read returns true when data is waiting or when the peer has
        /// closed. Combined with Available == 0, a true Poll means closed, so the result is
        /// inverted. A null tcpClient throws into the catch and yields false.
        /// </summary>
        public bool IsConnected()
        {
            try
            {                
                return !(tcpClient.Client.Poll(1, SelectMode.SelectRead) && tcpClient.Client.Available == 0);
            }
            catch (Exception ex)
            {
                return false;
            }
            
        }

        /// <summary>
        /// TcpClient.Connected reflects the outcome of the last socket operation rather than
        /// probing the link, so it can stay true after the peer has gone until a read or write
        /// fails.
        /// </summary>
        public bool IsStillConnected()
        {
            try
            {
                if (tcpClient == null)
                {
                    return false;
                }
                return tcpClient.Connected;
            }
            catch (Exception ex)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Transaction Gateway IsStillConnected Exception  = " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns true only if the socket reports connected and the ping was handed off without
        /// throwing. A null tcpClient throws, is logged, and yields false.
        /// </summary>
        public bool CheckConnection()
        {
            try
            {
                if (tcpClient.Connected)
                {
                    // Once the writer thread exists, the ping goes through SocketClient's queue so
                    // it cannot interleave with other messages; before that it is written directly.
                    if (sckClient != null)
                        sckClient.WriteData("ping");
                    else
                        writer.WriteLine("ping");
                    return true;
                }
            }
            catch (Exception ex)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Transaction Gateway CheckConnection Exception  = " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Writes straight to the handshake writer even after StartThread, so this line does not go
        /// through SocketClient's queue. Any exception is swallowed and false is returned.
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
            catch (Exception ex)
            {
            }
            return false;
        }

        //action connect
        public bool Connect(ref string err)
		{
            try
            {
                Close();
                tcpClient = new TcpClient(ServerIP, ServerPort);
                //open SSL or not
                
                if (!OpenStream())
                {
                    Close();
                    err = "Transaction Gateway OpenStream failed";
                    return false;
                }
                
            }
            catch (Exception ex)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Transaction Gateway Connect exception : " + ex.Message);
                err = ex.Message.ToString();

                return false;
            }


            return true;    
		}

        /// <summary>
        /// Reconnects from scratch and then reruns the handshake. A failed Connect maps to
        /// SERVER_ID_FAIL; otherwise the result of Relogin is returned.
        /// </summary>
        public LoginStatus DoRelogin(string userID, string session)
        {
            string err = "";
            
            try
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("INFO-CONNECTION", "Transaction Gateway DoRelogin");
                Close();

                bool isConnected = Connect(ref err);

                if (!isConnected)
                {
                    Console.WriteLine("DoRelogin (TG) : LoginStatus.SERVER_ID_FAIL --> RefError : " + err);
                    return LoginStatus.SERVER_ID_FAIL;
                }
                else
                    return Relogin(userID,session);
               
            }
            catch (Exception ex)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Transaction Gateway DoRelogin exception : " + ex.Message);
                Console.WriteLine("DoRelogin (TG) : LoginStatus.SERVER_ID_FAIL --> Exception : " + ex.Message);
                return LoginStatus.SERVER_ID_FAIL;
            }


           
        }

        /// <summary>
        /// Same handshake as Login, but it sends a TransactionReloginRequest built from an existing
        /// session. If the stream has closed, ReadLine returns null, the Split throws, and the
        /// catch closes the connection and returns REJECTED.
        /// </summary>
        public LoginStatus Relogin(string userID,string session)
        {

            
            try
            {
                if (false==GetReplyConnect())
                {
                    JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Transaction Gateway Relogin failed : " + "SERVER_ID_FAIL");
                        return LoginStatus.SERVER_ID_FAIL;
                }
               
                TransactionReloginRequest req = new TransactionReloginRequest();
                req.SetMsgRef(AppUtil.GenerateNumber());
                req.SetUserID(userID);
                req.SetUserRequest(userID);
                req.SetUserSession(session);
                
                // Written directly rather than through SocketClient, because the reply must be
                // read synchronously on this reader before StartThread hands the stream to its own
                // reader thread.
                WriteData(req.MsgToString());
            
                
                //login protocol
                string msg;
                msg = reader.ReadLine();
                Console.WriteLine(msg);
                string[] arr = msg.Split('|');
                
                TransactionReloginRespond resp = new TransactionReloginRespond();
                resp.AssignValue(arr);
                // Only the status "1" is accepted. Any other value is logged with the server
                // message and falls through to REJECTED.
                if (resp.GetLoginStatus() == "1")
                    return LoginStatus.ACCEPTED;
                else
                {
                    JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Transaction Gateway Relogin failed : " + resp.GetMessage());
                }
                
            }
            catch (Exception ex)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Transaction Gateway Relogin exception : " + ex.Message);
                Close();
            }
            return LoginStatus.REJECTED;
           
        }
        //action login
        public LoginStatus Login(string userID, string session, ref string refStatus)
        {
            try
            {
                if (false == GetReplyConnect())
                {
                    return LoginStatus.SERVER_ID_FAIL;
                }

                TransactionLoginRequest req = new TransactionLoginRequest();
                req.SetMsgRef(AppUtil.GenerateNumber());
                req.SetUserID(userID);
                // The same userID fills both the user and the requesting-user fields, and the
                // message reference comes from AppUtil.GenerateNumber.
                req.SetUserRequest(userID);
                req.SetUserSession(session);
                
                WriteData(req.MsgToString());


                //login protocol
                string msg;
                msg = reader.ReadLine();
                if (msg == null || msg.Equals(""))
                {
                    refStatus = "null data stream";
                    return LoginStatus.REJECTED;
                }

                string[] arr = msg.Split('|');

                TransactionLoginRespond resp = new TransactionLoginRespond();
                resp.AssignValue(arr);

                if (resp.GetLoginStatus() == "1")
                    return LoginStatus.ACCEPTED;
                else if (resp.GetLoginStatus() == "0")
                {
                    refStatus = resp.GetMessage();
                }
            }
            catch (Exception ex)
            {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Transaction Gateway Login exception : " + ex.Message);
                refStatus = ex.Message;
                Close();
            }
            return LoginStatus.REJECTED;

        }

        /// <summary>
        /// Must follow a successful login. A new SocketClient is created on every call and given
        /// the SslStream in SSL mode or the NetworkStream otherwise, so its threads share the
        /// stream that the handshake used.
        /// </summary>
        public bool StartThread()
        {
            sckClient = new SocketClient();
            sckClient.SetSocketType(SocketConnType.Transaction);

            if (SSLMode)
            {
                return sckClient.StartClient(sslStream);
            }

            return sckClient.StartClient(networkStream);
		}

        public SocketClient GetSocket()
        {
            return sckClient;
        }

       
        /// <summary>
        /// Requires StartThread first; before that sckClient is null, and the resulting exception
        /// is logged and shown in a message box rather than rethrown. The message box opens on
        /// whichever thread called this method.
        /// </summary>
        public void WriteSocketData(string data)
        {

	        try
	        {
                if (tcpClient.Connected)
                {
                    sckClient.WriteData(data);
                }
                else
                {
                    throw new Exception("Socket not connected.");
                }
	        }
	        catch(Exception ex)
	        {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Error WriteSocketData to server (transaction) : " + ex.Message);
		        MessageBox.Show("Error WriteSocketData to server (transaction) : " + ex.Message,"Sock-Error",MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Blocks until one line arrives. The greeting passes only if it splits on '|' into at
        /// least three fields with "tg" first, so "tg|a|b" passes while "tg|a" or "xx|a|b" fail.
        /// </summary>
        private bool GetReplyConnect()
        {            
            string msg = reader.ReadLine();

            if (msg != null)
            {
                string[] arr = msg.Split('|');
                if (arr.Length >= 3 && arr[0] == "tg")
                    return true;
            }
            else
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Transaction Gateway GetReplyConnect Error = DATA IS NULL");
            return false;
        }

        /// <summary>
        /// Failures are logged and shown but not rethrown, so Login and Relogin go on to wait for a
        /// reply even after a failed write.
        /// </summary>
        private void WriteData(String data)
        {
            try
            {
	            writer.WriteLine(data);
	        }
	        catch(Exception ex)
	        {
                JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Error WriteData to server (transaction) : " + ex.Message);
		        MessageBox.Show("Error WriteData to server (transaction) : " + ex.Message,"Sock-Error",MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        private bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
        {

            if (allowSsl)
            {
                return true;
            }
            else
            {
                return policyErrors == SslPolicyErrors.None;
            }
        }

        /// <summary>
        /// ASCII encoding is used in both directions. AutoFlush sends each WriteLine immediately,
        /// which the handshake relies on because it blocks reading the reply right after writing.
        /// </summary>
        private bool OpenStream()
        {   
            try
			{
                if (SSLMode)
                {
                    //open ssl stream
                    RemoteCertificateValidationCallback aa = new RemoteCertificateValidationCallback(ValidateRemoteCertificate);
                    sslStream = new SslStream(tcpClient.GetStream(), false, aa);
                    // The server certificate is checked against ServerIP as the target host, so
                    // unless allowSsl is true the certificate must be valid for that exact value.
                    sslStream.AuthenticateAsClient(ServerIP);
                    
                    

                    reader = new StreamReader(sslStream, Encoding.ASCII);
                    writer = new StreamWriter(sslStream, Encoding.ASCII);
                }
                else
                {
                    //open stream
                    networkStream = tcpClient.GetStream();

                    reader = new StreamReader(networkStream, Encoding.ASCII);
                    writer = new StreamWriter(networkStream, Encoding.ASCII);
                }
                writer.AutoFlush = true;
			}
			catch( Exception ex)
			{
				JalsaNor.Code.Utility.AppLogger.Instance.AddLog("ERROR-CONNECTION", "Error Transaction Gateway OpenStream : " + ex.Message);
			    return false;
            }
	        
            return true;
        }

        /// <summary>
        /// Closes the socket and then the stream that matches the current SSLMode. The reader,
        /// writer and sckClient are left alone, so any SocketClient threads stop only when their
        /// own reads or writes fail. Exceptions are swallowed, so calling it with nothing open is
        /// harmless.
        /// </summary>
        public void Close()
        {
            try
            {
                if (tcpClient != null)
                {
                    tcpClient.Close();
                    if (SSLMode)
                    {
                        if (sslStream != null)
                        {
                            sslStream.Close();
                        }
                    }
                    else
                    {
                        if (networkStream != null)
                        {
                            networkStream.Close();
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }

}
