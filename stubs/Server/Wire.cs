// Stand-in servers: the line format the client speaks. Fields are split by '|'; a transaction
// body holds key/value pairs, 0x04 between pairs and 0x03 between key and value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace StandInServer
{
    public static class Wire
    {
        public const char Inter = '\u0004';
        public const char Inner = '\u0003';

        public static string Text(object value)
        {
            if (value is double)
            {
                return ((double)value).ToString("0.####", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }

        public static string Join(params object[] fields)
        {
            return string.Join("|", fields.Select(Text));
        }

        /// <summary>
        /// A keyed body whose keys are the positions of the values; a null value leaves its key out.
        /// </summary>
        public static string Keyed(params object[] values)
        {
            List<string> pairs = new List<string>();
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] != null)
                {
                    pairs.Add(i.ToString(CultureInfo.InvariantCulture) + Inner + Text(values[i]).Replace("|", ""));
                }
            }
            return string.Join(Inter.ToString(), pairs);
        }

        public static Dictionary<string, string> Body(string raw)
        {
            Dictionary<string, string> body = new Dictionary<string, string>();
            foreach (string pair in (raw ?? "").Split(Inter))
            {
                int at = pair.IndexOf(Inner);
                if (at > 0)
                {
                    body[pair.Substring(0, at)] = pair.Substring(at + 1);
                }
            }
            return body;
        }

        public static string Get(this Dictionary<string, string> body, string key)
        {
            string value;
            return body.TryGetValue(key, out value) ? value : "";
        }

        public static double Number(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }

    /// <summary>
    /// One connected client: lines in, lines out; writes from several threads are serialised.
    /// </summary>
    public class Peer
    {
        private readonly Stream stream;
        private readonly StreamReader reader;
        private readonly StreamWriter writer;

        public string Session { get; set; }
        public bool Closed { get; private set; }
        public readonly Dictionary<string, string> Subscriptions = new Dictionary<string, string>();

        public Peer(Stream stream)
        {
            this.stream = stream;
            this.reader = new StreamReader(stream, Encoding.ASCII);
            this.writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\n", AutoFlush = true };
        }

        public string ReadLine()
        {
            try
            {
                return this.Closed ? null : this.reader.ReadLine();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void Send(string line)
        {
            lock (this.writer)
            {
                try
                {
                    if (!this.Closed)
                    {
                        this.writer.WriteLine(line);
                    }
                }
                catch (Exception)
                {
                    this.Close();
                }
            }
        }

        public void Close()
        {
            this.Closed = true;
            this.stream.Close();
        }
    }
}
