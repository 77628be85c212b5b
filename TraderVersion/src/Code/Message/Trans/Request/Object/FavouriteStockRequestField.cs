/*
 * Holds the group name, stock group and operation type of a "stkg" request.
 * FavouriteStockRequest.ParseField sets them from keys "0" to "2", and MsgToString sends them
 * under the same keys. All three are strings, none is checked, and each is null until set.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class FavouriteStockRequestField
    {
        private String groupName;
        private String stockGroup;
        private String operationType;

        public FavouriteStockRequestField() {
        }

        public String GetGroupName() {
            return groupName;
        }

        public void SetGroupName(String groupName) {
            this.groupName = groupName;
        }

        public String GetStockGroup() {
            return stockGroup;
        }

        public void SetStockGroup(String stockGroup) {
            this.stockGroup = stockGroup;
        }

        public String GetOperationType() {
            return operationType;
        }

        public void SetOperationType(String operationType) {
            this.operationType = operationType;
        }
    }
}
