using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Message.Trans.Response.Object;
using TraderVersion.Message.Util;
using Xunit;

namespace TraderVersion.Tests
{
    public class MessageTests
    {
        [Fact]
        public void MarketStockNameLineIsParsedIntoItsReply()
        {
            // Fields after the code run stock, name and further codes, then 100 shares per lot;
            // the last field is the notation description.
            StockNameRespond stock = Assert.IsType<StockNameRespond>(new MsgProcessor().DefineMessageMarket("r7|1|stnm|BBCA|Bank Central Asia|A|O|FIN|100|X|Special"));

            Assert.Equal("r7", stock.GetMsgRef());
            Assert.Equal("BBCA", stock.GetStock());
            Assert.Equal("Bank Central Asia", stock.GetStockName());
            Assert.Equal(100, stock.GetSharesPerLot());
            Assert.Equal("Special", stock.GetNotationDesc());
        }

        /// <summary>
        /// The "?" row shows that a flag other than i, u or d is read as INSERT.
        /// </summary>
        [Theory]
        [InlineData("i", TransactionMessage.ResponseFlagType.INSERT)]
        [InlineData("u", TransactionMessage.ResponseFlagType.UPDATE)]
        [InlineData("d", TransactionMessage.ResponseFlagType.DELETE)]
        [InlineData("?", TransactionMessage.ResponseFlagType.INSERT)]
        public void TransactionOrderListLineIsParsedWithItsFlag(string flag, TransactionMessage.ResponseFlagType expected)
        {
            // Traced through the asserts: key 0 gives order id 12345, key 2 gives BBCA, key 14
            // gives 500 shares and key 15 gives price 9200.5, while the key 99 pair is read by no
            // assertion.
            string body = "0\u000312345\u00042\u0003BBCA\u000410\u00031\u000414\u0003500\u000415\u00039200.5\u000499\u0003ignored";

            OrderListRespond order = Assert.IsType<OrderListRespond>(new MsgProcessor().DefineMessageTrans("r8|2|odlr|u01|" + flag + "|" + body));

            Assert.Equal(expected, order.GetResponseType());
            Assert.Equal("12345", order.GetFieldData().GetOrderID());
            Assert.Equal("BBCA", order.GetFieldData().GetSecurityCode());
            Assert.Equal(1, order.GetFieldData().GetSide());
            Assert.Equal(500, order.GetFieldData().GetQtyShares());
            Assert.Equal(9200.5, order.GetFieldData().GetPrice());
        }

        [Fact]
        public void UnknownOrShortLinesGiveNoMessage()
        {
            MsgProcessor processor = new MsgProcessor();

            // An unknown code, a bare code without a header, and "logout" all give null, while the
            // two-field ping_gw line is still recognised.
            Assert.Null(processor.DefineMessageTrans("r9|2|zzzz|u01|i|"));
            Assert.Null(processor.DefineMessageTrans("odlr"));
            Assert.Null(processor.DefineMessageTrans("logout"));
            Assert.IsType<PingTransGetawayRespond>(processor.DefineMessageTrans("ping_gw|5000"));
        }

        [Fact]
        public void FixedListLineWithABidButNoOfferIsParsed()
        {
            // Last is the third price, 9100; the test expects the bid to read as 0.
            FixedListRespond list = Assert.IsType<FixedListRespond>(new MsgProcessor().DefineMessageMarket("r1|1|idxl|FIN|BNKA|x|9000|9050|9100|9150|9000|9080|120|x|45000000|100|x|9095"));

            Assert.Equal(9100, list.GetLast());
            Assert.Equal(100, list.GetChange());
            Assert.Equal(0, list.GetBid());
        }

        [Fact]
        public void TradingServersPhaseOneIsOrderOpenWhileOtherServersAreOnline()
        {
            MsgProcessor processor = new MsgProcessor();
            // Both lines carry status value 1; server TD maps it to ORDER_OPEN, while TS maps it
            // to CONNECTED.
            TsServerStatusRespond trading = Assert.IsType<TsServerStatusRespond>(processor.DefineMessageTrans("0|2|tsst|u01|i|0\u0003TD\u00041\u00031"));
            TsServerStatusRespond transaction = Assert.IsType<TsServerStatusRespond>(processor.DefineMessageTrans("0|2|tsst|u01|i|0\u0003TS\u00041\u00031"));

            Assert.Equal(TsServerStatusField.ETsServerStatus.ORDER_OPEN, trading.GetFieldData().GetServerStatus());
            Assert.Equal(TsServerStatusField.ETsServerStatus.CONNECTED, transaction.GetFieldData().GetServerStatus());
        }

        [Fact]
        public void RequestLinesCarryTheHeaderAndSeparators()
        {
            // Both wrappers put this shared user id in the header's fourth field. The value stays
            // set for later tests.
            UserData.Instance.SetUserID("u01");

            string[] market = MarketMessageWrapper.GetRequestMsgStockSummary("s", "BBCA", "RG").Split('|');
            string[] trans = TransMessageWrapper.GetOrderWithdrawRequestMessage(12345).Split('|');

            Assert.Equal(new[] { "1", "stsm", "u01", "s", "BBCA", "RG" }, new[] { market[1], market[2], market[3], market[4], market[5], market[6] });
            Assert.Equal(6, trans.Length);
            // The withdraw body uses the replies' key-value separator, with key 0 holding the
            // order id.
            Assert.Equal(new[] { "2", "odrw", "u01", "r", "0\u000312345" }, new[] { trans[1], trans[2], trans[3], trans[4], trans[5] });
            // The first field is a reference, and it differs between the two requests.
            Assert.NotEqual(market[0], trans[0]);
        }
    }
}
