/*
 * Holds the four values of a "cspr" request that ClientStockPositionRequest.MsgToString sends
 * under keys "0" to "3". The user account ID and sales ID are longs and start at 0. The sub-branch
 * and operation type are strings and start as null. Setting an ID to 0 therefore cannot be told
 * apart from never setting it.
 */
using System;

namespace JalsaNor.Code.Message.Trans.Request.Object
{
    public class ClientStockPositionRequestField
    {
        private long userAccountID;
        private String subBranch;
        private long salesID;
        private String operationType;

        public ClientStockPositionRequestField() {
        }

        public long GetUserAccountID() {
            return userAccountID;
        }

        public void SetUserAccountID(long userAccountID) {
            this.userAccountID = userAccountID;
        }

        public String GetSubBranch() {
            return subBranch;
        }

        public void SetSubBranch(String subBranch) {
            this.subBranch = subBranch;
        }

        public long GetSalesID() {
            return salesID;
        }

        public void SetSalesID(long salesID) {
            this.salesID = salesID;
        }

        public String GetOperationType() {
            return operationType;
        }

        public void SetOperationType(String operationType) {
            this.operationType = operationType;
        }
    }
}
