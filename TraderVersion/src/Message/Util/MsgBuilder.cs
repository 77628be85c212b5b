/*
 * Accumulates values into one string, converting each with StringUtil.ToString and placing the
 * separator between items.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Util
{
    public class MsgBuilder
    {
        private string separator;
        private string message = null;

        public MsgBuilder(string _separator)
        {
            separator = _separator;
        }

        public void AddData(Object data)
        {
            string msg = StringUtil.ToString(data);
            // Until the first AddData, message is null, so ToString returns null. The first item
            // gets no leading separator: items "a" and "b" with "|" give "a|b".
            if (message == null)
            {
                message = msg;
            }
            else
            {
                message = message + separator + msg;
            }
        }

        public override string ToString()
        {
            return message;
        }
    }
}
