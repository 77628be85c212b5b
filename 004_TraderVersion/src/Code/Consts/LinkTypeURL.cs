namespace TraderVersion.Code.Consts
{
    public enum LinkTypeURL
    {
        /// <summary>
        /// Undefined is pinned at 99. The rest number from 0 by position, so MarketReview is 9.
        /// </summary>
        CompanyProfile, Research, Currency, PengkinianData, PengaduanNasabah, RegionalIndex, LS27, RenbevexNews, Announcement, MarketReview, Undefined = 99
    }
}
