using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The stored data of one row. Rows are kept by value in the pages, so a changed copy must be
	/// written back.
	/// </summary>
	public struct iGRowData
	{
		public iGCellStyle CellStyle;
		public bool Expanded;
		public int Height;
		public string Key;
		public int Level;
		public int NormalCellHeight;
		public bool ParentExpanded;
		public bool Selectable;
		public bool Sortable;
		public iGTreeButtonState TreeButton;
		public iGRowType Type;
		public bool Visible;
		public object Tag;
	}

	/// <summary>
	/// The stored data of one column, kept by value in the grid's column array.
	/// </summary>
	public struct iGColData
	{
		public bool AllowGrouping;
		public bool AllowMoving;
		public bool AllowSizing;
		public iGCellStyle CellStyle;
		public iGColHdrStyle ColHdrStyle;
		public bool CustomGrouping;
		public bool IncludeInSelect;
		public string Key;
		public int MaxWidth;
		public int MinWidth;
		public bool ShowWhenGrouped;
		public bool Visible;
		public int Width;
		public iGSortType SortType;
		public iGSortOrder SortOrder;
		public object Tag;
	}

	/// <summary>
	/// The stored data of one cell.
	/// </summary>
	public struct iGCellData
	{
		public object Value;
		public object AuxValue;
		public int ImageIndex;
		public iGCellStyle Style;
	}

	/// <summary>
	/// The stored data of one column header cell.
	/// </summary>
	public struct iGColHdrData
	{
		public object Value;
		public object AuxValue;
		public int ImageIndex;
		public iGColHdrStyle Style;
		public IiGDropDownControl DropDownControl;

		public iGColHdrData(object value, int imageIndex)
		{
			Value = value;
			AuxValue = null;
			ImageIndex = imageIndex;
			Style = null;
			DropDownControl = null;
		}
	}

	/// <summary>
	/// The stored data of one header row.
	/// </summary>
	public struct iGHdrRowData
	{
		public int Height;
		public bool Visible;

		public iGHdrRowData(int height, bool visible)
		{
			Height = height;
			Visible = visible;
		}
	}

	/// <summary>
	/// Where a row lives: its page and its slot in that page.
	/// </summary>
	public struct iGRowNavigator
	{
		public int PageIndex;
		public int RowIndex;

		public iGRowNavigator(int pageIndex, int rowIndex)
		{
			PageIndex = pageIndex;
			RowIndex = rowIndex;
		}
	}

	/// <summary>
	/// A cell by row index and (internal) column index; Empty has both at -1.
	/// </summary>
	public struct iGCellNavigator
	{
		public static readonly iGCellNavigator Empty = new iGCellNavigator(-1, -1);
		public int RowIndex;
		public int ColIndex;

		public iGCellNavigator(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public bool IsEmpty
		{
			get { return RowIndex == -1 && ColIndex == -1; }
		}

		public static bool operator ==(iGCellNavigator a, iGCellNavigator b)
		{
			return a.RowIndex == b.RowIndex && a.ColIndex == b.ColIndex;
		}

		public static bool operator !=(iGCellNavigator a, iGCellNavigator b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return obj is iGCellNavigator && this == (iGCellNavigator)obj;
		}

		public override int GetHashCode()
		{
			return RowIndex * 397 ^ ColIndex;
		}
	}

	/// <summary>
	/// A column header cell by header row and column index, with its bounds; Empty has both
	/// indexes at -1.
	/// </summary>
	public struct iGColHdrNavigator
	{
		public static readonly iGColHdrNavigator Empty = new iGColHdrNavigator(-1, -1, Rectangle.Empty);
		public int RowIndex;
		public int ColIndex;
		public Rectangle Bounds;

		public iGColHdrNavigator(int rowIndex, int colIndex, Rectangle bounds)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Bounds = bounds;
		}

		public bool IsEmpty
		{
			get { return RowIndex == -1 && ColIndex == -1; }
		}
	}

	/// <summary>
	/// Four indents around a content. A side of -1 is "not set" (fNotSetIndent) and is taken from
	/// the next style level.
	/// </summary>
	public struct iGIndent
	{
		public static readonly iGIndent fNotSetIndent = new iGIndent(-1, -1, -1, -1);
		public int fLeft;
		public int fTop;
		public int fRight;
		public int fBottom;

		public iGIndent(int left, int top, int right, int bottom)
		{
			fLeft = left;
			fTop = top;
			fRight = right;
			fBottom = bottom;
		}

		public int Left
		{
			get { return fLeft; }
			set { fLeft = value; }
		}

		public int Top
		{
			get { return fTop; }
			set { fTop = value; }
		}

		public int Right
		{
			get { return fRight; }
			set { fRight = value; }
		}

		public int Bottom
		{
			get { return fBottom; }
			set { fBottom = value; }
		}
	}

	/// <summary>
	/// What the mouse is over or pressing: the area, the cell or header cell (row index and column
	/// order, with the span it covers), its bounds and state, and data of the action in progress in
	/// Tag (column resize or move, cell selection, row resize). Empty has Area None.
	/// </summary>
	public struct iGMouseEventsData
	{
		public static readonly iGMouseEventsData Empty = new iGMouseEventsData();
		public int RowIndex;
		public int RowCount;
		public int ColOrder;
		public int ColCount;
		public iGMouseArea Area;
		public iGControlState State;
		public Rectangle Bounds;
		public Point MousePos;
		public Point MouseDownMousePos;
		public object Tag;
		public bool IsGroupBox;
		public bool IsHeaderExtraCell;
		public bool IsRowHdrHdr;
		public bool MouseDownOnTheCurCell;
		public bool MouseDownOnAColHdr;
		public iGElemControl ElemControl;
		public MouseButtons Button;
		private bool fNotEmpty;

		public iGMouseEventsData(int rowIndex, int rowCount, int colOrder, int colCount, iGMouseArea area, iGControlState state, Rectangle bounds, Point mousePos, object tag, bool isGroupBox, iGElemControl elemControl, MouseButtons button)
		{
			RowIndex = rowIndex;
			RowCount = rowCount;
			ColOrder = colOrder;
			ColCount = colCount;
			Area = area;
			State = state;
			Bounds = bounds;
			MousePos = mousePos;
			MouseDownMousePos = Point.Empty;
			Tag = tag;
			IsGroupBox = isGroupBox;
			IsHeaderExtraCell = false;
			IsRowHdrHdr = false;
			MouseDownOnTheCurCell = false;
			MouseDownOnAColHdr = false;
			ElemControl = elemControl;
			Button = button;
			fNotEmpty = true;
		}

		public bool IsEmpty
		{
			get { return !fNotEmpty; }
		}
	}
}
