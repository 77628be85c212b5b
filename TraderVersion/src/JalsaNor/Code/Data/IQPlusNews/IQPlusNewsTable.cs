/*
 * Keeps today's news items in a SortedDictionary keyed by news key, behind a single instance
 * created on first access. AddIQPlusNews filters what gets in. Readers get either the stored
 * dictionary itself or the item at a given position in key order.
 */
using System;
using System.Collections.Generic;

namespace JalsaNor.Code.Data.IQPlusNews
{
    public class IQPlusNewsTable
    {
        public static IQPlusNewsTable cls;
        public static IQPlusNewsTable Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new IQPlusNewsTable();
                }
                return IQPlusNewsTable.cls;
            }
        }
        private SortedDictionary<string, IQPlusNewsData> htIQPlusNews = new SortedDictionary<string, IQPlusNewsData>();

        private IQPlusNewsTable()
        {

        }

        public void AddIQPlusNews(IQPlusNewsData newsData)
        {
            // DateTime.Now gives the local date, so an item dated any other day is dropped without
            // notice, as is one with a null date or content that fails the check.
            string dt =  DateTime.Now.ToString("yyyy-MM-dd");
            if (newsData.GetDate() != null && (newsData.GetDate()) == (dt) && IsIQPlusNormalContent(newsData.GetContent()))
            {
                htIQPlusNews[newsData.GetNewsKey()] = newsData;
            }
        }
        /// <summary>
        /// Looks for the marker within the first 100 characters: "\tIQPlus," found at index 3
        /// passes, at index 150 fails, and null or empty content fails.
        /// </summary>
        private bool IsIQPlusNormalContent(string zContent)
        {
            if (string.IsNullOrEmpty(zContent))
            {
                return false;
            }
            int i = zContent.IndexOf("\tIQPlus,");
            if (i >= 0 && i < 100)
            {
                return true;
            }
            return false;
        }

        public void RemoveIQPlusNews(string newKey)
        {
            htIQPlusNews.Remove(newKey);
        }

        public void ClearTable()
        {
            htIQPlusNews.Clear();
        }
        /// <summary>
        /// Returns the table's own dictionary, not a copy, so changes made through it, and later
        /// adds, are seen by every holder.
        /// </summary>
        public SortedDictionary<string, IQPlusNewsData>  GetIQPlusNewsList()
        {
            try
            {
                return htIQPlusNews;
            }
            catch 
            {

                return new SortedDictionary<string, IQPlusNewsData>();
            }
        }

        /// <summary>
        /// Walks entries in key order and returns the value at the zero-based index, or null for a
        /// negative or too-large index; the cost grows with the index.
        /// </summary>
        public IQPlusNewsData GetIQPlusNewsList(int index)
        {
            int i = 0;
            foreach (KeyValuePair<string, IQPlusNewsData> entry in htIQPlusNews)
            {
                if (i == index)
                {
                   return entry.Value;  
                }
                i++;
            }
            return null;
        }
    } 
}
