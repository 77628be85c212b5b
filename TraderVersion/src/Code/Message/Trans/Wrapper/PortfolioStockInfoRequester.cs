/*
 * Holds the client ID, client account and stock for a portfolio stock request, and sends a new
 * request whenever one of them changes. Each setter calls RequestPortfolioStockInfo, which sends
 * only once all three values are non-empty. It writes the message to the shared
 * TransactionConnection and records its message reference. checkFilter then tells whether a reply
 * matches the current three values.
 */
using System;
using TraderVersion.Code.Message.Trans.Response;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;

namespace TraderVersion.Code.Message.Trans.Wrapper
{
    public class PortfolioStockInfoRequester
    {
        private String clientID = null;
        public String ClientID
        {
            get { return clientID; }
        }
        /// <summary>
        /// Sends only on a change: repeating the stored value returns false. The comparison is
        /// case-sensitive, so "c1" after "C1" triggers a request.
        /// </summary>
        public bool SetClientID(String clientID)
        {
            if (this.clientID == null)
            {
                this.clientID = clientID;
                return RequestPortfolioStockInfo();
            }
            else if (this.clientID != null && !this.clientID.Equals(clientID))
            {
                this.clientID = clientID;
                return RequestPortfolioStockInfo();
            }

            return false;
        }

        private String clientAcc = null;
        public String ClientAcc
        {
            get { return clientAcc; }
        }
        public bool SetClientAcc(String newClientAcc)
        {
            if (this.clientAcc == null)
            {
                this.clientAcc = newClientAcc;
                return RequestPortfolioStockInfo();
            }
            else if (this.clientAcc != null && !this.clientAcc.Equals(newClientAcc))
            {
                this.clientAcc = newClientAcc;
                return RequestPortfolioStockInfo();
            }

            return false;
        }
        /// <summary>
        /// Assigns and requests even when the account is unchanged.
        /// </summary>
        public bool SetClientAccForce(String newClientAcc)
        {
            this.clientAcc = newClientAcc;
            return RequestPortfolioStockInfo();
        }

        private String stock = null;
        public String Stock
        {
            get { return stock; }
        }
        public bool SetStock(String newStock)
        {
            if (this.stock == null)
            {
                this.stock = newStock;
                return RequestPortfolioStockInfo();
            }
            else if (this.stock != null && !this.stock.Equals(newStock))
            {
                this.stock = newStock;
                return RequestPortfolioStockInfo();
            }

            return false;
        }

        /// <summary>
        /// Set through the out argument each time a request is written.
        /// </summary>
        private String lastMessageRef;
        public String LastMessageRef
        {
            get { return lastMessageRef;  }
        }

        public bool RequestPortfolioStockInfo()
        {
            // Example: SetClientID and SetClientAcc return false while the stock is null; a
            // following SetStock with a value sends the request and returns true.
            if (!String.IsNullOrEmpty(clientAcc) && !String.IsNullOrEmpty(clientID) && !String.IsNullOrEmpty(stock))
            {
                String req = TransMessageWrapper.GetPortfolioStockInfoRequestMessage(clientID, clientAcc, stock, out lastMessageRef);
                TransactionConnection.Instance.WriteSocketData(req);
                // True means the message was passed to WriteSocketData, not that a reply arrived.
                return true;
            }
            return false;
        }

        public bool checkFilter(PortfolioStockInfoRespond respond)
        {
            // Values in the reply must be non-null. Matching ignores case, so a reply for "abc"
            // passes while Stock is "ABC", and a null stored value fails.
            if (!respond.GetFieldData().fStock.Equals(stock, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (!respond.GetFieldData().fClientAccID.Equals(clientAcc, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (!respond.GetFieldData().fClientID.Equals(clientID, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            return true;
        }
    }
}
