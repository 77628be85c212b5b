/*
 * Lists client notifications from the shared DataNotificationTable in a read-only two-column grid,
 * and turns a click on a row into a request to the main window to open a general-info page. The
 * grid holds rows only while the form is visible. Showing the form clears the grid and reloads
 * every row from memory, and hiding it empties the grid. A user close becomes a hide, so the same
 * instance is kept and reused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Data.ClientNotification;
using TraderVersion.GUI.Main;

namespace TraderVersion.GUI.News.Notification
{
    public partial class FrmNotificationList : Form
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Normal;
        /// <summary>
        /// Typed as FrmMain rather than Form because the cell-click handler calls
        /// ShowFormGeneralInfo on it.
        /// </summary>
        private FrmMain mdiParent;
        /// <summary>
        /// Static, so one FormAttribute object is shared by every instance of this form class.
        /// </summary>
        private static FormAttribute formAttribute = new FormAttribute();

        public FrmNotificationList(FrmMain mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            formAttribute.ApplyAttributeOnConstructor(this);
        }
        
        private void FrmNotificationList_Load(object sender, EventArgs e)
        {
        }

        private void FrmNotificationList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user's close is cancelled and the form only hides, so one instance is reused;
            // hiding fires VisibleChanged, which clears the grid. The main window's close goes on.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// This handler also runs when the form first appears, so the first fill happens here and
        /// the empty Load handler is not needed for it.
        /// </summary>
        private void FrmNotificationList_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                RefreshDataMemory();
            }
            else
            {
                ClearRowNotification();
            }
        }

        private void ClearRowNotification()
        {
            gridNotification.Rows.Clear();
        }

        private void LoadNotificationFromMemory()
        {
            List<DataNotificationRespond> listNotification = DataNotificationTable.Instance.GetListNotification();

            for (int i = 0; i < listNotification.Count; i++)
            {
                AddData(listNotification[i]);
            }
        }


        /// <summary>
        /// The row is added before the field data is checked, so a respond whose GetFieldData
        /// returns null still leaves an empty row in the grid.
        /// </summary>
        private void AddData(DataNotificationRespond respond)
        {
            if (respond != null)
            {
                iGRow row = gridNotification.Rows.Add();
                DataNotificationRespondField field = respond.GetFieldData();
                if (row != null && field != null)
                {
                    row.Cells["DataType"].Value = field.DataType;
                    row.Cells["Message"].Value = field.Message;
                }
            }
        }

        /// <summary>
        /// Clearing first keeps rows from being duplicated when the list is loaded again. The
        /// method is public, so code outside the form can refresh an open list.
        /// </summary>
        public void RefreshDataMemory()
        {
            ClearRowNotification();
            LoadNotificationFromMemory();
        }

        private void gridNotification_CellClick(object sender, iGCellClickEventArgs e)
        {
            // Only the values "0", "1" and "2" in the Type cell open a page (account, order
            // history, promotion); any other value, or an empty cell, does nothing.
            if (gridNotification.Rows[e.RowIndex].Cells["DataType"].Value != null)
            {
                String value = gridNotification.Rows[e.RowIndex].Cells["DataType"].Value.ToString();
                if (value.Equals("0"))
                {
                    mdiParent.ShowFormGeneralInfo(LinkTypeURL.Account);
                }
                else if (value.Equals("1"))
                {
                    mdiParent.ShowFormGeneralInfo(LinkTypeURL.OrderHistory);
                }
                else if (value.Equals("2"))
                {
                    mdiParent.ShowFormGeneralInfo(LinkTypeURL.Promotion);
                }
            }
        }
    }
}
