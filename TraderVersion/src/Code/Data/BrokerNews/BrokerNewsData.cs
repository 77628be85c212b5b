/*
 * Holds one news item: its type, integer ID, date and time strings, headline and content.
 * BrokerNewsTable files items by type and keys them by the ID.
 */
using System;

namespace TraderVersion.Code.Data.BrokerNews
{
    public class BrokerNewsData
    {
        /// <summary>
        /// AddBrokerNews calls Equals on this value, so it must be set before an item is added; "n"
        /// files the item as news and any other value as an announcement.
        /// </summary>
        String newsType;
        /// <summary>
        /// Stays 0 until set, and items left at 0 share the table key "0".
        /// </summary>
        int newsID;
        String date;
        String time;
        String headline;
        String content;

        public Int32 GetNewsID()
        {
            return newsID;
        }

        public void SetNewsID(Int32 newsID)
        {
            this.newsID = newsID;
        }

        public String GetDate()
        {
            return date;
        }

        public void SetDate(String date)
        {
            this.date = date;
        }

        public String GetTime()
        {
            return time;
        }

        public void SetTime(String time)
        {
            this.time = time;
        }

        public String GetHeadline()
        {
            return headline;
        }

        public void SetHeadline(String headline)
        {
            this.headline = headline;
        }

        public String GetContent()
        {
            return content;
        }

        public void SetContent(String content)
        {
            this.content = content;
        }

        public String GetNewsType()
        {
            return newsType;
        }

        public void SetNewsType(String newsType)
        {
            this.newsType = newsType;
        }
    }
}
