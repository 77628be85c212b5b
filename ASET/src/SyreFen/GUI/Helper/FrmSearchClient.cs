/*
 * A borderless drop-down form attached to a text box on another form, used to pick a client
 * account from a grid while typing. The two-argument constructor loads every account into the grid
 * once and hooks the text box's key, focus and text events plus the owner form's Move event.
 * Typing filters the rows in place by hiding them, the arrow keys move the selection among visible
 * rows, and each selection writes that row's Code back into the text box. The popup hides instead
 * of closing, so one instance is reused, and callers read the Selected* properties afterwards. The
 * parameterless constructor leaves txtControl and frmFront unset, and the positioning and refocus
 * methods rely on both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyreFen.GUI.Helper;
using EvteRio.Windows.iGridLib;

namespace SyreFen.GUI.Helper
{
    public partial class FrmSearchClient : Form
    {
        /// <summary>
        /// True when at least one grid row is selected. ReloadGrid clears the selection on rows
        /// that don't match exactly, and SetValue with an empty value clears it everywhere.
        /// </summary>
        public bool ValidSelection
        {
            get
            {
                if (gridClient.SelectedRows.Count > 0)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Returns the first entry of SelectedRows, or null when nothing is selected. The Selected*
        /// string properties read their cells from this row.
        /// </summary>
        public iGRow SelectedValue
        {
            get
            {
                if (gridClient.SelectedRows.Count > 0)
                    return gridClient.SelectedRows[0];
                return null;
            }
        }

        /// <summary>
        /// Returns the Code cell, which InitGridData fills from the source table's AccountName
        /// column.
        /// </summary>
        public string SelectedClientAccount
        {
            get
            {
                if (SelectedValue == null)
                    return null;
                return TraderVersion.Utililty.StringUtil.CastToString(SelectedValue.Cells["Code"].Value);
            }
        }

        /// <summary>
        /// Returns the hidden ID column, which is filled from AccountID.
        /// </summary>
        public string SelectedClientAccountID
        {
            get
            {
                if (SelectedValue == null)
                    return null;
                return TraderVersion.Utililty.StringUtil.CastToString(SelectedValue.Cells["ID"].Value);
            }
        }
        
        /// <summary>
        /// Returns the hidden UserID column, which is copied straight from the source table.
        /// </summary>
        public string SelectedClientUserID
        {
            get
            {
                if (SelectedValue == null)
                    return null;
                return TraderVersion.Utililty.StringUtil.CastToString(SelectedValue.Cells["UserID"].Value);
            }
        }

        /// <summary>
        /// The assisted text box. The constructor casts it to TextBox, so it must be one.
        /// </summary>
        private Control txtControl;
        /// <summary>
        /// Owner passed to Show so the popup stays above it. Its Move event repositions the popup.
        /// </summary>
        private Form frmFront;
        /// <summary>
        /// Last text that was filtered or written back from a selection. KeyUp skips re-filtering
        /// while the text still equals it.
        /// </summary>
        private string strPrevSearchVal;
        public FrmSearchClient()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// InitializeComponent must run first because InitGridData fills the columns by key.
        /// txtControl must be assigned before SetControlLocation reads its position.
        /// </summary>
        public FrmSearchClient(Form frmFront, Control txtControl)
        {
            InitializeComponent();
            this.frmFront = frmFront;
            this.txtControl = txtControl;
            SetControlLocation();
            InitGridData();
            ((TextBox)txtControl).KeyUp += textFront_KeyUp;
            ((TextBox)txtControl).KeyDown += new KeyEventHandler(textFront_KeyDown);
            ((TextBox)txtControl).Leave += new System.EventHandler(textFront_Leave);
            ((TextBox)txtControl).Enter += new System.EventHandler(textFront_Enter);

            ((TextBox)txtControl).TextChanged += new EventHandler(textFront_TextChanged);

            frmFront.Move += new EventHandler(frmFront_Move);
        }

        /// <summary>
        /// A non-empty value filters exactly as typed text does. An empty value shows every row,
        /// deselects them all and clears the current row.
        /// </summary>
        public void SetValue(string val)
        {
            if(!String.IsNullOrEmpty(val))
            {
                ReloadGrid(val);
            }
            else
            {
                // BeginUpdate and EndUpdate batch the row changes into a single repaint.
                gridClient.BeginUpdate();
                foreach (iGRow row in gridClient.Rows)
                {
                    row.Selected = false;
                    row.Visible = true;
                }

                gridClient.CurRow = null;
                gridClient.EndUpdate();
            }
        }

        /// <summary>
        /// The first key press shows the popup, then SetFrontTextReFocus puts focus back in the
        /// text box with the caret at the end.
        /// </summary>
        private void textFront_KeyUp(object sender, KeyEventArgs e)
        {
            if(!this.Visible)
            {
                this.Show(frmFront);
                SetFrontTextReFocus();
            }


            // Filtering runs only for letters, digits, comma, minus, dot, backspace and delete,
            // and only when the text changed. The cast works because letter and digit key codes
            // equal their ASCII codes, for example Keys.A is 65, which is 'A'.
            if(char.IsLetterOrDigit((char)e.KeyCode) || 
                e.KeyValue == 188 /*comma*/ || 
                e.KeyValue == 189 /*minus*/ ||
                e.KeyValue == 190 /*dot*/ ||
                e.KeyValue == 8 /*backspace*/ ||
                e.KeyValue == 46 /*delete*/)
            {
                if (strPrevSearchVal != txtControl.Text)
                    ReloadGrid(txtControl.Text);
            }

            // Enter or Tab closes the popup only when a row is selected, so the caller gets a
            // valid choice.
            if(e.KeyValue == 13 /*enter*/ ||
                e.KeyValue == 9 /*tab*/)
            {
                if(gridClient.SelectedRows.Count > 0)
                {
                    this.Hide();
                }
            }
        }

        private void textFront_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts just below the selected row, or at row 0 when nothing is selected (index -1), and
        /// selects the first visible row after it. From the last row it wraps to the first visible
        /// row. For example, with 5 rows, row 2 selected and row 3 hidden, row 4 is chosen. If no
        /// visible row follows a non-last row, nothing changes.
        /// </summary>
        private void SelectNextVisibleRow()
        {
            int currentRowIndex = 0;
            if (gridClient.SelectedRows.Count > 0)
            {
                currentRowIndex = gridClient.SelectedRows[0].Index;
            }
            else
                currentRowIndex = -1;

            /*loop behind the index*/
            if(currentRowIndex < gridClient.Rows.Count - 1)
            {
                for(var i = currentRowIndex + 1; i < gridClient.Rows.Count; i++)
                {
                    if(gridClient.Rows[i].Visible)
                    {
                        gridClient.Rows[i].Selected = true;
                        return;
                    }
                }
            }
            else
            {
                /*loop from the beginning*/
                for(var i = 0; i < gridClient.Rows.Count; i++)
                {
                    if(gridClient.Rows[i].Visible)
                    {
                        gridClient.Rows[i].Selected = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// With nothing selected the index stays 0, so the else branch selects the first visible
        /// row. On row 0 the selection stays at the top and does not wrap to the end. For example,
        /// from row 3 with row 2 hidden, row 1 is chosen.
        /// </summary>
        private void SelectPrevVisibleRow()
        {
            int currentRowIndex = 0;
            if(gridClient.SelectedRows.Count > 0)
            {
                currentRowIndex = gridClient.SelectedRows[0].Index;
            }

            /*loop before the index*/
            if(currentRowIndex > 0)
            {
                for(var i = currentRowIndex - 1; i >= 0; i--)
                {
                    if(gridClient.Rows[i].Visible)
                    {
                        gridClient.Rows[i].Selected = true;
                        return;
                    }
                }
            }
            else
            {
                /*loop from the beginning*/
                for(var i = 0; i < gridClient.Rows.Count; i++)
                {
                    if(gridClient.Rows[i].Visible)
                    {
                        gridClient.Rows[i].Selected = true;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// The arrow keys are handled here so they move the grid selection while focus stays in the
        /// text box.
        /// </summary>
        void textFront_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Up)
            {
                SelectPrevVisibleRow();
            }
            else if (e.KeyCode == Keys.Down)
            {
                SelectNextVisibleRow();
            }
        }
        void textFront_Leave(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        void frmFront_Move(object sender, EventArgs e)
        {
            if(this.Visible)
            {
                SetControlLocation();
            }
        }
        /// <summary>
        /// Places the popup one pixel left of the text box and one pixel above its bottom edge, in
        /// screen coordinates. For example, a box at (100,200) with height 20 gives Left 99 and Top
        /// 219.
        /// </summary>
        private void SetControlLocation()
        {
            Point currentControlPoint = txtControl.PointToScreen(new Point(0, 0));
            this.Left = currentControlPoint.X - 1;
            this.Top = currentControlPoint.Y + txtControl.Height-1;
        }

        /// <summary>
        /// Entering the text box selects all of its text, so new typing replaces the old search.
        /// </summary>
        private void textFront_Enter(object sender, System.EventArgs e)
        {
            if(!this.Visible)
            {
                this.Show(this.frmFront);
                SetFrontTextReFocus(true);
            }
        }

        private void FrmSearchClient_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// By default the caret moves to the end with nothing selected. With true, the whole text
        /// is selected.
        /// </summary>
        private void SetFrontTextReFocus(bool bSelectAll = false)
        {
            txtControl.Focus();
            if(!bSelectAll)
            {
                /*clear selection and move cursor to end*/
                ((TextBox)txtControl).SelectionStart = ((TextBox)txtControl).Text.Length;
                ((TextBox)txtControl).SelectionLength = 0;
            }
            else
            {
                /*select all text*/
                ((TextBox)txtControl).SelectionStart = 0;
                ((TextBox)txtControl).SelectionLength = ((TextBox)txtControl).Text.Length;
            }
        }

        /// <summary>
        /// Adds one grid row per source row. Shortcut stays empty unless the shortcut dictionary
        /// has a key equal to the AccountName string. The grid is filled only here, so later data
        /// changes don't appear.
        /// </summary>
        private void InitGridData()
        {
            Dictionary<string, string> dictShortcut = JalsaNor.Code.Data.UserShortcut.UserShortcutTable.GetClientShortcutDict();

            gridClient.BeginUpdate();

            DataTable dtClientSource = GetClientTableSource();
            // A null table leaves the grid empty.
            if(dtClientSource != null)
            {
                for(int i = 0; i < dtClientSource.Rows.Count; i++)
                {
                    iGRow row = gridClient.Rows.Add();
                    row.Cells["Code"].Value = dtClientSource.Rows[i]["AccountName"];
                    row.Cells["Name"].Value = dtClientSource.Rows[i]["UserFullName"];
                    row.Cells["ID"].Value = dtClientSource.Rows[i]["AccountID"];
                    row.Cells["UserID"].Value = dtClientSource.Rows[i]["UserID"];
                    row.Cells["Shortcut"].Value = "";
                    if (dictShortcut.Count > 0 && dictShortcut.ContainsKey(TraderVersion.Utililty.StringUtil.CastToString(dtClientSource.Rows[i]["AccountName"])))
                    {
                        row.Cells["Shortcut"].Value = dictShortcut[TraderVersion.Utililty.StringUtil.CastToString(dtClientSource.Rows[i]["AccountName"])];
                    }
                }
            }

            gridClient.EndUpdate();
        }

        private DataTable GetClientTableSource()
        {
            return TraderVersion.Code.Data.User.UserMemberTable.Instance.GetUserMemberAccountTable();
        }

        /// <summary>
        /// A row whose non-empty Shortcut or Code equals the search text, ignoring case, is shown,
        /// selected and made current. Every other row is deselected and shown only if its Name
        /// contains the text. For example, with "ab", Code "AB" is selected, Name "Gabriel" is
        /// shown and "Smith" is hidden. An empty text shows every row.
        /// </summary>
        private void ReloadGrid(string szSearchText)
        {
            gridClient.BeginUpdate();
            // Cleared first so an earlier match doesn't stay current when nothing matches now. If
            // several rows match exactly, CurRow ends on the last one.
            gridClient.CurRow = null;
            for (int i = 0; i < gridClient.Rows.Count; i++)
            {
                iGRow row = gridClient.Rows[i];

                string szCode = TraderVersion.Utililty.StringUtil.CastToString(row.Cells["Code"].Value);
                string szName = TraderVersion.Utililty.StringUtil.CastToString(row.Cells["Name"].Value);
                string szShortcut = TraderVersion.Utililty.StringUtil.CastToString(row.Cells["Shortcut"].Value);
                if (szShortcut.Length > 0 && szShortcut.Equals(szSearchText, StringComparison.InvariantCultureIgnoreCase))
                {
                    row.Visible = true;
                    row.Selected = true;
                    gridClient.CurRow = row;
                    continue;
                }

                if (szCode.Equals(szSearchText, StringComparison.InvariantCultureIgnoreCase))
                {
                    row.Visible = true;
                    row.Selected = true;
                    gridClient.CurRow = row;
                    continue;
                }

                row.Selected = false;
                if (szName.ToLower().Contains(szSearchText.ToLower()))
                    row.Visible = true;
                else
                    row.Visible = false;
            }
            gridClient.EndUpdate();
            // Recorded so the next KeyUp with the same text skips filtering.
            strPrevSearchVal = szSearchText;
        }

        /// <summary>
        /// Only a user close is turned into a hide, which keeps the instance and its selection.
        /// Other close reasons close the form normally.
        /// </summary>
        private void FrmSearchClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            this.Hide();
        }

        private void FrmSearchClient_Activated(object sender, EventArgs e)
        {
            SetControlLocation();
        }

        /// <summary>
        /// Copies the selected row's Code into the text box and records it as the last search, so
        /// the next KeyUp doesn't filter on it. Then focus returns to the text box.
        /// </summary>
        private void gridClient_SelectionChanged(object sender, EventArgs e)
        {
            if (gridClient.SelectedRows.Count > 0)
            {
                iGRow SelectedRow = gridClient.SelectedRows[0];
                txtControl.Text = TraderVersion.Utililty.StringUtil.CastToString(SelectedRow.Cells["Code"].Value);
                strPrevSearchVal = txtControl.Text;
                SetFrontTextReFocus();
            }
        }

        /// <summary>
        /// Hiding keeps the selection for callers to read.
        /// </summary>
        private void gridClient_DoubleClick(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Repositions on every show, because the text box may have moved while the popup was
        /// hidden.
        /// </summary>
        private void FrmSearchClient_VisibleChanged(object sender, EventArgs e)
        {
            if(this.Visible)
            {
                SetControlLocation();
            }
        }
    }
}
