/*
 * Holds the stock code and the from and to dates of an "hrlx" request, which
 * HistOrderRuleRequest.MsgToString sends under keys "0", "1" and "2". All three are strings with
 * no format checks, and each is null until set.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class HistOrderRuleRequestField
    {
        private String stock;
        private String fromDate;
        private String toDate;

        public HistOrderRuleRequestField() {
        }

        public String GetStock() {
            return stock;
        }

        public void SetStock(String stock) {
            this.stock = stock;
        }

        public String GetFromDate() {
            return fromDate;
        }

        public void SetFromDate(String fromDate) {
            this.fromDate = fromDate;
        }

        public String GetToDate() {
            return toDate;
        }

        public void SetToDate(String toDate) {
            this.toDate = toDate;
        }
    }
}
