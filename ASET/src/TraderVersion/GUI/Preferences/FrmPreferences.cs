/*
 * Shows and saves the user's order preferences in two places. The local order settings and the
 * shortcut flag are written to the settings file as soon as Save is clicked. The three
 * confirmation flags are sent to the trading server as a preference request. The form listens on
 * the transaction socket from Load until FormClosed. OnMessage runs on the socket's thread and
 * accepts only the parameters reply whose reference matches the last request. It hands that reply
 * to the UI thread, where ShowSaved sets the three boxes to what the server returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TraderVersion.Code.Config;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;

namespace TraderVersion.GUI.Preferences
{
    /// <summary>
    /// File > Preferences: the order options kept on this computer (AppSetting's order settings,
    /// saved in setting.xml) and the order confirmations the trading server keeps for the user
    /// (saved with svpf; the server answers with the user's parameters).
    /// </summary>
    public partial class FrmPreferences : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Signature used with BeginInvoke so that a reply reaches ShowSaved on the UI thread.
        /// </summary>
        private delegate void DelShowSaved(CurrentUserParameterRespond data);

        /// <summary>
        /// Reference of the most recent save request. Each Save overwrites it, so a late reply to
        /// an earlier save no longer matches and is ignored.
        /// </summary>
        private string lastMsgRef = "";

        public FrmPreferences(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.BLUE);
            this.MdiParent = mdiParent;
            chkAutoScroll.Checked = AppSetting.SettingOrder.AutoScroll;
            chkExpandOrder.Checked = AppSetting.SettingOrder.ExpandOrder;
            chkFormMagnify.Checked = AppSetting.SettingOrder.FormMagnify;
            chkSaveLastLot.Checked = AppSetting.SettingOrder.SaveLastLot;
            chkSingleClick.Checked = AppSetting.SettingOrder.SingleClickOrderBook;
            chkShortcutMarketOrder.Checked = UserData.Instance.EnableShortcutMakretOrder;
            // The three server-kept flags are stored as ints, and only 1 counts as on; any other
            // value shows as unchecked.
            chkExitFormAfterOrder.Checked = UserData.Instance.ExitFormAfterOrder == 1;
            chkConfirmOrderAfterInput.Checked = UserData.Instance.ConfirmOrderAfterInput == 1;
            chkConfirmAfterSent.Checked = UserData.Instance.ConfirmAfterSent == 1;
        }

        private void FrmPreferences_Load(object sender, EventArgs e)
        {
            // Listening lasts from Load to FormClosed, so transaction messages reach this form
            // only while it is open.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
        }

        private void FrmPreferences_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Local settings are changed and written first, so they stay saved even if the server
            // never answers.
            AppSetting.SettingOrder.AutoScroll = chkAutoScroll.Checked;
            AppSetting.SettingOrder.ExpandOrder = chkExpandOrder.Checked;
            AppSetting.SettingOrder.FormMagnify = chkFormMagnify.Checked;
            AppSetting.SettingOrder.SaveLastLot = chkSaveLastLot.Checked;
            AppSetting.SettingOrder.SingleClickOrderBook = chkSingleClick.Checked;
            UserData.Instance.EnableShortcutMakretOrder = chkShortcutMarketOrder.Checked;
            // Writes the whole configuration, not only the order section, to the default setting
            // path.
            AppSetting.SaveConfig(AppConst.DEFAULT_SETTING_XML);

            // Each flag goes to the server as 1 or 0, the same encoding the reply uses.
            PreferenceRequestField field = new PreferenceRequestField();
            field.SetExitFormAfterOrder(chkExitFormAfterOrder.Checked ? 1 : 0);
            field.SetConfirmOrderAfterInput(chkConfirmOrderAfterInput.Checked ? 1 : 0);
            field.SetConfirmAfterSent(chkConfirmAfterSent.Checked ? 1 : 0);
            string msg = TransMessageWrapper.GetPreferenceRequest("r", field);
            // The message text begins with its reference, up to the first '|'; for example,
            // "12345|..." gives "12345", the value OnMessage compares. With no '|' in the text,
            // IndexOf gives -1, Substring throws, and nothing is sent.
            lastMsgRef = msg.Substring(0, msg.IndexOf('|'));
            // The status turns green while the request is pending; ShowSaved later replaces only
            // its text.
            lblStatus.ForeColor = Color.Green;
            lblStatus.Text = "Saved on this computer; sending to the trading server...";
            // Sent last, after lastMsgRef is set, so a fast reply cannot arrive before the
            // reference it must match.
            TransactionConnection.Instance.WriteSocketData(msg);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form, and returning true keeps the key from reaching the focused
            // control.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// The user's parameters that answer the save: what the trading server now keeps.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            // Other message types on the transaction connection cast to null here and are ignored.
            // The handle and disposal checks keep BeginInvoke from being called on a form without
            // a live window.
            CurrentUserParameterRespond reply = data as CurrentUserParameterRespond;
            if (reply != null && reply.GetMsgRef() == lastMsgRef && this.IsHandleCreated && !this.IsDisposed)
            {
                // BeginInvoke queues the update without waiting, so the socket thread is not held
                // by the UI.
                this.BeginInvoke(new DelShowSaved(ShowSaved), reply);
            }
        }

        private void ShowSaved(CurrentUserParameterRespond reply)
        {
            // The boxes are reset from the server's reply, so if the server kept other values the
            // user sees those rather than what was clicked.
            CurrentUserParameterFieldRespond field = reply.GetFieldData();
            chkExitFormAfterOrder.Checked = field.ExitFormAfterOrder == 1;
            chkConfirmOrderAfterInput.Checked = field.ConfirmOrderAfterInput == 1;
            chkConfirmAfterSent.Checked = field.ConfirmAfterSent == 1;
            lblStatus.Text = "Preferences saved";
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
