/*
 * Sends index tick requests for a chart over the shared market info connection and tracks which
 * index is subscribed. SetIndex stores an index and calls RequestIndicesTickForChart, which
 * cancels any subscription recorded by SubscribeIndicesTickForChart and then sends an "l" request.
 * Subscribing again is a separate call. MarketMessageWrapper builds each message and receives
 * lastMessageRef by reference.
 */
using System;

using TraderVersion.Code.Connectivity.MarketInfo;

namespace TraderVersion.Code.Message.Market.Wrapper
{
    public class IndicesTickForChartRequester
    {
        /// <summary>
        /// True only between a successful SubscribeIndicesTickForChart and the next unsubscribe,
        /// whether explicit or inside RequestIndicesTickForChart.
        /// </summary>
        private Boolean isSubscribe = false;
        private String index;
        /// <summary>
        /// Index sent in the last subscribe. RequestIndicesTickForChart cancels this one, not the
        /// current index, which SetIndex may already have replaced.
        /// </summary>
        private String prevIndex;
        private String lastMessageRef;

        public String Index
        {
            get { return index; }
        }

        /// <summary>
        /// Whichever branch runs, newIndex is stored and a request is sent, even when it equals the
        /// current index. The result is false only when newIndex is null or empty, which leaves
        /// index empty.
        /// </summary>
        public Boolean SetIndex(String newIndex)
        {
            if (String.IsNullOrEmpty(index))
            {
                this.index = newIndex;
                return RequestIndicesTickForChart();
            }

            if (index.Equals(newIndex) == false)
            {
                this.index = newIndex;
                return RequestIndicesTickForChart();
            }

            if (index.Equals(newIndex) == true)
            {
                this.index = newIndex;
                return RequestIndicesTickForChart();
            }


            return false;
        }

        public String LastMessageRef
        {
            get { return lastMessageRef; }
        }
        
        private String msg = "";
        public Boolean RequestIndicesTickForChart()
        {
            if (!String.IsNullOrEmpty(this.index))
            {
                // A live subscription is cancelled only if SubscribeIndicesTickForChart has run
                // before, since that is the only place prevIndex is set. The unsubscribe is sent
                // for prevIndex, the index that was subscribed.
                if (this.isSubscribe == true)
                {
                    if (!String.IsNullOrEmpty(prevIndex))
                    {
                        this.msg = MarketMessageWrapper.GetRequestMsgIndicesTick("u", this.prevIndex, ref lastMessageRef);
                        MarketInfoConnection.Instance.WriteSocketData(this.msg);
                        this.isSubscribe = false;
                    }
                }

                // The "l" request names the index with an asterisk prefix, so index "ABC" is sent
                // as "*ABC". No subscribe follows here.
                this.msg = MarketMessageWrapper.GetRequestMsgIndicesTick("l", "*" + this.index, ref lastMessageRef);
                MarketInfoConnection.Instance.WriteSocketData(this.msg);

                return true;
            }

            return false;
        }

        public Boolean SubscribeIndicesTickForChart()
        {
            if (!String.IsNullOrEmpty(this.index))
            {
                this.msg = MarketMessageWrapper.GetRequestMsgIndicesTick("s", this.index, ref lastMessageRef);
                MarketInfoConnection.Instance.WriteSocketData(this.msg);

                this.prevIndex = this.index;
                this.isSubscribe = true;
                return true;
            }

            return false;
        }

        public Boolean UnsubscribeIndicesTickForChart()
        {
            if (!String.IsNullOrEmpty(this.index))
            {
                // Cancels the current index, not prevIndex, and leaves prevIndex unchanged.
                this.msg = MarketMessageWrapper.GetRequestMsgIndicesTick("u", this.index, ref lastMessageRef);
                MarketInfoConnection.Instance.WriteSocketData(this.msg);

                this.isSubscribe = false;

                return true;
            }

            return false;
        }

    }
}
