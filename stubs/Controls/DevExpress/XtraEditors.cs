// Stand-in for the DevExpress WinForms form and editors (XtraForm, buttons, labels, text, combo, look-up, date,
// check and toggle editors, panels, separator), each one the matching plain Windows Forms control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Each editor wraps the plain control and raises its value-changed events from that control's
    /// own events, and its Properties object pushes settings back through its Changed event.
    /// LookUpEdit alone is composite: it reads rows from a DataView or another IEnumerable, refills
    /// itself when rows are added, removed or reset, and posts the box text through BeginInvoke
    /// once the handle exists.
    /// </summary>
    public enum Alignment
    {
        Default,
        Center
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Attach(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class SimpleButtonImageOptions
    {
        /// <summary>
        /// ImageIndex is never read, so the button shows no image, unlike the DevExpress
        /// SimpleButton.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A button that draws its caption centred itself: Mono's button leaves out a caption taller than its inner area.</summary>
    public class SimpleButton : Button
    {
        private bool painting;

        public SimpleButton()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Attach(this);
            this.ImageOptions = new SimpleButtonImageOptions();
        }

        public AppearanceObject Appearance { get; private set; }
        public SimpleButtonImageOptions ImageOptions { get; private set; }

        public override string Text
        {
            get { return this.painting ? "" : base.Text; }
            set { base.Text = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.painting = true;
            try
            {
                base.OnPaint(e);
            }
            finally
            {
                this.painting = false;
            }
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.Enabled ? this.ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Attach(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>A text box whose EditValue is its text.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            this.Properties = new RepositoryItemTextEdit();
            this.Properties.Appearance.Attach(this);
            this.Properties.Changed += delegate { this.ReadOnly = this.Properties.ReadOnly; };
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemTextEdit Properties { get; private set; }
        /// <summary>
        /// Null is stored as an empty string and the getter never returns null, unlike DevExpress,
        /// where a null EditValue reads back as null.
        /// </summary>
        public object EditValue { get { return this.Text; } set { this.Text = value == null ? "" : value.ToString(); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (this.EditValueChanged != null)
                this.EditValueChanged(this, e);
            if (this.Properties != null)
                this.Properties.RaiseEditValueChanged(this);
        }
    }

    /// <summary>A combo box; EditValue is the selected item, or the typed text when nothing is selected.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            this.Properties = new RepositoryItemComboBox(this);
            this.Properties.Appearance.Attach(this);
            this.Properties.Changed += delegate
            {
                this.DropDownStyle = this.Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            };
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemComboBox Properties { get; private set; }
        public object MenuManager { get; set; }
        public bool IsPopupOpen { get { return this.DroppedDown; } }

        public object EditValue
        {
            get { return this.SelectedIndex >= 0 ? this.SelectedItem : this.DropDownStyle == ComboBoxStyle.DropDownList ? null : this.Text; }
            set
            {
                int index = value == null ? -1 : this.Items.IndexOf(value);
                if (index >= 0 || this.DropDownStyle == ComboBoxStyle.DropDownList)
                    this.SelectedIndex = index;
                else
                    this.Text = value.ToString();
            }
        }

        public void ShowPopup()
        {
            this.DroppedDown = true;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            this.OnEditValueChanged(e);
        }

        /// <summary>Typed text is the value only while no item is selected.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (this.SelectedIndex < 0)
                this.OnEditValueChanged(e);
        }

        private void OnEditValueChanged(EventArgs e)
        {
            if (this.EditValueChanged != null)
                this.EditValueChanged(this, e);
            if (this.Properties != null)
                this.Properties.RaiseEditValueChanged(this);
        }
    }

    /// <summary>
    /// A drop-down over the rows of Properties.DataSource. The list shows each row's columns, the box shows the
    /// DisplayMember value (as CustomDisplayText makes it) and EditValue is the ValueMember value. Typing a
    /// DisplayMember value and pressing Enter picks that row. Ellipsis buttons sit right of the box.
    /// </summary>
    public class LookUpEdit : UserControl
    {
        private readonly ComboBox box = new ComboBox();
        private readonly List<Row> rows = new List<Row>();
        private DataView view;
        private int itemIndex = -1;
        private bool showing;
        private bool loaded;
        private string shownText;

        public LookUpEdit()
        {
            this.Properties = new RepositoryItemLookUpEdit();
            this.box.Dock = DockStyle.Fill;
            this.box.DropDownStyle = ComboBoxStyle.DropDown;
            this.box.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.box.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.Controls.Add(this.box);
            this.Height = this.box.PreferredHeight;
            this.Properties.Appearance.Attach(this.box);
            this.Properties.Changed += delegate { this.Fill(); };
            this.box.SelectedIndexChanged += delegate
            {
                if (!this.showing && this.box.SelectedIndex >= 0)
                    this.SetItemIndex(this.box.SelectedIndex);
            };
            this.box.DropDownClosed += delegate
            {
                if (this.box.SelectedIndex >= 0 && this.box.SelectedIndex != this.itemIndex)
                    this.SetItemIndex(this.box.SelectedIndex);
                this.OnClosed();
            };
            this.box.MouseClick += delegate
            {
                if (this.Properties.ShowDropDown == ShowDropDown.SingleClick)
                    this.box.DroppedDown = true;
            };
            this.box.KeyDown += this.OnBoxKeyDown;
        }

        public event EventHandler EditValueChanged;
        public event ClosedEventHandler Closed;

        public RepositoryItemLookUpEdit Properties { get; private set; }
        public object MenuManager { get; set; }

        public int ItemIndex
        {
            get { return this.itemIndex; }
            set { this.SetItemIndex(value); }
        }

        public object EditValue
        {
            get { return this.itemIndex >= 0 ? this.rows[this.itemIndex].Value : null; }
            set { this.SetItemIndex(this.IndexOf(value)); }
        }

        /// <summary>The box's text; the chosen row's text already while the box is still to show it.</summary>
        public override string Text
        {
            get { return this.shownText ?? this.box.Text; }
            set { this.box.Text = value; }
        }

        /// <summary>Called once the editor is created; settings applied here hold for its whole life.</summary>
        protected virtual void OnLoaded()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (this.loaded)
                return;
            this.loaded = true;
            this.OnLoaded();
            foreach (EditorButton button in this.Properties.Buttons)
            {
                if (button.Kind == ButtonPredefines.Combo || !button.Visible)
                    continue;
                Button control = new Button();
                control.Text = string.IsNullOrEmpty(button.Caption) ? "..." : button.Caption;
                control.Enabled = button.Enabled;
                control.Dock = DockStyle.Right;
                control.Width = this.box.PreferredHeight + 8;
                control.Font = new Font(this.Font.FontFamily, 6f);
                EditorButton pressed = button;
                control.Click += delegate { this.Properties.RaiseButtonClick(this, pressed); };
                this.Controls.Add(control);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.box.Focus();
        }

        private void OnBoxKeyDown(object sender, KeyEventArgs e)
        {
            Keys closeUp = this.Properties.CloseUpKey.Key;
            if (closeUp != Keys.None && e.KeyData == closeUp)
            {
                this.box.DroppedDown = !this.box.DroppedDown;
            }
        }

        /// <summary>Enter takes the row typed and closes; seen here because Mono's suggestion list, while open, keeps the key down from the box.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                string typed = this.box.Text.Trim();
                int index = this.rows.FindIndex(r => string.Equals(r.Display, typed, StringComparison.OrdinalIgnoreCase) || string.Equals(r.ToString().Trim(), typed, StringComparison.OrdinalIgnoreCase));
                if (index >= 0)
                    this.SetItemIndex(index);
                this.OnClosed();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void OnClosed()
        {
            if (this.Closed != null)
                this.Closed(this, new ClosedEventArgs());
        }

        /// <summary>Reads the rows of the data source again, keeping the chosen value when it is still there.</summary>
        private void Fill()
        {
            object value = this.EditValue;
            DataView newView = this.Properties.DataSource as DataView;
            if (newView == null && this.Properties.DataSource is DataTable)
                newView = ((DataTable)this.Properties.DataSource).DefaultView;
            if (newView != this.view)
            {
                if (this.view != null)
                    this.view.ListChanged -= this.OnListChanged;
                this.view = newView;
                if (this.view != null)
                    this.view.ListChanged += this.OnListChanged;
            }
            this.rows.Clear();
            IEnumerable source = this.view != null ? this.view : this.Properties.DataSource as IEnumerable;
            if (source != null)
            {
                foreach (object item in source)
                    this.rows.Add(new Row(item, this.Properties));
            }
            this.showing = true;
            this.box.BeginUpdate();
            this.box.Items.Clear();
            this.box.Items.AddRange(this.rows.ToArray());
            this.box.EndUpdate();
            this.showing = false;
            this.itemIndex = this.IndexOf(value);
            this.ShowText();
            if (value != null && this.itemIndex < 0)
                this.OnEditValueChanged();
        }

        /// <summary>Rows added, removed or reset change the list; a changed cell keeps it.</summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.Reset)
                this.Fill();
        }

        private void SetItemIndex(int index)
        {
            if (index < -1 || index >= this.rows.Count)
                index = -1;
            bool changed = index != this.itemIndex;
            this.itemIndex = index;
            this.ShowText();
            if (changed)
                this.OnEditValueChanged();
        }

        private int IndexOf(object value)
        {
            return value == null ? -1 : this.rows.FindIndex(r => r.Value != null && r.Value.ToString() == value.ToString());
        }

        private void OnEditValueChanged()
        {
            if (this.EditValueChanged != null)
                this.EditValueChanged(this, EventArgs.Empty);
            this.Properties.RaiseEditValueChanged(this);
        }

        /// <summary>Puts the display text of the chosen row (or NullText) into the box.</summary>
        private void ShowText()
        {
            string text = this.itemIndex >= 0
                ? this.Properties.RaiseCustomDisplayText(this, this.rows[this.itemIndex].Value, this.rows[this.itemIndex].Display)
                : this.Properties.NullText;
            this.shownText = text;
            if (this.box.IsHandleCreated)
                this.box.BeginInvoke((MethodInvoker)delegate { this.PutText(text); });
            else
                this.PutText(text);
        }

        private void PutText(string text)
        {
            this.showing = true;
            this.box.Text = text;
            this.box.SelectionStart = this.box.Text.Length;
            this.showing = false;
            this.shownText = null;
        }

        /// <summary>One row of the list: its value, its display value and the text of all its shown columns.</summary>
        private class Row
        {
            private readonly string listText;

            public Row(object item, RepositoryItemLookUpEdit settings)
            {
                DataRowView row = item as DataRowView;
                if (row == null)
                {
                    this.Value = item;
                    this.Display = this.listText = item == null ? "" : item.ToString();
                    return;
                }
                this.Value = settings.ValueMember.Length > 0 ? row[settings.ValueMember] : row[0];
                this.Display = (settings.DisplayMember.Length > 0 ? row[settings.DisplayMember] : row[0]).ToString();
                List<string> parts = new List<string>();
                if (settings.Columns.Count > 0)
                {
                    foreach (LookUpColumnInfo column in settings.Columns)
                        parts.Add(row[column.FieldName].ToString());
                }
                else
                {
                    foreach (DataColumn column in row.Row.Table.Columns)
                        parts.Add(row[column.ColumnName].ToString());
                }
                this.listText = string.Join("  ", parts.ToArray());
            }

            public object Value { get; private set; }
            public string Display { get; private set; }

            public override string ToString()
            {
                return this.listText;
            }
        }
    }

    /// <summary>A date picker; DateTime is its value and DateTimeChanged follows ValueChanged.</summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            this.Properties = new RepositoryItemDateEdit();
            this.Format = DateTimePickerFormat.Short;
        }

        public event EventHandler DateTimeChanged;

        public RepositoryItemDateEdit Properties { get; private set; }

        public DateTime DateTime
        {
            get { return this.Value; }
            set { this.Value = value; }
        }

        /// <summary>Null leaves the shown date as it is; a plain date picker cannot be empty.</summary>
        public object EditValue
        {
            get { return this.Value; }
            set
            {
                // The DevExpress DateEdit instead clears the editor when EditValue is set to null.
                if (value != null)
                    this.Value = Convert.ToDateTime(value);
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (this.DateTimeChanged != null)
                this.DateTimeChanged(this, eventargs);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            this.Properties = new RepositoryItemCheckEdit();
            this.Properties.Appearance.Attach(this);
            this.Properties.Changed += delegate { this.Text = this.Properties.Caption; };
        }

        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    /// <summary>An on/off switch shown as a check box whose text is the OnText or OffText.</summary>
    public class ToggleSwitch : CheckBox
    {
        public ToggleSwitch()
        {
            this.Properties = new RepositoryItemToggleSwitch();
            this.Properties.Changed += delegate { this.ShowState(); };
            this.ShowState();
        }

        public RepositoryItemToggleSwitch Properties { get; private set; }

        public bool IsOn
        {
            get { return this.Checked; }
            set { this.Checked = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            this.ShowState();
        }

        private void ShowState()
        {
            if (this.Properties != null)
                this.Text = this.Checked ? this.Properties.OnText : this.Properties.OffText;
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Attach(this);
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            // Every style except NoBorder becomes FixedSingle, whereas DevExpress draws Simple,
            // Flat, Style3D and its other BorderStyles differently.
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SidePanel : Panel
    {
        public SidePanel()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Attach(this);
        }

        public AppearanceObject Appearance { get; private set; }
        /// <summary>
        /// This value is stored but never read, so the panel cannot be resized by dragging, as a
        /// DevExpress SidePanel can.
        /// </summary>
        public bool AllowResize { get; set; }
    }

    /// <summary>Draws one line across (or down) its middle.</summary>
    public class SeparatorControl : Control, ISupportInitialize
    {
        private Color lineColor = SystemColors.ControlDark;
        private Orientation lineOrientation = Orientation.Horizontal;
        private int lineThickness = 1;

        public SeparatorControl()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        public bool AutoSizeMode { get; set; }
        /// <summary>
        /// This value is never read: the line is always drawn at the middle, while DevExpress
        /// places it according to this alignment.
        /// </summary>
        public Alignment LineAlignment { get; set; }
        public Color LineColor { get { return this.lineColor; } set { this.lineColor = value; this.Invalidate(); } }
        public Orientation LineOrientation { get { return this.lineOrientation; } set { this.lineOrientation = value; this.Invalidate(); } }
        public int LineThickness { get { return this.lineThickness; } set { this.lineThickness = value; this.Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(this.lineColor, this.lineThickness))
            {
                if (this.lineOrientation == Orientation.Horizontal)
                    e.Graphics.DrawLine(pen, 0, this.Height / 2, this.Width, this.Height / 2);
                else
                    e.Graphics.DrawLine(pen, this.Width / 2, 0, this.Width / 2, this.Height);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
