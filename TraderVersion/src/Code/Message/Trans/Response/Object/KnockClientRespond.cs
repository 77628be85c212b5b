/*
 * Fills a knock-client response by copying elements 1 and 2 of the split message into MsgRef and
 * MsgDesc, with no header parsing; arrays shorter than three entries throw.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class KnockClientRespond : TransactionMessage
    {
        #region Get/Set
        public string MsgRef { get; set; }

        public string MsgDesc { get; set; }
        #endregion

        #region Method
        public override bool AssignValue(string[] arrData)
        {
            this.MsgRef = arrData[1];
            this.MsgDesc = arrData[2];
            return true;
        }
        #endregion
    }
}
