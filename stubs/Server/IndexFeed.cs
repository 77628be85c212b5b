// Stand-in for the index and currency web feed the client reads over HTTP: a JSON array built from
// the seed's world indices and exchange rates, and plain pages for the links the gateway hands out.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace StandInServer
{
    public class IndexFeed : Listener
    {
        private readonly List<Row> world;

        public IndexFeed(List<Row> world)
        {
            this.world = world;
        }

        /// <summary>
        /// Indices carry their value times 1000, currency pairs (a '-' inside the symbol) their rate.
        /// </summary>
        public string Json()
        {
            return "[" + string.Join(",", this.world.Select(w =>
            {
                double value = w.Number("value");
                double change = w.Number("change");
                double before = value - change;
                string n = w["symbol"].IndexOf('-') > 0 ? Wire.Text(value) : Wire.Text(System.Math.Round(value * 1000));
                string percent = Wire.Text(before == 0 ? 0 : System.Math.Round(change * 100 / before, 2));
                return string.Format(CultureInfo.InvariantCulture, "{{\"s\":\"{0}\",\"n\":\"{1}\",\"u1\":\"{2}\",\"u2\":\"{3}\",\"tt\":\"{4}\",\"gg\":\"{5}\",\"cc\":\"{6}\"}}",
                    w["symbol"], n, Wire.Text(change), percent, w["time"], w["symbol"].IndexOf('-') > 0 ? "currency" : "index", w["country"]);
            })) + "]";
        }

        protected override void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
            }
            string path = request.Length > 1 ? request[1] : "/";
            bool feed = path.StartsWith("/j.php");
            byte[] body = Encoding.UTF8.GetBytes(feed ? this.Json() : "<html><body>Stand-in page " + path.Replace("<", "") + "</body></html>");
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: " + (feed ? "application/json" : "text/html")
                + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }
    }
}
