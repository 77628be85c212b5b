namespace TraderVersion.Code.Utililty.Controls.Custom
{
    public enum SignalStrengthBackgroundStyle
    {
        /// <summary>
        /// Normal is 0 and is the value of any unset field.
        /// </summary>
        Normal, Transparent,
        /// <summary>
        /// A drawn (not transparent) background.
        /// </summary>
        Emboss = Normal
    }
}
