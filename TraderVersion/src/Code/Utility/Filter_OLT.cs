/*
 * Filters one order row against an OrderListFilter, using the same OR/AND early-return walk as the
 * order filter in Filter, but with a different set of criteria. It adds an order id check and has
 * no user or sales person check. Unset criteria are skipped, and a filter with nothing set accepts
 * every row. Under OR the first matching criterion accepts the row, and under AND the first
 * failing one rejects it.
 */
using System;
using System.Linq;

using TraderVersion.Code.Message.Trans.Filter;
using TraderVersion.Message.Trans.Response.Object;
using TraderVersion.Consts;

namespace TraderVersion.Code.Utility
{
    /// <summary>
    /// Holds no state; its one static method depends only on its arguments.
    /// </summary>
    public class Filter_OLT
    {
        /// <summary>
        /// A variant of the order filter. The client is matched by username, the order id is
        /// compared by value, and status codes are matched directly, without converting them to
        /// text.
        /// </summary>
        public static bool ApplyFilterOrderList(OrderListRespond respond, OrderListFilter filter)
        {
            bool isEmpty = true;

            #region FILTER
            if (!String.IsNullOrEmpty(filter.Stock))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetSecurityCode().Equals(filter.Stock, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (filter.FilterOperator == FilterOP.OR)
                    {
                        return true;
                    }

                }
                else
                {
                    if (filter.FilterOperator == FilterOP.AND)
                    {
                        return false;
                    }
                }
            }

            // Zero means the price is unset, and any other value must equal the row price exactly.
            if (filter.Price != 0)
            {
                isEmpty = false;
                if (respond.GetFieldData().GetPrice().Equals(filter.Price))
                {
                    if (filter.FilterOperator == FilterOP.OR)
                    {
                        return true;
                    }
                }
                else
                {
                    if (filter.FilterOperator == FilterOP.AND)
                    {
                        return false;
                    }
                }
            }

            if (!String.IsNullOrEmpty(filter.Client))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetClientUsername().Equals(filter.Client, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (filter.FilterOperator == FilterOP.OR)
                    {
                        return true;
                    }
                }
                else
                {
                    if (filter.FilterOperator == FilterOP.AND)
                    {
                        return false;
                    }
                }
            }

            // Example: a filter OrderId of "a1" matches a row whose order id is "A1", because case
            // is ignored.
            if (!String.IsNullOrEmpty(filter.OrderId))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetOrderID().Equals(filter.OrderId, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (filter.FilterOperator == FilterOP.OR)
                    {
                        return true;
                    }
                }
                else
                {
                    if (filter.FilterOperator == FilterOP.AND)
                    {
                        return false;
                    }
                }
            }

            // Here an empty job order id disables the criterion, and a set id must equal the row's
            // value.
            if (!String.IsNullOrEmpty(filter.JatsOrderID))
            {
                isEmpty = false;
                // Example: a filter value of "X9" under AND rejects a row numbered "X8", while
                // under OR the walk moves on to the board check.
                if (respond.GetFieldData().GetJatsOrderNo().Equals(filter.JatsOrderID, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (filter.FilterOperator == FilterOP.OR)
                    {
                        return true;
                    }
                }
                else
                {
                    if (filter.FilterOperator == FilterOP.AND)
                    {
                        return false;
                    }
                }
            }

            if (!String.IsNullOrEmpty(filter.Board))
            {
                isEmpty = false;
                // Board "All" accepts the row at once under OR and lets the walk continue under
                // AND.
                if (!filter.Board.Equals("All", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (respond.GetFieldData().GetBoardCode().Equals(filter.Board, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (filter.FilterOperator == FilterOP.OR)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (filter.FilterOperator == FilterOP.AND)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (filter.FilterOperator == FilterOP.OR)
                    {
                        return true;
                    }
                }
            }

            // The status list must hold raw status codes here, not the display text used by
            // Filter.
            if (filter.Status.Count > 0)
            {
                isEmpty = false;
                // Example: under OR, a row whose status code is in the list is accepted here and
                // its side is never checked. Under AND, a code that is not in the list rejects the
                // row.
                if (filter.Status.Contains(respond.GetFieldData().GetOrderStatus()))
                {
                    if (filter.FilterOperator == FilterOP.OR)
                    {
                        return true;
                    }
                }
                else
                {
                    if (filter.FilterOperator == FilterOP.AND)
                    {
                        return false;
                    }
                }
            }

            if (filter.Side != 0)
            {
                isEmpty = false;
                // The sides must be equal as values. A filter side of 1 keeps only rows whose side
                // is 1 under AND.
                if (respond.GetFieldData().GetSide() == filter.Side)
                {
                    if (filter.FilterOperator == FilterOP.OR)
                    {
                        return true;
                    }
                }
                else
                {
                    if (filter.FilterOperator == FilterOP.AND)
                    {
                        return false;
                    }
                }
            }
            #region Filter End
            // When nothing is set, the row is accepted. Otherwise OR returns false because no
            // criterion matched, and AND returns true because none failed.
            if (isEmpty == true)
            {
                return true;
            }
            else
            {
                if (filter.FilterOperator == FilterOP.OR)
                {
                    return false;
                }
                else if (filter.FilterOperator == FilterOP.AND)
                {
                    return true;
                }
            }
            #endregion

            #endregion

            // Reached only when the operator is neither OR nor AND.
            return true;
        }
    }
}
