/*
 * Holds the reference, type and command header fields shared by market messages, and fills them
 * from the first three elements of a split message line.
 */
using System;

namespace TraderVersion.Message.Market
{
    public class MarketMessage
    {
        private String msgRef;
        private String msgType;
        private String msgCommand;

        public String GetMsgRef() {
            return msgRef;
        }

        public void SetMsgRef(String msgRef) {
            this.msgRef = msgRef;
        }
        
        public String GetMsgType() {
            return msgType;
        }

        public void SetMsgType(String msgType) {
            this.msgType = msgType;
        }

        public String GetMsgCommand() {
            return msgCommand;
        }

        public void SetMsgCommand(String msgCommand) {
            this.msgCommand = msgCommand;
        }

        /// <summary>
        /// arrData must have at least three elements. Element 0 is the reference, 1 is the type and
        /// 2 is the command. A shorter array throws IndexOutOfRangeException.
        /// </summary>
        protected void AssignHeaderValue(String[] arrData) {
            SetMsgRef(arrData[0]);
            SetMsgType(arrData[1]);
            SetMsgCommand(arrData[2]);
        }

        /// <summary>
        /// Fills the message from a split line; each reply class reads its own fields.
        /// </summary>
        public virtual bool AssignValue(String[] arrData) {
            // The base version only reads the header and reports success.
            AssignHeaderValue(arrData);
            return true;
        }

        /// <summary>
        /// The type starts as "1" until AssignValue overwrites it from arrData[1].
        /// </summary>
        public MarketMessage() {
            SetMsgType("1");
        }

    }
}
