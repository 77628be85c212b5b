namespace TraderVersion.Connectivity.Socket.Management.Interface
{
    /// <summary>
    /// Whether a dropped connection is to be logged in again.
    /// </summary>
    public interface ISocketStatusControl
    {
        bool Reconnect { get; }

        void SetReconnect(bool reconnect);
    }
}
