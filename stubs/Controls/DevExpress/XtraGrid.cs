// Stand-in for the DevExpress WinForms grid the client uses: a GridControl with a LayoutView in single-record
// card mode, its columns, card items and layout settings. The card shows the first row of the data source, one
// caption and one editor per visible bound column, and writes edits back to that row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid
{
    public class GridControl : Panel, ISupportInitialize
    {
        private object dataSource;
        private BaseView mainView;
        private bool initializing;

        public GridControl()
        {
            this.RepositoryItems = new List<RepositoryItem>();
            this.ViewCollection = new List<BaseView>();
            this.AutoScroll = true;
        }

        public List<RepositoryItem> RepositoryItems { get; private set; }
        public List<BaseView> ViewCollection { get; private set; }

        public object DataSource
        {
            get { return this.dataSource; }
            set { this.dataSource = value; this.RefreshView(); }
        }

        public BaseView MainView
        {
            get { return this.mainView; }
            set
            {
                this.mainView = value;
                if (value != null)
                    value.GridControl = this;
                this.RefreshView();
            }
        }

        /// <summary>The first row of the data source, or null.</summary>
        internal DataRow CurrentRow
        {
            // Only a DataTable or a DataView is read here, and only its first row; the DevExpress
            // grid binds to any IList, IListSource or BindingSource and follows its focused row.
            get
            {
                DataTable table = this.dataSource as DataTable;
                if (table == null && this.dataSource is DataView)
                    table = ((DataView)this.dataSource).Table;
                return table != null && table.Rows.Count > 0 ? table.Rows[0] : null;
            }
        }

        /// <summary>
        /// Every change disposes all child controls and builds the card again from the main view;
        /// the DevExpress grid draws its cells itself and opens an in-place editor only for the
        /// cell being edited.
        /// </summary>
        internal void RefreshView()
        {
            if (this.initializing || this.mainView == null)
                return;
            this.SuspendLayout();
            while (this.Controls.Count > 0)
                this.Controls[0].Dispose();
            this.mainView.Show(this);
            this.ResumeLayout();
        }

        public void BeginInit()
        {
            this.initializing = true;
        }

        public void EndInit()
        {
            this.initializing = false;
            this.RefreshView();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility
    {
        Default,
        Never
    }

    public enum ShowButtonModeEnum
    {
        Default
    }

    public enum ShowFilterPanelMode
    {
        Default,
        Never
    }

    /// <summary>A way of showing the grid's data; the grid asks its main view to fill it.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }

        internal abstract void Show(GridControl grid);

        internal void Refresh()
        {
            if (this.GridControl != null && this.GridControl.MainView == this)
                this.GridControl.RefreshView();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    /// <summary>A column of a layout view; changing what it shows redraws the card.</summary>
    public class LayoutViewColumn : Component
    {
        private string caption = "";
        private string fieldName = "";
        private RepositoryItem columnEdit;
        private bool visible = true;

        public LayoutViewColumn()
        {
            this.AppearanceCell = new AppearanceObject();
            this.AppearanceHeader = new AppearanceObject();
            this.OptionsColumn = new OptionsColumn();
        }

        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public Views.Layout.LayoutViewField LayoutViewField { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public string Caption { get { return this.caption; } set { this.caption = value ?? ""; this.Refresh(); } }
        public string FieldName { get { return this.fieldName; } set { this.fieldName = value ?? ""; this.Refresh(); } }
        public RepositoryItem ColumnEdit { get { return this.columnEdit; } set { this.columnEdit = value; this.Refresh(); } }
        public bool Visible { get { return this.visible; } set { this.visible = value; this.Refresh(); } }
        internal BaseView View { get; set; }

        private void Refresh()
        {
            if (this.View != null)
                this.View.Refresh();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutViewColumnCollection : List<LayoutViewColumn>
    {
        private readonly LayoutView view;

        internal LayoutViewColumnCollection(LayoutView view)
        {
            this.view = view;
        }

        public new void AddRange(IEnumerable<LayoutViewColumn> columns)
        {
            foreach (LayoutViewColumn column in columns)
                column.View = this.view;
            base.AddRange(columns);
            this.view.Refresh();
        }
    }

    public class LayoutViewAppearances
    {
        public AppearanceObject Card { get; } = new AppearanceObject();
        public AppearanceObject CardCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldEditingValue { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionCardCaption { get; } = new AppearanceObject();
        public AppearanceObject SelectedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject SelectionFrame { get; } = new AppearanceObject();
        public AppearanceObject SeparatorLine { get; } = new AppearanceObject();
        public AppearanceObject ViewBackground { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    /// <summary>Behaviour, filter, customisation and view switches of a layout view (kept, the card needs none of them).</summary>
    public class LayoutViewOptions
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AllowExpandCollapse { get; set; }
        public bool AllowPanCards { get; set; }
        public bool AllowRuntimeCustomization { get; set; }
        public bool AllowSwitchViewModes { get; set; }
        public CacheRowValuesMode CacheValuesOnRowUpdating { get; set; }
        public ScrollVisibility ScrollVisibility { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowColumnMRUFilterList { get; set; }
        public bool AllowFilterEditor { get; set; }
        public bool AllowMRUFilterList { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public bool StretchCardToViewHeight { get; set; }
        public bool StretchCardToViewWidth { get; set; }
        public bool ShowCardCaption { get; set; }
        public bool ShowCardExpandButton { get; set; }
        public bool ShowCardFieldBorders { get; set; }
        public bool ShowCardLines { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowHeaderPanel { get; set; }
    }

    /// <summary>Shows the grid's current row as one card: a caption and an editor per visible bound column.</summary>
    public class LayoutView : BaseView
    {
        private const int FieldHeight = 22;

        public LayoutView()
        {
            this.Appearance = new LayoutViewAppearances();
            this.Columns = new LayoutViewColumnCollection(this);
            this.FieldCaptionFormat = "{0}";
            this.OptionsBehavior = new LayoutViewOptions();
            this.OptionsCustomization = new LayoutViewOptions();
            this.OptionsFilter = new LayoutViewOptions();
            this.OptionsItemText = new LayoutViewOptions();
            this.OptionsSingleRecordMode = new LayoutViewOptions();
            this.OptionsView = new LayoutViewOptions();
        }

        public LayoutViewAppearances Appearance { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public Size CardMinSize { get; set; }
        public LayoutViewColumnCollection Columns { get; private set; }
        public string FieldCaptionFormat { get; set; }
        public LayoutViewOptions OptionsBehavior { get; private set; }
        public LayoutViewOptions OptionsCustomization { get; private set; }
        public LayoutViewOptions OptionsFilter { get; private set; }
        public LayoutViewOptions OptionsItemText { get; private set; }
        public LayoutViewOptions OptionsSingleRecordMode { get; private set; }
        public LayoutViewOptions OptionsView { get; private set; }
        public string PaintStyleName { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public LayoutViewCard TemplateCard { get; set; }

        /// <summary>
        /// One card is stacked top to bottom in column order, and each field's Location, the
        /// TemplateCard, CardMinSize and the options objects are ignored; the DevExpress layout
        /// view places fields by its template card and can show many cards.
        /// </summary>
        internal override void Show(GridControl grid)
        {
            this.Appearance.ViewBackground.ApplyTo(grid);
            DataRow row = grid.CurrentRow;
            int top = 0;
            foreach (LayoutViewColumn column in this.Columns)
            {
                if (!column.Visible || column.FieldName.Length == 0)
                    continue;
                LayoutViewField field = column.LayoutViewField;
                int height = field != null && field.Size.Height > 0 ? field.Size.Height : FieldHeight;
                int textWidth = field != null && field.TextSize.Width > 0 ? field.TextSize.Width : 100;
                int distance = field != null ? field.TextToControlDistance : this.OptionsItemText.TextToControlDistance;

                Label caption = new Label();
                caption.Text = string.Format(this.FieldCaptionFormat, column.Caption);
                caption.TextAlign = ContentAlignment.MiddleLeft;
                caption.SetBounds(2, top, textWidth, height);
                this.Appearance.FieldCaption.ApplyTo(caption);
                column.AppearanceHeader.ApplyTo(caption);
                grid.Controls.Add(caption);

                Control editor = this.CreateEditor(column, row);
                editor.SetBounds(2 + textWidth + distance, top + 1, Math.Max(20, grid.ClientSize.Width - textWidth - distance - 6), height - 2);
                editor.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                grid.Controls.Add(editor);
                top += height;
            }
        }

        /// <summary>
        /// Plain WinForms TextBox, ComboBox and Button controls stand in for the repository item
        /// editors, so properties of those items other than the ones read below have no effect.
        /// </summary>
        private Control CreateEditor(LayoutViewColumn column, DataRow row)
        {
            object value = row != null && row.Table.Columns.Contains(column.FieldName) ? row[column.FieldName] : null;
            RepositoryItemLookUpEdit lookUp = column.ColumnEdit as RepositoryItemLookUpEdit;
            if (lookUp != null)
                return this.CreateLookUp(column, lookUp, row, value);
            if (column.ColumnEdit is RepositoryItemColorEdit)
                return this.CreateColorButton(column, (RepositoryItemColorEdit)column.ColumnEdit, row, value);

            TextBox box = new TextBox();
            box.Text = value == null ? "" : value.ToString();
            box.ReadOnly = !column.OptionsColumn.AllowEdit || row == null;
            this.Appearance.FieldValue.ApplyTo(box);
            column.AppearanceCell.ApplyTo(box);
            if (column.AppearanceCell.Options.UseTextOptions && column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far)
                box.TextAlign = HorizontalAlignment.Right;
            RepositoryItemTextEdit textEdit = column.ColumnEdit as RepositoryItemTextEdit;
            // A numeric mask here only drops keystrokes other than digits, '.', '-' and control
            // keys; its mask string and the culture's separators are not applied, unlike a
            // DevExpress numeric mask.
            if (textEdit != null && textEdit.Mask.MaskType == MaskType.Numeric)
                box.KeyPress += (s, e) => e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-';
            box.Validated += delegate
            {
                if (!box.ReadOnly)
                    box.Text = Store(row, column.FieldName, box.Text);
            };
            return box;
        }

        private Control CreateLookUp(LayoutViewColumn column, RepositoryItemLookUpEdit lookUp, DataRow row, object value)
        {
            ComboBox box = new ComboBox();
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Appearance.FieldValue.ApplyTo(box);
            lookUp.Appearance.ApplyTo(box);
            DataTable source = lookUp.DataSource as DataTable;
            List<object> values = new List<object>();
            if (source != null)
            {
                foreach (DataRow item in source.Rows)
                {
                    object itemValue = lookUp.ValueMember.Length > 0 ? item[lookUp.ValueMember] : item[0];
                    values.Add(itemValue);
                    box.Items.Add((lookUp.DisplayMember.Length > 0 ? item[lookUp.DisplayMember] : itemValue).ToString());
                }
            }
            box.SelectedIndex = values.FindIndex(v => value != null && v.ToString() == value.ToString());
            box.Enabled = column.OptionsColumn.AllowEdit && row != null;
            // Only the color button below raises the repository item's edit-value event; a lookup
            // or text change in this stub writes the row and raises nothing, unlike DevExpress,
            // where the item's EditValueChanged fires for every editor.
            box.SelectedIndexChanged += delegate
            {
                if (box.SelectedIndex >= 0)
                    Store(row, column.FieldName, values[box.SelectedIndex]);
            };
            return box;
        }

        private Control CreateColorButton(LayoutViewColumn column, RepositoryItemColorEdit colorEdit, DataRow row, object value)
        {
            Button button = new Button();
            button.FlatStyle = FlatStyle.Flat;
            button.BackColor = value is int ? Color.FromArgb((int)value) : value is Color ? (Color)value : Color.Empty;
            button.Enabled = column.OptionsColumn.AllowEdit && row != null;
            button.Click += delegate
            {
                using (ColorDialog dialog = new ColorDialog())
                {
                    dialog.Color = button.BackColor;
                    if (dialog.ShowDialog(button.FindForm()) != DialogResult.OK)
                        return;
                    button.BackColor = dialog.Color;
                    Store(row, column.FieldName, colorEdit.StoreColorAsInteger ? (object)dialog.Color.ToArgb() : dialog.Color);
                    colorEdit.RaiseEditValueChanged(button);
                }
            };
            return button;
        }

        /// <summary>Writes a value into the row, converted to the column's type; returns the text the row now holds.</summary>
        private static string Store(DataRow row, string fieldName, object value)
        {
            DataColumn column = row.Table.Columns[fieldName];
            try
            {
                row[fieldName] = value is string && column.DataType != typeof(string)
                    ? Convert.ChangeType(value, column.DataType, System.Globalization.CultureInfo.InvariantCulture)
                    : value;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
            }
            return row[fieldName].ToString();
        }
    }

    /// <summary>The card template of a layout view: its items and spacing.</summary>
    public class LayoutViewCard : BaseLayoutItem
    {
        public LayoutViewCard()
        {
            this.Items = new List<BaseLayoutItem>();
            this.OptionsItemText = new LayoutViewOptions();
        }

        public GroupElementLocation ExpandButtonLocation { get; set; }
        public bool GroupBordersVisible { get; set; }
        public List<BaseLayoutItem> Items { get; private set; }
        public LayoutViewOptions OptionsItemText { get; private set; }
        public XtraLayout.Utils.Padding Padding { get; set; }
        public XtraLayout.Utils.Padding Spacing { get; set; }
    }

    /// <summary>The place of one column on the card: its size, caption width and gap to the editor.</summary>
    public class LayoutViewField : BaseLayoutItem
    {
        public int EditorPreferredWidth { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        Custom
    }

    public enum TextAlignModeItem
    {
        Default,
        CustomSize
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public Size TextSize { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
            : this()
        {
            this.Left = left;
            this.Right = right;
            this.Top = top;
            this.Bottom = bottom;
        }

        public int Left { get; private set; }
        public int Right { get; private set; }
        public int Top { get; private set; }
        public int Bottom { get; private set; }
    }
}
