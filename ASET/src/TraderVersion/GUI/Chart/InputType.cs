namespace TraderVersion.GUI.Chart
{
    /// <summary>
    /// Kinds of drawing kept in the chart's drawing list beside the line studies, which are kept
    /// as their StudyType (0 and up).
    /// </summary>
    public enum InputType
    {
        Line = -1
    }
}
