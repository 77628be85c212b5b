/*
 * Mutable value type that groups a client's reader and writer thread IDs, session ID, type,
 * credentials and a validity flag; assignment copies it.
 */
namespace TraderVersion.Connectivity.Socket.Client
{
    public struct ServerInformation
    {
        public string ClientRThreadID;
        public string ClientWThreadID;
        public string ClientSessionID;
        public string ClientType;
        public string ClientUserAccount;
        public string ClientUserPassw;
        public bool ClientIsValid;
    }
}
