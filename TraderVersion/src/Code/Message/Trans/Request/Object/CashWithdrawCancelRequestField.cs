/*
 * Holds the single withdrawal ID that a cancel request sends as key 0.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class CashWithdrawCancelRequestField
    {
        public String CashWithdrawID
        {
            get;
            set;
        }
    }
}
