/*
 * Keeps the index code and start date for one historical chart request, and sends a fresh request
 * over the market-info socket whenever either value changes. The constructor sets the start date
 * to two years before now, in yyyyMMdd form, so a request goes out as soon as SetIndice supplies a
 * code. Each setter stores the new value before calling RequestHistoricalIndice. That method sends
 * only when both values are non-empty, and lastMessageRef receives whatever reference the message
 * builder assigns through the ref argument.
 */
using System;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Message.History.Response.Object;

namespace TraderVersion.Code.Message.History.Wrapper
{
    public class HistoricalIndicesRequester
    {

        private string indice;
        public string Indice
        {
            get { return indice; }
        }
        /// <summary>
        /// Returns true only when a request was actually written. Setting the same code again
        /// (compared case-sensitively) returns false and sends nothing.
        /// </summary>
        public bool SetIndice(string newIndice)
        {
            if (string.IsNullOrEmpty(indice))
            {
                indice = newIndice;
                return RequestHistoricalIndice();
            }

            if (!indice.Equals(newIndice))
            {

                indice = newIndice;
                return RequestHistoricalIndice();
            }

            return false;
        }

        private string fromDate;
        public string FromDate
        {
            get { return fromDate; }
        }
        public bool SetFromDate(string newFromDate)
        {
            if (string.IsNullOrEmpty(fromDate))
            {
                fromDate = newFromDate;
                return RequestHistoricalIndice();
            }

            if (!fromDate.Equals(newFromDate))
            {
                fromDate = newFromDate;
                return RequestHistoricalIndice();
            }

            return false;
        }


        private string lastMessageRef;
        public string LastMessageRef
        {
            get { return lastMessageRef; }
        }

        public HistoricalIndicesRequester()
        {
            DateTime dt = DateTime.Now.AddYears(-2);
            fromDate = dt.ToString("yyyyMMdd");
        }

        public bool RequestHistoricalIndice()
        {
            if (!String.IsNullOrEmpty(fromDate) && !String.IsNullOrEmpty(indice))
            {
                String allMsg = MarketMessageWrapper.GetRequestMsgHistIndiceForChart(indice, fromDate, ref lastMessageRef);
                MarketInfoConnection.Instance.WriteSocketData(allMsg);
                return true;
            }
            return false;
        }
    }
}
