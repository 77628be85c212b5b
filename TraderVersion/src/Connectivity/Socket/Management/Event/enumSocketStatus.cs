namespace TraderVersion.Connectivity.Socket.Management.Event
{
    /// <summary>
    /// Disconnected, connected, and reconnecting after a failed attempt.
    /// </summary>
    public enum enumSocketStatus
    {
        SOCKET_STATUS_DIS, SOCKET_STATUS_CON, SOCKET_STATUS_RE
    }
}
