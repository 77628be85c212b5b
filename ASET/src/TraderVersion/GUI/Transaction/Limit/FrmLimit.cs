/*
 * Shows a read-only five-row grid of cash and limit figures. It fills first from the
 * BrokerTradingLimit.Instance cache and then refreshes whenever a TradingLimitRespond arrives on
 * the BASIC socket connection. The form registers as a socket listener in Load and unregisters in
 * FormClosed, so it only listens while the window exists. Of the two limit rows, the use-limit-2
 * flag decides which one is shown. Socket callbacks reach the grid through BeginInvoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JalsaNor.Code.Config;
using TraderVersion.Code.Config;
using TraderVersion.Code.Data.TradingLimit;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using DevExpress.XtraEditors;

namespace TraderVersion.GUI.Transaction.Limit
{
    /// <summary>
    /// Form Limit
    /// </summary>
    public partial class FrmLimit : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private Form mdiParent;       
        /// <summary>
        /// Static, so every FrmLimit instance shares one FormAttribute; it is applied in the
        /// constructor and updated on close.
        /// </summary>
        private static FormAttribute formAttribute = new FormAttribute();

        /// <summary>
        /// Signature that BeginInvoke uses to run UpdateData on the window's thread.
        /// </summary>
        private delegate void DelUpdateData(TradingLimitRespond data);
        
        /// <summary>
        /// Contructor
        /// </summary>
        public FrmLimit(Form mdiParent)
        {            
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            // Any app type other than TypeBasic gets MODE_BRATARA colors.
            if (ApplicationTypeVersion.TypeBasic == AppType.AppTypeVersion)
            {
               ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.MODE_ITMTRADE);
            }
            else
            {
               ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.MODE_BRATARA);
            }
            // Also kept in a field because LocationChanged passes it to
            // FormUtil.MagnifyFormLocation.
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            formAttribute.ApplyAttributeOnConstructor(this);
        }        

        /// <summary>
        /// Load data
        /// </summary>
        private void FrmLimit_Load(object sender, EventArgs e)
        {
            LoadData();
            // Listening starts only after the grid holds the cached values, so a later response
            // overwrites them and never the other way round.
            SocketEvent.Instance.AddEventListener(SocketConnType.BASIC, this);
        }

        /// <summary>
        /// KeyDown
        /// </summary>
        private void FrmLimit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control the way Tab does; the designer sets KeyPreview
            // so the form sees the key before its controls.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Same layout as LoadData, but the values come from the response's field data. Row indexes
        /// 0 to 4 follow the designer's row order, and column 1 is the "Value" column with the
        /// "{0:n0}" format.
        /// </summary>
        private void UpdateData(TradingLimitRespond data)
        {
            gridLimit.Rows[0].Cells[1].Value = data.GetFieldData().GetOpenCashBal();
            gridLimit.Rows[1].Cells[1].Value = data.GetFieldData().GetCurrentCashPos();
            gridLimit.Rows[2].Cells[1].Value = data.GetFieldData().GetPlannedCashPos();
            gridLimit.Rows[3].Cells[1].Value = data.GetFieldData().GetLimit1();
            gridLimit.Rows[4].Cells[1].Value = data.GetFieldData().GetLimit2();

            // Case-sensitive match on "Y": row 4 (limit 2) is shown and row 3 hidden; any other
            // value shows row 3 instead.
            if (data.GetFieldData().GetUseLimit2() == "Y")
            {
                gridLimit.Rows[3].Visible = false;
                gridLimit.Rows[4].Visible = true;
            }
            else
            {
                gridLimit.Rows[3].Visible = true;
                gridLimit.Rows[4].Visible = false;
            }
        }   
 

        /// <summary>
        /// Load Data
        /// </summary>
        private void LoadData()
        {
            gridLimit.Rows[0].Cells[1].Value = BrokerTradingLimit.Instance.GetOpenCashBal();
            gridLimit.Rows[1].Cells[1].Value = BrokerTradingLimit.Instance.GetCurrentCashPos();
            gridLimit.Rows[2].Cells[1].Value = BrokerTradingLimit.Instance.GetPlannedCashPos();
            gridLimit.Rows[3].Cells[1].Value = BrokerTradingLimit.Instance.GetLimit1();
            gridLimit.Rows[4].Cells[1].Value = BrokerTradingLimit.Instance.GetLimit2();

            // Same visibility rule as UpdateData, applied to the cached values.
            if (BrokerTradingLimit.Instance.GetUseLimit2() == "Y")
            {
                gridLimit.Rows[3].Visible = false;
                gridLimit.Rows[4].Visible = true;
            }
            else
            {
                gridLimit.Rows[3].Visible = true;
                gridLimit.Rows[4].Visible = false;
            }
        }

        /// <summary>
        /// Form closed
        /// </summary>
        private void FrmLimit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without this, the shared SocketEvent would keep calling OnMessage on a closed form.
            SocketEvent.Instance.RemoveEventListener(SocketConnType.BASIC, this);
            formAttribute.UpdateAttributeOnClosed(this);
        }
        /// <summary>
        /// Connected event
        /// </summary>
        public void OnConnected(object data, SocketConnType sockType)
        {}

        /// <summary>
        /// Message event
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            // Null messages are dropped before the type check.
            if (data == null)
            {
                return;
            }
            // This is an exact type comparison, so subclasses of TradingLimitRespond are ignored.
            // Other message types on the shared socket are skipped. The grid is written on the
            // window's own thread.
            if (data.GetType() == typeof(TradingLimitRespond) && this.IsHandleCreated && !this.IsDisposed)
            {
                TradingLimitRespond resData = (TradingLimitRespond)data;
                // BeginInvoke returns at once, so the socket thread does not wait for the grid to
                // redraw.
                this.BeginInvoke(new DelUpdateData(this.UpdateData), new object[] { resData });
            }
        }

        /// <summary>
        /// Disconnect event
        /// </summary>
        public void OnDisconnected(object data, SocketConnType sockType)
        {}

        /// <summary>
        /// Error event
        /// </summary>
        public void OnError(object data, SocketConnType sockType)
        {}

        private void FrmLimit_LocationChanged(object sender, EventArgs e)
        {
            // Repositioning only happens when the FormMagnify order setting is on.
            if (AppSetting.SettingOrder.FormMagnify)
            {
                FormUtil.MagnifyFormLocation(this.mdiParent, this);
            }
        }

        /// <summary>
        /// Process CMD key
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form; returning true marks the key as handled so it goes no
            // further.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmLimit_SizeChanged(object sender, EventArgs e)
        {
            // A maximize is undone: the state returns to Normal and Dock toggles, None becoming
            // Fill and Fill becoming None, so each maximize flips between filling the parent and
            // floating. Other Dock values stay as they are.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                switch (this.Dock)
                {
                    case DockStyle.None:
                        {
                            this.Dock = DockStyle.Fill;
                            break;
                        }
                    case DockStyle.Fill:
                        {
                            this.Dock = DockStyle.None;
                            break;
                        }
                }
            }
        }
    }
}
