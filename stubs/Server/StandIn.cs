// Stand-in trading servers: starts the login center, the market and transaction gateways and the
// index feed on 127.0.0.1 from one seed folder and one set of settings.
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace StandInServer
{
    public class StandIn
    {
        private LoginCenter login;
        private MarketGateway market;
        private TransactionGateway transaction;
        private IndexFeed feed;

        public int LoginPort
        {
            get { return this.login.Port; }
        }

        public int MarketPort
        {
            get { return this.market.Port; }
        }

        public int TransactionPort
        {
            get { return this.transaction.Port; }
        }

        public int FeedPort
        {
            get { return this.feed.Port; }
        }

        /// <summary>
        /// Settings: seed (folder), certificate (PFX file) and password, login, market, transaction
        /// and feed ports (0 picks a free one), ping (milliseconds), version, mock (true/false).
        /// </summary>
        public void Start(Dictionary<string, string> settings)
        {
            Seed seed = new Seed(settings.Get("seed"));
            House house = new House(seed, new Exchange(seed));
            int ping = int.Parse(settings.Get("ping"));
            this.feed = new IndexFeed(seed.Table("world"));
            this.market = new MarketGateway(house, seed, () => "http://127.0.0.1:" + this.FeedPort, ping);
            this.transaction = new TransactionGateway(house, seed, this.market, () => "http://127.0.0.1:" + this.FeedPort, ping);
            this.login = new LoginCenter(house, new X509Certificate2(settings.Get("certificate"), settings.Get("password")),
                () => "127.0.0.1:" + this.TransactionPort + "|127.0.0.1:" + this.MarketPort, settings.Get("version"), settings.Get("mock") == "true");
            this.feed.Start(int.Parse(settings.Get("feed")));
            this.market.Begin(int.Parse(settings.Get("market")));
            this.transaction.Begin(int.Parse(settings.Get("transaction")));
            this.login.Start(int.Parse(settings.Get("login")));
        }

        public void Stop()
        {
            this.login.Stop();
            this.market.Stop();
            this.transaction.Stop();
            this.feed.Stop();
        }
    }
}
