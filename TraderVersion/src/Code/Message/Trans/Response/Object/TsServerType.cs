/*
 * Two-letter string constants, one for each of four server kinds, in a class that holds no state.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class TsServerType
    {
        public const String SERVER_MARTINS = "MI";
        public const String SERVER_JATS = "JT";
        public const String SERVER_TS = "TS";
        public const String SERVER_TRADING = "TD";
    }
}
