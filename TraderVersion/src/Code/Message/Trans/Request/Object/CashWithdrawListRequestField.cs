/*
 * Declares a field type with no members, so its instances carry no data.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class CashWithdrawListRequestField
    {
    }
}
