/*
 * Keeps one lazily created shared instance, reached through Instance and built by a private
 * constructor, which owns a private Hashtable named UserAccountGroup.
 */
using System.Collections;

namespace TraderVersion.Code.Data.User
{
    public class UserAccountTable
    {
        public static UserAccountTable cls;

        public static UserAccountTable Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new UserAccountTable();
                }

                return cls;
            }
        }

        Hashtable UserAccountGroup = new Hashtable();

        private UserAccountTable()
        {

        }
    }
}
