/*
 * Lists orders that carry a split, taken from the shared FrmOrderList.OrderListData dictionary, in
 * the upper grid. Clicking an order asks the server for that order's split records over the
 * transaction socket, and the replies fill the lower grid. The form registers as a socket listener
 * when built and unregisters when closed. Split replies are accepted only when their message
 * reference matches the last request sent. UpdateSplitData and DelRefreshSplit move grid work onto
 * the UI thread with Invoke when called from another thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.Message.Trans.Response.Object;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Transaction.Order
{
   public partial class FrmOrderSplitList : Form, IGeneralSocket
   {
      /// <summary>
      /// Reference of the most recent outgoing request, whether a split-list request or a split
      /// delete. Each new request overwrites it, so replies still arriving for an earlier request
      /// are ignored by OnMessage.
      /// </summary>
      private string lstRefMessage;

      /// <summary>
      /// InitializeComponent must run before FirstLoad, because FirstLoad styles the designer-built
      /// grids and fills the upper one at once from the shared order data.
      /// </summary>
      public FrmOrderSplitList(Form frmParent)
      {
         InitializeComponent();
         Icon = SyreFen.Properties.Resources.Icon;
         ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.BLUE_GREEN_AND_WHITE);

         MdiParent = frmParent;
         SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);

         FirstLoad();
      }

      /// <summary>
      /// Maximizing is undone straight away and used as a toggle instead. A floating form (Dock
      /// None) is docked to fill its container, and a filled one is set back to None. Any other
      /// Dock value is left as it is.
      /// </summary>
      private void FrmOrderSplitList_SizeChanged(object sender, EventArgs e)
      {
         if (WindowState == FormWindowState.Maximized)
         {
            WindowState = FormWindowState.Normal;
            if (Dock == DockStyle.None)
            {
               Dock = DockStyle.Fill;
            }
            else if (Dock == DockStyle.Fill)
            {
               Dock = DockStyle.None;
            }
         }
      }

      private void FrmOrderSplitList_Load(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// Adds or updates the upper-grid row keyed by order ID, so repeated data for one order
      /// overwrites its row instead of adding a second one.
      /// </summary>
      private void WriteOrderGridData(OrderListRespond obj)
      {
         if (obj == null) return;

         iGRow row = null;
         if (!gridOriOrder.Rows.KeyExists(obj.GetFieldData().GetOrderID()))
         {
            row = gridOriOrder.Rows.Add();
            row.Key = obj.GetFieldData().GetOrderID();
         }
         else
         {
            row = gridOriOrder.Rows[obj.GetFieldData().GetOrderID()];
         }
         
         int _shareperlot = obj.GetFieldData().GetSharePerLot();

         // A share-per-lot of zero or less is treated as 1 so the lot columns below never divide
         // by zero. For example, 2500 shares at 100 per lot show as 25 lots, but with a lot size
         // of 0 they show as 2500.
         if (_shareperlot <= 0) _shareperlot = 1;

         row.Cells["OrderNo"].Value = obj.GetFieldData().GetOrderID();
         row.Cells["JATSOrderNo"].Value = obj.GetFieldData().GetJatsOrderNo();
         row.Cells["Status"].Value = MsgConst.OrderStatus.GetOrderStatusText(obj.GetFieldData().GetOrderStatus());
         row.Cells["BS"].Value = MsgConst.TradeBSType.GetTradeBSTypeText(obj.GetFieldData().GetSide());
         row.Cells["Price"].Value = obj.GetFieldData().GetPrice();
         row.Cells["Stock"].Value = obj.GetFieldData().GetSecurityCode();
         row.Cells["QtyLot"].Value = (obj.GetFieldData().GetQtyShares() / _shareperlot);
         row.Cells["QtyShares"].Value = obj.GetFieldData().GetQtyShares();
         // Amount is shares times price, for example 2500 shares at 150 gives 375000.
         row.Cells["Amount"].Value = (obj.GetFieldData().GetQtyShares() * obj.GetFieldData().GetPrice());
         row.Cells["ClientName"].Value = obj.GetFieldData().GetClientUsername();
         row.Cells["ClientAccName"].Value = UserMemberTable.Instance.GetUserAccNameByClientIdAndUserAccId(obj.GetFieldData().GetUserAccountID());
         row.Cells["Board"].Value = obj.GetFieldData().GetBoardCode();

         row.Cells["QtyDoneShares"].Value = obj.GetFieldData().GetQtySharesMatch();
         row.Cells["QtyDoneLot"].Value = (obj.GetFieldData().GetQtySharesMatch() / _shareperlot);
         row.Cells["QtyTradeDoneShares"].Value = obj.GetFieldData().GetQtySharesTradeDone();
         row.Cells["QtyTradeDoneLot"].Value = (obj.GetFieldData().GetQtySharesTradeDone() / _shareperlot);

         row.Cells["SplitBy"].Value = obj.GetFieldData().GetUserSplit();
         row.Cells["SplitQty"].Value = obj.GetFieldData().GetSplitQty();
         row.Cells["InputBy"].Value = obj.GetFieldData().GetInputBy();
         row.Cells["ExecUserName"].Value = obj.GetFieldData().GetUserExecutor();

         row.Cells["ClientID"].Value = obj.GetFieldData().GetClientID();

      }
      /// <summary>
      /// A DELETED reply removes the split row and then, only if that split row existed, the order
      /// row with the same OrderID. Any other reply adds or updates the lower-grid row keyed by
      /// SplitID.
      /// </summary>
      private void WriteSplitGridData(OrderSplitListRespond obj)
      {

         if (obj == null) return;

         iGRow row = null;

         if (obj.GetResponseType() == TransactionMessage.ResponseFlagType.DELETED)
         {
            if (gridSplit.Rows.KeyExists(obj.GetFieldData().SplitID))
            {
               row = gridSplit.Rows[obj.GetFieldData().SplitID];
               // The row is found by key but removed by index, so its Index is read before
               // anything else is removed.
               gridSplit.Rows.RemoveAt(row.Index);
               if (gridOriOrder.Rows.KeyExists(obj.GetFieldData().OrderID))
               {
                  row = gridOriOrder.Rows[obj.GetFieldData().OrderID];
                  gridOriOrder.Rows.RemoveAt(row.Index);
               }
            }

            return;
         }

         if (!gridSplit.Rows.KeyExists(obj.GetFieldData().SplitID))
         {
            row = gridSplit.Rows.Add();
            row.Key = obj.GetFieldData().SplitID;
         }
         else
         {
            row = gridSplit.Rows[obj.GetFieldData().SplitID];
         }

         row.Cells["SplitID"].Value = obj.GetFieldData().SplitID;
         row.Cells["OrderID"].Value = obj.GetFieldData().OrderID;
         row.Cells["SplitQtyShares"].Value = obj.GetFieldData().SplitQtyInShares;
         row.Cells["ClientName"].Value = obj.GetFieldData().ClientName;
         row.Cells["ClientAccName"].Value = obj.GetFieldData().ClientAccName;
         row.Cells["SplitDate"].Value = obj.GetFieldData().SplitDate;
         
      }

      /// <summary>
      /// Each grid gets a ColumnSelector. Column styles are applied before the first load so
      /// numeric formatting is in place when the rows appear.
      /// </summary>
      private void FirstLoad()
      {
         new ColumnSelector(gridOriOrder);
         new ColumnSelector(gridSplit);

         ApplyIGridStyleColumn();
         RefreshSplitList();
      }

      public void OnConnected(Object data, SocketConnType sockType)
      {
      }

      /// <summary>
      /// Split replies pass only if their reference equals lstRefMessage. An order update that has
      /// a positive split quantity and a split user reloads the whole upper grid instead of
      /// patching one row. Any other message type is ignored.
      /// </summary>
      public void OnMessage(Object data, SocketConnType sockType)
      {
         if (data == null) return;

         if (data.GetType() == typeof(OrderSplitListRespond))
         {
            if (lstRefMessage != null && lstRefMessage == ((OrderSplitListRespond)data).GetMsgRef())
            {
               UpdateSplitData((OrderSplitListRespond)data);
            }
         }
         else if (data.GetType() == typeof(OrderListRespond))
         {
            OrderListRespond ord_data = (OrderListRespond)data;
            if (ord_data.GetFieldData().GetSplitQty() > 0 && (!string.IsNullOrEmpty(ord_data.GetFieldData().GetUserSplit())))
            {
               DelRefreshSplit();
            }
         }
      }

      public void OnDisconnected(Object data, SocketConnType sockType)
      {
      }

      public void OnError(Object data, SocketConnType sockType)
      {
      }

      /// <summary>
      /// The format {0:n0} shows numbers with group separators and no decimals, for example 375000
      /// as 375,000. This also applies to Price, so fractional prices are shown rounded.
      /// </summary>
      private void ApplyIGridStyleColumn()
      {
         iGCellStyle cellStyleNumeric = new iGCellStyle();
         cellStyleNumeric.FormatString = "{0:n0}";
         cellStyleNumeric.TextAlign = iGContentAlignment.Right;

         gridOriOrder.Cols["Price"].CellStyle.CloneProperties(cellStyleNumeric);
         gridOriOrder.Cols["QtyLot"].CellStyle.CloneProperties(cellStyleNumeric);
         gridOriOrder.Cols["QtyShares"].CellStyle.CloneProperties(cellStyleNumeric);
         gridOriOrder.Cols["Amount"].CellStyle.CloneProperties(cellStyleNumeric);
         gridOriOrder.Cols["QtyDoneLot"].CellStyle.CloneProperties(cellStyleNumeric);
         gridOriOrder.Cols["QtyDoneShares"].CellStyle.CloneProperties(cellStyleNumeric);
         gridOriOrder.Cols["QtyTradeDoneLot"].CellStyle.CloneProperties(cellStyleNumeric);
         gridOriOrder.Cols["QtyTradeDoneShares"].CellStyle.CloneProperties(cellStyleNumeric);
         gridSplit.Cols["SplitQtyShares"].CellStyle.CloneProperties(cellStyleNumeric);

      }

      /// <summary>
      /// A fresh reference is generated and stored before sending, so only this request's replies
      /// reach the lower grid. Any exception is only written to the console, which leaves the lower
      /// grid empty, since the caller has already cleared it.
      /// </summary>
      private void SendSplitListRequest(string clientID, string orderID)
      {
         try
         {
            lstRefMessage = AppUtil.GenerateNumber();
            OrderSplitListRequest _request = new OrderSplitListRequest();
            _request.SetMsgRef(lstRefMessage);
            _request.SetUserRequest(UserData.Instance.GetUserID());
            _request.SetRequestType("r");

            OrderSplitListRequestField fieldData = new OrderSplitListRequestField();
            fieldData.ClientID = clientID;
            fieldData.OrderID = orderID;
            _request.SetFieldData(fieldData);

            string query = _request.MsgToString();

            TransactionConnection.Instance.WriteSocketData(query);

         }
         catch (Exception ex)
         {
            Console.WriteLine(ex.Message);
         }
      }

      private void btnRefresh_Click(object sender, EventArgs e)
      {
         RefreshSplitList();
      }

      /// <summary>
      /// Clears the upper grid and rebuilds it from a copy of the shared dictionary, taken under a
      /// lock on that dictionary. It keeps only orders with a positive split quantity and a
      /// non-empty split user, the same test OnMessage uses. The lower grid and the remembered
      /// selection are left untouched.
      /// </summary>
      private void RefreshSplitList()
      {
         try
         {
            gridOriOrder.Rows.Clear();

            List<OrderListRespond> list = new List<OrderListRespond>();
            lock (FrmOrderList.OrderListData)
            {
               list = FrmOrderList.OrderListData.Values.ToList();

               for (int i = 0; i < list.Count; i++)
               {
                  OrderListRespond obj = list[i];
                  if (obj == null) continue;

                  if (obj.GetFieldData().GetSplitQty() > 0 && (!string.IsNullOrEmpty(obj.GetFieldData().GetUserSplit())))
                  {
                     WriteOrderGridData(obj);
                  }
               }
            }

         }
         catch (Exception ex)
         {
            Console.WriteLine(ex.Message);
         }
      }

      /// <summary>
      /// Invoke is synchronous, so the calling socket thread waits until the grid row has been
      /// written.
      /// </summary>
      private void UpdateSplitData(OrderSplitListRespond obj)
      {
         if (this.InvokeRequired)
         {
            DelUpdateSplitData DU = WriteSplitGridData;
            this.Invoke(DU, new object[] { obj });
         }
         else
         {
            WriteSplitGridData(obj);
         }
      }

      /// <summary>
      /// Sends a delete for every split of the order and overwrites lstRefMessage. The rows are
      /// removed from the grids only when a DELETED split reply with this reference comes back.
      /// </summary>
      private void RequestSplitDelete(string orderID)
      {
         try
         {
            OrderMatchSplitRequest _request = new OrderMatchSplitRequest();
            lstRefMessage = AppUtil.GenerateNumber();

            _request.SetMsgRef(lstRefMessage);
            _request.SetUserRequest(UserData.Instance.GetUserID());
            _request.SetRequestType("r");

            OrderMatchSplitRequestField fieldData = new OrderMatchSplitRequestField();
            fieldData.eSplitRequestType = OrderMatchSplitRequestField.ESplitRequestType.DELETE;
            fieldData.OrderID = orderID;
            _request.SetFieldData(fieldData);

            string query = _request.MsgToString();

            TransactionConnection.Instance.WriteSocketData(query);
         }
         catch (Exception ex)
         {
            Console.WriteLine(ex.Message);
         }
      }

      /// <summary>
      /// Client and order of the last clicked order row. gridOriOrder_Click compares against
      /// slOrderID, so clicking the same order again does not request its splits again.
      /// </summary>
      private string slClient;
      private string slOrderID;
      private void gridOriOrder_SelectionChanged(object sender, EventArgs e)
      {
         
      }

      private void FrmOrderSplitList_FormClosed(object sender, FormClosedEventArgs e)
      {
         SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
      }

      /// <summary>
      /// Works on the current row of the upper grid. It does nothing when no row is current or the
      /// order number is empty, and it sends the delete only after the user confirms with OK.
      /// </summary>
      private void button1_Click(object sender, EventArgs e)
      {
         iGRow row = gridOriOrder.CurRow;
         if (row == null) return;

         string _OrderID = StringUtil.CastToString(row.Cells["OrderNo"].Value);
         if (string.IsNullOrEmpty(_OrderID)) return;

         if (DialogResult.OK == MessageBox.Show("Are you sure to un-split order# " + _OrderID + " ?",
            "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
         {
            RequestSplitDelete(_OrderID);
         }
      }

      /// <summary>
      /// Only a click on a different order clears the lower grid and requests that order's splits,
      /// so rows from two orders never mix.
      /// </summary>
      private void gridOriOrder_Click(object sender, EventArgs e)
      {
         iGRow row = gridOriOrder.CurRow;
         if (row == null) return;

         string _OrderID = StringUtil.CastToString(row.Cells["OrderNo"].Value);
         if (_OrderID != slOrderID)
         {
            slClient = StringUtil.CastToString(row.Cells["ClientID"].Value);
            slOrderID = StringUtil.CastToString(row.Cells["OrderNo"].Value);

            gridSplit.Rows.Clear();

            SendSplitListRequest(slClient, slOrderID);
         }
      }

      private delegate void DelRefreshSplitList();
      private delegate void DelUpdateSplitData(OrderSplitListRespond obj);
      /// <summary>
      /// RefreshSplitList touches grid controls, so a call from the socket thread is marshalled to
      /// the UI thread and waits there until the reload has finished.
      /// </summary>
      private void DelRefreshSplit()
      {
        if (this.InvokeRequired)
        {
          DelRefreshSplitList DU = RefreshSplitList;
          this.Invoke(DU, new object[] { });
        }
        else
        {
           RefreshSplitList();
        }
      }
   }
}
