namespace JalsaNor.Code.Config
{
    public enum ApplicationTypeVersion
    {
        /// <summary>
        /// LiteVersion is 0, the default. Reordering changes the stored numeric values.
        /// </summary>
        LiteVersion, FullVersion,
        /// <summary>
        /// The basic edition logs in as LITE.
        /// </summary>
        Basic = LiteVersion
    }
}
