namespace RemoteFiles
{
    internal partial class RemoteFileClient
    {
        /// <summary>
        /// How the client reaches the update server: SFTP, or plain FTP for anything else.
        /// </summary>
        public enum TransferProtocol
        {
            SFTP,
            Sftp = SFTP,
            FTP
        }
    }
}
