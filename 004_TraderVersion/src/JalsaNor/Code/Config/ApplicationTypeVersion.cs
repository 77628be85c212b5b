namespace JalsaNor.Code.Config
{
    public enum ApplicationTypeVersion
    {
        /// <summary>
        /// LiteVersion is 0, the default. Reordering changes the stored numeric values.
        /// </summary>
        LiteVersion, FullVersion
    }
}
