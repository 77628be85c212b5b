/*
 * Downloads a JSON feed from the URL in AppConfig.ConfigFeed and returns it either as a raw JArray
 * or as a list of IndexApiObject. Each public method calls GetData itself, so every call is a
 * separate download. A failed download becomes null in GetAPIData but an empty list in
 * GetAPIObjectData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TraderVersion.Code.Config;
using TraderVersion.Utililty;

namespace JalsaNor.Code.Utility.Helper
{
    public class IndexApiObject 
    {
        public string S { get; set; }
        public double N { get; set; }
        public double U1 { get; set; }
        public double U2 { get; set; }
        public string TT { get; set; }
        public string GG { get; set; }
        public string CC { get; set; }
        public int OType { get; set; }
    }

    public class APIHelper
    {
        /// <summary>
        /// Waits at most 5000 ms for the response and decompresses gzip or deflate bodies. Any
        /// exception is logged and turned into a null result instead of being thrown.
        /// </summary>
        string GetData()
        {
            try
            {
                HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(AppConfig.ConfigFeed.URL);
                webReq.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                webReq.Timeout = 5000;

                using (HttpWebResponse resp = (HttpWebResponse)webReq.GetResponse())
                    using (Stream stream = resp.GetResponseStream())
                        using (StreamReader rd = new StreamReader(stream))
                            return rd.ReadToEnd();
            }
            catch (Exception ex)
            {
                 AppLogger.Instance.AddLog("ERROR-Application", "LoadApiCurrency GetData Exception : " + ex.Message);
                 return null;
            }
        }

        public JArray GetAPIData()
        {
            string result = this.GetData();
            if (!string.IsNullOrEmpty(result))
            {
                // The body must be a JSON array at the top level, because any other shape makes
                // this cast throw.
                return (JArray)JsonConvert.DeserializeObject(result);
            }
            return null;
        }

        public List<IndexApiObject> GetAPIObjectData()
        {
            List<IndexApiObject> list = new List<IndexApiObject>();
            string result = this.GetData();
            if (!string.IsNullOrEmpty(result))
            {
                JArray array = (JArray)JsonConvert.DeserializeObject(result);
                for (int i = 0; i < array.Count; i++)
                {
                    // Each element is read through the keys s, n, u1, u2, tt, gg and cc, so each
                    // of these keys must be present.
                    JToken token = array[i];
                    string s = token["s"].ToString();
                    string n = token["n"].ToString();
                    string u1 = token["u1"].ToString();
                    string u2 = token["u2"].ToString();
                    string tt = token["tt"].ToString();
                    string gg = token["gg"].ToString();
                    string cc = token["cc"].ToString();
                    // A "-" anywhere after the first character of s sets OType to 1 and leaves n
                    // unscaled; otherwise n is divided by 1000 and OType is 0. Example: s "ABC"
                    // with n "12345" gives N 12.345, while "AB-C" with n "12.5" gives N 12.5.
                    list.Add(new IndexApiObject
                    {
                        S = s,
                        N = StringUtil.ToDouble(n) / ((s.IndexOf("-") > 0)?1.0 : 1000.0),
                        U1 = StringUtil.ToDouble(u1),
                        U2 = StringUtil.ToDouble(u2),
                        TT = tt,
                        GG = gg,
                        CC = cc,
                        OType = (s.IndexOf("-") > 0) ? 1 : 0
                    });
                }
            }
            return list;
        }
    }
}
