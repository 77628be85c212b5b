/*
 * Runs one reader thread and one writer thread over a stream supplied by the caller. The reader
 * takes ASCII lines, updates the bandwidth counters and ping timestamps for its socket type, turns
 * each line into a message object with MsgProcessor, and broadcasts it through SocketEvent. The
 * writer drains a FIFO queue that WriteData fills from any thread, sleeping briefly between
 * passes. SetSocketType must be called before StartClient, because both threads branch on it to
 * choose the counters and parser. The stopReader and stopWriter flags are shared with
 * StopAllActivity, which ends both loops.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Net.Security;
using System.Threading;
using System.Text;
using System.Windows.Forms;

using TraderVersion.Connectivity.Socket.Management.Event; 
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message;
using TraderVersion.Message.Util;
using TraderVersion.Code.Message.Market;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Code.Message.Trans.Response.Object;

namespace TraderVersion.Connectivity.Socket.Client
{
    public class SocketClient
    {
        TcpClient clientSocket;
        private Stream networkStream;
        private StreamReader reader;
        private StreamWriter writer;
        private Thread thrReader;
        private Thread thrWriter;
        /// <summary>
        /// Set only by StopAllActivity. The loops check them between lines or passes, so a reader
        /// blocked in ReadLine stops only after that read returns or throws.
        /// </summary>
        private Boolean stopWriter;
        private Boolean stopReader;
        private ServerInformation clientInfo = new ServerInformation();

        private SocketConnType socketType;

        /// <summary>
        /// FIFO of outgoing lines shared between WriteData callers and the writer thread; both
        /// sides lock the list itself.
        /// </summary>
        ArrayList listQueueWriter = new ArrayList();

        /// <summary>
        /// Leaves clientSocket unset. Only the reader is marked as a background thread; the writer
        /// is a foreground thread and keeps the process alive until stopWriter is set.
        /// </summary>
        public bool StartClient(Stream ns)
        {
            this.networkStream = ns;

            thrReader = new Thread(new ThreadStart(StartReader));
            thrWriter = new Thread(new ThreadStart(StartWriter));

            thrReader.IsBackground = true;

            thrReader.Start();
            thrWriter.Start();

            return true;
        }

        /// <summary>
        /// Takes the stream from the socket itself; if GetStream throws, for example on an
        /// unconnected client, false is returned and no threads are started. Both threads stay
        /// foreground here.
        /// </summary>
        public bool StartClient(TcpClient clientSock)
        {
            try
            {
                this.clientSocket = clientSock;

                this.networkStream = this.clientSocket.GetStream();

                thrReader = new Thread(new ThreadStart(StartReader));
                thrWriter = new Thread(new ThreadStart(StartWriter));

                thrReader.Start();
                thrWriter.Start();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public ServerInformation ClientInfo
        {
            get { return clientInfo; }
        }

        public void SetClientValid(bool b)
        {
            clientInfo.ClientIsValid = b;
        }

        public void SetUser(String userUID)
        {
            clientInfo.ClientUserAccount = userUID;
        }

        public void SetPassword(String userPass)
        {
            clientInfo.ClientUserPassw = userPass;
        }

        public void SetClientSession(String sess)
        {
            clientInfo.ClientSessionID = sess;
        }

        public void SetSocketType(SocketConnType sockType)
        {
            this.socketType = sockType;
        }

        public SocketConnType GetSocketType()
        {
            return this.socketType;
        }

        private void StartReader()
        {
            try
            {
                // The reader is created on the reader thread itself, and that thread's id is
                // recorded in clientInfo.
                reader = new StreamReader(networkStream, Encoding.ASCII);

                clientInfo.ClientRThreadID = Thread.CurrentThread.ManagedThreadId.ToString();
             
            }
            catch (Exception ex)
            {
                return;
            }

            while (stopReader == false)
            {
                try
                {
                    string data;
                    // One MsgProcessor is used for all lines until the inner loop ends.
                    MsgProcessor msgProcessor = new MsgProcessor();

                    while ((data = reader.ReadLine()) != null)
                    {

                        try
                        {
                            Object obj = null;

                            if (GetSocketType() == SocketConnType.Market)
                            {
                                // One ASCII character is one byte, and the stripped line
                                // terminator is counted as Environment.NewLine. On Windows that is
                                // 2, so a 10-character line adds 12.
                                MarketBandwithInfo.Instance.TotalDownloadData += data.Length + Environment.NewLine.Length;
                                MarketBandwithInfo.Instance.TotalDownloadDataSequence += 1;
                                #region Handle Ping Respond Time
                                PingMarketGetawayRespond.ResetLastTime();
                                #endregion
                                obj = msgProcessor.DefineMessageMarket(data);
                            }
                            else if (GetSocketType() == SocketConnType.Transaction)
                            {
                                TransBandwithInfo.Instance.TotalDownloadData += data.Length + Environment.NewLine.Length;
                                TransBandwithInfo.Instance.TotalDownloadDataSeq += 1;
                                #region Handle Ping Respond Time
                                PingTransGetawayRespond.ResetLastTime();
                                #endregion
                                obj = msgProcessor.DefineMessageTrans(data);
                            }
                           
                            // obj stays null when the socket type is neither Market nor
                            // Transaction, and listeners still receive that null.
                            SocketEvent.Instance.FireEventOnMessage(GetSocketType(), obj);
                        }
                        catch (Exception ex)
                        {
                            SocketEvent.Instance.FireEventOnError(GetSocketType(), ex.Message.ToString());
                            // A failure on a single line fires both error and disconnected, yet
                            // the inner loop keeps reading the next lines.
                            SocketEvent.Instance.FireEventOnDisconnected(GetSocketType(), ex.Message.ToString());
                        }
                    }
                    // A null line means the peer closed the stream. Stopping first sets
                    // stopReader, so the outer loop exits after the event fires.
                    if (data == null)
                    {
                        StopAllActivity();
                        SocketEvent.Instance.FireEventOnDisconnected(GetSocketType(), "null data");
                    }
                }
                catch (Exception ex)
                {
                    StopAllActivity();
                    SocketEvent.Instance.FireEventOnError(GetSocketType(), ex.Message.ToString());
                    SocketEvent.Instance.FireEventOnDisconnected(GetSocketType(), ex.Message.ToString());
                }
            }
            Console.WriteLine("Thread ID: " + Thread.CurrentThread.ManagedThreadId + ". SocketClient.StartReader END");
        }

        private void StartWriter()
        {
            try
            {
                writer = new StreamWriter(networkStream, Encoding.ASCII);
                writer.AutoFlush = true;

                clientInfo.ClientWThreadID = Thread.CurrentThread.ManagedThreadId.ToString();
            }
            catch (Exception)
            {
                return;
            }

            while (stopWriter == false)
            {
                while (listQueueWriter.Count > 0)
                {
                    try
                    {
                        string myStr;
                        // The queue is an ArrayList shared with WriteData callers on other threads,
                        // so reading and removing the head happen under its lock.
                        lock (listQueueWriter)
                        {
                            myStr = (string)listQueueWriter[0];
                            listQueueWriter.RemoveAt(0);
                        }

                        // The write happens outside the lock, so WriteData callers are not blocked
                        // while the network write runs.
                        writer.WriteLine(myStr);

                        if (GetSocketType() == SocketConnType.Market)
                        {
                            MarketBandwithInfo.Instance.TotalUploadData += myStr.Length + Environment.NewLine.Length;
                        }
                        else if (GetSocketType() == SocketConnType.Transaction)
                        {
                            TransBandwithInfo.Instance.TotalUploadData += myStr.Length + Environment.NewLine.Length;
                        }
                    }
                    catch(Exception ex)
                    {
                        // A failed write stops both threads and drops any lines still queued.
                        SocketEvent.Instance.FireEventOnError(GetSocketType(), ex.Message.ToString());
                        StopAllActivity();
                        break;
                    }
                }

                // The writer polls the queue every millisecond instead of waiting on a signal.
                Thread.Sleep(1);
            }

            Console.WriteLine("Thread ID: " + Thread.CurrentThread.ManagedThreadId + ". SocketClient.StartWriter END");
        }

        /// <summary>
        /// Null is ignored. The queue has no size limit and the call never waits for the network,
        /// only for the list lock.
        /// </summary>
        public void WriteData(string data)
        {
            if (data == null)
                return;

            lock (listQueueWriter)
            {
                listQueueWriter.Add(data);
            }
        }

        /// <summary>
        /// Repeated calls return early once both flags are set. When the client was started with
        /// the Stream overload, clientSocket is null, so Close throws into the empty catch and the
        /// stream is left for its owner to close.
        /// </summary>
        public void StopAllActivity()
        {
            if (stopReader == true && stopWriter == true)
                return;

            try
            {
                stopReader = true;
                stopWriter = true;
                clientSocket.Close();
            }
            catch (Exception)
            { 
            }
        }

    }
}
