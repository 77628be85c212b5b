namespace TraderVersion.GUI.Chart
{
    /// <summary>
    /// What the historical chart shows: a stock (data type "S") or an index ("I").
    /// </summary>
    public enum CurrentType
    {
        Stock, Indice
    }
}
