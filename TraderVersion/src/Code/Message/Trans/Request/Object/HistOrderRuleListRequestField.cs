/*
 * Holds the order rule ID and order date of a "horl" request as plain strings.
 * HistOrderRuleListRequest.ParseField fills them from keys "0" and "1", and MsgToString sends them
 * under the same keys; both are null until set.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class HistOrderRuleListRequestField
    {
        private String orderRuleID;
        private String orderDate;

        public HistOrderRuleListRequestField() {
        }

        public String GetOrderRuleID() {
            return orderRuleID;
        }

        public void SetOrderRuleID(String orderRuleID) {
            this.orderRuleID = orderRuleID;
        }

        public String GetOrderDate() {
            return orderDate;
        }

        public void SetOrderDate(String orderDate) {
            this.orderDate = orderDate;
        }
    }
}
