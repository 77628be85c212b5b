/*
 * Has no data; the "clmn" request sends an empty field part.
 */
using System;

namespace JalsaNor.Code.Message.Trans.Request.Object
{
    public class ClientMarginRatioRequestField
    {
        public ClientMarginRatioRequestField() {
        }
    }
}
