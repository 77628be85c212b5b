/*
 * Rebuilds the main window's child-window layout from workspace XML, and wires the main window's
 * shortcuts, menus and toolbar buttons. Workspace buttons build or embed XML, turn it into an
 * XElement through GetXelementFromString, and pass it to LoadWorkSpaceFromXElement. That method
 * closes every open child form and then opens one form per element through GetFormStart. Logout
 * and exit both set isLogout and send logout messages on the transaction and market-info
 * connections. Logout then relaunches the executable and kills the current process, while exit
 * lets the window close. Most shortcuts and buttons branch on AppType.AppTypeVersion to choose
 * which form to open.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SyreFen.GUI.Transaction.Order.OLT;
using SyreFen.GUI.Transaction.Portfolio.OLT;
using SyreFen.GUI.Transaction.RegularOrder;
using JalsaNor.Code.Config;
using JalsaNor.Code.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Connectivity.LoginCenter;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Data.Pin2;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.GUI.Chart;
using TraderVersion.GUI.File.ChangePassword;
using TraderVersion.GUI.News.MarketNews;
using TraderVersion.GUI.News.RenbevexNews;
using TraderVersion.GUI.Order.BestQuote;
using TraderVersion.GUI.Order.BidOffer;
using TraderVersion.GUI.Order.TimeOrderBid;
using TraderVersion.GUI.Order.TradeDone;
using TraderVersion.GUI.Pin2;
using TraderVersion.GUI.Quotes.FavoriteStock;
using TraderVersion.GUI.Trade;
using TraderVersion.GUI.Trade.RunningTrade;
using TraderVersion.GUI.Transaction.AdvertisingOrder;
using TraderVersion.GUI.Transaction.AdvertisingOrder.Amend;
using TraderVersion.GUI.Transaction.ApprovalList;
using TraderVersion.GUI.Transaction.Negotiation;
using TraderVersion.GUI.Transaction.NegotiatedDeal.Confirm;
using TraderVersion.GUI.Transaction.NegotiatedDeal.Input;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.GUI.Transaction.Portfolio;
using TraderVersion.GUI.Transaction.RegularOrder;
using TraderVersion.GUI.Transaction.RegularOrder.RegularOrderAmend;
using TraderVersion.GUI.Transaction.Trade;

namespace TraderVersion.GUI.Main
{
	public partial class FrmMain : XtraForm, IGeneralSocket
	{
		/// <summary>
		/// Replaces the open child windows with the forms described by the children of xDoc, one
		/// form per child element, in document order. Each element names a form type and its
		/// placement. It may also carry GridLayout children with saved grid layouts and a Filter
		/// child whose entries go to the form's SetSubscribeForm. Malformed numbers throw out of
		/// this method, and forms opened before the failure stay open.
		/// </summary>
		private void LoadWorkSpaceFromXElement(XElement xDoc)
		{
			// Closing first makes loading a workspace a full replacement, not a merge with what is
			// already on screen.
			this.CloseAllChildForm();
			List<Form> list = new List<Form>();
			foreach (XElement xElement in xDoc.Elements())
			{
				// Type.GetType with a namespace-qualified name and no assembly qualifier searches
				// only the calling assembly and the core library.
				string text = (xElement.Attribute("Type") != null) ? xElement.Attribute("Type").Value.ToString() : "";
				// A missing pixel attribute defaults to 0. A present one goes through int.Parse,
				// so a non-integer value throws FormatException.
				int p = (xElement.Attribute("X") != null) ? int.Parse(xElement.Attribute("X").Value) : 0;
				int p2 = (xElement.Attribute("Y") != null) ? int.Parse(xElement.Attribute("Y").Value) : 0;
				int p3 = (xElement.Attribute("Width") != null) ? int.Parse(xElement.Attribute("Width").Value) : 0;
				int p4 = (xElement.Attribute("Height") != null) ? int.Parse(xElement.Attribute("Height").Value) : 0;
				// The percent attributes are read by double.Parse with the current culture, so a
				// value written with another decimal separator may parse to a different number or
				// throw.
				double p5 = (xElement.Attribute("XP") != null) ? double.Parse(xElement.Attribute("XP").Value) : 0.0;
				double p6 = (xElement.Attribute("YP") != null) ? double.Parse(xElement.Attribute("YP").Value) : 0.0;
				double p7 = (xElement.Attribute("WidthP") != null) ? double.Parse(xElement.Attribute("WidthP").Value) : 0.0;
				double p8 = (xElement.Attribute("HeightP") != null) ? double.Parse(xElement.Attribute("HeightP").Value) : 0.0;
				// Placement comes from the XP/YP/WidthP/HeightP percent attributes, converted to
				// pixels of the MDI container; a layout that only has X/Y/Width/Height (the default
				// workspaces) is placed by those pixels.
				int x = (xElement.Attribute("XP") != null) ? this.GetPixelByMDIContainerWidthPercent(p5) : p;
				int y = (xElement.Attribute("YP") != null) ? this.GetPixelByMDIContainerHeightPercent(p6) : p2;
				int w = (xElement.Attribute("WidthP") != null) ? this.GetPixelByMDIContainerWidthPercent(p7) : p3;
				int h = (xElement.Attribute("HeightP") != null) ? this.GetPixelByMDIContainerHeightPercent(p8) : p4;
				string param = null;
				if (xElement.Attribute("Param") != null)
				{
					param = xElement.Attribute("Param").Value;
				}
				// The call passes y before x, then w and h. The result may be null; filters are
				// applied only to a non-null form, at the check below.
				Form formStart = this.GetFormStart(Type.GetType(text), param, y, x, true, w, h);
				// Each GridLayout child must have Name and Content attributes, because their Value
				// is read without a check. A grid name that FormUtil cannot find on the form is
				// skipped; a found grid gets the saved text in LayoutObject.Text.
				if (xElement.Element("GridLayout") != null)
				{
					foreach (XElement xElement2 in xElement.Elements())
					{
						if (xElement2.Name.ToString() == "GridLayout")
						{
							string controlName = xElement2.Attribute("Name").Value;
							string value = xElement2.Attribute("Content").Value;
							iGrid igcontrolByName = FormUtil.GetIGridControlByName(formStart, controlName);
							if (igcontrolByName != null)
							{
								igcontrolByName.LayoutObject.Text = value;
							}
						}
					}
				}
				// Filter children become pairs keyed by local element name, e.g.
				// <Stock>(ALL)</Stock><Buyer></Buyer> gives {"Stock":"(ALL)","Buyer":""}. A
				// repeated element name makes Dictionary.Add throw ArgumentException.
				Dictionary<string, string> parameter = new Dictionary<string, string>();
				if (xElement.Element("Filter") != null)
				{
					foreach (XElement xElement3 in xElement.Element("Filter").Elements())
					{
						parameter.Add(xElement3.Name.LocalName, xElement3.Value);
					}
				}
				// Only types whose branch calls SetSubscribeForm receive the filter. The match is
				// on the exact resolved type, so a subclass or any unlisted type opens with no
				// filter applied.
				if (formStart != null)
				{
					if (Type.GetType(text) == typeof(FrmBestQuote))
					{
						FrmBestQuote frmBestQuote = (FrmBestQuote)formStart;
						frmBestQuote.SetSubscribeForm(parameter);
					}
					else if (Type.GetType(text) == typeof(FrmBidOffer))
					{
						FrmBidOffer frmBidOffer = (FrmBidOffer)formStart;
						frmBidOffer.SetSubscribeForm(parameter);
					}
					else if (Type.GetType(text) == typeof(FrmTradeDone))
					{
						FrmTradeDone frmTradeDone = (FrmTradeDone)formStart;
						frmTradeDone.SetSubscribeForm(parameter);
					}
					else if (Type.GetType(text) == typeof(FrmRunningTrade2))
					{
						FrmRunningTrade2 frmRunningTrade = (FrmRunningTrade2)formStart;
						frmRunningTrade.SetSubscribeForm(parameter);
					}
					else if (Type.GetType(text) == typeof(FrmDualRunningTrade))
					{
						FrmDualRunningTrade frmDualRunningTrade = (FrmDualRunningTrade)formStart;
						frmDualRunningTrade.SetSubscribeForm(parameter);
					}
					else if (Type.GetType(text) == typeof(FrmStockTransactionAnalysis))
					{
						FrmStockTransactionAnalysis frmStockTransactionAnalysis = (FrmStockTransactionAnalysis)formStart;
						frmStockTransactionAnalysis.SetSubscribeForm(parameter);
					}
					else if (Type.GetType(text) == typeof(FrmBrokerTransactionAnalysis))
					{
						FrmBrokerTransactionAnalysis frmBrokerTransactionAnalysis = (FrmBrokerTransactionAnalysis)formStart;
						frmBrokerTransactionAnalysis.SetSubscribeForm(parameter);
					}
					else if (Type.GetType(text) == typeof(FrmFavoriteStock))
					{
						FrmFavoriteStock frmFavoriteStock = (FrmFavoriteStock)formStart;
						frmFavoriteStock.SetSubscribeForm(parameter);
					}
					else if (Type.GetType(text) == typeof(FrmTimeOrderBidAll))
					{
						FrmTimeOrderBidAll frmTimeOrderBidAll = (FrmTimeOrderBidAll)formStart;
						frmTimeOrderBidAll.SetSubscribeForm(parameter);
					}
					else if (Type.GetType(text) == typeof(FrmTimeOrderOfferAll))
					{
						FrmTimeOrderOfferAll frmTimeOrderOfferAll = (FrmTimeOrderOfferAll)formStart;
						frmTimeOrderOfferAll.SetSubscribeForm(parameter);
					}
					else if (Type.GetType(text) == typeof(FrmMarketNews))
					{
						FrmMarketNews frmMarketNews = (FrmMarketNews)formStart;
					}
					else if (Type.GetType(text) == typeof(FrmChartStockIntraday))
					{
						FrmChartStockIntraday frmChartStockIntraday = (FrmChartStockIntraday)formStart;
						frmChartStockIntraday.SetSubscribeForm(parameter);
					}
					else if (Type.GetType(text) == typeof(FrmChartHistoricalStock))
					{
						FrmChartHistoricalStock frmChartHistoricalStock = (FrmChartHistoricalStock)formStart;
					}
				}
			}
		}

		/// <summary>
		/// Returns null for null input, otherwise the parsed root element. Malformed XML makes
		/// XElement.Parse throw XmlException, and the workspace handlers that call this method do
		/// not catch it.
		/// </summary>
		private XElement GetXelementFromString(string strXelement)
		{
			XElement result;
			if (strXelement != null)
			{
				XElement xelement = XElement.Parse(strXelement);
				result = xelement;
			}
			else
			{
				result = null;
			}
			return result;
		}

		private void menuChaClearCache_Click(object sender, EventArgs e)
		{
		}

		private void btnApproval_Click(object sender, EventArgs e)
		{
			this.GetFormStart(typeof(FrmApprovalList), null, 0, 0, true, -1, -1);
		}

		/// <summary>
		/// Handles global shortcuts before child controls see them. Every listed key returns true
		/// even when its AppType check fails, so the key is consumed and does nothing in other
		/// versions. F11 is always consumed with no action, and unlisted keys fall through to the
		/// base class.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			switch (keyData)
			{
			// F2 passes 1 and F4 passes 2, the same values that btnAdvBuy_Click and
			// btnAdvSell_Click use. DRIVE_THRU opens the order form directly; other versions go
			// through OpenRegularOrderBuysSell_RM with an empty second argument.
			case Keys.F2:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.DRIVE_THRU)
				{
					this.GetFormStart(typeof(FrmRegularOrder_OL), 1, 0, 0, true, -1, -1);
				}
				else
				{
					this.OpenRegularOrderBuysSell_RM(1, "");
				}
				return true;
			case Keys.F4:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.DRIVE_THRU)
				{
					this.GetFormStart(typeof(FrmRegularOrder_OL), 2, 0, 0, true, -1, -1);
				}
				else
				{
					this.OpenRegularOrderBuysSell_RM(2, "");
				}
				return true;
			case Keys.F6:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.RADIO_MANDIRI)
				{
					this.GetFormStart(typeof(FrmNegDealInput), 1, 0, 0, true, -1, -1);
				}
				return true;
			case Keys.F7:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.RADIO_MANDIRI)
				{
					this.GetFormStart(typeof(FrmNegDealInput), 2, 0, 0, true, -1, -1);
				}
				return true;
			case Keys.F9:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.DRIVE_THRU)
				{
					this.GetFormStart(typeof(FrmPortfolio_OLT), null, 0, 0, true, -1, -1);
				}
				else
				{
					this.ShowFormPortfolio_RM();
				}
				return true;
			case Keys.F10:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.DRIVE_THRU)
				{
					this.GetFormStart(typeof(FrmOrderList_OLT), null, 0, 0, true, -1, -1);
				}
				else
				{
					this.GetFormStart(typeof(FrmOrderList), null, 0, 0, true, -1, -1);
				}
				return true;
			case Keys.F11:
				return true;
			// Ctrl+F2 and Ctrl+F4 act only when four conditions hold: the user setting allows
			// market-order shortcuts, the version is RADIO_MANDIRI, and both the menu item and its
			// parent menu are set to Always visible. PerformClick reuses the menu handler, so the
			// shortcut behaves exactly like the menu.
			case Keys.Control | Keys.F2:
				if (UserData.Instance.EnableShortcutMakretOrder && AppType.AppTypeVersion == ApplicationTypeVersion.RADIO_MANDIRI && this.menuMarketOrderBuy_RM.Visibility == BarItemVisibility.Always && this.mnuMarketOrder_R.Visibility == BarItemVisibility.Always)
				{
					this.menuMarketOrderBuy_RM.PerformClick();
				}
				return true;
			case Keys.Control | Keys.F4:
				if (UserData.Instance.EnableShortcutMakretOrder && AppType.AppTypeVersion == ApplicationTypeVersion.RADIO_MANDIRI && this.menuMarketOrderSell_RM.Visibility == BarItemVisibility.Always && this.mnuMarketOrder_R.Visibility == BarItemVisibility.Always)
				{
					this.menuMarketOrderSell_RM.PerformClick();
				}
				return true;
			case Keys.Alt | Keys.D6:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.RADIO_MANDIRI)
				{
					this.GetFormStart(typeof(FrmNegotiationList), null, -2, -2, true, -1, -1);
				}
				return true;
			case Keys.Alt | Keys.D7:
				this.GetFormStart(typeof(FrmTradeList), null, 0, 0, true, -1, -1);
				return true;
			case Keys.Alt | Keys.Y:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.RADIO_MANDIRI)
				{
					this.GetFormStart(typeof(FrmAdvertisingOrder), 1, 0, 0, true, -1, -1);
				}
				return true;
			case Keys.Alt | Keys.L:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.RADIO_MANDIRI)
				{
					this.GetFormStart(typeof(FrmAdvertisingOrder), 2, 0, 0, true, -1, -1);
				}
				return true;
			// Alt+C ignores DoNgConfirm's result, unlike btnNGInput_Click, which falls back to the
			// input form.
			case Keys.Alt | Keys.C:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.RADIO_MANDIRI)
				{
					this.DoNgConfirm();
				}
				return true;
			case Keys.Alt | Keys.X:
				// Closing the main window raises FormClosing, so the exit confirmation and the
				// logout messages in FrmMain_FormClosing run; its close ends the program. (A message
				// box shown while Application.Exit runs answers Cancel at once under Mono.)
				this.Close();
				return true;
			// Alt+D opens the same form with the same argument as F7.
			case Keys.Alt | Keys.D:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.RADIO_MANDIRI)
				{
					this.GetFormStart(typeof(FrmNegDealInput), 2, 0, 0, true, -1, -1);
				}
				return true;
			// Creates a new withdraw-list window on every press, directly rather than through
			// GetFormStart.
			case Keys.Alt | Keys.W:
				if (AppType.AppTypeVersion == ApplicationTypeVersion.RADIO_MANDIRI)
				{
					FrmOrderWithdrawList frmOrderWithdrawList = new FrmOrderWithdrawList(this);
					frmOrderWithdrawList.Show();
				}
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// The two change-password handlers differ only in the tracking list and the form type they
		/// pass to StartForm.
		/// </summary>
		private void loginToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.StartForm(this.lstFormChangePassword1, 1, typeof(FrmChgPassword1), false, null, -1, -1, true, -1, -1);
		}

		private void tradingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.StartForm(this.lstFormChangePassword2, 1, typeof(FrmChgPassword2), false, null, -1, -1, true, -1, -1);
		}

		/// <summary>
		/// Closes the three singleton connections in a fixed order: market info, transaction, then
		/// login center.
		/// </summary>
		private void CloseAllConnection()
		{
			MarketInfoConnection.Instance.Close();
			TransactionConnection.Instance.Close();
			LoginCenterConnection.Instance.Close();
		}

		/// <summary>
		/// Follows the same sequence as LogOut, but with no confirmation and a 2-second wait
		/// instead of 4.
		/// </summary>
		private void LogOut2()
		{
			this.isLogout = true;
			AppLogger.Instance.AddLog("INFO-Application", "Application request logout...");
			TransactionConnection.Instance.SendLogout();
			MarketInfoConnection.Instance.SendLogout();
			Thread.Sleep(2000);
			base.Hide();
			Process.Start(Application.ExecutablePath);
			Process.GetCurrentProcess().Kill();
		}

		/// <summary>
		/// Asks first, with No as the default button, and any answer but Yes leaves the session
		/// untouched. It then sets isLogout, sends logout on the transaction and market-info
		/// connections, and blocks the UI thread for 4 seconds before hiding the window.
		/// </summary>
		private void LogOut()
		{
			if (MessageBox.Show("Are You Sure?", "Log Out", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}
			this.isLogout = true;
			AppLogger.Instance.AddLog("INFO-Application", "Application request logout...");
			TransactionConnection.Instance.SendLogout();
			MarketInfoConnection.Instance.SendLogout();
			Thread.Sleep(4000);
			base.Hide();
			// Relaunching the executable and killing this process ends the session. A killed
			// process never raises FormClosing, so the exit prompt does not appear.
			Process.Start(Application.ExecutablePath);
			Process.GetCurrentProcess().Kill();
		}

		private void logOutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.LogOut();
		}

		private void pin2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FrmPin2Login frmPin2Login = new FrmPin2Login();
			frmPin2Login.ShowDialog();
		}

		/// <summary>
		/// On each tick, if the transaction session has expired and PIN2 data exists with status
		/// CONFIRM, sends a PIN2 ASK request with an empty string. This is the same message
		/// logoutPin2ToolStripMenuItem_Click sends, and it repeats every tick until one of these
		/// conditions changes.
		/// </summary>
		private void tmrSessionHelper_Tick(object sender, EventArgs e)
		{
			if (TransactionExpired.IsTransactionSessionExpired() && Pin2Status.Instance.Data != null)
			{
				Pin2LoginRespondField data = Pin2Status.Instance.Data.GetFieldData();
				if (data.GetStatus() == Pin2LoginRespondField.Pin2LoginStatus.CONFIRM)
				{
					string messageString = TransMessageWrapper.GetPin2LoginRequestMessage("", Pin2LoginRequestField.Pin2LoginActionType.ASK);
					TransactionConnection.Instance.WriteSocketData(messageString);
				}
			}
		}

		private void ExitApplication()
		{
			// Closing asks whether to exit (FrmMain_FormClosing).
			this.Close();
		}

		/// <summary>
		/// Saves the widget stocks, then builds the first workspace from lstStockInWidget1, which
		/// needs at least five entries. Indices 0 to 3 go into the XML, and index 4 is a
		/// favourite-stock group name.
		/// </summary>
		private void btnWorkspace1_Click(object sender, EventArgs e)
		{
			this.SaveStockOnWidget1();
			string stringXMLWorkspace = AppUtil.GetStringXMLWorkspace1(this.lstStockInWidget1[0], this.lstStockInWidget1[1], this.lstStockInWidget1[2], this.lstStockInWidget1[3]);
			XElement xmlWorkspace = this.GetXelementFromString(stringXMLWorkspace);
			if (xmlWorkspace != null)
			{
				this.LoadWorkSpaceFromXElement(xmlWorkspace);
			}
			// The group is applied after loading so that it reaches the favourite-stock forms the
			// workspace just opened. Only forms that are non-null, undisposed and visible are
			// updated.
			string groupName = this.lstStockInWidget1[4];
			if (!string.IsNullOrEmpty(groupName))
			{
				for (int i = 0; i < this.lstFormFavouriteStock.Count; i++)
				{
					FrmFavoriteStock frmFavoriteStock = (FrmFavoriteStock)this.lstFormFavouriteStock[i];
					if (frmFavoriteStock != null && !frmFavoriteStock.IsDisposed && frmFavoriteStock.Visible)
					{
						frmFavoriteStock.SetSelectedGroupName(groupName);
					}
				}
			}
			// bFlagWidget1 is set even when no XML was loaded.
			this.bFlagWidget1 = true;
		}

		/// <summary>
		/// Loads only when CheckForTransactionAllowance returns true. The fixed layout uses pixel
		/// attributes only: a running-trade window at X 860 with an all-stock filter, the order
		/// list at the top left, and the trade list beneath it at Y 349.
		/// </summary>
		private void btnWorkspace2_Click(object sender, EventArgs e)
		{
			if (this.CheckForTransactionAllowance())
			{
				this.SaveStockOnWidget1();
				XElement xmlWorkspace = this.GetXelementFromString("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Workspace>\r\n  <Form ID=\"0\" Type=\"TraderVersion.GUI.Trade.RunningTrade.FrmRunningTrade2\" X=\"860\" Y=\"1\" Width=\"500\" Height=\"602\">\r\n    <Filter>\r\n      <Stock>(ALL)</Stock>\r\n      <Buyer></Buyer>\r\n      <Seller></Seller>\r\n    </Filter>\r\n  </Form>\r\n  <Form ID=\"1\" Type=\"TraderVersion.GUI.Transaction.Order.FrmOrderList\" X=\"1\" Y=\"1\" Width=\"861\" Height=\"348\" />\r\n  <Form ID=\"2\" Type=\"TraderVersion.GUI.Transaction.Trade.FrmTradeList\" X=\"1\" Y=\"349\" Width=\"861\" Height=\"255\" />\r\n</Workspace>");
				if (xmlWorkspace != null)
				{
					this.LoadWorkSpaceFromXElement(xmlWorkspace);
				}
			}
		}

		/// <summary>
		/// Not gated by CheckForTransactionAllowance. Shows one dual running-trade window of 1361
		/// by 604 pixels at the origin, with an all-stock filter.
		/// </summary>
		private void btnWorkspace3_Click(object sender, EventArgs e)
		{
			this.SaveStockOnWidget1();
			XElement xmlWorkspace = this.GetXelementFromString("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Workspace>\r\n  <Form ID=\"0\" Type=\"TraderVersion.GUI.Trade.FrmDualRunningTrade\" X=\"0\" Y=\"0\" Width=\"1361\" Height=\"604\">\r\n    <Filter>\r\n      <Stock>(ALL)</Stock>\r\n      <Buyer></Buyer>\r\n      <Seller></Seller>\r\n    </Filter>\r\n  </Form>\r\n</Workspace>");
			if (xmlWorkspace != null)
			{
				this.LoadWorkSpaceFromXElement(xmlWorkspace);
			}
		}

		/// <summary>
		/// Shows the context menu at offset (0, 0) from the clicked button, so the menu's corner
		/// sits on the button's top-left corner.
		/// </summary>
		private void btnWorkspace4_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			this.ctxW4.Show(button, 0, 0);
		}

		private void btnWorkspace5_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			this.ctxW5.Show(button, 0, 0);
		}

		/// <summary>
		/// Closes each form GetListOpenForm returns, and each Close raises that form's closing
		/// events.
		/// </summary>
		private void CloseAllChildForm()
		{
			List<Form> listOpenForm = this.GetListOpenForm();
			foreach (Form form in listOpenForm)
			{
				form.Close();
			}
		}

		private void lblImageNewAnnoun_Click(object sender, EventArgs e)
		{
		}

		private void LoadImageForLblNewAnnoun()
		{
		}

		/// <summary>
		/// When called off the UI thread, it re-invokes itself through Invoke and blocks until the
		/// UI thread has run it. On the UI thread, InvokeRequired is false and the property is set
		/// directly.
		/// </summary>
		private void SetVisible(Control control, bool visible)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(new FrmMain.ControlVisibleConsumer(this.SetVisible), new object[]
				{
					control,
					visible
				});
				return;
			}
			control.Visible = visible;
		}

		/// <summary>
		/// Acts only while the label is visible. It opens the news form, then hides the label, so
		/// further clicks do nothing until the label is shown again.
		/// </summary>
		private void lblImageNewRenbevexNews_Click(object sender, EventArgs e)
		{
			Label label = sender as Label;
			if (label.Visible)
			{
				this.GetFormStart(typeof(FrmRenbevexNews), null, 0, 0, true, -1, -1);
				label.Visible = false;
			}
		}

		/// <summary>
		/// Runs for every close of the main window, including Alt+X and ExitApplication, and the
		/// dialog defaults to Cancel. Cancel keeps the window open unless Shift is held, in which
		/// case the window closes without sending logout messages.
		/// </summary>
		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show("Are You Sure?", "Exit", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (dialogResult == DialogResult.Cancel)
			{
				if (Control.ModifierKeys == Keys.Shift)
				{
					e.Cancel = false;
				}
				else
				{
					e.Cancel = true;
				}
			}
			else
			{
				// OK sets isLogout, sends logout on the transaction and market-info connections,
				// and blocks the UI thread for 4 seconds before allowing the close.
				this.isLogout = true;
				TransactionConnection.Instance.SendLogout();
				MarketInfoConnection.Instance.SendLogout();
				Thread.Sleep(4000);
				e.Cancel = false;
			}
		}

		private void btnAdvBuy_Click(object sender, EventArgs e)
		{
			this.GetFormStart(typeof(FrmRegularOrderRule), 1, 0, 0, true, -1, -1);
		}

		private void btnAdvSell_Click(object sender, EventArgs e)
		{
			this.GetFormStart(typeof(FrmRegularOrderRule), 2, 0, 0, true, -1, -1);
		}

		/// <summary>
		/// DoNgConfirm is called first, and the input form opens with argument 2 only when it
		/// returns false.
		/// </summary>
		private void btnNGInput_Click(object sender, EventArgs e)
		{
			if (!this.DoNgConfirm())
			{
				this.GetFormStart(typeof(FrmNegDealInput), 2, 0, 0, true, -1, -1);
			}
		}

		private void btnTradeList_Click(object sender, EventArgs e)
		{
			this.GetFormStart(typeof(FrmTradeList), null, 0, 0, true, -1, -1);
		}

		private void btnPortfolio_Click(object sender, EventArgs e)
		{
			this.GetFormStart(typeof(FrmPortfolio), null, 0, 0, true, -1, -1);
		}

		private void btnOrderList_Click(object sender, EventArgs e)
		{
			this.GetFormStart(typeof(FrmOrderList), null, 0, 0, true, -1, -1);
		}

		/// <summary>
		/// Launches a URI through the shell and discards any exception from Process.Start, so a
		/// failed launch shows nothing. The next two handlers do the same with other targets.
		/// </summary>
		private void cS01ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("ymsgr:sendIM?support.desk");
			}
			catch (Exception)
			{
			}
		}

		private void cS02ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("ymsgr:sendIM?support.desk1");
			}
			catch (Exception)
			{
			}
		}

		private void cS03ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("ymsgr:sendIM?support.desk2");
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sends the PIN2 ASK request with an empty string, the same request the session timer
		/// sends.
		/// </summary>
		private void logoutPin2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string messageString = TransMessageWrapper.GetPin2LoginRequestMessage("", Pin2LoginRequestField.Pin2LoginActionType.ASK);
			TransactionConnection.Instance.WriteSocketData(messageString);
		}

		/// <summary>
		/// Matches by exact runtime type, so subclasses stay open. Matches are gathered first and
		/// closed after the loop, so forms closing mid-loop do not disturb the indexed walk over
		/// GetListOpenForm.
		/// </summary>
		private void CloseAllTransactionForm()
		{
			List<Form> list = new List<Form>();
			for (int i = 0; i < this.GetListOpenForm().Count; i++)
			{
				if (this.GetListOpenForm()[i] != null)
				{
					Form form = this.GetListOpenForm()[i];
					if (form.GetType() == typeof(FrmAdvertisingOrder) || form.GetType() == typeof(FrmNegDealAmend) || form.GetType() == typeof(FrmNegDealInput) || form.GetType() == typeof(FrmNegDealConfirm) || form.GetType() == typeof(FrmAdvOrderAmend) || form.GetType() == typeof(FrmRegularOrderAmend))
					{
						list.Add(form);
					}
				}
			}
			foreach (Form form2 in list)
			{
				form2.Close();
			}
		}

		/// <summary>
		/// This handler and the ones below each pass a different LinkTypeURL value to
		/// ShowFormGeneralInfo.
		/// </summary>
		private void currencyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormGeneralInfo(LinkTypeURL.MATA_UANG);
		}

		private void pengkinianDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void pengaduanNasabahToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void regionalIndexToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ShowFormGeneralInfo(LinkTypeURL.INDEKS_REGIONAL);
		}

		private void pengkinianDataToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.ShowFormGeneralInfo(LinkTypeURL.PENGKINIAN_DATA);
		}

		private void pengaduanNasabahToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.ShowFormGeneralInfo(LinkTypeURL.PENGADUAN_NASABAH);
		}
	}
}
