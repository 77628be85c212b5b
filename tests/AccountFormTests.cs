using System;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using ITMTradeLib.SocketLibrary;
using SyreFen.GUI;
using SyreFen.GUI.Report;
using TraderVersion.Code.Connectivity.LoginCenter;
using TraderVersion.Code.Data.Pin2;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.GUI.File.ChangePassword;
using TraderVersion.GUI.Other;
using TraderVersion.GUI.Pin2;
using TraderVersion.GUI.Transaction.ApprovalList;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.Message.Trans.Response.Object;
using Xunit;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The account forms driven as a user would, against the stand-in servers.
    /// </summary>
    public class AccountFormTests
    {
        /// <summary>
        /// Looks the control up only among the form's top-level controls; a name that is missing or
        /// nested inside a container gives null here, and setting Text on it throws
        /// NullReferenceException.
        /// </summary>
        private static void Enter(Form form, string box, string text)
        {
            form.Controls[box].Text = text;
        }

        /// <summary>
        /// PerformClick raises Click only when the button can be selected, that is visible and
        /// enabled, so every form is shown before any of its buttons is clicked.
        /// </summary>
        private static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        /// <summary>
        /// A status the form sets synchronously is asserted right after the click, and one that
        /// comes from a server reply is polled through WaitFor.
        /// </summary>
        private static string Status(Form form)
        {
            return form.Controls["lblStatus"].Text;
        }

        /// <summary>
        /// All three boxes are filled before OK is pressed, because the OK handler reads them
        /// together when it decides between the mismatch, wrong-password and changed outcomes.
        /// </summary>
        private static void ChangePassword(Form form, string oldPassword, string newPassword, string confirm)
        {
            Enter(form, "txtOldPassword", oldPassword);
            Enter(form, "txtNewPassword", newPassword);
            Enter(form, "txtConfirmPassword", confirm);
            Click(form, "btnOK");
        }

        private static LoginCenterConnection.LoginStatus LogInCenter(StandInSession session, string user, string password)
        {
            LoginCenterConnection center = LoginCenterConnection.Instance;
            center.ServerIP = "127.0.0.1";
            center.ServerPort = session.Server.LoginPort;
            string message = "";
            Assert.True(center.Connect(ref message), message);
            return center.Login(user, password, ref message);
        }

        /// <summary>
        /// A regular buy order of BNKA at 9,150 on the RG board, sent to the exchange or kept in the basket.
        /// </summary>
        private static void PlaceBuyOrder(string account, long lots, int sendTo)
        {
            // The message reference is freshly generated and the user comes from UserData, so this
            // only works after session.LogIn. The request is written straight to the transaction
            // socket without waiting for any answer, and the tests then poll the forms' grids
            // instead.
            RegularOrderRequest request = new RegularOrderRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");
            RegularOrderField field = new RegularOrderField();
            field.SetOrderCode("BNKA");
            field.SetOrderSide(1);
            field.SetOrderQuantity(lots);
            field.SetOrderPrice(9150);
            field.SetSendTo(sendTo);
            field.SetUserAccount(account);
            request.SetFieldData(field);
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
        }

        private static string StatusOf(StandInSession session, string orderID)
        {
            return session.Received<OrderListRespond>().Last(o => o.GetFieldData().GetOrderID() == orderID).GetFieldData().GetOrderStatus();
        }

        [Fact]
        public void ChgPasswordChangesAnExpiredPasswordOnTheLoginCenterConnectionLeftOpen()
        {
            using (StandInSession session = new StandInSession())
            {
                // An expired password still leaves the login-center connection open, and
                // FrmChgPassword, built with a null argument, works over that same connection.
                Assert.Equal(LoginCenterConnection.LoginStatus.PASSWORD_EXPIRED, LogInCenter(session, "citra", "citra123"));
                using (FrmChgPassword form = new FrmChgPassword(null))
                {
                    form.Show();
                    // The confirmation is one character off, so the form reports the mismatch and
                    // no password changes.
                    ChangePassword(form, "citra123", "citra456", "citra457");
                    Assert.Equal("New Password and its confirmation differ !", Status(form));
                    ChangePassword(form, "wrong123", "citra456", "citra456");
                    Assert.Equal("Old Password is wrong", Status(form));
                    ChangePassword(form, "citra123", "citra456", "citra456");
                    Assert.Equal("Password has been changed", Status(form));
                    // After a successful change, OK stays disabled.
                    Assert.False(form.Controls["btnOK"].Enabled);
                }
                Assert.Equal(LoginCenterConnection.LoginStatus.ACCEPTED, LogInCenter(session, "citra", "citra456"));
                LoginCenterConnection.Instance.Close();
            }
        }

        [Fact]
        public void ChgPassword1ChangesThePasswordOnTheTransactionGateway()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                using (FrmChgPassword1 form = new FrmChgPassword1(null))
                {
                    form.Show();
                    ChangePassword(form, "wrong123", "alice456", "alice456");
                    // Unlike FrmChgPassword, this form answers only after the gateway replies,
                    // hence the polling.
                    StandInSession.WaitFor(() => Status(form) == "Old Password is wrong");
                    ChangePassword(form, "alice123", "alice456", "alice456");
                    StandInSession.WaitFor(() => Status(form) == "Password has been changed");
                }
                // The transaction-gateway session is still open, so the login center answers
                // CONCURRENT_LOGIN_ACCEPTED rather than ACCEPTED, and the new password is proven
                // at the same time.
                Assert.Equal(LoginCenterConnection.LoginStatus.CONCURRENT_LOGIN_ACCEPTED, LogInCenter(session, "alice", "alice456"));
                LoginCenterConnection.Instance.Close();
            }
        }

        [Fact]
        public void ChgPassword2ChangesThePinThatPin2LoginThenAccepts()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                using (FrmChgPassword2 form = new FrmChgPassword2(null))
                {
                    form.Show();
                    // The same three-box helper works for PINs because this form reuses the
                    // password controls and only relabels them.
                    Assert.Equal("Old PIN", form.Controls["lblOldPassword"].Text);
                    ChangePassword(form, "246810", "12ab", "12ab");
                    // The old PIN is correct here, so the rejection comes only from the new PIN
                    // "12ab" failing the PIN rules.
                    StandInSession.WaitFor(() => Status(form) == "New PIN does not meet the rules");
                    ChangePassword(form, "246810", "135791", "135791");
                    StandInSession.WaitFor(() => Status(form) == "PIN has been changed");
                }
                using (FrmPin2Login form = new FrmPin2Login())
                {
                    form.Show();
                    Enter(form, "txtPin2", "246810");
                    Click(form, "btnLogin");
                    // After the change the old PIN is refused, and the dialog stays open with
                    // DialogResult.None.
                    StandInSession.WaitFor(() => Status(form) == "Invalid PIN2");
                    Assert.Equal(DialogResult.None, form.DialogResult);
                    Enter(form, "txtPin2", "135791");
                    Click(form, "btnLogin");
                    StandInSession.WaitFor(() => form.DialogResult == DialogResult.OK);
                    // A successful PIN2 login leaves its CONFIRM status in the Pin2Status
                    // singleton, where other code reads it.
                    Assert.Equal(Pin2LoginRespondField.Pin2LoginStatus.CONFIRM, Pin2Status.Instance.Data.GetFieldData().GetStatus());
                }
            }
        }

        [Fact]
        public void DisclaimerTextShowsTheDisclaimerUntilClosed()
        {
            // No session is needed for this form, and since it is shown modelessly, closing it
            // also disposes it.
            FrmDisclaimerText form = new FrmDisclaimerText();
            form.Show();
            Assert.StartsWith("DISCLAIMER", form.Controls["txtDisclaimer"].Text);
            Click(form, "btnClose");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void LoadingOverlayCoversItsOwnerWhileTheMainWindowOpensTheFormAskedFor()
        {
            using (Form owner = new Form())
            {
                owner.Show();
                // The overlay is stored on the host singleton and read back, so the test drives
                // the same instance the host holds.
                ITMTradeHost.Instance().TransparentForm = new FrmLoadingTransparent();
                FrmLoadingTransparent overlay = ITMTradeHost.Instance().TransparentForm;
                Type opened = null;
                object param = null;
                bool covered = false;
                overlay.OnInvokeForm += (formType, formParam) =>
                {
                    opened = formType;
                    param = formParam;
                    // The check runs inside the event because the overlay is visible only while
                    // the form is being invoked. It must sit exactly over the owner's client area
                    // in screen coordinates.
                    covered = overlay.Visible && overlay.Bounds == owner.RectangleToScreen(owner.ClientRectangle);
                };
                overlay.InvokeForm(owner, typeof(FrmDisclaimerText), 2);
                Assert.Equal(typeof(FrmDisclaimerText), opened);
                Assert.Equal(2, param);
                Assert.True(covered);
                // Once InvokeForm returns, the overlay has hidden itself again.
                Assert.False(overlay.Visible);
                overlay.Dispose();
            }
        }

        [Fact]
        public void ListMessageTSShowsTheServersMessagesWhenTheTimerAsks()
        {
            using (StandInSession session = new StandInSession())
            using (Form owner = new Form())
            {
                session.LogIn("alice", "alice123");
                owner.Show();
                FrmListMessageTS form = new FrmListMessageTS();
                // With no messages yet, the call returns false and leaves the form hidden. This
                // form is never shown directly, since ShowNewMessages shows it only when there is
                // something to list.
                Assert.False(form.ShowNewMessages(owner));
                Assert.False(form.Visible);
                TransactionConnection.Instance.WriteSocketData(TransMessageWrapper.GetOrderSendRequestMessage("999999"));
                StandInSession.WaitFor(() => form.ShowNewMessages(owner));
                Assert.True(form.Visible);
                iGRow row = ((iGrid)form.Controls["gridMessage"]).Rows[0];
                Assert.Equal("Error", row.Cells["Level"].Value);
                Assert.Equal("Order 999999 can't be sent", row.Cells["Message"].Value);
                form.Close();
                // Close leaves this form undisposed, so the test disposes it explicitly.
                Assert.False(form.IsDisposed);
                form.Dispose();
            }
        }

        [Fact]
        public void ListofClientMarginRatioListsEveryAccountTheDealerSees()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                using (FrmListofClientMarginRatio form = new FrmListofClientMarginRatio(null))
                {
                    form.Show();
                    iGrid grid = (iGrid)form.Controls["gridMarginRatio"];
                    // The dealer user's sessions see four client accounts. Rows are keyed by
                    // account code and sorted before comparing, so the order they arrive in does
                    // not matter.
                    StandInSession.WaitFor(() => grid.Rows.Count == 4);
                    Assert.Equal(new[] { "ALC01", "ALC02", "BMA01", "CTR01" }, grid.Rows.Cast<iGRow>().Select(r => r.Key).OrderBy(k => k));
                    Assert.Equal("Bima Santoso", grid.Rows["BMA01"].Cells["ClientName"].Value);
                    // The ratio cell holds a double, so it is compared with 65.0 and not with an
                    // int.
                    Assert.Equal(65.0, grid.Rows["BMA01"].Cells["MarginRatio"].Value);
                }
            }
        }

        [Fact]
        public void ApprovalListApprovesAnOrderOverTheLimitAndDropsIt()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                // 1,000 lots with sendTo 0 puts the order in the approval list.
                PlaceBuyOrder("ALC01", 1000, 0);
                using (FrmApprovalList form = new FrmApprovalList(null))
                {
                    form.Show();
                    iGrid grid = (iGrid)form.Controls["gridApproval"];
                    StandInSession.WaitFor(() => grid.Rows.Count == 1);
                    string orderID = grid.Rows[0].Key;
                    // While the order waits in the list its status code is "10", and the assertion
                    // after approval checks that it has left that code.
                    Assert.Equal("10", StatusOf(session, orderID));
                    // Amount is price × lots × 100: 9,150 × 1,000 × 100 = 915,000,000.
                    Assert.Equal(9150.0 * 100000, grid.Rows[0].Cells["Amount"].Value);
                    // Approve acts on the current row, so the row is selected first.
                    grid.CurRow = grid.Rows[0];
                    Click(form, "btnApprove");
                    StandInSession.WaitFor(() => grid.Rows.Count == 0);
                    Assert.NotEqual("10", StatusOf(session, orderID));
                }
            }
        }

        [Fact]
        public void OrderSendListSendsABasketOrderAndDropsIt()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                // One lot with sendTo 1 keeps the order in the basket, where its status code is
                // "16".
                PlaceBuyOrder("ALC01", 1, 1);
                using (FrmOrderSendList form = new FrmOrderSendList(null))
                {
                    form.Show();
                    iGrid grid = (iGrid)form.Controls["gridOrderSend"];
                    StandInSession.WaitFor(() => grid.Rows.Count == 1);
                    string orderID = grid.Rows[0].Key;
                    Assert.Equal("16", StatusOf(session, orderID));
                    Click(form, "btnSend");
                    // With no row selected, the form refuses at once, without contacting the
                    // server.
                    Assert.Equal("Choose an order first", Status(form));
                    grid.CurRow = grid.Rows[0];
                    Click(form, "btnSend");
                    StandInSession.WaitFor(() => grid.Rows.Count == 0);
                    Assert.NotEqual("16", StatusOf(session, orderID));
                }
            }
        }
    }
}
