/*
 * Holds the string codes "0", "1" and "2" for the offline, online and break server states.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class TsServerStatus
    {
        public const String OFFLINE = "0";
        public const String ONLINE = "1";
        public const String BREAK = "2";
    }
}
