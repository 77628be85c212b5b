/*
 * Drives the client's start from end to end against the servers a StandInSession runs on the
 * loopback address. The tests point the login and feed configuration at the session's ports, fill
 * in and click the login window, wait for the main window, and then press menu items taken from
 * fields read by name. WithStandIn wraps each test so that the session is disposed and the app
 * type and feed address are put back even when an assert fails, while Discard tears a main window
 * down without the exit flow. Several tests log in more than once within a single session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using JalsaNor.Code.Config;
using SyreFen.GUI;
using TraderVersion.Code.Config;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.GUI;
using TraderVersion.GUI.Main;
using TraderVersion.GUI.Other;
using TraderVersion.GUI.Transaction.Trade;
using Xunit;

using static TraderVersion.Tests.StandInSession;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The client's start driven as a user would: the login window against the stand-in servers,
    /// then the main window's menus, workspaces and logout.
    /// </summary>
    public class ClientStartTests
    {
        /// <summary>
        /// Answers the next message boxes, one after another, as the user would.
        /// </summary>
        private static void AnswerMessageBoxes(DialogResult result, int count)
        {
            // The last box answered is remembered so that a box still closing after its result was
            // set is not answered and counted a second time.
            Form answered = null;
            // A Windows Forms timer ticks on the UI thread and only while a message loop runs,
            // such as the one a modal message box runs, so the answer arrives while the box is
            // waiting.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                // Message boxes are recognised among the open forms by the name of their form
                // type.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f != answered);
                if (box != null)
                {
                    answered = box;
                    // Setting DialogResult on a modal form closes it with that result.
                    box.DialogResult = result;
                    // The timer is disposed after the requested number of answers, so a count of 1
                    // answers exactly one box. A count of zero or less never reaches zero here and
                    // keeps answering.
                    if (--count == 0)
                    {
                        timer.Dispose();
                    }
                }
            };
            timer.Start();
        }

        private static FrmLogin ShowLogin(StandInSession session, ApplicationTypeVersion type, string user, string password)
        {
            // The app type and the addresses are set before the form is created and the login is
            // clicked, pointing login and feed at the session's ports on the loopback address.
            AppType.AppTypeVersion = type;
            AppConfig.ConfigLogin.IP = "127.0.0.1";
            AppConfig.ConfigLogin.Port = session.Server.LoginPort.ToString();
            AppConfig.ConfigFeed.URL = "http://127.0.0.1:" + session.Server.FeedPort + "/j.php";
            FrmLogin login = new FrmLogin();
            login.Show();
            // The fields are found by their control names. The click starts the login and returns
            // without waiting for the server's answer.
            login.Controls["txtmUser"].Text = user;
            login.Controls["txtmPassword"].Text = password;
            ((Button)login.Controls["btnLogin"]).PerformClick();
            return login;
        }

        /// <summary>
        /// Logs in through the login window (agreeing to the online client's disclaimer) and
        /// returns the main window it opens.
        /// </summary>
        private static FrmMain LogIn(StandInSession session, ApplicationTypeVersion type, string user, string password)
        {
            // The main window that existed before is kept, so the wait below recognises the new
            // one this login opens rather than one left over from an earlier login.
            FrmMain before = FrmMain.main;
            FrmLogin login = ShowLogin(session, type, user, password);
            // Only the OL app type asks for the disclaimer to be agreed to before the main window
            // opens.
            if (type == ApplicationTypeVersion.OL)
            {
                FrmDisclaimer disclaimer = null;
                StandInSession.WaitFor(() => (disclaimer = Application.OpenForms.OfType<FrmDisclaimer>().FirstOrDefault()) != null);
                ((Button)disclaimer.Controls["btnAgree"]).PerformClick();
            }
            // The main window must be a new instance and visible, and this wait alone passes 20000
            // as its limit.
            StandInSession.WaitFor(() => FrmMain.main != before && FrmMain.main.Visible, 20000);
            // By this point the login window has hidden itself.
            Assert.False(login.Visible);
            return FrmMain.main;
        }

        /// <summary>
        /// Runs a test against the stand-in servers, then puts back the app type and the feed
        /// address the other tests expect.
        /// </summary>
        private static void WithStandIn(Action<StandInSession> test)
        {
            // The app type is global, so it is saved here and put back in the finally block.
            ApplicationTypeVersion type = AppType.AppTypeVersion;
            try
            {
                using (StandInSession session = new StandInSession())
                {
                    test(session);
                }
            }
            finally
            {
                AppType.AppTypeVersion = type;
                // The feed URL goes back to its default, while the login IP and port stay as the
                // last ShowLogin call set them.
                AppConfig.ConfigFeed.URL = AppConfig.ConfigFeed.DEFAULT_URL;
            }
        }

        /// <summary>
        /// Ends a test's session without the exit question and its wait: the main and login
        /// windows go away, the session closes the connections.
        /// </summary>
        private static void Discard(FrmMain main)
        {
            // The login window is read from the main window's flogin field through the Field
            // helper, and the main window is disposed first.
            FrmLogin login = Field<FrmLogin>(main, "flogin");
            main.Dispose();
            login.Dispose();
        }

        [Fact]
        public void LoginOpensTheMainWindowWithTheAppTypesMenus()
        {
            WithStandIn(session =>
            {
                // The OL login shows the O transaction menu and the OLT panel, while the R menu
                // stays hidden.
                FrmMain main = LogIn(session, ApplicationTypeVersion.OL, "alice", "alice123");
                Assert.Equal(BarItemVisibility.Always, Field<BarSubItem>(main, "menuTransaction_O").Visibility);
                Assert.Equal(BarItemVisibility.Never, Field<BarSubItem>(main, "menuTransaction_R").Visibility);
                Assert.True(Field<FlowLayoutPanel>(main, "flowLayoutPanel_OLT").Visible);
                Discard(main);

                // A second login in the same session with the RT type reverses the menus and shows
                // the RT panel.
                main = LogIn(session, ApplicationTypeVersion.RT, "rudi", "rudi123");
                Assert.Equal(BarItemVisibility.Never, Field<BarSubItem>(main, "menuTransaction_O").Visibility);
                Assert.Equal(BarItemVisibility.Always, Field<BarSubItem>(main, "menuReport_R").Visibility);
                Assert.True(Field<FlowLayoutPanel>(main, "flowLayoutPanel_RT").Visible);
                Discard(main);
            });
        }

        [Fact]
        public void LoginRefusesAnEmptyUserAndAWrongPassword()
        {
            WithStandIn(session =>
            {
                FrmLogin login = ShowLogin(session, ApplicationTypeVersion.RT, "", "rudi123");
                // An empty user is refused at once, so the status can be read straight after the
                // click.
                Assert.Equal("Client ID must be filled !", login.Controls["lblStatus"].Text);
                login.Close();

                login = ShowLogin(session, ApplicationTypeVersion.RT, "rudi", "wrong1");
                // A wrong password is refused only after the server answers, so the test waits
                // until the login button is enabled again and the status label is shown.
                StandInSession.WaitFor(() => login.Controls["btnLogin"].Enabled && login.Controls["lblStatus"].Visible);
                Assert.Equal("Invalid username or password", login.Controls["lblStatus"].Text);
                login.Close();
            });
        }

        [Fact]
        public void MenuItemOpensItsFormAsAChildWindow()
        {
            WithStandIn(session =>
            {
                FrmMain main = LogIn(session, ApplicationTypeVersion.RT, "rudi", "rudi123");
                // The menu item is a private field of the main window, read by name and then
                // clicked.
                Field<BarButtonItem>(main, "mnuTradeList_R").PerformClick();
                Assert.IsType<FrmTradeList>(main.MdiChildren.Single());
                // The trade list may be open once: a second click brings it to the front.
                Field<BarButtonItem>(main, "mnuTradeList_R").PerformClick();
                Assert.Single(main.MdiChildren);
                Discard(main);
            });
        }

        [Fact]
        public void WorkspaceIsSavedAndOpenedAgain()
        {
            WithStandIn(session =>
            {
                FrmMain main = LogIn(session, ApplicationTypeVersion.RT, "rudi", "rudi123");
                string path = main.GetWorkspacePath("TRADING");
                // Any workspace file left from an earlier run is deleted, so the reopened layout
                // can only come from this save.
                File.Delete(path);
                Field<BarButtonItem>(main, "mnuTradeList_R").PerformClick();
                Form tradeList = main.MdiChildren.Single();
                // The window is moved so that the reopened window proves it took its place from
                // the saved file.
                tradeList.Location = new System.Drawing.Point(40, 30);
                Field<BarButtonItem>(main, "menuFileSaveTrading_O").PerformClick();
                Field<BarButtonItem>(main, "menuCloseAll_O").PerformClick();
                // The test waits for all children to close before the workspace is opened again.
                StandInSession.WaitFor(() => main.MdiChildren.Length == 0);

                // The third open-workspace item brings back the TRADING workspace just saved, as
                // the asserts show: a new trade list at the saved location.
                Field<BarSubItem>(main, "menuOpenWorkspace3_O").PerformClick();
                Form reopened = main.MdiChildren.Single();
                Assert.IsType<FrmTradeList>(reopened);
                Assert.NotSame(tradeList, reopened);
                Assert.Equal(new System.Drawing.Point(40, 30), reopened.Location);
                // The saved XML has a Form element whose Type attribute is the form class's full
                // name.
                Assert.Equal(typeof(FrmTradeList).FullName, (string)XElement.Load(path).Element("Form").Attribute("Type"));
                File.Delete(path);
                Discard(main);
            });
        }

        [Fact]
        public void TradingServersMessageIsShown()
        {
            WithStandIn(session =>
            {
                FrmMain main = LogIn(session, ApplicationTypeVersion.RT, "rudi", "rudi123");
                // An order for a stock the exchange does not list is refused with a message.
                RegularOrderRequest request = new RegularOrderRequest();
                // The request carries a new message reference from AppUtil and the logged-in
                // user's ID from UserData.
                request.SetMsgRef(AppUtil.GenerateNumber());
                request.SetUserRequest(UserData.Instance.GetUserID());
                request.SetRequestType("r");
                RegularOrderField field = new RegularOrderField();
                field.SetOrderCode("NONE");
                field.SetOrderSide(1);
                field.SetOrderQuantity(1);
                field.SetOrderPrice(100);
                field.SetUserAccount("ALC01");
                request.SetFieldData(field);
                // The message goes straight onto the transaction connection as a string, without
                // passing through any form.
                TransactionConnection.Instance.WriteSocketData(request.MsgToString());
                // The refusal must appear as a visible FrmListMessageTS whose owner is the main
                // window.
                StandInSession.WaitFor(() => Application.OpenForms.OfType<FrmListMessageTS>().Any(f => f.Visible && f.Owner == main));
                Discard(main);
            });
        }

        [Fact]
        public void ExitLogsOutOfBothGateways()
        {
            WithStandIn(session =>
            {
                FrmMain main = LogIn(session, ApplicationTypeVersion.RT, "rudi", "rudi123");
                DropWatch watch = new DropWatch();
                // FormClosing is subscribed here, after the main window's own handler, so Closed
                // becomes true only once that handler has finished.
                main.FormClosing += (sender, e) => watch.Closed = true;
                SocketEvent.Instance.AddEventListener(SocketConnType.General, watch);
                try
                {
                    // Exit asks once, as the main window closes: nothing is asked before.
                    using (Answer before = new Answer("Cancel"))
                    {
                        // Closing is raised before FormClosing, so at that moment the Answer is
                        // disposed and one OK is queued for the exit question asked while the
                        // window closes.
                        main.Closing += (sender, e) =>
                        {
                            before.Dispose();
                            AnswerMessageBoxes(DialogResult.OK, 1);
                        };
                        Field<BarSubItem>(main, "menuExit_O").PerformClick();
                        Assert.Equal("", before.Text);
                    }
                    // The window is disposed only after the logout and closing have run, so the
                    // test waits for it.
                    StandInSession.WaitFor(() => main.IsDisposed);
                }
                finally
                {
                    // The listener is removed in the finally block so that a failed wait leaves no
                    // listener on the shared SocketEvent.
                    SocketEvent.Instance.RemoveEventListener(SocketConnType.General, watch);
                }
                // Both gateways answered the logout and ended the connection while the main window
                // was still waiting for them, before it closed the connections itself.
                Assert.Contains(SocketConnType.Market, watch.DroppedWhileOpen);
                Assert.Contains(SocketConnType.Transaction, watch.DroppedWhileOpen);
            });
        }

        /// <summary>
        /// Records the connections the gateways end before the main window has finished closing
        /// (its own handler of FormClosing waits for the gateways; Closed is set after it).
        /// </summary>
        private class DropWatch : IGeneralSocket
        {
            /// <summary>
            /// The lock around each Add covers OnDisconnected calls that arrive at the same time.
            /// </summary>
            public readonly List<SocketConnType> DroppedWhileOpen = new List<SocketConnType>();
            /// <summary>
            /// It is volatile so that the write from the FormClosing handler is seen by
            /// OnDisconnected on another thread.
            /// </summary>
            public volatile bool Closed;

            public void OnDisconnected(object data, SocketConnType sockType)
            {
                // A drop counts only until the main window has passed its own closing handler.
                if (!this.Closed)
                {
                    lock (this.DroppedWhileOpen)
                    {
                        this.DroppedWhileOpen.Add(sockType);
                    }
                }
            }

            /// <summary>
            /// The other socket callbacks are not needed for this check.
            /// </summary>
            public void OnConnected(object data, SocketConnType sockType)
            {
            }

            public void OnMessage(object data, SocketConnType sockType)
            {
            }

            public void OnError(object data, SocketConnType sockType)
            {
            }
        }
    }
}
