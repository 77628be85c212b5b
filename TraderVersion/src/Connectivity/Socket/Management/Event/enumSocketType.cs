namespace TraderVersion.Connectivity.Socket.Management.Event
{
    /// <summary>
    /// The connections as the main window's status bar names them: JATS is the transaction
    /// gateway, PUSH the market gateway, HISTORY the market history it also serves. ALLSOCKET
    /// stands for all of them at once.
    /// </summary>
    public enum enumSocketType
    {
        JATS, PUSH, HISTORY, ALLSOCKET
    }
}
