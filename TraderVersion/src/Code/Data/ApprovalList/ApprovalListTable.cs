/*
 * Keeps one shared, in-memory table of order-approval responses keyed by order ID.
 * UpdateListOrderApproval removes the entry when a response is flagged DELETE and otherwise
 * inserts or replaces it. GetOrderApprovalListDict hands the table to readers.
 */
using System.Collections.Generic;
using TraderVersion.Code.Message.Trans.Response.Object;
using static TraderVersion.Code.Message.Trans.TransactionMessage;

namespace TraderVersion.Code.Data.ApprovalList
{
    public class ApprovalListTable
    {
        public static ApprovalListTable cls;
        /// <summary>
        /// Created on first access, then reused.
        /// </summary>
        public static ApprovalListTable Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new ApprovalListTable();
                }
                return cls;
            }
        }

        private Dictionary<long, OrderApprovalListRespond> listOrderApprov = new Dictionary<long, OrderApprovalListRespond>();

        private ApprovalListTable()
        {
        }

        public void UpdateListOrderApproval(OrderApprovalListRespond data)
        {
            if (data.GetResponseType() == ResponseFlagType.DELETE)
            {
                DeleteData(data);
            }
            else
            {
                UpdateData(data);
            }
        }

        public void UpdateData(OrderApprovalListRespond data)
        {
            // Indexer assignment replaces any entry with the same order ID, so a repeated response
            // overwrites the earlier one instead of throwing as Add would.
            listOrderApprov[data.GetFieldData().GetOrderID()] = data;
        }

        public void DeleteData(OrderApprovalListRespond data)
        {
            // Removing an ID that is not present leaves the table unchanged.
            listOrderApprov.Remove(data.GetFieldData().GetOrderID());
        }

        public Dictionary<long, OrderApprovalListRespond> GetOrderApprovalListDict()
        {
            // Returns the live dictionary, so callers see later updates, and any change they make
            // alters the table.
            return listOrderApprov;
        }
    }
}
