/*
 * Holds order-list filter criteria as plain properties and renders them as a readable summary in
 * ToString. Only criteria that are set become conditions, and they are joined with the name of
 * FilterOperator, which is OR unless a caller changes it. For example, Stock "ABC" and Side BUY
 * under OR give " Filter :  (Stock = ABC) OR (Side = B) ". With no conditions the result is just "
 * Filter : ".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TraderVersion.Code.Message.Trans.Filter
{
    public class OrderListFilter
    {
        private FilterOP filterOperator;
        private string stock;
        private double price;
        private string client;
        private string execuser;
        private string orderId;
        private string board;
        private int side; // 1 = Buy, 2 = Sell        
        private string jatsOrderID;
        private string approvedBy;
        private string salesPersonId;
        /// <summary>
        /// Starts as an empty list, not null. ToString reads its Count, so a caller must not assign
        /// null through Status.
        /// </summary>
        private List<String> status = new List<String>();

        public FilterOP FilterOperator
        {
            get { return filterOperator; }
            set { filterOperator = value; }
        }

        public string Stock
        {
            get { return stock; }
            set { stock = value; }
        }

        public double Price
        {
            get { return price; }
            set { price = value; }
        }

        public string Client
        {
            get { return client; }
            set { client = value; }
        }

        public string Execuser
        {
            get { return execuser; }
            set { execuser = value; }
        }

        public string OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        public string Board
        {
            get { return board; }
            set { board = value; }
        }

        public int Side
        {
            get { return side; }
            set { side = value; }
        }

        public string JatsOrderID
        {
            get { return jatsOrderID; }
            set { jatsOrderID = value; }
        }

        public string ApprovedBy
        {
            get { return approvedBy; }
            set { approvedBy = value; }
        }
        
        public string SalesPersonId
        {
            get { return salesPersonId; }
            set { salesPersonId = value; }
        }

        public List<String> Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Only the operator gets a default here; every other criterion starts at its type default,
        /// with Side at 0.
        /// </summary>
        public OrderListFilter()
        {
            FilterOperator = FilterOP.OR;            
        }

        public override string ToString()
        {
            string filterMessage = " Filter : ";

            List<string> conditions = new List<string>();

            if (!string.IsNullOrEmpty(Stock))
            {
                conditions.Add(" (Stock = " + Stock + ") ");
            }
            // Any Side other than ALL adds a condition, and any value other than BUY prints as S,
            // not only SELL.
            if (Side != (int)Code.Constant.TransactionConstant.Side.ALL)
            {
                string buySell = Side == (int)Code.Constant.TransactionConstant.Side.BUY ? "B" : "S";
                conditions.Add(" (Side = " + buySell + ") ");
            }
            if (!string.IsNullOrEmpty(JatsOrderID))
            {
                conditions.Add(" (JATS OrderID = " + JatsOrderID + ") ");
            }
            if (!string.IsNullOrEmpty(Client))
            {
                conditions.Add(" (Client = " + Client + ") ");
            }
            if (!string.IsNullOrEmpty(Execuser))
            {
                conditions.Add(" (Execuser = " + Execuser + ") ");
            }
            // ALL in any letter case means no board filter, so "all" adds nothing while "NG" adds
            // (Board = NG).
            if (!string.IsNullOrEmpty(Board) && !Board.Equals("ALL", StringComparison.InvariantCultureIgnoreCase))
            {
                conditions.Add(" (Board = " + Board + ") ");
            }
            // Zero means no price filter. N0 drops the decimals and uses the current culture's
            // digit grouping, so 1234.4 shows as 1,234 under a culture that groups with commas.
            if (Price != 0)
            {
                conditions.Add(" (Price = " + Price.ToString("N0") + ") ");
            }

            if (!string.IsNullOrEmpty(SalesPersonId))
            {
                conditions.Add(" (Sales Person = " + SalesPersonId + ") ");
            }

            if (Status.Count > 0)
            {
                // Statuses print comma-joined inside braces, so Open and Done give (Status =
                // {Open,Done}).
                conditions.Add(" (Status = {" + string.Join(",", Status) + "}) ");
            }

            if (conditions.Count > 0)
            {
                // The operator's enum name goes between conditions with no spaces added; each
                // condition already carries its own leading and trailing space.
                filterMessage += string.Join(FilterOperator.ToString(), conditions);
            }

            return filterMessage;
        }
    }
}
