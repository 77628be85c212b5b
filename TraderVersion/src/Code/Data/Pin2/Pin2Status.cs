/*
 * Single instance, created on first access, holding the latest Pin2LoginRespond. Data stays null
 * until a caller sets it, and each set replaces the previous response.
 */
using TraderVersion.Code.Message.Trans.Response.Object;

namespace TraderVersion.Code.Data.Pin2
{
    public class Pin2Status
    {
        private static Pin2Status cls;
        public Pin2LoginRespond Data{ get; set; }

        private Pin2Status(){ }

        public static Pin2Status Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new Pin2Status();
                }
                return Pin2Status.cls;
            }
        }
    }
}
