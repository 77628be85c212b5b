// Stand-in for the DevExpress WinForms editor settings (repository items, editor buttons, editor event
// arguments and enums) that the client's editors and grid cells use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum BestFitMode
    {
        None,
        BestFitResizePopup
    }

    public enum BorderStyles
    {
        Default,
        NoBorder,
        Style3D
    }

    /// <summary>
    /// Only Combo and Ellipsis exist here. DevExpress ButtonPredefines has many more kinds, such as
    /// Glyph, Close and Delete.
    /// </summary>
    public enum ButtonPredefines
    {
        Combo,
        Ellipsis
    }

    public enum ShowDropDown
    {
        Default,
        SingleClick
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    /// <summary>A button of an editor: Combo is the drop-down arrow, Ellipsis a small "..." button beside the box.</summary>
    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Combo)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            this.Kind = kind;
            this.Caption = "";
            this.Enabled = true;
            this.Visible = true;
        }

        /// <summary>
        /// width, isLeft and imageOptions are dropped here, while the DevExpress EditorButton keeps
        /// them as its Width, IsLeft and ImageOptions.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions)
            : this(kind)
        {
            this.Caption = caption;
            this.Enabled = enabled;
            this.Visible = visible;
        }

        /// <summary>
        /// These have private setters here, while the DevExpress EditorButton lets Kind, Caption,
        /// Enabled and Visible be set after construction.
        /// </summary>
        public ButtonPredefines Kind { get; private set; }
        public string Caption { get; private set; }
        public bool Enabled { get; private set; }
        public bool Visible { get; private set; }
    }

    public class EditorButtonImageOptions
    {
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            this.FieldName = fieldName;
            this.Caption = caption;
        }

        public string FieldName { get; private set; }
        public string Caption { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            this.Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText)
        {
            this.Value = value;
            this.DisplayText = displayText;
        }

        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Only None and Numeric exist here. DevExpress MaskType also offers kinds such as DateTime and
    /// RegEx.
    /// </summary>
    public enum MaskType
    {
        None,
        Numeric
    }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor (its Properties) or of a grid cell editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        public RepositoryItem()
        {
            this.Appearance = new AppearanceObject();
            this.Buttons = new List<EditorButton>();
            this.AutoHeight = true;
        }

        public event EventHandler EditValueChanged;

        /// <summary>Raised when a setting that the owning editor shows changes.</summary>
        internal event EventHandler Changed;

        public AppearanceObject Appearance { get; private set; }
        public bool AutoHeight { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public List<EditorButton> Buttons { get; private set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool ReadOnly { get { return this.readOnly; } set { this.readOnly = value; this.OnChanged(); } }

        internal void RaiseEditValueChanged(object editor)
        {
            if (this.EditValueChanged != null)
                this.EditValueChanged(editor, EventArgs.Empty);
        }

        protected void OnChanged()
        {
            if (this.Changed != null)
                this.Changed(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.OnChanged();
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit()
        {
            this.Mask = new MaskProperties();
        }

        public MaskProperties Mask { get; private set; }
    }

    /// <summary>Settings of a ComboBoxEdit; Items are the combo box's own items.</summary>
    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox owner;
        private TextEditStyles textEditStyle;

        internal RepositoryItemComboBox(ComboBox owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Items returns the owning ComboBox's collection here. In DevExpress the repository item
        /// has its own ComboBoxItemCollection and no owner control.
        /// </summary>
        public ComboBox.ObjectCollection Items { get { return this.owner.Items; } }
        public TextEditStyles TextEditStyle { get { return this.textEditStyle; } set { this.textEditStyle = value; this.OnChanged(); } }
    }

    /// <summary>Settings of a look-up editor: the rows it offers (DataSource) and the columns it shows and returns.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";

        public RepositoryItemLookUpEdit()
        {
            this.Columns = new List<LookUpColumnInfo>();
            this.CloseUpKey = KeyShortcut.Empty;
            this.NullText = "";
        }

        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ButtonPressedEventHandler ButtonClick;

        public DefaultBoolean AllowNullInput { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public KeyShortcut CloseUpKey { get; set; }
        public List<LookUpColumnInfo> Columns { get; private set; }
        public string NullText { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public object DataSource { get { return this.dataSource; } set { this.dataSource = value; this.OnChanged(); } }
        public string DisplayMember { get { return this.displayMember; } set { this.displayMember = value ?? ""; this.OnChanged(); } }
        public string ValueMember { get { return this.valueMember; } set { this.valueMember = value ?? ""; this.OnChanged(); } }

        internal string RaiseCustomDisplayText(object editor, object value, string displayText)
        {
            if (this.CustomDisplayText == null)
                return displayText;
            CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, displayText);
            this.CustomDisplayText(editor, e);
            return e.DisplayText;
        }

        internal void RaiseButtonClick(object editor, EditorButton button)
        {
            if (this.ButtonClick != null)
                this.ButtonClick(editor, new ButtonPressedEventArgs(button));
        }
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        public RepositoryItemDateEdit()
        {
            this.CalendarTimeProperties = new RepositoryItem();
        }

        public RepositoryItem CalendarTimeProperties { get; private set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public string Caption { get { return this.caption; } set { this.caption = value ?? ""; this.OnChanged(); } }
    }

    public class RepositoryItemToggleSwitch : RepositoryItem
    {
        private string onText = "On";
        private string offText = "Off";

        public string OnText { get { return this.onText; } set { this.onText = value ?? ""; this.OnChanged(); } }
        public string OffText { get { return this.offText; } set { this.offText = value ?? ""; this.OnChanged(); } }
    }

    /// <summary>A colour cell editor; with StoreColorAsInteger the cell holds Color.ToArgb().</summary>
    public class RepositoryItemColorEdit : RepositoryItem
    {
        public bool StoreColorAsInteger { get; set; }
    }
}
