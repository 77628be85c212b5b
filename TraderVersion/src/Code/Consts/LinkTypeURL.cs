namespace TraderVersion.Code.Consts
{
    public enum LinkTypeURL
    {
        /// <summary>
        /// Undefined is pinned at 99. The rest number from 0 by position, so MarketReview is 9.
        /// </summary>
        CompanyProfile, Research, Currency, PengkinianData, PengaduanNasabah, RegionalIndex, LS27, RenbevexNews, Announcement, MarketReview,
        /// <summary>
        /// The pages a client notification opens: account, order history, promotion.
        /// </summary>
        Account, OrderHistory, Promotion,
        Undefined = 99,
        MATA_UANG = Currency, INDEKS_REGIONAL = RegionalIndex, PENGKINIAN_DATA = PengkinianData, PENGADUAN_NASABAH = PengaduanNasabah
    }
}
