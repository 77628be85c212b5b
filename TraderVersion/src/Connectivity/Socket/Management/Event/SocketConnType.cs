namespace TraderVersion.Connectivity.Socket.Management.Event
{
    public enum SocketConnType
    {
        /// <summary>
        /// Transaction is 0 and is the default of any unset field.
        /// </summary>
        Transaction, Market, Login, General,
        /// <summary>
        /// Names the forms give the socket their data comes on: the market gateway's, the
        /// transaction gateway's, or every socket (the login window keeps the master tables).
        /// </summary>
        MarketInfo = Market, MARKET_INFO = Market, MARKETINFO = Market, CorporateAction = Market, Chart = Market,
        TRANSACTION = Transaction, TransactionSocket = Transaction, BASIC = Transaction, ONLINE_REPORT = Transaction,
        APP_TRADER = General
    }
}
