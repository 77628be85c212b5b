/*
 * Single instance, created on first access, that holds the last known status of each server and of
 * trading as seven settable properties of different enum types. Nothing here links the values to
 * each other; callers write and read them directly.
 */
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.Code.Data.Server
{
    public class ServerData
    {
        private static ServerData cls;

        public MiServerStatusRespond.EMiServerStatus MiStatus { get; set; }

        public TsServerStatusField.ETsServerStatus TsStatus { get; set; }

        public TsServerStatusField.ETsServerStatus MartinStatus { get; set; }

        public TsServerStatusField.ETsServerStatus JatsStatus { get; set; }

        public TsServerStatusField.ETsServerStatus TsTradingStatus { get; set; }

        public TradingStatusRespond.ETradingStatus TradingStatus { get; set; }

        public MarketHistoricalServerStatusRespond.EMiHisStatus MHStatus { get; set; }

        /// <summary>
        /// Only these three statuses start as DISCONNECTED; the other four hold their enum's
        /// default value until first set.
        /// </summary>
        private ServerData()
        {
            MartinStatus = TsServerStatusField.ETsServerStatus.DISCONNECTED;
            JatsStatus = TsServerStatusField.ETsServerStatus.DISCONNECTED;
            TsStatus = TsServerStatusField.ETsServerStatus.DISCONNECTED;
        }

        public static ServerData Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new ServerData();
                }
                return ServerData.cls;
            }
        }

    }
}
