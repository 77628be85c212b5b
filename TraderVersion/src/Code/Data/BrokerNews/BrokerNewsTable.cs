/*
 * Keeps news items and announcements in two SortedDictionary maps keyed by the news ID as a
 * string, inside one lazily created shared instance. A third map of server messages is reachable
 * only through GetMessageList. Lookups are by type, by position within the news map, or by integer
 * ID.
 */
using System;
using System.Collections.Generic;

using TraderVersion.Code.Message.Trans.Response.Object;

namespace TraderVersion.Code.Data.BrokerNews
{
    public class BrokerNewsTable
    {
        public static BrokerNewsTable cls;

        public static BrokerNewsTable Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new BrokerNewsTable();
                }
                return cls;
            }
        }

        /// <summary>
        /// String keys are ordered by the default comparer, not numerically, so IDs 9 and 10 are
        /// held as "10" then "9".
        /// </summary>
        private SortedDictionary<String, BrokerNewsData> htBrokerNews = new SortedDictionary<String, BrokerNewsData>();
        private SortedDictionary<String, BrokerNewsData> htAnnouncement = new SortedDictionary<String, BrokerNewsData>();
        private SortedDictionary<String, MessageFromTsServer> htMessageFromTS = new SortedDictionary<string, MessageFromTsServer>();

        private BrokerNewsTable()
        {
        }

        /// <summary>
        /// An item with the same ID and type replaces the earlier one.
        /// </summary>
        public void AddBrokerNews(BrokerNewsData brokerNewsData)
        {
            if (brokerNewsData.GetNewsType().Equals("n"))
            {
                htBrokerNews[brokerNewsData.GetNewsID().ToString()] = brokerNewsData;
            }
            else
            {
                htAnnouncement[brokerNewsData.GetNewsID().ToString()] = brokerNewsData;
            }
        }

        /// <summary>
        /// Removes the ID from both maps, since the caller does not say which one holds it.
        /// </summary>
        public void RemoveBrokerNews(String newsID)
        {
            htBrokerNews.Remove(newsID);
            htAnnouncement.Remove(newsID);
        }

        public void ClearTable()
        {
            htBrokerNews.Clear();
            htAnnouncement.Clear();
        }

        /// <summary>
        /// Returns the live map, so caller changes alter this table; any type other than "n"
        /// selects the announcements.
        /// </summary>
        public SortedDictionary<String, BrokerNewsData> GetBrokerList(String tipe)
        {
            if (tipe == "n")
            {
                return htBrokerNews;
            }
            else
            {
                return htAnnouncement;
            }
        }

        public SortedDictionary<String, MessageFromTsServer> GetMessageList()
        {
            return htMessageFromTS;
        }

        /// <summary>
        /// Walks only the news map in key order and returns the item at that position, or null when
        /// the index is out of range or negative.
        /// </summary>
        public BrokerNewsData GetBrokerList(int index)
        {
            Int32 count = 0;
            foreach (KeyValuePair<String, BrokerNewsData> kvp in htBrokerNews)
            {
                if (count == index)
                {
                    return kvp.Value;
                }
                count++;
            }

            return null;
        }

        /// <summary>
        /// Scans for the integer ID instead of looking up the string key, so each call costs one
        /// pass; returns null when no item matches.
        /// </summary>
        public BrokerNewsData GetBrokerList(String tipe, int newsID)
        {
            if (tipe == "n")
            {
                foreach (KeyValuePair<String, BrokerNewsData> kvp in htBrokerNews)
                {
                    BrokerNewsData brokerNewsData = (BrokerNewsData)kvp.Value;
                    if (brokerNewsData.GetNewsID() == newsID)
                    {
                        return brokerNewsData;
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<String, BrokerNewsData> kvp in htAnnouncement)
                {
                    BrokerNewsData brokerNewsData = (BrokerNewsData)kvp.Value;
                    if (brokerNewsData.GetNewsID() == newsID)
                    {
                        return brokerNewsData;
                    }
                }
            }
            return null;
        }
    }
}
