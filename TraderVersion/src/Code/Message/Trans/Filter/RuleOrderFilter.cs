/*
 * Holds rule-order filter criteria and renders the ones that are set as a readable summary in
 * ToString, joined by the name of FilterOperator. The constructor sets that operator to OR. Unlike
 * the other filters, it also fills Execuser and Client with the current user name from UserData.
 * Both therefore appear in every summary while that name is non-empty, until a caller clears or
 * replaces them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TraderVersion.Code.Message.Trans.Filter
{
    public class RuleOrderFilter
    {
        private FilterOP filterOperator;
        private string stock;
        private double price;
        private int qty;
        private string client;
        private string execuser;
        private string ruleid;
        private string type;
        private string board;
        private int side; // 1 = Buy, 2 = Sell       

        public RuleOrderFilter()
        {
            FilterOperator = FilterOP.OR;

            Execuser = TraderVersion.Code.Data.User.UserData.Instance.GetUserName();

            Client = TraderVersion.Code.Data.User.UserData.Instance.GetUserName();
            

        }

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

        public int Qty
        {
            get { return qty; }
            set { qty = value; }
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

        public string Ruleid
        {
            get { return ruleid; }
            set { ruleid = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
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

        public override string ToString()
        {
            // Unlike the order-list summary, this prefix ends without a space, and each condition
            // pads its parentheses, as in " ( Stock = ABC ) ".
            string filterMessage = " Filter :";

            List<string> conditions = new List<string>();

            if (!string.IsNullOrEmpty(Stock))
            {
                conditions.Add(" ( Stock = " + Stock + " ) ");
            }
            if (Side != (int)Code.Constant.TransactionConstant.Side.ALL)
            {
                // Any Side other than ALL and BUY prints as S.
                string buySell = Side == (int)Code.Constant.TransactionConstant.Side.BUY ? "B" : "S";
                conditions.Add(" ( B/S = " + buySell + " ) ");
            }
            if (!string.IsNullOrEmpty(Ruleid))
            {
                conditions.Add(" ( Id = " + Ruleid + " ) ");
            }
            if (!string.IsNullOrEmpty(Type))
            {
                string typeText = "";
                // Type holds a flag number as text. It is compared with the DAY and SESSION
                // members of TransactionConstant.Flag converted to strings, and a match prints as
                // Day or Session. Any other non-empty value, such as the word "Day" itself or a
                // number with extra spaces, matches neither and adds no condition.
                if (Type == ((int)Code.Constant.TransactionConstant.Flag.DAY).ToString())
                {
                    typeText = "Day";
                }
                else if (Type == ((int)Code.Constant.TransactionConstant.Flag.SESSION).ToString())
                {
                    typeText = "Session";
                }

                if (!string.IsNullOrEmpty(typeText))
                {
                    conditions.Add(" ( Type = " + typeText + " ) ");
                }
            }
            if (!string.IsNullOrEmpty(Client))
            {
                conditions.Add(" ( Client = " + Client + " ) ");
            }
            if (!string.IsNullOrEmpty(Execuser))
            {
                conditions.Add(" ( Execuser = " + Execuser + " ) ");
            }
            // Board ALL in any letter case means no board filter.
            if (!string.IsNullOrEmpty(Board) && !Board.Equals("ALL", StringComparison.InvariantCultureIgnoreCase))
            {
                conditions.Add(" ( Board = " + Board + " ) ");
            }
            // Price here and Qty below are skipped at zero and shown with N0, so a Qty of 15000
            // reads 15,000 under a culture that groups with commas.
            if (Price != 0)
            {
                conditions.Add(" ( Price = " + Price.ToString("N0") + " ) ");
            }
            if (Qty != 0)
            {
                conditions.Add(" ( Qty = " + Qty.ToString("N0") + " ) ");
            }            

            if (conditions.Count > 0)
            {
                // Conditions are joined with the operator's enum name; with none, only the prefix
                // is returned.
                filterMessage += string.Join(FilterOperator.ToString(), conditions);
            }                       

            return filterMessage;
        }
    }
}
