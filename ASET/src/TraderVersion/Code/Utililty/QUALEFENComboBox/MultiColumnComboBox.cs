using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TraderVersion.Code.Utililty.QUALEFENComboBox
{
    /// <summary>
    /// Combo box whose list shows several columns of its data source (a DataTable): the columns
    /// named in ColumnNames (all when empty), each as wide as ColumnWidths gives ("50;150", 0 hides
    /// a column, ColumnWidthDefault for the rest), rows in BackColorEven / BackColorOdd. Typing
    /// completes the text from the list (AutoComplete) and opens it (AutoDropdown); the selected
    /// row's LinkedColumnIndex column is copied to LinkedTextBox.
    /// </summary>
    public class MultiColumnComboBox : ComboBox
    {
        private bool fAutoComplete;
        private bool fAutoDropdown;
        private Color fBackColorEven = Color.White;
        private Color fBackColorOdd = Color.White;
        private string fColumnNames = "";
        private int fColumnWidthDefault = 75;
        private string fColumnWidths = "";
        private int fLinkedColumnIndex;
        private TextBox fLinkedTextBox;

        public MultiColumnComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawVariable;
        }

        #region Properties

        public bool AutoComplete
        {
            get { return fAutoComplete; }
            set { fAutoComplete = value; }
        }

        public bool AutoDropdown
        {
            get { return fAutoDropdown; }
            set { fAutoDropdown = value; }
        }

        public Color BackColorEven
        {
            get { return fBackColorEven; }
            set { fBackColorEven = value; }
        }

        public Color BackColorOdd
        {
            get { return fBackColorOdd; }
            set { fBackColorOdd = value; }
        }

        public string ColumnNames
        {
            get { return fColumnNames; }
            set { fColumnNames = value ?? ""; }
        }

        public int ColumnWidthDefault
        {
            get { return fColumnWidthDefault; }
            set { fColumnWidthDefault = value; }
        }

        public string ColumnWidths
        {
            get { return fColumnWidths; }
            set { fColumnWidths = value ?? ""; }
        }

        public int LinkedColumnIndex
        {
            get { return fLinkedColumnIndex; }
            set { fLinkedColumnIndex = value; }
        }

        public TextBox LinkedTextBox
        {
            get { return fLinkedTextBox; }
            set { fLinkedTextBox = value; }
        }

        /// <summary>
        /// The ValueMember value of the selected row, or null when no row is selected.
        /// </summary>
        public object GetValue
        {
            get { return this.SelectedIndex >= 0 ? this.SelectedValue : null; }
        }

        #endregion

        /// <summary>
        /// The texts of the shown columns of a list item; an item that is not a data row is one
        /// column.
        /// </summary>
        private List<string> GetColumnTexts(object item)
        {
            List<string> texts = new List<string>();
            DataRowView row = item as DataRowView;
            if (row == null)
            {
                texts.Add(this.GetItemText(item));
                return texts;
            }

            if (fColumnNames.Trim() == "")
            {
                foreach (DataColumn column in row.Row.Table.Columns)
                    texts.Add(Convert.ToString(row[column.ColumnName]));
            }
            else
            {
                foreach (string name in fColumnNames.Split(';', ','))
                {
                    if (name.Trim() != "" && row.Row.Table.Columns.Contains(name.Trim()))
                        texts.Add(Convert.ToString(row[name.Trim()]));
                }
            }
            return texts;
        }

        private int GetColumnWidth(int index)
        {
            string[] widths = fColumnWidths.Split(';');
            int width;
            if (index < widths.Length && int.TryParse(widths[index].Trim(), out width))
                return width;
            return fColumnWidthDefault;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            e.ItemHeight = this.Font.Height + 2;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= this.Items.Count)
                return;

            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color back = selected ? SystemColors.Highlight : (e.Index % 2 == 0 ? fBackColorEven : fBackColorOdd);
            Color fore = selected ? SystemColors.HighlightText : this.ForeColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }

            // The edit part shows the display text only.
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                return;
            }

            List<string> texts = GetColumnTexts(this.Items[e.Index]);
            int x = e.Bounds.Left;
            for (int i = 0; i < texts.Count; i++)
            {
                int width = GetColumnWidth(i);
                if (width <= 0)
                    continue;
                Rectangle cell = new Rectangle(x, e.Bounds.Top, width, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, texts[i], e.Font, cell, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                x += width;
            }
        }

        /// <summary>
        /// The list is as wide as its columns (at least as wide as the box).
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            int width = 0;
            if (this.Items.Count > 0)
            {
                for (int i = 0; i < GetColumnTexts(this.Items[0]).Count; i++)
                    width += Math.Max(GetColumnWidth(i), 0);
            }
            this.DropDownWidth = Math.Max(this.Width, width + SystemInformation.VerticalScrollBarWidth);
            base.OnDropDown(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (fLinkedTextBox != null && this.SelectedIndex >= 0)
            {
                List<string> texts = GetColumnTexts(this.Items[this.SelectedIndex]);
                fLinkedTextBox.Text = fLinkedColumnIndex < texts.Count ? texts[fLinkedColumnIndex] : "";
            }
        }

        /// <summary>
        /// With AutoComplete, a typed character selects the first row whose display text starts
        /// with the text typed so far and selects the completed part.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
                return;

            if (fAutoDropdown && !this.DroppedDown)
                this.DroppedDown = true;

            if (!fAutoComplete)
                return;

            string typed = this.Text.Substring(0, Math.Min(this.SelectionStart, this.Text.Length)) + e.KeyChar;
            int index = this.FindString(typed);
            if (index < 0)
                return;

            this.SelectedIndex = index;
            this.Select(typed.Length, this.Text.Length - typed.Length);
            e.Handled = true;
        }
    }
}
