/*
 * Holds the one value a regular order withdrawal carries, the order ID as a long, which reads 0
 * until SetOrderId is called.
 */
using System;
using TraderVersion.Message.Trans;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
  public class RegularOrderWithdrawField
  {
    private long orderId;

    public long GetOrderId() { return orderId; }
    public void SetOrderId(long orderId) { this.orderId = orderId; }
  }
}
