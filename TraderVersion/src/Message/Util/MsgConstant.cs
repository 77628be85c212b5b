using TraderVersion.Consts;

namespace TraderVersion.Message.Util
{
    /// <summary>
    /// The separators of a keyed message body under the names the cash and advertising requests
    /// use: FS between fields, GS between a key and its value.
    /// </summary>
    public class MsgConstant
    {
        public const char FS = MsgConst.MESSAGE_TRANS_INTER_FIELD_SPEARATOR;
        public const char GS = MsgConst.MESSAGE_TRANS_INNER_FIELD_SPEARATOR;
    }

    /// <summary>
    /// The message separators under the names the PIN2 and portfolio replies use. MSGTX_DELIMITER
    /// splits the T0, T1 and T2 account movements inside one field value.
    /// </summary>
    public class MsgHelper
    {
        public const string MSG_DELIMITER = MsgConst.MESSAGE_MAIN_SEPARATOR;
        public const char MSGFIELD_DELIMITER = MsgConst.MESSAGE_TRANS_INTER_FIELD_SPEARATOR;
        public const char MSGSUB_DELIMITER = MsgConst.MESSAGE_TRANS_INNER_FIELD_SPEARATOR;
        public const char MSGTX_DELIMITER = ';';
    }
}
