/*
 * Plain holder for one news item: its key, status, packet count and packet number, numeric ID,
 * date, time, category, subject, headline and content, each with its own getter and setter.
 * IQPlusNewsTable orders items by the key. It accepts an item only when its date text is today's
 * and its content passes a marker check. Nothing in this class validates any value.
 */
using System;

namespace JalsaNor.Code.Data.IQPlusNews
{
    public class IQPlusNewsData
    {
        /// <summary>
        /// Sort and lookup key in IQPlusNewsTable; adding an item whose key is already stored there
        /// replaces the earlier item.
        /// </summary>
        private string newsKey;
        private Int32 status;
        private Int32 numPacket;
        private Int32 packet;
        private Int64 newsId;
        /// <summary>
        /// The table compares this as plain text with today's local date formatted "yyyy-MM-dd", so
        /// a date in any other format is rejected.
        /// </summary>
        private string date;
        private string time;
        private string category;
        private string subject;
        private string headline;
        /// <summary>
        /// The table keeps the item only if this text contains a tab followed by "IQPlus," starting
        /// before index 100.
        /// </summary>
        private string content;
         

        public string GetNewsKey()
        {
            return newsKey;
        }
        public void SetNewsKey(string newsKey)
        {
            this.newsKey = newsKey;
        }

        public Int32 GetStatus()
        {
            return status;
        }
        public void SetStatus(Int32 status)
        {
            this.status = status;
        }

        public Int32 GetNumPacket()
        {
            return numPacket;
        }
        public void SetNumPacket(Int32 numPacket)
        {
            this.numPacket = numPacket;
        }

        public Int32 GetPacket()
        {
            return packet;
        }
        public void SetPacket(Int32 packet)
        {
            this.packet = packet;
        }

        public Int64 GetNewsId()
        {
            return newsId;
        }
        public void SetNewsId(Int64 newsId)
        {
            this.newsId = newsId;
        }

        public string GetDate()
        {
            return date;
        }
        public void SetDate(string date)
        {
            this.date = date;
        }

        public string GetTime()
        {
            return time;
        }
        public void SetTime(string time)
        {
            this.time = time;
        }

        public string GetCategory()
        {
            return category;
        }
        public void SetCategory(string category)
        {
            this.category = category;
        }

        public string GetSubject()
        {
            return subject;
        }
        public void SetSubject(string subject)
        {
            this.subject = subject;
        }

        public string GetHeadline()
        {
            return headline;
        }
        public void SetHeadline(string headline)
        {
            this.headline = headline;
        }

        public string GetContent()
        {
            return content;
        }
        public void SetContent(string content)
        {
            this.content = content;
        } 
    } 
}
