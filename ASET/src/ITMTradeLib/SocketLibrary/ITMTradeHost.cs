namespace ITMTradeLib.SocketLibrary
{
    /// <summary>
    /// What the main window shares with the other forms for the whole session: the loading
    /// overlay it creates at start.
    /// </summary>
    public class ITMTradeHost
    {
        private static ITMTradeHost cls;

        public FrmLoadingTransparent TransparentForm { get; set; }

        private ITMTradeHost()
        {
        }

        public static ITMTradeHost Instance()
        {
            if (cls == null)
            {
                cls = new ITMTradeHost();
            }
            return cls;
        }
    }
}
