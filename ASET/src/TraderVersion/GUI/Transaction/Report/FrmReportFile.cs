/*
 * Builds a report request from the chosen account, side and dates, sends it over the transaction
 * connection and fills the grid from the reply. Each click stamps a fresh message reference, and
 * OnMessage passes only replies carrying it to the UI thread, where ShowPart collects the Base64
 * parts by number. When as many parts as the stated maximum are held, they are joined in order,
 * decoded as UTF-8 and split into a header of columns and data rows. The socket listener lives
 * from Load to FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Config;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Transaction.Report
{
    /// <summary>
    /// Report > List of Order and List of Executed: the trading server's report file (rptf) of
    /// the orders or the trades of one account or all, one side or both, between two dates. The
    /// file comes as a comma-separated text in Base64 parts; it is shown once all parts are in.
    /// </summary>
    public partial class FrmReportFile : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private delegate void DelShowPart(FileReportRespond data);

        private readonly FileReportRequestField.EReportType reportType;
        private readonly List<UserMemberData> accounts = new List<UserMemberData>();
        /// <summary>
        /// Base64 text of the current request's parts by part number; cleared on each click.
        /// </summary>
        private readonly Dictionary<int, string> parts = new Dictionary<int, string>();
        private Form mdiParent;
        /// <summary>
        /// Reference of the latest request; replies with any other reference are dropped, so late
        /// parts of an earlier request never mix into the current file.
        /// </summary>
        private string lastMsgRef = "";

        /// <summary>
        /// reportType: FileReportRequestField.EReportType as a number, RPT_DAFTAR_PESANAN (the
        /// list of orders) or RPT_TRADE_LIST (the list of executed orders).
        /// </summary>
        public FrmReportFile(Form mdiParent, int reportType)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            // Cast as is; any value but RPT_TRADE_LIST gets the List of Order title.
            this.reportType = (FileReportRequestField.EReportType)reportType;
            this.Text = this.reportType == FileReportRequestField.EReportType.RPT_TRADE_LIST ? "List of Executed" : "List of Order";
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.DARK);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
        }

        private void FrmReportFile_Load(object sender, EventArgs e)
        {
            // Index 0 is this entry, so accounts[N] sits at combo index N+1; btnShow_Click relies
            // on that shift.
            cboAccount.Items.Add("All accounts");
            foreach (UserMemberData account in UserMemberTable.Instance.GetListUserAccountAll())
            {
                this.accounts.Add(account);
                cboAccount.Items.Add(account.GetUserAccountid() + " - " + account.GetUserAccountName());
            }
            cboAccount.SelectedIndex = 0;
            cboSide.SelectedIndex = 0;
            new ColumnSelector(gridReport);
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
        }

        private void FrmReportFile_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        /// <summary>
        /// Asks for the report as a CSV file; the account chosen (none for all) and the side
        /// (a, b or s) go with the dates as yyyy-MM-dd.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            gridReport.Rows.Clear();
            gridReport.Cols.Clear();
            this.parts.Clear();
            // Example: combo index 2 takes accounts[1]; index 0 gives null, which is sent as empty
            // client and account IDs.
            UserMemberData account = cboAccount.SelectedIndex > 0 ? this.accounts[cboAccount.SelectedIndex - 1] : null;
            FileReportRequest request = new FileReportRequest();
            // Set before sending, so replies to an earlier click, even ones already queued, are
            // ignored from here on.
            lastMsgRef = AppUtil.GenerateNumber();
            request.SetMsgRef(lastMsgRef);
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");
            FileReportRequestField field = request.GetFieldData();
            field.SetReportType(this.reportType);
            field.SetClientID(account == null ? "" : account.GetUserid());
            field.SetClientAccountID(account == null ? "" : account.GetUserAccountid());
            field.SetFromDate(dtFrom.Value.ToString("yyyy-MM-dd"));
            field.SetToDate(dtTo.Value.ToString("yyyy-MM-dd"));
            field.SetFileType(FileReportRequestField.EReportFileType.RPT_CSV);
            // The combo index is cast to the enum, so the combo items must keep the enum's order.
            field.SetSide((FileReportRequestField.EReportSide)cboSide.SelectedIndex);
            // Undoes the red of an earlier No data result.
            lblStatus.ForeColor = lblAccount.ForeColor;
            lblStatus.Text = "Loading...";
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            FileReportRespond reply = data as FileReportRespond;
            // BeginInvoke needs a live window handle, hence the checks; the part is then handled
            // on the UI thread.
            if (reply != null && reply.GetMsgRef() == lastMsgRef && this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new DelShowPart(ShowPart), reply);
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        #endregion

        /// <summary>
        /// Keeps a part; with the last one in, the file's first line names the columns and each
        /// further line is a row.
        /// </summary>
        private void ShowPart(FileReportRespond reply)
        {
            FileReportRespondField field = reply.GetFieldData();
            // Checked again because a click between BeginInvoke and this call changes lastMsgRef,
            // which leaves the queued part stale.
            if (reply.GetMsgRef() != lastMsgRef)
            {
                return;
            }
            // A repeated part number overwrites its entry and does not raise the count. Example:
            // with a maximum of 3, parts 1 and 2 return early below, and part 3 completes the
            // file.
            this.parts[StringUtil.ToInt(field.GetCurrentPartNumber())] = field.GetDatContentBase64();
            if (this.parts.Count < StringUtil.ToInt(field.GetMaxPartNumber()))
            {
                return;
            }
            StringBuilder content = new StringBuilder();
            // Joins by number from 1 to the count held, so the parts are expected to be numbered 1
            // to N; decoding the joined text does not depend on where the parts were cut.
            for (int i = 1; i <= this.parts.Count; i++)
            {
                content.Append(this.parts[i]);
            }
            // Splits on both CRLF and LF and drops blank lines, so a trailing newline adds no row.
            string[] lines = Encoding.UTF8.GetString(Convert.FromBase64String(content.ToString())).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length > 0)
            {
                foreach (string col in lines[0].Split(','))
                {
                    gridReport.Cols.Add(col, col, 80);
                }
            }
            // Values past the header's column count are dropped; a short line leaves its last
            // cells empty.
            for (int i = 1; i < lines.Length; i++)
            {
                string[] values = lines[i].Split(',');
                iGRow row = gridReport.Rows.Add();
                for (int c = 0; c < values.Length && c < gridReport.Cols.Count; c++)
                {
                    row.Cells[c].Value = values[c];
                }
            }
            // Fewer than two lines means at most a header, shown as No data in red. Example: a
            // header and 3 lines give Rows: 3.
            if (lines.Length < 2)
            {
                lblStatus.ForeColor = Color.Red;
            }
            lblStatus.Text = lines.Length < 2 ? "No data" : "Rows: " + (lines.Length - 1);
        }

        private void FrmReportFile_LocationChanged(object sender, EventArgs e)
        {
            // The location is adjusted against the parent kept in the constructor only when
            // FormMagnify is on.
            if (AppSetting.SettingOrder.FormMagnify)
            {
                FormUtil.MagnifyFormLocation(this.mdiParent, this);
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form; returning true consumes the key.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
