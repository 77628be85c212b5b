namespace TraderVersion.GUI.News.MarketNews
{
    /// <summary>
    /// Which news FrmMarketNews shows; the type sets its title.
    /// </summary>
    public enum NewsType
    {
        MARKET, RENBEVEX, ANNOUNCEMENT
    }
}
