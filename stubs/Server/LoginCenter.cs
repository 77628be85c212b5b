// Stand-in for the login center: TLS on 127.0.0.1 with the certificate made for that address,
// the session-key greeting, login checked against the users in the seed data with the secret the
// client builds (MD5 of key, salted password hash, key), the gateway addresses, password change.
using System;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace StandInServer
{
    public class LoginCenter : Listener
    {
        private readonly House house;
        private readonly X509Certificate2 certificate;
        private readonly Func<string> gateways;
        private readonly string version;
        private readonly bool mock;

        public LoginCenter(House house, X509Certificate2 certificate, Func<string> gateways, string version, bool mock)
        {
            this.house = house;
            this.certificate = certificate;
            this.gateways = gateways;
            this.version = version;
            this.mock = mock;
        }

        public static string MD5Hex(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.ASCII.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// The secret a client sends for a password and the session key it was greeted with.
        /// </summary>
        public static string Secret(string password, string key)
        {
            string hashed = MD5Hex(password);
            string salted = MD5Hex("PASSWORD_SALT_PLACEHOLDER" + hashed + new string(hashed.Reverse().ToArray()));
            return MD5Hex(key + salted + key);
        }

        protected override void Serve(TcpClient client)
        {
            SslStream tls = new SslStream(client.GetStream(), false);
            tls.AuthenticateAsServer(this.certificate, false, SslProtocols.Tls12, false);
            Peer peer = this.Join(tls);
            string key = Guid.NewGuid().ToString("N").Substring(0, 12);
            peer.Send(Wire.Join("lc", "stand-in", key));
            Session session = null;
            string line;
            while ((line = peer.ReadLine()) != null)
            {
                string[] f = line.Split('|');
                lock (this.house)
                {
                    if (f.Length > 5 && f[2] == "lgin")
                    {
                        session = this.Login(peer, f, key);
                    }
                    else if (f.Length > 5 && f[2] == "chpw")
                    {
                        Session owner;
                        int status = this.house.Sessions.TryGetValue(f[3], out owner) && owner == session
                            ? this.house.ChangePassword(owner.User, f[4], f[5], false) : 4;
                        string[] messages = { "Password changed", "Old password is wrong", "New password needs six or more letters and digits",
                            "New password was used before", "Session is not valid" };
                        peer.Send(Wire.Join(f[0], "0", "chpw", status, messages[status]));
                    }
                }
            }
        }

        /// <summary>
        /// ref|0|lgin|user|secret|version|ip|computer|FULL or LITE
        /// </summary>
        private Session Login(Peer peer, string[] f, string key)
        {
            User user;
            this.house.Users.TryGetValue(f[3], out user);
            int status;
            string message;
            if (user == null || f[4] != Secret(user.Password, key))
            {
                status = 0;
                message = "Invalid username or password";
            }
            else if (f[5] != this.version)
            {
                status = 4;
                message = "Please install version " + this.version;
            }
            else if (!user.Active)
            {
                status = 5;
                message = "User is not active";
            }
            else if (user.Until < DateTime.Today)
            {
                status = 8;
                message = "User expired on " + user.Until.ToString("yyyy-MM-dd");
            }
            else if (this.mock && !user.Mock)
            {
                status = 6;
                message = "User may not log in to mock trading";
            }
            else if (user.PasswordUntil < DateTime.Today)
            {
                status = 1;
                message = "Password expired, please change it";
            }
            else if (this.house.Live(user))
            {
                status = user.Concurrent == "allow" ? 7 : 3;
                message = status == 7 ? "You were logged in elsewhere; that session is closed" : "User is already logged in";
            }
            else
            {
                status = 2;
                message = "Welcome " + user.FullName;
            }
            if (status == 7)
            {
                foreach (Session old in this.house.Sessions.Values.Where(s => s.User == user))
                {
                    old.Gateways.ForEach(g => g.Send(Wire.Join("0", "1", "fccn", "LC", "close", message)));
                    old.Gateways.ForEach(g => g.Close());
                }
            }
            // A session also answers a password-expired login, so that the password can be changed.
            Session session = status == 2 || status == 7 || status == 1 ? this.house.Open(user) : null;
            peer.Send(Wire.Join(f[0], "0", "lgin", status, session == null ? "" : session.Key, user == null ? "" : user.Id, message,
                user == null ? f[3] : user.Name, user == null ? "" : user.FullName, user == null ? "" : user.Type,
                user == null ? "" : user.Level, user == null ? "" : (user.Active ? "A" : "I"),
                user == null ? 0 : this.house.AccountsOf(user).Count(), "Stand-in trading servers", "", ""));
            if (status == 2 || status == 7)
            {
                peer.Send(Wire.Join(f[0], "0", "ipls", this.gateways()));
            }
            return session;
        }
    }
}
