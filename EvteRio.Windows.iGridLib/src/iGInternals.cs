using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Helpers the grid and its add-ons share.
	/// </summary>
	public class iGInternalInfrastructure
	{
		/// <summary>
		/// The style of the group rows the grid creates, before GroupRowLevelStyles change it.
		/// </summary>
		internal static iGCellStyle GetDefaultGroupRowStyle()
		{
			iGCellStyle style = new iGCellStyle();
			style.BackColor = SystemColors.Control;
			style.ForeColor = SystemColors.ControlText;
			return style;
		}

		/// <summary>
		/// Design-time clean-up of styles no component refers to any more; styles are plain
		/// objects at run time, so there is nothing to remove.
		/// </summary>
		internal static void ClearNonUsedDesignCellStyles(IReferenceService referenceService)
		{
		}

		internal static void ClearNonUsedDesignColHdrStyles(IReferenceService referenceService)
		{
		}

		/// <summary>
		/// The tree branch states of a row, for drawing its tree lines elsewhere (printing).
		/// </summary>
		public static void FillTreeBranchData(iGrid grid, List<iGTreeBranchState> data, int rowIndex, bool checkAllLevels, iGIsRowVisibleDelegate isRowVisible)
		{
			grid.FillTreeBranchData(data, rowIndex, checkAllLevels, isRowVisible);
		}

		/// <summary>
		/// Whether a settings object differs from its defaults, and resetting it to them, for the
		/// form designer: the properties with a DefaultValue attribute.
		/// </summary>
		public static class iGSerializeManager
		{
			public static bool ShouldSerialize(object value)
			{
				if (value == null)
					return false;
				foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value))
				{
					DefaultValueAttribute defaultValue = (DefaultValueAttribute)property.Attributes[typeof(DefaultValueAttribute)];
					if (defaultValue == null || !object.Equals(property.GetValue(value), defaultValue.Value))
						return true;
				}
				return false;
			}

			public static void Reset(object value)
			{
				if (value == null)
					return;
				foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value))
				{
					DefaultValueAttribute defaultValue = (DefaultValueAttribute)property.Attributes[typeof(DefaultValueAttribute)];
					if (defaultValue != null && !property.IsReadOnly)
						property.SetValue(value, defaultValue.Value);
				}
			}
		}
	}

	/// <summary>
	/// Places a picture of a given size inside an area by a content alignment.
	/// </summary>
	internal class iGAligner
	{
		/// <summary>
		/// Moves x and y (the area's corner) to where an item of itemWidth x itemHeight goes in
		/// the area of width x height less the indent; right-to-left mirrors left and right.
		/// </summary>
		public static void AdjustImageLocation(ref int x, ref int y, int width, int height, int itemWidth, int itemHeight,
			ContentAlignment align, iGIndent indent, bool rightToLeft)
		{
			if (rightToLeft)
			{
				indent = RtlTranslateIndent(indent);
				align = MirrorAlignment(align);
			}
			int areaX = x + indent.fLeft;
			int areaY = y + indent.fTop;
			int areaWidth = width - indent.fLeft - indent.fRight;
			int areaHeight = height - indent.fTop - indent.fBottom;
			if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
				x = areaX + (areaWidth - itemWidth) / 2;
			else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
				x = areaX + areaWidth - itemWidth;
			else
				x = areaX;
			if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
				y = areaY + (areaHeight - itemHeight) / 2;
			else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
				y = areaY + areaHeight - itemHeight;
			else
				y = areaY;
		}

		/// <summary>
		/// Swaps the left and right indents for right-to-left layout.
		/// </summary>
		public static iGIndent RtlTranslateIndent(iGIndent indent)
		{
			return new iGIndent(indent.fRight, indent.fTop, indent.fLeft, indent.fBottom);
		}

		private static ContentAlignment MirrorAlignment(ContentAlignment align)
		{
			switch (align)
			{
				case ContentAlignment.TopLeft: return ContentAlignment.TopRight;
				case ContentAlignment.TopRight: return ContentAlignment.TopLeft;
				case ContentAlignment.MiddleLeft: return ContentAlignment.MiddleRight;
				case ContentAlignment.MiddleRight: return ContentAlignment.MiddleLeft;
				case ContentAlignment.BottomLeft: return ContentAlignment.BottomRight;
				case ContentAlignment.BottomRight: return ContentAlignment.BottomLeft;
				default: return align;
			}
		}
	}

	/// <summary>
	/// The state of a selection made by dragging: the cell it reached, the cells area, the
	/// scroll shift while dragging and the scroll positions when it started.
	/// </summary>
	internal class iGSelectCellsData
	{
		public int EndRowIndex;
		public int EndColOrder;
		public Rectangle EndBounds;
		public Rectangle CellsAreaBounds;
		public int DX;
		public int DY;
		public int OldHScrollValue;
		public int OldVScrollValue;

		public iGSelectCellsData(int endRowIndex, int endColOrder, Rectangle endBounds, Rectangle cellsAreaBounds, int dx, int dy, int oldHScrollValue, int oldVScrollValue)
		{
			EndRowIndex = endRowIndex;
			EndColOrder = endColOrder;
			EndBounds = endBounds;
			CellsAreaBounds = cellsAreaBounds;
			DX = dx;
			DY = dy;
			OldHScrollValue = oldHScrollValue;
			OldVScrollValue = oldVScrollValue;
		}
	}

	/// <summary>
	/// The state of a column drag: the pictures of the dragged header and cells, the range of
	/// orders it may be dropped in, and where it would go.
	/// </summary>
	internal class iGColMoveData
	{
		public Bitmap Header;
		public Bitmap Cells;
		public int StartOrder;
		public int EndOrder;
		public bool[] Rows;
		public bool CanBeGrouped;
		public int RealColOrder;
		public int RealColCount;
		public iGIndent CellIndent;
		public bool CanPlaceTo;
		public bool MoveToGroupBox;
		public int MoveToOrderOrGroupIndex = -1;

		public iGColMoveData(Bitmap header, Bitmap cells, int startOrder, int endOrder, bool[] rows, bool canBeGrouped, int realColOrder, int realColCount, iGIndent cellIndent)
		{
			Header = header;
			Cells = cells;
			StartOrder = startOrder;
			EndOrder = endOrder;
			Rows = rows;
			CanBeGrouped = canBeGrouped;
			RealColOrder = realColOrder;
			RealColCount = realColCount;
			CellIndent = cellIndent;
		}
	}

	/// <summary>
	/// The state of a column resize: the widths when it started, the mouse position, the limits
	/// and the resize line.
	/// </summary>
	internal class iGColResizeData
	{
		public int[] OldWidths;
		public int DeltaScrollPos;
		public int OldX;
		public int LastRight;
		public int VisibleAllowedCount;
		public int MinWidth;
		public int MaxWidth;
		public int ColsX;
		public int ColsWidth;

		public iGColResizeData(int[] oldWidths, int deltaScrollPos, int oldX, int lastRight, int visibleAllowedCount, int minWidth, int maxWidth, int colsX, int colsWidth)
		{
			OldWidths = oldWidths;
			DeltaScrollPos = deltaScrollPos;
			OldX = oldX;
			LastRight = lastRight;
			VisibleAllowedCount = visibleAllowedCount;
			MinWidth = minWidth;
			MaxWidth = maxWidth;
			ColsX = colsX;
			ColsWidth = colsWidth;
		}
	}

	/// <summary>
	/// The state of a row resize: the row, its height and the mouse position when it started.
	/// </summary>
	internal class iGResizeRowData
	{
		public int RowIndex;
		public int OldHeight;
		public int OldY;
		public bool IsOverRowHdr;

		public iGResizeRowData(int rowIndex, int oldHeight, int oldY, bool isOverRowHdr)
		{
			RowIndex = rowIndex;
			OldHeight = oldHeight;
			OldY = oldY;
			IsOverRowHdr = isOverRowHdr;
		}
	}

	/// <summary>
	/// How search-as-type matches the typed text to a cell's text.
	/// </summary>
	public enum iGMatchRule
	{
		StartsWith,
		Contains
	}

	/// <summary>
	/// A control a cell or column header shows in a drop-down (a list, a filter box).
	/// </summary>
	public interface IiGDropDownControl
	{
		Control GetDropDownControl(iGrid grid, Font font, Type interfaceType);
		void OnShowing();
		void OnShow();
		void OnHide();
		object GetItemByText(string text);
		object GetItemByValue(object value, bool firstByOrder);
		int GetItemImageIndex(object item);
		object GetItemValue(object item);
		object SelectedItem { get; set; }
		ImageList ImageList { get; }
		bool AutoSubstitution { get; }
		bool CloseButton { get; }
		bool CommitOnHide { get; }
		bool HideColHdrDropDown { get; }
		bool Sizeable { get; }
		string Text { get; }
		int Width { get; }
		int Height { get; }
	}

	/// <summary>
	/// A drop-down control that offers completions while the user types in a cell.
	/// </summary>
	public interface IiGAutoCompleteControl : IiGDropDownControl
	{
	}

	/// <summary>
	/// Base of custom cell editors: the control shown over the cell while it is edited.
	/// </summary>
	public abstract class iGCellEditorBase
	{
		public abstract Control EditControl { get; }

		/// <summary>
		/// Places the editor; textBounds is the cell's text area, suggestedBounds the whole cell.
		/// </summary>
		public abstract void SetBounds(Rectangle textBounds, Rectangle suggestedBounds);

		public virtual int SelectionStart { get; set; }

		public virtual int SelectionLength { get; set; }

		public virtual string SelectedText { get; set; }
	}

	/// <summary>
	/// Shows drop-down controls of cells and column headers in a popup form under them. The popup
	/// hides when it loses focus (unless DoNotHideWhenDeactivate) or is closed, and then raises
	/// Hidden.
	/// </summary>
	internal class iGDropDownManager : IDisposable
	{
		private Form fForm;
		public bool DoNotHideWhenDeactivate;
		public event EventHandler Hidden;

		public bool IsDropDownFormVisible
		{
			get { return fForm != null && fForm.Visible; }
		}

		public void Show(IiGDropDownControl dropDownControl, Control control, Rectangle screenBounds)
		{
			if (fForm == null)
			{
				fForm = new Form();
				fForm.ShowInTaskbar = false;
				fForm.StartPosition = FormStartPosition.Manual;
				fForm.TopMost = true;
				fForm.Deactivate += delegate
				{
					if (!DoNotHideWhenDeactivate)
						Hide();
				};
				fForm.FormClosing += delegate(object sender, FormClosingEventArgs e)
				{
					e.Cancel = true;
					Hide();
				};
			}
			string text = dropDownControl.Text;
			if (text == null)
				fForm.FormBorderStyle = dropDownControl.Sizeable ? FormBorderStyle.SizableToolWindow : FormBorderStyle.None;
			else
				fForm.FormBorderStyle = dropDownControl.Sizeable ? FormBorderStyle.SizableToolWindow : FormBorderStyle.FixedToolWindow;
			fForm.Text = text;
			fForm.ControlBox = dropDownControl.CloseButton;
			fForm.Controls.Clear();
			control.Dock = DockStyle.Fill;
			fForm.Controls.Add(control);
			fForm.Bounds = screenBounds;
			fForm.ClientSize = screenBounds.Size;
			fForm.Show();
			fForm.Activate();
		}

		public void Hide()
		{
			if (!IsDropDownFormVisible)
				return;
			fForm.Hide();
			fForm.Controls.Clear();
			if (Hidden != null)
				Hidden(this, EventArgs.Empty);
		}

		public void Dispose()
		{
			if (fForm != null)
				fForm.Dispose();
			fForm = null;
		}
	}

	/// <summary>
	/// The grid's About box.
	/// </summary>
	internal class iGAboutForm : Form
	{
		public iGAboutForm()
		{
			Text = "About iGrid";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(300, 100);
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.Text = typeof(iGrid).Assembly.GetName().Name + " " + typeof(iGrid).Assembly.GetName().Version;
			Controls.Add(label);
		}
	}

	/// <summary>
	/// Names the licence class the assembly comes with.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class INeedThirdPartyLicenseAttribute : Attribute
	{
		public INeedThirdPartyLicenseAttribute(Type licenseType)
		{
		}
	}

	/// <summary>
	/// The grid's licence class, named by the assembly attribute.
	/// </summary>
	public class iGGlobalThirdPartyLicense
	{
	}

	/// <summary>
	/// Shows a flags enum in a property grid as its set flags.
	/// </summary>
	public class iGFlagsEnumConverter : EnumConverter
	{
		public iGFlagsEnumConverter(Type type)
			: base(type)
		{
		}
	}
}
