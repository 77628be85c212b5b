namespace JalsaNor.Code.Config
{
    public enum ApplicationTypeVersion
    {
        /// <summary>
        /// LiteVersion is 0, the default. Reordering changes the stored numeric values.
        /// </summary>
        LiteVersion, FullVersion,
        /// <summary>
        /// Another broker's edition; only FrmPortfolio_OLT_Remark tests for it.
        /// </summary>
        AppFromRainbow,
        /// <summary>
        /// The basic edition logs in as LITE.
        /// </summary>
        Basic = LiteVersion,
        /// <summary>
        /// The online client ("OLT"): disclaimer before login, the OLT toolbar and order forms.
        /// </summary>
        OL = LiteVersion, DRIVE_THRU = LiteVersion, MinimalVersion = LiteVersion, TypeBasic = LiteVersion,
        /// <summary>
        /// The dealer ("RT"): the RT toolbar, negotiated deals, advertising and market orders.
        /// </summary>
        RT = FullVersion, RADIO_MANDIRI = FullVersion
    }
}
