/*
 * Decides, one row at a time, whether an order row, a trade row or an order-rule row stays in a
 * list under a user's filter. Each of the three methods walks a fixed sequence of optional
 * criteria and skips any left at its unset value: null or empty text, a zero number or an empty
 * status list. The filter's operator sets how a single criterion can end the walk. Under OR the
 * first match accepts the row, and under AND the first mismatch rejects it. Rows are read only
 * through their GetFieldData accessors, with status text taken from MsgConst and session text from
 * TradeUtil.
 */
using System;
using System.Linq;

using TraderVersion.Code.Message.Trans.Filter;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Message.Trans.Response.Object;
using TraderVersion.Consts;
using TraderVersion.Code.Utility.Trade;

namespace TraderVersion.Code.Utility
{
    /// <summary>
    /// Holds no state, and every method is static and depends only on its arguments, so calls can
    /// be made in any order and from a loop over rows.
    /// </summary>
    public class Filter
    {
        #region Apply Filter

        /// <summary>
        /// Returns true if the order row passes the filter. Each criterion that is set clears
        /// isEmpty. With OR, the first criterion that matches returns true. With AND, the first one
        /// that fails returns false. Stock, client and user compare as case-insensitive text;
        /// price, side and status compare exactly.
        /// </summary>
        public static bool ApplyFilterOrderList(OrderListRespond respond, OrderListFilter filter)
        {
            // Stays true only if no criterion is set, so an empty filter lets every row through.
            bool isEmpty = true;
            // Example: with OR and Stock "ABC", a row whose security code is "abc" returns true
            // here, and price and every later criterion are never looked at.
            if (!String.IsNullOrEmpty(filter.Stock))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetSecurityCode().Equals(filter.Stock, StringComparison.InvariantCultureIgnoreCase))
                {
                    // A match under AND does nothing here, so the walk goes on and a later
                    // criterion can still reject the row.
                    if (filter.FilterOperator == FilterOP.OR)
                    {
                        return true;
                    }

                }
                else
                {
                    // A mismatch under OR is not final; a later criterion may still match, and if
                    // none does, the ending returns false.
                    if (filter.FilterOperator == FilterOP.AND)
                    {
                        return false;
                    }
                }
            }

            // A price of zero means "not set", so a filter for a price of exactly zero cannot be
            // expressed.
            if (filter.Price != 0)
            {
                isEmpty = false;
                // The match must be exact. With a filter price of 1500, a row at 1500.5 is
                // rejected under AND and simply skipped under OR.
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

            // Client text is compared with the account name taken from the order row.
            if (!String.IsNullOrEmpty(filter.Client))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetClientAccountName().Equals(filter.Client, StringComparison.InvariantCultureIgnoreCase))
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

            // Here the user is matched against GetInputBy, while the trade and rule filters use
            // GetInputByName.
            if (!String.IsNullOrEmpty(filter.Execuser))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetInputBy().Equals(filter.Execuser, StringComparison.InvariantCultureIgnoreCase))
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

            // Unlike the other criteria, this one checks whether an order number is present rather
            // than comparing values. A non-empty filter value matches any row that has one. An
            // empty string matches only rows that have none. Null turns the check off.
            if (filter.JatsOrderID != null)
            {
                // Example: a filter value of "" and a row numbered "J1" fail both tests, so the
                // else branch runs. Under AND that rejects the row, and under OR the walk moves
                // on.
                isEmpty = false;
                // If the row's order number is null it will not equal "", so that row falls to the
                // else branch and counts as a mismatch.
                if (filter.JatsOrderID != "" && respond.GetFieldData().GetJatsOrderNo() != "")
                {
                    if (filter.FilterOperator == FilterOP.OR)
                    {
                        return true;
                    }
                }
                else if (filter.JatsOrderID == "" && respond.GetFieldData().GetJatsOrderNo() == "")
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

            // A board of "All" matches every row. Under OR it decides the result at once, and
            // under AND it never rejects.
            if (!String.IsNullOrEmpty(filter.Board))
            {
                isEmpty = false;
                // Because isEmpty is already cleared, a filter whose only setting is Board "All"
                // still reaches the ending as non-empty, and the row passes under both operators.
                if (!filter.Board.Equals("All", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Example: Board "RG" with AND rejects a row whose board code is "NG", while
                    // "rg" on the row would match because case is ignored.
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

            // The status list holds display text, so the row's status code is converted to text
            // before the lookup. If the text changes, saved status lists stop matching.
            if (filter.Status.Count > 0)
            {
                // Example: if the row's status code converts to "Open" and the list holds "Open",
                // the row matches. Under AND, a list that lacks the converted text rejects the
                // row.
                isEmpty = false;
                if (filter.Status.Contains(TraderVersion.Consts.MsgConst.OrderStatus.GetOrderStatusText(respond.GetFieldData().GetOrderStatus())))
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

            // Side 0 means "not set".
            if (filter.Side != 0)
            {
                isEmpty = false;
                // The sides are compared with ==, so the row and the filter must use the same
                // numbering. For example, a filter side of 1 keeps only rows whose side is 1 under
                // AND.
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

            if (!String.IsNullOrEmpty(filter.SalesPersonId))
            {
                isEmpty = false;
                // Unlike the other text criteria, this uses an exact, case-sensitive comparison.
                if (respond.GetFieldData().GetSalesPersonID() == filter.SalesPersonId)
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
            // Reaching this point under OR means no criterion matched, so the row fails. Under AND
            // it means none failed, so the row passes.
            if (isEmpty == true)
            {
                // isEmpty is still true only when every criterion was unset, and then the row
                // passes whatever the operator is.
                return true;
            }
            else
            {
                // Example under AND: Stock "ABC" and Side 1 both match, no early return fires, and
                // this returns true. Example under OR: both mismatch, so nothing returned early
                // and the row is dropped.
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

            // Reached only when the operator is neither OR nor AND; the row is then kept.
            return true;
        }

        /// <summary>
        /// Same AND/OR scheme as the order filter, applied to a trade row. The sales person is read
        /// from the related order row, so order must not be null when a sales person filter is set.
        /// </summary>
        public static bool ApplyFilterTradeList(TradeListRespond respond, OrderListRespond order, TradeListFilter filter)
        {
            // The trade filter checks OrderId and BrokerRef in place of the order filter's
            // JatsOrderID and Status checks, and it reads every field from the trade row except
            // the sales person.
            bool isEmpty = true;

            // On a trade row the stock comes from GetStock rather than from a security code
            // accessor.
            if (!String.IsNullOrEmpty(filter.Stock))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetStock().Equals(filter.Stock, StringComparison.InvariantCultureIgnoreCase))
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

            // As in the order filter, zero means the price is unset, and any other value must
            // equal the trade price exactly.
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

            // Client is compared with the trade row's GetClientAccName, ignoring case.
            if (!String.IsNullOrEmpty(filter.Client))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetClientAccName().Equals(filter.Client, StringComparison.InvariantCultureIgnoreCase))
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

            // The user is matched against the trade row's GetInputByName, ignoring case.
            if (!String.IsNullOrEmpty(filter.Execuser))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetInputByName().Equals(filter.Execuser, StringComparison.InvariantCultureIgnoreCase))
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

            // The order id is compared as text and case is ignored, so a filter of "ab12" matches
            // a trade whose order id is "AB12".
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

            if (!String.IsNullOrEmpty(filter.Board))
            {
                isEmpty = false;
                // "All" in any casing skips the board comparison. Under OR it accepts the row at
                // once, and under AND it lets the walk continue.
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

            // A side of 0 is unset. Any other value must equal the trade row's side exactly.
            if (filter.Side != 0)
            {
                isEmpty = false;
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

            // Unlike the order filter, this sales person match ignores case, so "s01" matches
            // "S01".
            if (!String.IsNullOrEmpty(filter.SalesPersonId))
            {
                isEmpty = false;
                // The sales person comes from the order, not the trade.
                if (order.GetFieldData().GetSalesPersonID().Equals(filter.SalesPersonId, StringComparison.InvariantCultureIgnoreCase))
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

            // The broker reference is compared with the trade's GetRefBrokerCode, ignoring case.
            // It is the last criterion, so under AND a row that reaches the ending has passed
            // every set check.
            if (!String.IsNullOrEmpty(filter.BrokerRef))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetRefBrokerCode().Equals(filter.BrokerRef, StringComparison.InvariantCultureIgnoreCase))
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
            // The same ending as the order filter, except the fall-through below returns false
            // rather than true.
            if (isEmpty == true)
            {
                return true;
            }
            else
            {
                // Example under OR: Stock "ABC" is set and a trade on "XYZ" matches nothing else,
                // so the walk ends here and the row is dropped.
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

            // Unlike the other two filters, an operator that is neither OR nor AND rejects the
            // row.
            return false;
        }

        /// <summary>
        /// Same AND/OR scheme for order-rule rows, with extra criteria for quantity, rule id and
        /// session type.
        /// </summary>
        public static bool ApplyFilterOrderRule(RuleOrderListRespond respond, RuleOrderFilter filter)
        {
            // Criteria run in this sequence: stock, price, quantity, client, user, rule id, type,
            // board, side. Under OR the earliest match decides, and under AND the earliest
            // mismatch decides.
            bool isEmpty = true;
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

            // Quantity is compared against the lot count; zero means "not set".
            if (filter.Qty != 0)
            {
                // Example: Qty 5 with AND rejects a rule row whose lot count from GetQtyLot is 4.
                // With OR the same row simply moves on to the client check.
                isEmpty = false;
                if (respond.GetFieldData().GetQtyLot().Equals(filter.Qty))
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

            // For rule rows, the client is matched against GetCustomerName, ignoring case.
            if (!String.IsNullOrEmpty(filter.Client))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetCustomerName().Equals(filter.Client, StringComparison.InvariantCultureIgnoreCase))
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

            if (!String.IsNullOrEmpty(filter.Execuser))
            {
                isEmpty = false;
                // The user is matched against GetInputByName, the same accessor the trade filter
                // uses.
                if (respond.GetFieldData().GetInputByName().Equals(filter.Execuser, StringComparison.InvariantCultureIgnoreCase))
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

            // The rule id is compared as text with case ignored, so "r7" matches a row whose rule
            // id is "R7".
            if (!String.IsNullOrEmpty(filter.Ruleid))
            {
                isEmpty = false;
                if (respond.GetFieldData().GetOrderRuleID().Equals(filter.Ruleid, StringComparison.InvariantCultureIgnoreCase))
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

            // Type is matched against the session code rendered as text. "All" behaves as it does
            // for board.
            if (!String.IsNullOrEmpty(filter.Type))
            {
                isEmpty = false;
                if (!filter.Type.Equals("All", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The row's session is converted to text first and then compared with Type,
                    // ignoring case. Whenever the converted text equals Type apart from case, the
                    // row matches.
                    if (TradeUtil.ConvertSessionToText(respond.GetFieldData().GetOrderSession()).Equals(filter.Type, StringComparison.InvariantCultureIgnoreCase))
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
                    // Type "All" accepts the row at once under OR. Under AND it never rejects, and
                    // it only clears isEmpty.
                    if (filter.FilterOperator == FilterOP.OR)
                    {
                        return true;
                    }
                }
            }

            if (!String.IsNullOrEmpty(filter.Board))
            {
                isEmpty = false;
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

            // Side is the last criterion for rule rows, so a row that gets past this point under
            // AND has matched every criterion that is set.
            if (filter.Side != 0)
            {
                isEmpty = false;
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
            // The same ending as the order filter, including the final return of true when the
            // operator is neither OR nor AND.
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

            // Rows are kept here when the filter operator is neither OR nor AND, which matches the
            // order filter and differs from the trade filter.
            return true;
        }
        #endregion
    }
}
