namespace TraderVersion.Code.Utililty.Controls.Custom
{
    public enum SignalStrengthLayout
    {
        /// <summary>
        /// LeftToRight is 0 and is the value of any unset field.
        /// </summary>
        LeftToRight, RightToLeft, BottomToTop, TopToBottom,
        /// <summary>
        /// Bars growing from left to right.
        /// </summary>
        Ascending = LeftToRight
    }
}
