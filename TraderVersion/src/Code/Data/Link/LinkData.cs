/*
 * Holds one link entry: its URL type, display name and URL. It is filled either through the
 * properties or by copying from a LinkRespondField in the second constructor. LinkTable keeps
 * these keyed by Urltype, one per type.
 */
using TraderVersion.Code.Consts;
using TraderVersion.Code.Message.Trans.Response.Object;

namespace TraderVersion.Code.Data.Link
{
    public class LinkData
    {
        private LinkTypeURL urltype;
        private string urlname;
        private string url;

        public LinkTypeURL Urltype
        {
            get { return urltype; }
            set { urltype = value; }
        }
        
        public string Urlname
        {
            get { return urlname; }
            set { urlname = value; }
        }
        
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        public LinkData()
        {}

        public LinkData(LinkRespondField field)
        {
            urltype = field.GetURLType();
            urlname = field.GetURLName();
            url = field.GetURL();
        }
    }
} 
