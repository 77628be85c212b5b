using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Consts;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Utililty;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;

namespace TraderVersion.GUI.Other
{
    /// <summary>
    /// The messages the trading server sends to the user (tmsg at the error, info and warning
    /// levels; background and console messages are not for the user). They are kept as they come;
    /// the main window's timer calls ShowNewMessages, which lists them, newest first, and shows the
    /// window. Closing only hides it, so no message is missed for the rest of the session.
    /// </summary>
    public partial class FrmListMessageTS : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private readonly List<KeyValuePair<DateTime, MessageTsServerField>> newMessages = new List<KeyValuePair<DateTime, MessageTsServerField>>();

        public FrmListMessageTS()
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
        }

        /// <summary>
        /// Lists the messages received since the last call and shows the window over its owner.
        /// Returns false, and shows nothing, when none came.
        /// </summary>
        public bool ShowNewMessages(Form owner)
        {
            KeyValuePair<DateTime, MessageTsServerField>[] messages;
            lock (this.newMessages)
            {
                messages = this.newMessages.ToArray();
                this.newMessages.Clear();
            }
            if (messages.Length == 0)
            {
                return false;
            }
            foreach (KeyValuePair<DateTime, MessageTsServerField> message in messages)
            {
                iGRow row = this.gridMessage.Rows.Insert(0);
                row.Cells["Time"].Value = message.Key.ToString("HH:mm:ss");
                row.Cells["Level"].Value = message.Value.GetMessageLevel() == MsgConst.MessageLevelType.ERROR ? "Error"
                    : message.Value.GetMessageLevel() == MsgConst.MessageLevelType.WARNING ? "Warning" : "Info";
                row.Cells["Title"].Value = message.Value.GetTitle();
                row.Cells["Message"].Value = message.Value.GetMessage();
            }
            if (!this.Visible)
            {
                this.Owner = owner;
                this.Show();
            }
            this.BringToFront();
            return true;
        }

        private void FrmListMessageTS_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void FrmListMessageTS_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            MessageFromTsServer message = data as MessageFromTsServer;
            if (message == null)
            {
                return;
            }
            string level = message.GetFieldData().GetMessageLevel();
            if (level == MsgConst.MessageLevelType.ERROR || level == MsgConst.MessageLevelType.INFO || level == MsgConst.MessageLevelType.WARNING)
            {
                lock (this.newMessages)
                {
                    this.newMessages.Add(new KeyValuePair<DateTime, MessageTsServerField>(DateTime.Now, message.GetFieldData()));
                }
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        #endregion
    }
}
