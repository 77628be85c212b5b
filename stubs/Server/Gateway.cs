// Stand-in servers: a listener on 127.0.0.1 that serves each connection on its own thread, and the
// gateway exchange shared by the market and transaction gateways (greeting, login or relogin with
// the login center's session, ping_gw keep-alives, logout).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandInServer
{
    public abstract class Listener
    {
        private TcpListener listener;
        protected readonly List<Peer> Peers = new List<Peer>();

        public int Port { get; private set; }

        public void Start(int port)
        {
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.listener.Start();
            this.Port = ((IPEndPoint)this.listener.LocalEndpoint).Port;
            new Thread(this.Accept) { IsBackground = true }.Start();
        }

        public virtual void Stop()
        {
            this.listener.Stop();
            lock (this.Peers)
            {
                this.Peers.ForEach(p => p.Close());
            }
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = this.listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => this.Run(client)) { IsBackground = true }.Start();
            }
        }

        private void Run(TcpClient client)
        {
            try
            {
                this.Serve(client);
            }
            catch (Exception e)
            {
                Console.WriteLine(this.GetType().Name + ": " + e.Message);
            }
            finally
            {
                client.Close();
            }
        }

        protected Peer Join(System.IO.Stream stream)
        {
            Peer peer = new Peer(stream);
            lock (this.Peers)
            {
                this.Peers.RemoveAll(p => p.Closed);
                this.Peers.Add(peer);
            }
            return peer;
        }

        protected List<Peer> Live()
        {
            lock (this.Peers)
            {
                return this.Peers.Where(p => !p.Closed && p.Session != null).ToList();
            }
        }

        protected abstract void Serve(TcpClient client);
    }

    public abstract class Gateway : Listener
    {
        protected readonly House House;
        private readonly string greeting;
        private readonly int pingInterval;
        private Timer pinger;

        protected Gateway(House house, string greeting, int pingInterval)
        {
            this.House = house;
            this.greeting = greeting;
            this.pingInterval = pingInterval;
        }

        public void Begin(int port)
        {
            this.Start(port);
            this.pinger = new Timer(s => this.Live().ForEach(p => p.Send("ping_gw|" + this.pingInterval)), null, this.pingInterval, this.pingInterval);
        }

        public override void Stop()
        {
            this.pinger.Dispose();
            base.Stop();
        }

        protected override void Serve(TcpClient client)
        {
            Peer peer = this.Join(client.GetStream());
            peer.Send(Wire.Join(this.greeting, "stand-in", DateTime.Now.ToString("HH:mm:ss")));
            string[] login = (peer.ReadLine() ?? "").Split('|');
            Session session = null;
            lock (this.House)
            {
                // ref|type|lgin or rlgn|userID|userReq|session
                if (login.Length > 5 && (login[2] == "lgin" || login[2] == "rlgn") && this.House.Sessions.TryGetValue(login[5], out session)
                    && session.User.Id == login[3] && session.User.Active && session.User.PasswordUntil >= DateTime.Today)
                {
                    session.Gateways.Add(peer);
                }
                else
                {
                    session = null;
                }
            }
            peer.Send(this.LoginReply(login, session != null ? "1" : "0", session != null ? "Login accepted" : "Invalid user or session"));
            if (session == null)
            {
                return;
            }
            // The client reads the login reply on its own reader and then hands the stream to
            // another; lines sent before its first request would be lost.
            string line = peer.ReadLine();
            peer.Session = session.Key;
            lock (this.House)
            {
                this.Welcome(peer, session);
            }
            while (line != null && !peer.Closed)
            {
                if (line == "logout")
                {
                    peer.Send("logout");
                    break;
                }
                string[] fields = line.Split('|');
                if (fields.Length > 4)
                {
                    lock (this.House)
                    {
                        this.Handle(peer, session, fields);
                    }
                }
                line = peer.ReadLine();
            }
            peer.Close();
        }

        protected abstract string LoginReply(string[] login, string status, string message);

        protected abstract void Welcome(Peer peer, Session session);

        protected abstract void Handle(Peer peer, Session session, string[] request);
    }
}
