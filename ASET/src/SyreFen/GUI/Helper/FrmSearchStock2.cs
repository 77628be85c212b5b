/*
 * A borderless popup that helps pick a stock code for a text box on another form. The grid is
 * filled once from the stock table plus the user's shortcut dictionary. Typing in the front text
 * box or in the popup's own search box filters rows by code or name, and an exact code match is
 * selected. Enter, Tab or a double-click writes the chosen code back into the front box and hides
 * the popup, while Escape clears the filter. The popup follows the front form's moves, hides when
 * it hides, is disposed when it closes, and turns user closes into hides so one instance is
 * reused.
 */
namespace SyreFen.GUI.Helper
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using EvteRio.Windows.iGridLib;
    using JalsaNor.Code.Data.UserShortcut;
    using TraderVersion.Code.Data.Stock ;
    using TraderVersion.Utililty ;

    public class FrmSearchStock2 : Form
    {
        private IContainer components;
        private TextBox txtSearch;
        private Form frmFront;
        private iGCellStyle gridClientCol0CellStyle;
        private iGColHdrStyle gridClientCol0ColHdrStyle;
        private iGCellStyle gridClientCol1CellStyle;
        private iGColHdrStyle gridClientCol1ColHdrStyle;
        private iGCellStyle gridClientCol4CellStyle;
        private iGColHdrStyle gridClientCol4ColHdrStyle;
        private iGrid gridStock;
        /// <summary>
        /// Last text that ReloadGrid applied; the key-up handlers compare it with the current text
        /// so that any other change, such as a paste, still refilters.
        /// </summary>
        private string strPrevSearchVal;
        private Control txtControl;

        public FrmSearchStock2()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// txtControl must be a TextBox, since it is cast to one here and elsewhere.
        /// InitializeComponent must run first because SetControlLocation sets Left and Top on the
        /// built form. InitGridData loads the rows only once per instance, so later stock or
        /// shortcut changes are not seen.
        /// </summary>
        public FrmSearchStock2(Form frmFront, Control txtControl)
        {
            this.InitializeComponent();
            this.frmFront = frmFront;
            this.txtControl = txtControl;
            this.SetControlLocation();
            this.InitGridData();
            ((TextBox) txtControl).KeyUp += new KeyEventHandler(this.textFront_KeyUp);
            ((TextBox) txtControl).TextChanged += new EventHandler(this.textFront_TextChanged);
            // These three owner handlers keep the popup under the entry box, hide it with the
            // owner and dispose it when the owner closes.
            frmFront.Move += new EventHandler(this.frmFront_Move);
            frmFront.VisibleChanged += new EventHandler(this.frmFront_VisibleChanged);
            frmFront.FormClosed += new FormClosedEventHandler(this.frmFront_FormClosed);
        }

        private void FrmSearchClient_Activated(object sender, EventArgs e)
        {
            this.SetControlLocation();
        }

        /// <summary>
        /// A user's close, including the Close calls below, is turned into a hide, so this instance
        /// is kept and reused; a close by the application or the owner goes through.
        /// </summary>
        private void FrmSearchClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            e.Cancel = true;
            base.Hide();
        }

        private void FrmSearchClient_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On each show the search box takes the front text, but the grid is not refiltered here;
        /// it keeps the filter from the last ReloadGrid or SetValue call.
        /// </summary>
        private void FrmSearchClient_VisibleChanged(object sender, EventArgs e)
        {
            if (base.Visible)
            {
                this.txtSearch.Text = this.txtControl.Text;
                this.SetControlLocation();
            }
        }

        private void frmFront_FormClosed(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void frmFront_Move(object sender, EventArgs e)
        {
            if (base.Visible)
            {
                this.SetControlLocation();
            }
        }

        private void frmFront_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.frmFront.Visible)
            {
                base.Hide();
            }
        }

        /// <summary>
        /// Returns the Stock code of the first row whose non-empty Shortcut equals the argument
        /// ignoring case, or "" when none matches. With withSetGrid that row is also shown,
        /// selected and made current; other rows are left as they are.
        /// </summary>
        private string GetStockCodeByShortcut(string szFindShortcut, bool withSetGrid = true)
        {
            string str = "";
            for (int i = 0; i < this.gridStock.Rows.Count; i++)
            {
                iGRow row = this.gridStock.Rows[i];
                string str2 = StringUtil.CastToString(row.Cells["Stock"].Value);
                StringUtil.CastToString(row.Cells["Name"].Value);
                string str3 = StringUtil.CastToString(row.Cells["Shortcut"].Value);
                if ((str3.Length > 0) && str3.Equals(szFindShortcut, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (withSetGrid)
                    {
                        row.Visible = true;
                        row.Selected = true;
                        this.gridStock.CurRow = row;
                    }
                    return str2;
                }
            }
            return str;
        }

        private DataTable GetStockTableSource()
        {
            return StockTable.Instance.GetTSStockDataTable();
        }

        /// <summary>
        /// The search box holds the selected row's code at this point, because SelectionChanged
        /// copies the code there, so the code is what reaches the front box.
        /// </summary>
        private void gridClient_DoubleClick(object sender, EventArgs e)
        {
            this.txtControl.Text = this.txtSearch.Text;
            this.SetFrontTextReFocus(true);
            base.Hide();
        }

        /// <summary>
        /// Only the first selected row is used. strPrevSearchVal takes the front box text, not the
        /// new search text, so the next key-up in the search box sees a difference and refilters.
        /// </summary>
        private void gridClient_SelectionChanged(object sender, EventArgs e)
        {
            if (this.gridStock.SelectedRows.Count > 0)
            {
                iGRow row = this.gridStock.SelectedRows[0];
                this.txtSearch.Text = StringUtil.CastToString(row.Cells["Stock"].Value);
                this.strPrevSearchVal = this.txtControl.Text;
                this.SetSearchTextReFocus(false);
            }
        }

        /// <summary>
        /// Makes one grid row per stock table row, filling Shortcut from the dictionary keyed by
        /// StockCode, or "" when there is none. A null table leaves the grid empty. BeginUpdate and
        /// EndUpdate batch the adds into one repaint.
        /// </summary>
        private void InitGridData()
        {
            Dictionary<string, string> stockShortcutDict = UserShortcutTable.GetStockShortcutDict();
            this.gridStock.BeginUpdate();
            DataTable stockTableSource = this.GetStockTableSource();
            if (stockTableSource != null)
            {
                for (int i = 0; i < stockTableSource.Rows.Count; i++)
                {
                    iGRow row = this.gridStock.Rows.Add();
                    row.Cells["Stock"].Value = stockTableSource.Rows[i]["StockCode"];
                    row.Cells["Name"].Value = stockTableSource.Rows[i]["StockName"];
                    row.Cells["Shortcut"].Value = "";
                    if ((stockShortcutDict.Count > 0) && stockShortcutDict.ContainsKey(StringUtil.CastToString(stockTableSource.Rows[i]["StockCode"])))
                    {
                        row.Cells["Shortcut"].Value = stockShortcutDict[StringUtil.CastToString(stockTableSource.Rows[i]["StockCode"])];
                    }
                }
            }
            this.gridStock.EndUpdate();
        }

        /// <summary>
        /// Builds three columns keyed "Stock", "Name" and "Shortcut"; the other methods read cells
        /// by these keys. Shortcut is hidden and used only for lookups, and the grid is read-only
        /// in row mode.
        /// </summary>
        private void InitializeComponent()
        {
            iGColPattern pattern = new iGColPattern();
            iGColPattern pattern2 = new iGColPattern();
            iGColPattern pattern3 = new iGColPattern();
            this.gridClientCol0CellStyle = new iGCellStyle(true);
            this.gridClientCol0ColHdrStyle = new iGColHdrStyle(true);
            this.gridClientCol1CellStyle = new iGCellStyle(true);
            this.gridClientCol1ColHdrStyle = new iGColHdrStyle(true);
            this.gridClientCol4CellStyle = new iGCellStyle(true);
            this.gridClientCol4ColHdrStyle = new iGColHdrStyle(true);
            this.gridStock = new iGrid();
            this.txtSearch = new TextBox();
            ((ISupportInitialize) this.gridStock).BeginInit();
            base.SuspendLayout();
            this.gridClientCol0CellStyle.ReadOnly = iGBool.False;
            this.gridClientCol0CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
            this.gridClientCol1CellStyle.ReadOnly = iGBool.False;
            this.gridClientCol1CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
            this.gridStock.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.gridStock.Appearance = iGControlPaintAppearance.BorderOnly3D;
            this.gridStock.AutoResizeCols = true;
            this.gridStock.BorderStyle = iGBorderStyle.Standard;
            pattern.CellStyle = this.gridClientCol0CellStyle;
            pattern.ColHdrStyle = this.gridClientCol0ColHdrStyle;
            pattern.Key = "Stock";
            pattern.Text = "Stock";
            pattern.Width = 0x2c;
            pattern2.CellStyle = this.gridClientCol1CellStyle;
            pattern2.ColHdrStyle = this.gridClientCol1ColHdrStyle;
            pattern2.Key = "Name";
            pattern2.Text = "Name";
            pattern2.Width = 0x133;
            pattern3.CellStyle = this.gridClientCol4CellStyle;
            pattern3.ColHdrStyle = this.gridClientCol4ColHdrStyle;
            pattern3.Key = "Shortcut";
            pattern3.Text = "Shortcut";
            pattern3.Visible = false;
            this.gridStock.Cols.AddRange(new iGColPattern[] { pattern, pattern2, pattern3 });
            this.gridStock.DefaultAutoGroupRow.Height = 0x12;
            this.gridStock.DefaultRow.Height = 0x12;
            this.gridStock.DefaultRow.NormalCellHeight = 0x12;
            this.gridStock.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gridStock.ForeColor = Color.Black;
            this.gridStock.ForeColorDisabled = Color.Gray;
            this.gridStock.GridLines.Mode = iGGridLinesMode.Both;
            this.gridStock.Header.AllowPress = false;
            this.gridStock.Header.Appearance = iGControlPaintAppearance.BorderOnly3D;
            this.gridStock.Header.Height = 0x12;
            this.gridStock.Header.UseXPStyles = false;
            this.gridStock.HotTracking = false;
            this.gridStock.Location = new Point(0, 0x16);
            this.gridStock.Name = "gridStock";
            this.gridStock.ProcessTab = false;
            this.gridStock.ReadOnly = true;
            this.gridStock.RowMode = true;
            this.gridStock.RowTextVisible = true;
            this.gridStock.SelRowsBackColorNoFocus = SystemColors.HotTrack;
            this.gridStock.Size = new Size(370, 0x11b);
            this.gridStock.TabIndex = 1;
            this.gridStock.TabStop = false;
            this.gridStock.VScrollBar.Visibility = iGScrollBarVisibility.Always;
            this.gridStock.SelectionChanged += new EventHandler(this.gridClient_SelectionChanged);
            this.gridStock.DoubleClick += new EventHandler(this.gridClient_DoubleClick);
            this.txtSearch.BorderStyle = BorderStyle.FixedSingle;
            this.txtSearch.Dock = DockStyle.Top;
            this.txtSearch.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSearch.Location = new Point(0, 0);
            this.txtSearch.Multiline = true;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(370, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new KeyEventHandler(this.txtSearch_KeyDown);
            this.txtSearch.KeyUp += new KeyEventHandler(this.txtSearch_KeyUp);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(370, 310);
            base.Controls.Add(this.txtSearch);
            base.Controls.Add(this.gridStock);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FrmSearchStock2";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmSearchClient";
            base.Activated += new EventHandler(this.FrmSearchClient_Activated);
            base.FormClosing += new FormClosingEventHandler(this.FrmSearchClient_FormClosing);
            base.Load += new EventHandler(this.FrmSearchClient_Load);
            base.VisibleChanged += new EventHandler(this.FrmSearchClient_VisibleChanged);
            ((ISupportInitialize) this.gridStock).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs only while this popup has focus. Returning true marks the key as handled so it goes
        /// no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Escape)
            {
                // Escape clears the filter, shows all rows with nothing selected through
                // SetValue(""), and closes, which FormClosing turns into a hide.
                this.txtSearch.Text = "";
                ((TextBox) this.txtControl).SelectAll();
                this.SetValue("");
                this.Close();
                return true;
            }
            if ((keyData & Keys.KeyCode) == Keys.Return)
            {
                // Enter copies the search box text into the front box as it stands, whether or not
                // a row is selected.
                this.txtControl.Text = this.txtSearch.Text;
                ((TextBox) this.txtControl).SelectAll();
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Each row falls into one of three cases. A non-empty code equal to the search text,
        /// ignoring case, is shown, selected and made current. Otherwise the row is deselected and
        /// shown only if its name or code contains the text. For "ab", code "AB" is selected, code
        /// "XAB1" and name "Cab Co" are shown, and others are hidden. An empty search shows every
        /// row and selects none, because of the Length check. If several codes match exactly, each
        /// is selected and the last becomes CurRow.
        /// </summary>
        private void ReloadGrid(string szSearchText)
        {
            this.gridStock.BeginUpdate();
            // Clears the current row first so that it stays null when nothing matches exactly.
            this.gridStock.CurRow = null;
            for (int i = 0; i < this.gridStock.Rows.Count; i++)
            {
                iGRow row = this.gridStock.Rows[i];
                string str = StringUtil.CastToString(row.Cells["Stock"].Value);
                string str2 = StringUtil.CastToString(row.Cells["Name"].Value);
                StringUtil.CastToString(row.Cells["Shortcut"].Value);
                if ((str.Length > 0) && str.Equals(szSearchText, StringComparison.InvariantCultureIgnoreCase))
                {
                    row.Visible = true;
                    row.Selected = true;
                    this.gridStock.CurRow = row;
                }
                else
                {
                    row.Selected = false;
                    if (str2.ToLower().Contains(szSearchText.ToLower()) || str.ToLower().Contains(szSearchText.ToLower()))
                    {
                        row.Visible = true;
                    }
                    else
                    {
                        row.Visible = false;
                    }
                }
            }
            this.gridStock.EndUpdate();
            this.strPrevSearchVal = szSearchText;
        }

        /// <summary>
        /// Public entry point for setting the filter. Null or empty shows every row, clears the
        /// selection and current row, and leaves strPrevSearchVal unchanged.
        /// </summary>
        public void SetValue(string val)
        {
            if (!string.IsNullOrEmpty(val))
            {
                this.ReloadGrid(val);
            }
            else
            {
                this.gridStock.BeginUpdate();
                foreach (iGRow row in this.gridStock.Rows)
                {
                    row.Selected = false;
                    row.Visible = true;
                }
                this.gridStock.CurRow = null;
                this.gridStock.EndUpdate();
            }
        }

        /// <summary>
        /// Starts after the first selected row, or from -1 when none is selected, and selects the
        /// next visible row. From the last row it wraps to the first visible one. Example: with
        /// five rows and row 4 selected, 4 is not below 4, so the search restarts at row 0. If no
        /// visible row follows, nothing new is selected.
        /// </summary>
        private void SelectNextVisibleRow()
        {
            int index = 0;
            if (this.gridStock.SelectedRows.Count > 0)
            {
                index = this.gridStock.SelectedRows[0].Index;
            }
            else
            {
                index = -1;
            }
            if (index < (this.gridStock.Rows.Count - 1))
            {
                for (int i = index + 1; i < this.gridStock.Rows.Count; i++)
                {
                    if (this.gridStock.Rows[i].Visible)
                    {
                        this.gridStock.Rows[i].Selected = true;
                        return;
                    }
                }
            }
            else
            {
                for (int j = 0; j < this.gridStock.Rows.Count; j++)
                {
                    if (this.gridStock.Rows[j].Visible)
                    {
                        this.gridStock.Rows[j].Selected = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Searches upward from the first selected row. At row 0, or with nothing selected (index
        /// stays 0), it selects the first visible row instead of wrapping to the bottom.
        /// </summary>
        private void SelectPrevVisibleRow()
        {
            int index = 0;
            if (this.gridStock.SelectedRows.Count > 0)
            {
                index = this.gridStock.SelectedRows[0].Index;
            }
            if (index > 0)
            {
                for (int i = index - 1; i >= 0; i--)
                {
                    if (this.gridStock.Rows[i].Visible)
                    {
                        this.gridStock.Rows[i].Selected = true;
                        return;
                    }
                }
            }
            else
            {
                for (int j = 0; j < this.gridStock.Rows.Count; j++)
                {
                    if (this.gridStock.Rows[j].Visible)
                    {
                        this.gridStock.Rows[j].Selected = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the popup just under the entry box in screen coordinates, as the client search does.
        /// </summary>
        private void SetControlLocation()
        {
            // Screen position of the entry box's top-left corner. Example: a box at screen (100,
            // 200) with height 20 puts the popup at Left 99, Top 219, one pixel left of and
            // overlapping its bottom edge.
            Point point = this.txtControl.PointToScreen(new Point(0, 0));
            base.Left = point.X - 1;
            base.Top = (point.Y + this.txtControl.Height) - 1;
        }

        /// <summary>
        /// true selects all of the front text; false puts the caret at the end with nothing
        /// selected.
        /// </summary>
        private void SetFrontTextReFocus(bool bSelectAll = true)
        {
            this.txtControl.Focus();
            if (!bSelectAll)
            {
                ((TextBox) this.txtControl).SelectionStart = ((TextBox) this.txtControl).Text.Length;
                ((TextBox) this.txtControl).SelectionLength = 0;
            }
            else
            {
                ((TextBox) this.txtControl).SelectionStart = 0;
                ((TextBox) this.txtControl).SelectionLength = ((TextBox) this.txtControl).Text.Length;
            }
        }

        private void SetSearchTextReFocus(bool bSelectAll = false)
        {
            this.txtSearch.Focus();
            if (!bSelectAll)
            {
                this.txtSearch.SelectionStart = this.txtSearch.Text.Length;
                this.txtSearch.SelectionLength = 0;
            }
            else
            {
                this.txtSearch.SelectionStart = 0;
                this.txtSearch.SelectionLength = ((TextBox) this.txtControl).Text.Length;
            }
        }

        /// <summary>
        /// Ignored while Ctrl is held. Any key code that casts to a letter or digit char passes (A
        /// is 65, which gives 'A'), as do the listed key values and any text that differs from the
        /// last filter.
        /// </summary>
        private void textFront_KeyUp(object sender, KeyEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                if (char.IsLetterOrDigit((char) e.KeyCode) || ((((e.KeyValue == 0xbc) || (e.KeyValue == 0xbd)) || (e.KeyValue == 190)) || (((e.KeyValue == 8) || (e.KeyValue == 0x2e)) || (this.strPrevSearchVal != this.txtControl.Text))))
                {
                    this.ReloadGrid(this.txtControl.Text);
                    this.txtSearch.Text = this.txtControl.Text;
                }
                // 13 is Keys.Return. With a selected row, its code replaces the front text and the
                // popup hides; with none, a hidden popup is shown, owned by the front form.
                if (e.KeyValue == 13)
                {
                    if (this.gridStock.SelectedRows.Count > 0)
                    {
                        string str = StringUtil.CastToString(this.gridStock.SelectedRows[0].Cells["Stock"].Value);
                        this.txtControl.Text = str;
                        ((TextBox) this.txtControl).SelectAll();
                        base.Hide();
                    }
                    else if (!base.Visible)
                    {
                        base.Show(this.frmFront);
                    }
                }
                else if (e.KeyValue == 9)
                {
                    // Text of two characters or fewer is tried as a shortcut; the returned code is
                    // unused because the match is picked up through the grid selection just below.
                    if (this.txtControl.Text.Length <= 2)
                    {
                        this.GetStockCodeByShortcut(this.txtControl.Text, true);
                    }
                    if (this.gridStock.SelectedRows.Count > 0)
                    {
                        string str2 = StringUtil.CastToString(this.gridStock.SelectedRows[0].Cells["Stock"].Value);
                        this.txtControl.Text = str2;
                        ((TextBox) this.txtControl).SelectAll();
                        base.Hide();
                    }
                    else if (!string.IsNullOrEmpty(this.txtControl.Text) && !base.Visible)
                    {
                        base.Show(this.frmFront);
                    }
                }
            }
        }

        private void textFront_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Arrow keys move the selection over visible rows only, skipping rows the filter hid.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                this.SelectPrevVisibleRow();
            }
            else if (e.KeyCode == Keys.Down)
            {
                this.SelectNextVisibleRow();
            }
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                // Refilters on typed keys, Tab or any text change, but not on the arrow or Ctrl
                // keys, so arrow navigation does not reset the selection that KeyDown just moved.
                if ((char.IsLetterOrDigit((char) e.KeyCode) || ((((e.KeyValue == 0xbc) || (e.KeyValue == 0xbd)) || (e.KeyValue == 190)) || (((e.KeyValue == 8) || (e.KeyValue == 0x2e)) || ((e.KeyValue == 9) || (this.strPrevSearchVal != this.txtSearch.Text))))) && (((e.KeyCode != Keys.Up) && (e.KeyCode != Keys.Down)) && ((e.KeyCode != Keys.Control) && (e.KeyCode != Keys.ControlKey))))
                {
                    this.ReloadGrid(this.txtSearch.Text);
                }
                // Tab on two characters or fewer looks up a shortcut and, on a match, swaps the
                // search text for the stock code.
                if ((e.KeyValue == 9) && (this.txtSearch.Text.Length <= 2))
                {
                    string stockCodeByShortcut = this.GetStockCodeByShortcut(this.txtSearch.Text, true);
                    if (!string.IsNullOrEmpty(stockCodeByShortcut))
                    {
                        this.txtSearch.Text = stockCodeByShortcut;
                    }
                }
            }
        }

        public bool ValidSelection
        {
            get
            {
                return (this.gridStock.SelectedRows.Count > 0);
            }
        }

        /// <summary>
        /// First selected grid row, or null when nothing is selected; SelectedStock and
        /// SelectedStockName read their cells from it.
        /// </summary>
        public EvteRio.Windows.iGridLib.iGRow SelectedValue
        {
            get
            {
                if (this.gridStock.SelectedRows.Count > 0)
                {
                    return this.gridStock.SelectedRows[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Null, not "", when no row is selected.
        /// </summary>
        public string SelectedStock
        {
            get
            {
                if (this.SelectedValue != null)
                {
                    return StringUtil.CastToString(this.SelectedValue.Cells["Stock"].Value);
                }
                return null;
            }
        }

        public string SelectedStockName
        {
            get
            {
                if (this.SelectedValue != null)
                {
                    return StringUtil.CastToString(this.SelectedValue.Cells["Name"].Value);
                }
                return null;
            }
        }
    }
}
