/*
 * Accumulates key-value pairs into one string, joining key and value with the inner separator and
 * pairs with the inter separator.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Util
{
    public class MsgFieldBuilder
    {
        private string innerSeparator;
        private string interSeparator;
        private string message = null;

        /// <summary>
        /// The arguments come inter first, then inner.
        /// </summary>
        public MsgFieldBuilder(string _interSeparator, string _innerSeparator)
        {
            innerSeparator = _innerSeparator;
            interSeparator = _interSeparator;
        }

        public void AddData(string key, Object data)
        {
            // With inter "|" and inner "=", pairs id/5 and n/x converting to "5" and "x" yield
            // "id=5|n=x". ToString returns null until the first pair.
            string msg = key + innerSeparator + StringUtil.ToString(data);
            if(message == null)
            {
                message = msg;
            }
            else
            {
                message = message + interSeparator + msg;
            }
        }

        public override string ToString()
        {
            return message;
        }
    }
}
