using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using TraderVersion.Code.Consts;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Utililty
{
    /// <summary>
    /// Small helpers shared by the messages and the forms: message references, local machine
    /// facts, number casts and the first default workspace.
    /// </summary>
    public class AppUtil
    {
        private static long lastNumber = DateTime.Now.Ticks;

        /// <summary>
        /// A reference for an outgoing message, unique within this process; the gateways echo it
        /// in their reply.
        /// </summary>
        public static string GenerateNumber()
        {
            return Interlocked.Increment(ref lastNumber).ToString();
        }

        public static string CastNullToEmptyString(string str)
        {
            return StringUtil.CastToString(str);
        }

        public static long RoundLong(double value)
        {
            return (long)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Reads a cell value or label text as a number in the invariant culture; anything
        /// unreadable gives 0.
        /// </summary>
        public static double ToDouble(object value)
        {
            return StringUtil.ToDouble(StringUtil.ToString(value));
        }

        /// <summary>
        /// The first IPv4 address of an interface that is up, or "" when there is none.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            IPAddress address = GetAddresses().FirstOrDefault(a => !IPAddress.IsLoopback(a));
            return address == null ? "" : address.ToString();
        }

        /// <summary>
        /// The first address of this machine that is not private, loopback or link-local, or ""
        /// when the machine sits behind a private network. No outside service is asked.
        /// </summary>
        public static string GetCurrentPublicIP()
        {
            IPAddress address = GetAddresses().FirstOrDefault(a => !IsPrivate(a));
            return address == null ? "" : address.ToString();
        }

        public static string GetComputerInfo()
        {
            return StringUtil.ReplacePipeLine(Environment.MachineName + ";" + Environment.UserName + ";" + Environment.OSVersion);
        }

        /// <summary>
        /// The first default workspace with the four order book windows set to the given stocks,
        /// in the order they appear.
        /// </summary>
        public static string GetStringXMLWorkspace1(string stock1, string stock2, string stock3, string stock4)
        {
            string[] stocks = new string[] { stock1, stock2, stock3, stock4 };
            XDocument workspace = XDocument.Parse(AppConst.DEFAULT_WORKSPACE_1);
            int i = 0;
            foreach (XElement stock in workspace.Descendants(XmlConst.XML_WORKSPACE_FORM_DICT_FILTER_STOCK)
                .Where(s => ((string)s.Parent.Parent.Attribute(XmlConst.XML_WORKSPACE_FORM_TYPE)).EndsWith(".FrmBidOffer")))
            {
                if (i < stocks.Length)
                {
                    stock.Value = CastNullToEmptyString(stocks[i++]);
                }
            }
            return workspace.ToString();
        }

        private static IPAddress[] GetAddresses()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(u => u.Address)
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork)
                .ToArray();
        }

        private static bool IsPrivate(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return b[0] == 10 || b[0] == 127 || (b[0] == 172 && b[1] >= 16 && b[1] < 32)
                || (b[0] == 192 && b[1] == 168) || (b[0] == 169 && b[1] == 254);
        }
    }
}
