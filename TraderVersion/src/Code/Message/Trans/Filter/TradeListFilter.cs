/*
 * Holds trade-list filter criteria and renders the ones that are set as a readable summary in
 * ToString, joined by the name of FilterOperator, which the constructor sets to OR. A string
 * criterion counts as set when it is non-empty, Price when it is non-zero, and Side when it is not
 * ALL. Board ALL in any letter case counts as unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TraderVersion.Code.Message.Trans.Filter
{
    public class TradeListFilter
    {
        private FilterOP filterOperator;
        private string stock;
        private double price;
        private string client;
        private string execuser;
        private string orderId;
        private string board;
        private int side; // 1 = Buy, 2 = Sell
        private string brokerRef;
        private string salesPersonId;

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

        public string BrokerRef
        {
            get { return brokerRef; }
            set { brokerRef = value; }
        }

        public string SalesPersonId
        {
            get { return salesPersonId; }
            set { salesPersonId = value; }
        }

        public TradeListFilter()
        {
            FilterOperator = FilterOP.OR;
        }

        public override string ToString()
        {
            // The prefix has no trailing space and conditions pad their parentheses, so Stock ABC
            // with Side SELL under OR reads " Filter : ( Stock = ABC ) OR ( B/S = S ) ".
            string filterMessage = " Filter :";

            List<string> conditions = new List<string>();

            if (!string.IsNullOrEmpty(Stock))
            {
                conditions.Add(" ( Stock = " + Stock + " ) ");
            }
            if (Side != (int)Code.Constant.TransactionConstant.Side.ALL)
            {
                // Any Side other than BUY prints as S, not only SELL.
                string buySell = Side == (int)Code.Constant.TransactionConstant.Side.BUY ? "B" : "S";
                conditions.Add(" ( B/S = " + buySell + " ) ");
            }
            if (!string.IsNullOrEmpty(Client))
            {
                conditions.Add(" ( Client = " + Client + " ) ");
            }
            if (!string.IsNullOrEmpty(Execuser))
            {
                conditions.Add(" ( Execuser = " + Execuser + " ) ");
            }
            if (!string.IsNullOrEmpty(Board) && !Board.Equals("ALL", StringComparison.InvariantCultureIgnoreCase))
            {
                conditions.Add(" ( Board = " + Board + " ) ");
            }
            if (Price != 0)
            {
                // N0 drops the decimals and uses the current culture's grouping, so 2500.25 reads
                // 2,500 under a culture that groups with commas.
                conditions.Add(" ( Price = " + Price.ToString("N0") + " ) ");
            }
            if (!string.IsNullOrEmpty(BrokerRef))
            {
                conditions.Add(" ( BrokerRef = " + BrokerRef + " ) ");
            }

            if (!string.IsNullOrEmpty(SalesPersonId))
            {
                // SalesPersonId prints under the short label Sales, where the order-list summary
                // uses Sales Person.
                conditions.Add(" ( Sales = " + SalesPersonId + " ) ");
            }

            if (conditions.Count > 0)
            {
                // With no conditions the summary is just the prefix.
                filterMessage += string.Join(FilterOperator.ToString(), conditions);                 
            }
            
            return filterMessage;
        }
    }
}
