/*
 * Holds one broker news item parsed from a split market message. AssignValue passes the whole
 * field array to the inherited header step, then copies the news type, numeric ID, date, time,
 * headline and content from positions 3 through 8 into the private fields, and callers read them
 * back through the getters.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Market.Response.Object
{
    public class BrokerNewsRespond : TraderVersion.Message.Market.MarketMessage
    {
        private string newsType;
        private int newsID;
        private string date;
        private string time;
        private string headline;
        private string content;

        public int GetNewsID()
        {
            return this.newsID;
        }
        public void SetNewsID(int newsID)
        {
            this.newsID = newsID;
        }

        public string GetDate()
        {
            return this.date;
        }
        public void SetDate(string date)
        {
            this.date = date;
        }

        public string GetTime()
        {
            return this.time;
        }
        public void SetTime(string time)
        {
            this.time = time;
        }

        public string GetHeadline()
        {
            return this.headline;
        }
        public void SetHeadline(string headline)
        {
            this.headline = headline;
        }

        public string GetContent()
        {
            return this.content;
        }
        public void SetContent(string content)
        {
            this.content = content;
        }

        public string GetNewsType()
        {
            return newsType;
        }

        public void SetNewsType(string newsType)
        {
            this.newsType = newsType;
        }


        /// <summary>
        /// Expects at least nine elements because index 8 is read; a shorter array throws
        /// IndexOutOfRangeException partway through, with the fields before the bad index already
        /// set. Only the ID is converted, through StringUtil.ToInt; date and time stay as raw
        /// strings. Returns true on every path that completes.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            this.SetNewsType(arrData[3]);
            this.SetNewsID(StringUtil.ToInt(arrData[4]));
            this.SetDate(arrData[5]);
            this.SetTime(arrData[6]);
            this.SetHeadline(arrData[7]);
            this.SetContent(arrData[8]);
            return true;
        }

        public BrokerNewsRespond()
            : base()
        {

        }
    }
}
