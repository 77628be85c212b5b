/*
 * Keeps at most one LinkData per LinkTypeURL behind a single instance created on first access. It
 * is updated from link responses and read one entry at a time or as a list. Every access to the
 * map, reads included, locks on the map itself.
 */
using System.Collections.Generic;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Message.Trans.Response.Object; 

namespace TraderVersion.Code.Data.Link
{
    public class LinkTable
    {
        public static LinkTable cls;
        public static LinkTable Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new LinkTable();
                }
                return LinkTable.cls;
            }
        }

        private Dictionary<LinkTypeURL, LinkData> dictLinkData 
            = new Dictionary<LinkTypeURL, LinkData>();

        private LinkTable()
        {}

        /// <summary>
        /// Ignores a null response or one without field data. A DELETE response removes the entry
        /// for its URL type, doing nothing if that type is absent. Any other response builds a new
        /// LinkData that replaces the entry for its type.
        /// </summary>
        public void UpdateData(LinkRespond linkRes)
        {
            if(linkRes != null && linkRes.GetFieldData()!=null)
            {
                lock(dictLinkData) 
                {
                    if (linkRes.GetResponseType() == TraderVersion.Code.Message.Trans.TransactionMessage.ResponseFlagType.DELETE)
                    {
                        dictLinkData.Remove(linkRes.GetFieldData().GetURLType());
                        return;
                    }

                    LinkData newData = new LinkData(linkRes.GetFieldData());
                    dictLinkData[newData.Urltype] = newData;
                }
            }
        }

        public void Clear()
        {
            lock (dictLinkData)
            {
                dictLinkData.Clear();
            }
        }

        /// <summary>
        /// Returns null when the type is absent, because TryGetValue overwrites the initial value.
        /// This read takes the lock.
        /// </summary>
        public LinkData GetLinkData(LinkTypeURL linktypeurl)
        {
            LinkData linkdata = new LinkData();
            lock (dictLinkData)
            {
                dictLinkData.TryGetValue(linktypeurl, out linkdata);
            }
            return linkdata;
        }

        public List<LinkData> ToList()
        {
            List<LinkData> list = new List<LinkData>();
            lock (dictLinkData)
            {
                // The list is filled inside the lock, so callers get a snapshot that later updates
                // do not change, though the LinkData objects are shared.
                list = new List<LinkData>(dictLinkData.Values);
            }
            return list;
           
        }

    }
}
