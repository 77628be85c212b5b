/*
 * Holds the order ID of an "odrz" request as a long. It is 0 until set, and MsgToString sends
 * whatever value is stored.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class NormalizeOrderStatusRequestField
    {
        private long orderId;

        public NormalizeOrderStatusRequestField() {
        }

        public long GetOrderId() {
            return orderId;
        }

        public void SetOrderId(long orderId) {
            this.orderId = orderId;
        }
    }
}
