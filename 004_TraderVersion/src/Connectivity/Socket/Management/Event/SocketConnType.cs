namespace TraderVersion.Connectivity.Socket.Management.Event
{
    public enum SocketConnType
    {
        /// <summary>
        /// Transaction is 0 and is the default of any unset field.
        /// </summary>
        Transaction, Market, Login, General
    }
}
