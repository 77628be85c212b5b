/*
 * Drives the negotiated-deal input, list, amend and confirm forms and the advertising order form
 * after a StandInSession login. The tests fill controls by name, click their buttons and wait for
 * the grid rows and status labels that the server's replies fill in. One test writes a
 * counterpart's deal request straight to TransactionConnection, so the list receives a deal that
 * the dealer can confirm. Each test closes its forms before the session is disposed. The amend
 * forms are found through Application.OpenForms and must be the only open forms of their type.
 */
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Consts;
using TraderVersion.GUI.Transaction.AdvertisingOrder;
using TraderVersion.GUI.Transaction.AdvertisingOrder.Amend;
using TraderVersion.GUI.Transaction.NegotiatedDeal.Confirm;
using TraderVersion.GUI.Transaction.NegotiatedDeal.Input;
using TraderVersion.GUI.Transaction.Negotiation;
using Xunit;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The dealer's negotiated-deal and advertising forms against the stand-in servers, driven as
    /// the dealer drives them.
    /// </summary>
    public class NegoFormTests
    {
        /// <summary>
        /// Searches nested containers too; Single throws when the name matches no control or more
        /// than one.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Gives null while no row holds the value yet, which is what the waits poll on. The match
        /// uses Equals, so the value must have the cell's type: 3950.0 for a price, 20000L for a
        /// quantity.
        /// </summary>
        private static iGRow Row(Form form, string grid, string col, object value)
        {
            return Find<iGrid>(form, grid).Rows.Cast<iGRow>().FirstOrDefault(r => value.Equals(r.Cells[col].Value));
        }

        [Fact]
        public void NegDealInputEntersADealTheListShowsAndAmendChanges()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                FrmNegotiationList list = new FrmNegotiationList(null);
                list.Show();
                // The 2 gives a sell entry, as the row's BS of S shows.
                FrmNegDealInput input = new FrmNegDealInput(null, 2);
                input.Show();

                Find<ComboBox>(input, "cboClient").SelectedValue = "ALC01";
                Find<ComboBox>(input, "cboStock").SelectedValue = "TLKA";
                Find<NumericUpDown>(input, "numPrice").Value = 3950;
                Find<NumericUpDown>(input, "numQty").Value = 20000;
                // Only the contra trader is picked. The list later shows broker BC, instruction VP
                // and the client name Alice Wijaya, although the test sets none of them.
                Find<ComboBox>(input, "cboContraTrader").SelectedValue = "bctr1001";
                Click(input, "btnSend");
                StandInSession.WaitFor(() => Find<Label>(input, "lblStatus").Text.EndsWith(" entered"));
                StandInSession.WaitFor(() => Row(list, "gridNegDeal", "Stock", "TLKA") != null);
                iGRow row = Row(list, "gridNegDeal", "Stock", "TLKA");
                Assert.Equal(new object[] { "S", 3950.0, 20000L, "Alice Wijaya", "BC", "bctr1001", "VP", "Unconfirm" },
                    new[] { "BS", "Price", "Qty", "Client", "ContraBroker", "ContraTrader", "Instruction", "Status" }.Select(c => row.Cells[c].Value));

                // Amend acts on the list's current row, so the row is selected by its key first.
                Find<iGrid>(list, "gridNegDeal").SetCurRow(row.Key);
                Click(list, "btnAmend");
                FrmNegDealAmend amend = Application.OpenForms.OfType<FrmNegDealAmend>().Single();
                Find<NumericUpDown>(amend, "numNewPrice").Value = 3975;
                Click(amend, "btnSend");
                // The new price shows in the same row, and the quantity stays as entered.
                StandInSession.WaitFor(() => 3975.0.Equals(Row(list, "gridNegDeal", "Stock", "TLKA").Cells["Price"].Value));
                Assert.Equal(20000L, Row(list, "gridNegDeal", "Stock", "TLKA").Cells["Qty"].Value);
                StandInSession.WaitFor(() => Find<Label>(amend, "lblStatus").Text.EndsWith(" amended"));
                amend.Close();
                input.Close();
                list.Close();
            }
        }

        /// <summary>
        /// The counterpart's deal comes in as its input form sends it; the dealer confirms the
        /// selected one for the other account, and both sides become a deal that can no longer be
        /// confirmed.
        /// </summary>
        [Fact]
        public void NegDealConfirmMatchesTheDealACounterpartSent()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                FrmNegotiationList list = new FrmNegotiationList(null);
                list.Show();
                // Side 2 on account ALC01 against trader abtr1002 of broker AB. The reference is a
                // fresh number and the user is the one that LogIn stored in UserData.
                NegDealRequest request = new NegDealRequest();
                request.SetMsgRef(AppUtil.GenerateNumber());
                request.SetUserRequest(UserData.Instance.GetUserID());
                request.SetRequestType("r");
                NegDealRequestField field = request.GetFieldData();
                field.SetOrderFlag(MsgConst.ORDER_NEGO_REQUEST_ORDER_FLAG_INPUT);
                field.SetOrderCode("BNKA");
                field.SetOrderSide(2);
                field.SetOrderQuantity(5000);
                field.SetOrderPrice(9200);
                field.SetUserAccount("ALC01");
                field.SetCounterPartyUserID("abtr1002");
                field.SetJATSCounterPart("AB");
                // Instruction 1 is shown as FOP on the confirm form.
                field.SetInstruction("1");
                TransactionConnection.Instance.WriteSocketData(request.MsgToString());
                StandInSession.WaitFor(() => Row(list, "gridNegDeal", "Stock", "BNKA") != null);

                Find<iGrid>(list, "gridNegDeal").SetCurRow(Row(list, "gridNegDeal", "Stock", "BNKA").Key);
                NegDealListRespondField deal = list.GetSelectedDealToConfirm();
                FrmNegDealConfirm confirm = new FrmNegDealConfirm(null, deal);
                confirm.Show();
                Assert.Equal("FOP", Find<TextBox>(confirm, "txtInstruction").Text);
                // The confirming side uses the other account, BMA01, whose name Bima Santoso
                // appears on the buy row.
                Find<ComboBox>(confirm, "cboClient").SelectedValue = "BMA01";
                Click(confirm, "btnConfirm");
                StandInSession.WaitFor(() => Find<Label>(confirm, "lblStatus").Text.EndsWith(" matched"));
                // The counterpart's sell and the dealer's buy both turn to Deal, so two rows carry
                // that status.
                StandInSession.WaitFor(() => Find<iGrid>(list, "gridNegDeal").Rows.Cast<iGRow>().Count(r => "Deal".Equals(r.Cells["Status"].Value)) == 2);
                iGRow buy = Row(list, "gridNegDeal", "BS", "B");
                Assert.Equal(new object[] { "BNKA", 9200.0, 5000L, "Bima Santoso", "FOP" },
                    new[] { "Stock", "Price", "Qty", "Client", "Instruction" }.Select(c => buy.Cells[c].Value));
                // Now that the selected row is a deal, the list offers nothing to confirm.
                Assert.Null(list.GetSelectedDealToConfirm());
                confirm.Close();
                list.Close();
            }
        }

        [Fact]
        public void AdvertisingOrderEntersAnAdvertThatAdvOrderAmendReprices()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                // Side 1 gives a buy advert, as the row's BS of B shows.
                FrmAdvertisingOrder form = new FrmAdvertisingOrder(null, 1);
                form.Show();

                Find<ComboBox>(form, "cboClient").SelectedValue = "ALC01";
                Find<ComboBox>(form, "cboStock").SelectedValue = "TLKA";
                Find<NumericUpDown>(form, "numPrice").Value = 3900;
                Find<NumericUpDown>(form, "numQty").Value = 10;
                Click(form, "btnSend");
                // The row is found by its price; its key is the order ID that the status label
                // reports and that the OrderID column holds.
                StandInSession.WaitFor(() => Row(form, "gridAdvertising", "Price", 3900.0) != null);
                iGRow row = Row(form, "gridAdvertising", "Price", 3900.0);
                Assert.Equal(new object[] { "ALC01", "TLKA", "B", 10L, "O" },
                    new[] { "Client", "Stock", "BS", "Lot", "Status" }.Select(c => row.Cells[c].Value));
                StandInSession.WaitFor(() => Find<Label>(form, "lblStatus").Text.StartsWith("Order " + row.Key + " sent"));

                Find<iGrid>(form, "gridAdvertising").SetCurRow(row.Key);
                Click(form, "btnAmend");
                FrmAdvOrderAmend amend = Application.OpenForms.OfType<FrmAdvOrderAmend>().Single();
                // The amend form opens with the advert's current lot count.
                Assert.Equal("10", Find<TextBox>(amend, "txtQty").Text);
                Find<NumericUpDown>(amend, "numNewPrice").Value = 3910;
                Click(amend, "btnSend");
                StandInSession.WaitFor(() => Row(form, "gridAdvertising", "Price", 3910.0) != null);
                // Amending marks the old row A and adds a new row at 3910 with the same 10 lots.
                Assert.Equal("A", Row(form, "gridAdvertising", "OrderID", row.Key).Cells["Status"].Value);
                Assert.Equal(10L, Row(form, "gridAdvertising", "Price", 3910.0).Cells["Lot"].Value);
                StandInSession.WaitFor(() => Find<Label>(amend, "lblStatus").Text.StartsWith("Order " + row.Key + " amended"));
                amend.Close();
                form.Close();
            }
        }
    }
}
