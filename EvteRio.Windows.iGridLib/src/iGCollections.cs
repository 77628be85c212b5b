using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	//------------------------------------------------------------------------------------
	// The public objects below are views over the grid's own data. Column indexes seen from
	// outside are one lower than the internal ones, because internal column 0 is the extra
	// (row text) column.
	//------------------------------------------------------------------------------------

	#region Rows

	/// <summary>
	/// A row of the grid.
	/// </summary>
	public class iGRow
	{
		private iGrid fGrid;
		private int fIndex;

		internal iGRow(iGrid grid, int index)
		{
			fGrid = grid;
			fIndex = index;
		}

		public int Index
		{
			get { return fIndex; }
		}

		public iGRowCellCollection Cells
		{
			get { return new iGRowCellCollection(fGrid, fIndex); }
		}

		/// <summary>
		/// The cell of the row text column.
		/// </summary>
		public iGCell RowTextCell
		{
			get { return new iGCell(fGrid, fIndex, fGrid.GetRowTextColIndex()); }
		}

		/// <summary>
		/// The row's style; when it has none, one is created for it if the grid creates row
		/// styles dynamically.
		/// </summary>
		public iGCellStyle CellStyle
		{
			get
			{
				iGCellStyle style = fGrid.GetRowData(fIndex).CellStyle;
				if (style == null && fGrid.fCreateRowCellStyleDynamically)
				{
					style = new iGCellStyle();
					fGrid.SetRowCellStyleInternal(fIndex, style);
				}
				return style;
			}
			set { fGrid.SetRowCellStyle(fIndex, value); }
		}

		public bool Visible
		{
			get { return fGrid.GetRowData(fIndex).Visible; }
			set { fGrid.SetRowVisible(fIndex, value); }
		}

		/// <summary>
		/// Visible and not hidden by a collapsed parent.
		/// </summary>
		public bool VisibleUnderGrouping
		{
			get { return fGrid.IsRowVisibleInternal(fIndex); }
		}

		public string Key
		{
			get { return fGrid.GetRowData(fIndex).Key; }
			set { fGrid.SetRowKey(fIndex, value, true); }
		}

		public iGRowType Type
		{
			get { return fGrid.GetRowData(fIndex).Type; }
			set { fGrid.SetRowType(fIndex, value); }
		}

		public bool Selected
		{
			get { return fGrid.GetRowSelected(fIndex); }
			set { fGrid.SetRowSelected(fIndex, value); }
		}

		public int Level
		{
			get { return fGrid.GetRowData(fIndex).Level; }
			set { fGrid.SetRowLevel(fIndex, value); }
		}

		public int Height
		{
			get { return fGrid.GetRowData(fIndex).Height; }
			set { fGrid.SetRowHeight(fIndex, value, true); }
		}

		public int NormalCellHeight
		{
			get { return fGrid.GetRowData(fIndex).NormalCellHeight; }
			set
			{
				iGRowData rowData = fGrid.GetRowData(fIndex);
				rowData.NormalCellHeight = value;
				fGrid.SetRowDataNoVisibleHeightTypeSortableChange(fIndex, rowData);
			}
		}

		/// <summary>
		/// Expanding or collapsing shows or hides the rows below of a deeper level.
		/// </summary>
		public bool Expanded
		{
			get { return fGrid.GetRowData(fIndex).Expanded; }
			set { fGrid.ExpandCollapseRow(fIndex, fGrid.GetRowData(fIndex), value); }
		}

		public iGTreeButtonState TreeButton
		{
			get { return fGrid.GetRowData(fIndex).TreeButton; }
			set { fGrid.SetRowTreeButton(fIndex, value); }
		}

		public bool Sortable
		{
			get { return fGrid.GetRowData(fIndex).Sortable; }
			set { fGrid.SetRowSortable(fIndex, value); }
		}

		public bool Selectable
		{
			get { return fGrid.GetRowData(fIndex).Selectable; }
			set { fGrid.SetRowSelectable(fIndex, value); }
		}

		public void EnsureVisible()
		{
			fGrid.EnsureVisibleRow(fIndex);
		}
	}

	/// <summary>
	/// The cells of one row, by column index or key.
	/// </summary>
	public class iGRowCellCollection : IEnumerable
	{
		private iGrid fGrid;
		private int fRowIndex;

		internal iGRowCellCollection(iGrid grid, int rowIndex)
		{
			fGrid = grid;
			fRowIndex = rowIndex;
		}

		public iGCell this[int colIndex]
		{
			get
			{
				fGrid.CheckColIndex(colIndex + 1);
				return new iGCell(fGrid, fRowIndex, colIndex + 1);
			}
		}

		public iGCell this[string colKey]
		{
			get { return new iGCell(fGrid, fRowIndex, fGrid.ColKeyToIndex(colKey, true)); }
		}

		public int Count
		{
			get { return fGrid.fColCount - 1; }
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}

	/// <summary>
	/// The rows of the grid.
	/// </summary>
	public class iGRowCollection : IEnumerable
	{
		private iGrid fGrid;

		internal iGRowCollection(iGrid grid)
		{
			fGrid = grid;
		}

		public iGRow this[int index]
		{
			get
			{
				fGrid.CheckRowIndex(index);
				return new iGRow(fGrid, index);
			}
		}

		public iGRow this[string key]
		{
			get { return new iGRow(fGrid, fGrid.RowKeyToIndex(key, true)); }
		}

		public int Count
		{
			get { return fGrid.fRowCount; }
		}

		/// <summary>
		/// Adds a row at the end (or at its sorted place in stay-sorted mode).
		/// </summary>
		public iGRow Add()
		{
			return new iGRow(fGrid, fGrid.AddRowRange(fGrid.fRowCount, 1));
		}

		public iGRow Add(string key)
		{
			iGRowPattern pattern = new iGRowPattern();
			pattern.fRowData = fGrid.DefaultRow.fRowData;
			pattern.fRowData.Key = key;
			return new iGRow(fGrid, fGrid.AddRowRange(fGrid.fRowCount, 1, pattern));
		}

		public iGRow Add(iGRowPattern pattern)
		{
			return new iGRow(fGrid, fGrid.AddRowRange(fGrid.fRowCount, 1, pattern));
		}

		public iGRow Insert(int index)
		{
			return new iGRow(fGrid, fGrid.AddRowRange(index, 1));
		}

		/// <summary>
		/// Adds count default rows and returns the first.
		/// </summary>
		public iGRow AddRange(int count)
		{
			int index = fGrid.AddRowRange(fGrid.fRowCount, count);
			return index < 0 ? null : new iGRow(fGrid, index);
		}

		/// <summary>
		/// Adds a row for each pattern, its cells taken in turn from cells: the row text cell, then
		/// one per column.
		/// </summary>
		public void AddRange(iGRowPattern[] rows, iGCellPattern[] cells)
		{
			if (rows == null)
				throw new ArgumentNullException();
			int colCount = fGrid.fColCount;
			if (cells != null && cells.Length != rows.Length * colCount)
				throw new ArgumentException();
			fGrid.BeginUpdate();
			try
			{
				for (int i = 0; i < rows.Length; i++)
				{
					int rowIndex = fGrid.AddRowRange(fGrid.fRowCount, 1, rows[i]);
					if (cells == null)
						continue;
					for (int c = 0; c < colCount; c++)
						rowIndex = fGrid.SetCellData(rowIndex, c, cells[i * colCount + c].fData, false);
				}
			}
			finally
			{
				fGrid.EndUpdate();
			}
		}

		public void RemoveAt(int index)
		{
			fGrid.RemoveRowRange(index, 1);
		}

		public void RemoveAt(string key)
		{
			fGrid.RemoveRowRange(fGrid.RowKeyToIndex(key, true), 1);
		}

		public void Clear()
		{
			fGrid.ClearRows();
		}

		public bool KeyExists(string key)
		{
			return fGrid.RowKeyExists(key);
		}

		/// <summary>
		/// Fits the height of every row to its contents.
		/// </summary>
		public void AutoHeight()
		{
			fGrid.AutoHeightRows();
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return new iGRow(fGrid, i);
		}
	}

	#endregion

	#region Columns

	/// <summary>
	/// A column of the grid.
	/// </summary>
	public class iGCol
	{
		private iGrid fGrid;
		internal int fIndex;

		internal iGCol(iGrid grid, int index)
		{
			fGrid = grid;
			fIndex = index;
		}

		public int Index
		{
			get { return fIndex - 1; }
		}

		/// <summary>
		/// The position among the displayed columns.
		/// </summary>
		public int Order
		{
			get { return fGrid.GetColOrder(fIndex) - 1; }
		}

		public string Key
		{
			get { return fGrid.GetColData(fIndex).Key; }
			set { fGrid.SetColKey(fIndex, value, true); }
		}

		/// <summary>
		/// The text of the column header (in the first header row).
		/// </summary>
		public object Text
		{
			get { return fGrid.GetColHdrData(0, fIndex).Value; }
			set { fGrid.SetColHdrValue(0, fIndex, value); }
		}

		public int Width
		{
			get { return fGrid.GetColData(fIndex).Width; }
			set { fGrid.SetColWidth(fIndex, value); }
		}

		public int MinWidth
		{
			get { return fGrid.GetColData(fIndex).MinWidth; }
			set
			{
				iGColData colData = fGrid.GetColData(fIndex);
				colData.MinWidth = value;
				iGrid.AdjustColWidthAfterMinMaxWidthChange(ref colData.Width, colData.MinWidth, colData.MaxWidth);
				fGrid.SetColData(fIndex, colData);
			}
		}

		public int MaxWidth
		{
			get { return fGrid.GetColData(fIndex).MaxWidth; }
			set
			{
				iGColData colData = fGrid.GetColData(fIndex);
				colData.MaxWidth = value;
				iGrid.AdjustColWidthAfterMinMaxWidthChange(ref colData.Width, colData.MinWidth, colData.MaxWidth);
				fGrid.SetColData(fIndex, colData);
			}
		}

		public bool Visible
		{
			get { return fGrid.GetColData(fIndex).Visible; }
			set
			{
				iGColData colData = fGrid.GetColData(fIndex);
				colData.Visible = value;
				fGrid.SetColData(fIndex, colData);
			}
		}

		public bool ShowWhenGrouped
		{
			get { return fGrid.GetColData(fIndex).ShowWhenGrouped; }
			set
			{
				iGColData colData = fGrid.GetColData(fIndex);
				colData.ShowWhenGrouped = value;
				fGrid.SetColData(fIndex, colData);
			}
		}

		public bool AllowSizing
		{
			get { return fGrid.GetColData(fIndex).AllowSizing; }
			set { fGrid.SetColAllowSizing(fIndex, value); }
		}

		public bool AllowMoving
		{
			get { return fGrid.GetColData(fIndex).AllowMoving; }
			set { fGrid.fColDatas[fIndex].AllowMoving = value; }
		}

		public iGSortType SortType
		{
			get { return fGrid.GetColData(fIndex).SortType; }
			set { fGrid.fColDatas[fIndex].SortType = value; }
		}

		public iGCellStyle CellStyle
		{
			get { return fGrid.GetColData(fIndex).CellStyle; }
			set { fGrid.SetColCellStyle(fIndex, value); }
		}

		public iGColHdrStyle ColHdrStyle
		{
			get { return fGrid.GetColData(fIndex).ColHdrStyle; }
			set { fGrid.SetColColHdrStyle(fIndex, value); }
		}

		/// <summary>
		/// The cells of the column, one per row.
		/// </summary>
		public IEnumerable Cells
		{
			get
			{
				for (int i = 0; i < fGrid.fRowCount; i++)
					yield return new iGCell(fGrid, i, fIndex);
			}
		}

		/// <summary>
		/// The place of the column among the grouped columns, or -1.
		/// </summary>
		public int GroupIndex
		{
			get
			{
				iGSortObject group = fGrid.fLastGroupObject;
				return group == null || group.fParams[fIndex].SortOrder == iGSortOrder.None ? -1 : group.fParams[fIndex].SortIndex;
			}
		}

		/// <summary>
		/// All settings of the column as a pattern; setting it replaces them.
		/// </summary>
		public iGColPattern Pattern
		{
			get
			{
				iGColPattern pattern = new iGColPattern();
				pattern.fColData = fGrid.GetColData(fIndex);
				pattern.ColHdr = fGrid.GetColHdrData(0, fIndex);
				pattern.DefaultCell = fGrid.GetDefaultCell(fIndex);
				return pattern;
			}
			set
			{
				iGColData colData = value.ColData;
				if (colData.CellStyle == null)
					colData.CellStyle = new iGCellStyle(true);
				if (colData.ColHdrStyle == null)
					colData.ColHdrStyle = new iGColHdrStyle(true);
				fGrid.SetColData(fIndex, colData);
				fGrid.SetColHdr(0, fIndex, value.ColHdr);
				fGrid.SetDefaultCell(fIndex, value.DefaultCell);
			}
		}

		/// <summary>
		/// Fits the width of the column to its header and cells.
		/// </summary>
		public void AutoWidth()
		{
			fGrid.AutoWidthCol(fIndex, 0, fGrid.fRowCount, true);
		}
	}

	/// <summary>
	/// The columns of the grid.
	/// </summary>
	public class iGColCollection : IEnumerable
	{
		private iGrid fGrid;

		internal iGColCollection(iGrid grid)
		{
			fGrid = grid;
		}

		public iGCol this[int index]
		{
			get
			{
				fGrid.CheckColIndex(index + 1);
				return new iGCol(fGrid, index + 1);
			}
		}

		public iGCol this[string key]
		{
			get { return new iGCol(fGrid, fGrid.ColKeyToIndex(key, true)); }
		}

		public int Count
		{
			get { return fGrid.fColCount - 1; }
		}

		/// <summary>
		/// The column displayed at the given position.
		/// </summary>
		public iGCol FromOrder(int order)
		{
			return new iGCol(fGrid, fGrid.GetColIndex(order + 1));
		}

		public iGCol Add()
		{
			return new iGCol(fGrid, fGrid.AddColRange(fGrid.fColCount, null, 1, true));
		}

		public iGCol Add(string text, int width)
		{
			return Add(null, text, width);
		}

		public iGCol Add(string key, string text)
		{
			return Add(key, text, fGrid.DefaultCol.Width);
		}

		public iGCol Add(string key, string text, int width)
		{
			iGColPattern pattern = new iGColPattern();
			pattern.fColData = fGrid.DefaultCol.ColData;
			pattern.DefaultCell = fGrid.DefaultCol.DefaultCell;
			pattern.fColData.CellStyle = null;
			pattern.fColData.ColHdrStyle = null;
			pattern.Key = key;
			pattern.Text = text;
			pattern.Width = width;
			return new iGCol(fGrid, fGrid.AddColRange(fGrid.fColCount, new iGColPattern[] { pattern }, 1, true));
		}

		public void AddRange(iGColPattern[] patterns)
		{
			fGrid.AddColRange(fGrid.fColCount, patterns, patterns.Length, true);
		}

		public void RemoveAt(int index)
		{
			fGrid.RemoveColRange(index + 1, 1);
		}

		public void Clear()
		{
			fGrid.ClearCols();
		}

		public bool KeyExists(string key)
		{
			return fGrid.ColKeyExists(key);
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return new iGCol(fGrid, i + 1);
		}
	}

	#endregion

	#region Cells

	/// <summary>
	/// A cell of the grid.
	/// </summary>
	public class iGCell
	{
		private iGrid fGrid;
		private int fRowIndex;
		private int fColIndex;

		internal iGCell(iGrid grid, int rowIndex, int colIndex)
		{
			fGrid = grid;
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		public int RowIndex
		{
			get { return fRowIndex; }
		}

		public int ColIndex
		{
			get { return fColIndex - 1; }
		}

		public string ColKey
		{
			get { return fGrid.GetColData(fColIndex).Key; }
		}

		public iGRow Row
		{
			get { return new iGRow(fGrid, fRowIndex); }
		}

		public iGCol Col
		{
			get { return new iGCol(fGrid, fColIndex); }
		}

		public object Value
		{
			get { return fGrid.GetCellData(fRowIndex, fColIndex).Value; }
			set { fRowIndex = fGrid.SetCellValue(fRowIndex, fColIndex, value, false, true); }
		}

		public object AuxValue
		{
			get { return fGrid.GetCellData(fRowIndex, fColIndex).AuxValue; }
			set { fRowIndex = fGrid.SetCellAuxValue(fRowIndex, fColIndex, value, false); }
		}

		public int ImageIndex
		{
			get { return fGrid.GetCellData(fRowIndex, fColIndex).ImageIndex; }
			set { fRowIndex = fGrid.SetCellImageIndex(fRowIndex, fColIndex, value, false); }
		}

		/// <summary>
		/// The text the cell shows.
		/// </summary>
		public string Text
		{
			get { return fGrid.GetCellText(fRowIndex, fColIndex); }
		}

		public iGCellStyle Style
		{
			get { return fGrid.GetCellData(fRowIndex, fColIndex).Style; }
			set { fRowIndex = fGrid.SetCellStyle(fRowIndex, fColIndex, value, false); }
		}

		/// <summary>
		/// The cell's own fore colour. Setting it gives the cell a style of its own.
		/// </summary>
		public Color ForeColor
		{
			get { return Style == null ? Color.Empty : Style.ForeColor; }
			set
			{
				iGCellStyle style = OwnStyle();
				style.ForeColor = value;
				Style = style;
			}
		}

		/// <summary>
		/// The cell's own back colour. Setting it gives the cell a style of its own.
		/// </summary>
		public Color BackColor
		{
			get { return Style == null ? Color.Empty : Style.BackColor; }
			set
			{
				iGCellStyle style = OwnStyle();
				style.BackColor = value;
				Style = style;
			}
		}

		public Color EffectiveBackColor
		{
			get
			{
				return fGrid.GetCellBackColorNoDynamicNoSelected(false, Style, fGrid.GetRowData(fRowIndex).CellStyle,
					fGrid.GetColData(fColIndex).CellStyle, iGControlState.Normal, false, false);
			}
		}

		public iGCellType EffectiveType
		{
			get { return (iGCellType)fGrid.GetCellDrawType(Style, fGrid.GetRowData(fRowIndex).CellStyle, fGrid.GetColData(fColIndex).CellStyle); }
		}

		/// <summary>
		/// The cell's own type flags. Setting them gives the cell a style of its own.
		/// </summary>
		public iGCellTypeFlags TypeFlags
		{
			get { return Style == null ? (iGCellTypeFlags)iGCellDrawTypeFlags.NotSet : Style.TypeFlags; }
			set
			{
				iGCellStyle style = OwnStyle();
				style.TypeFlags = value;
				Style = style;
			}
		}

		public iGCellTypeFlags EffectiveTypeFlags
		{
			get { return (iGCellTypeFlags)fGrid.GetCellDrawTypeFlags(Style, fGrid.GetRowData(fRowIndex).CellStyle, fGrid.GetColData(fColIndex).CellStyle); }
		}

		public bool Selected
		{
			get { return fGrid.GetCellSelected(fRowIndex, fColIndex); }
			set { fGrid.SetCellSelected(fRowIndex, fColIndex, value); }
		}

		/// <summary>
		/// The cell's bounds in the grid's client area.
		/// </summary>
		public Rectangle Bounds
		{
			get { return fGrid.GetCellBounds(fRowIndex, fGrid.GetColOrder(fColIndex), false); }
		}

		private iGCellStyle OwnStyle()
		{
			iGCellStyle style = Style;
			return style == null ? new iGCellStyle() : style.Clone();
		}
	}

	/// <summary>
	/// The cells of the grid, by row and column.
	/// </summary>
	public class iGCellCollection
	{
		private iGrid fGrid;

		internal iGCellCollection(iGrid grid)
		{
			fGrid = grid;
		}

		public iGCell this[int rowIndex, int colIndex]
		{
			get
			{
				fGrid.CheckCellIndex(rowIndex, colIndex + 1);
				return new iGCell(fGrid, rowIndex, colIndex + 1);
			}
		}

		public iGCell this[int rowIndex, string colKey]
		{
			get { return new iGCell(fGrid, rowIndex, fGrid.ColKeyToIndex(colKey, true)); }
		}

		public iGCell this[string rowKey, string colKey]
		{
			get { return new iGCell(fGrid, fGrid.RowKeyToIndex(rowKey, true), fGrid.ColKeyToIndex(colKey, true)); }
		}

		/// <summary>
		/// The cell at a point of the client area, or null.
		/// </summary>
		public iGCell FromPoint(int x, int y)
		{
			int rowIndex, colIndex;
			Rectangle bounds;
			if (!fGrid.GetCellFromPoint(x, y, false, out rowIndex, out colIndex, out bounds))
				return null;
			return new iGCell(fGrid, rowIndex, colIndex);
		}
	}

	#endregion

	#region Header

	/// <summary>
	/// A cell of the column header.
	/// </summary>
	public class iGColHdr
	{
		private iGrid fGrid;
		private int fRowIndex;
		private int fColIndex;

		internal iGColHdr(iGrid grid, int rowIndex, int colIndex)
		{
			fGrid = grid;
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		public int RowIndex
		{
			get { return fRowIndex; }
		}

		public int ColIndex
		{
			get { return fColIndex - 1; }
		}

		public object Value
		{
			get { return fGrid.GetColHdrData(fRowIndex, fColIndex).Value; }
			set { fGrid.SetColHdrValue(fRowIndex, fColIndex, value); }
		}

		public int ImageIndex
		{
			get { return fGrid.GetColHdrData(fRowIndex, fColIndex).ImageIndex; }
			set { fGrid.SetColHdrImageIndex(fRowIndex, fColIndex, value); }
		}

		public iGColHdrStyle Style
		{
			get { return fGrid.GetColHdrData(fRowIndex, fColIndex).Style; }
			set { fGrid.SetColHdrStyle(fRowIndex, fColIndex, value); }
		}

		/// <summary>
		/// The control shown when the header's combo button is pressed. It is kept in the
		/// header's own style, where the grid looks for it; setting it gives the header a style
		/// of its own.
		/// </summary>
		public IiGDropDownControl DropDownControl
		{
			get { return Style == null ? null : Style.DropDownControl; }
			set
			{
				iGColHdrStyle style = Style == null ? new iGColHdrStyle() : Style.Clone();
				style.DropDownControl = value;
				Style = style;
			}
		}

		public int SpanCols
		{
			get { return fGrid.GetColHdrMergedCols(fRowIndex, fColIndex); }
			set { fGrid.SetColHdrMergedCols(fRowIndex, fColIndex, value); }
		}

		public int SpanRows
		{
			get { return fGrid.GetColHdrMergedRows(fRowIndex, fColIndex); }
			set { fGrid.SetColHdrMergedRows(fRowIndex, fColIndex, value); }
		}
	}

	/// <summary>
	/// The cells of the column header, by header row and column.
	/// </summary>
	public class iGColHdrCollection
	{
		private iGrid fGrid;

		internal iGColHdrCollection(iGrid grid)
		{
			fGrid = grid;
		}

		public iGColHdr this[int rowIndex, int colIndex]
		{
			get
			{
				fGrid.CheckColHdrIndex(rowIndex, colIndex + 1);
				return new iGColHdr(fGrid, rowIndex, colIndex + 1);
			}
		}

		public iGColHdr this[int rowIndex, string colKey]
		{
			get { return new iGColHdr(fGrid, rowIndex, fGrid.ColKeyToIndex(colKey, true)); }
		}
	}

	/// <summary>
	/// A row of the column header.
	/// </summary>
	public class iGHdrRow
	{
		private iGrid fGrid;
		private int fIndex;

		internal iGHdrRow(iGrid grid, int index)
		{
			fGrid = grid;
			fIndex = index;
		}

		public int Index
		{
			get { return fIndex; }
		}

		public int Height
		{
			get { return fGrid.GetHeaderRow(fIndex).Height; }
			set { fGrid.SetHeaderRowHeight(fIndex, value, true); }
		}

		public bool Visible
		{
			get { return fGrid.GetHeaderRow(fIndex).Visible; }
			set { fGrid.SetHeaderRowVisible(fIndex, value); }
		}
	}

	/// <summary>
	/// The rows of the column header.
	/// </summary>
	public class iGHdrRowCollection : IEnumerable
	{
		private iGrid fGrid;

		internal iGHdrRowCollection(iGrid grid)
		{
			fGrid = grid;
		}

		public iGHdrRow this[int index]
		{
			get
			{
				fGrid.CheckHeaderRowIndex(index);
				return new iGHdrRow(fGrid, index);
			}
		}

		public int Count
		{
			get { return fGrid.fHeaderRowCount; }
		}

		public iGHdrRow Add()
		{
			return new iGHdrRow(fGrid, fGrid.AddHeaderRow(1));
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return new iGHdrRow(fGrid, i);
		}
	}

	#endregion

	#region Selection

	/// <summary>
	/// The selected rows, in row order.
	/// </summary>
	public class iGSelectedRowsCollection : IEnumerable
	{
		private iGrid fGrid;
		private iGSelectedRowsInternalCollection fRows;

		internal iGSelectedRowsCollection(iGrid grid, iGSelectedRowsInternalCollection rows)
		{
			fGrid = grid;
			fRows = rows;
		}

		public int Count
		{
			get { return fRows.Count; }
		}

		public iGRow this[int index]
		{
			get { return new iGRow(fGrid, fRows.GetItem(index)); }
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}

	/// <summary>
	/// The selected cells, by row then column.
	/// </summary>
	public class iGSelectedCellsCollection : IEnumerable
	{
		private iGrid fGrid;
		private iGSelectedCellsInternalCollection fCells;

		internal iGSelectedCellsCollection(iGrid grid, iGSelectedCellsInternalCollection cells)
		{
			fGrid = grid;
			fCells = cells;
		}

		public int Count
		{
			get { return fCells.Count; }
		}

		public iGCell this[int index]
		{
			get
			{
				iGCellNavigator cell = fCells.GetItem(index);
				return new iGCell(fGrid, cell.RowIndex, cell.ColIndex);
			}
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}

	/// <summary>
	/// The indexes of the selected rows, kept in ascending order. IndexOf returns the position
	/// of a row, or the complement of the position where it would go.
	/// </summary>
	internal class iGSelectedRowsInternalCollection
	{
		private List<int> fItems = new List<int>();

		public iGSelectedRowsInternalCollection(iGrid grid)
		{
		}

		public int Count
		{
			get { return fItems.Count; }
		}

		public int GetItem(int index)
		{
			return fItems[index];
		}

		public void Add(int rowIndex)
		{
			int index = IndexOf(rowIndex);
			if (index < 0)
				fItems.Insert(~index, rowIndex);
		}

		public void Insert(int rowIndex, int index)
		{
			fItems.Insert(index, rowIndex);
		}

		public void RemoveAt(int index)
		{
			fItems.RemoveAt(index);
		}

		public void Clear()
		{
			fItems.Clear();
		}

		public bool Contains(int rowIndex)
		{
			return IndexOf(rowIndex) >= 0;
		}

		public int IndexOf(int rowIndex)
		{
			return fItems.BinarySearch(rowIndex);
		}

		public int IndexOf(int rowIndex, int startIndex)
		{
			return fItems.BinarySearch(startIndex, fItems.Count - startIndex, rowIndex, null);
		}

		public void SetCapacity(int capacity)
		{
			if (capacity > fItems.Capacity)
				fItems.Capacity = capacity;
		}

		public void OnRowRangeAdded(int rowIndex, int count)
		{
			for (int i = 0; i < fItems.Count; i++)
				if (fItems[i] >= rowIndex)
					fItems[i] += count;
		}

		public void OnRowRangeRemoved(int rowIndex, int count)
		{
			fItems.RemoveAll(r => r >= rowIndex && r < rowIndex + count);
			for (int i = 0; i < fItems.Count; i++)
				if (fItems[i] >= rowIndex + count)
					fItems[i] -= count;
		}

		public void OnRowRangeMoved(int srcIndex, int dstIndex, int count)
		{
			for (int i = 0; i < fItems.Count; i++)
				fItems[i] = iGSelectedCellsInternalCollection.MovedRowIndex(fItems[i], srcIndex, dstIndex, count);
			fItems.Sort();
		}

		public void OnSort(iGRowNavigatorMapItem[] map, int rowIndex)
		{
			int[] newIndexes = iGSelectedCellsInternalCollection.SortedRowIndexes(map, rowIndex);
			for (int i = 0; i < fItems.Count; i++)
				if (fItems[i] >= rowIndex && fItems[i] < rowIndex + map.Length)
					fItems[i] = newIndexes[fItems[i] - rowIndex];
			fItems.Sort();
		}
	}

	/// <summary>
	/// The selected cells, kept in order of row, then column index. IndexOf and IndexOfRow
	/// return a position, or the complement of the position where the item would go.
	/// </summary>
	internal class iGSelectedCellsInternalCollection
	{
		private List<iGCellNavigator> fItems = new List<iGCellNavigator>();
		private static readonly IComparer<iGCellNavigator> fComparer = Comparer<iGCellNavigator>.Create(CompareCells);

		public iGSelectedCellsInternalCollection(iGrid grid)
		{
		}

		private static int CompareCells(iGCellNavigator a, iGCellNavigator b)
		{
			int result = a.RowIndex.CompareTo(b.RowIndex);
			return result != 0 ? result : a.ColIndex.CompareTo(b.ColIndex);
		}

		public int Count
		{
			get { return fItems.Count; }
		}

		public iGCellNavigator GetItem(int index)
		{
			return fItems[index];
		}

		public void Add(iGCellNavigator cell)
		{
			int index = IndexOf(cell);
			if (index < 0)
				fItems.Insert(~index, cell);
		}

		public void Insert(iGCellNavigator cell, int index)
		{
			fItems.Insert(index, cell);
		}

		public void RemoveAt(int index)
		{
			fItems.RemoveAt(index);
		}

		public void Clear()
		{
			fItems.Clear();
		}

		public bool Contains(iGCellNavigator cell)
		{
			return IndexOf(cell) >= 0;
		}

		public int IndexOf(iGCellNavigator cell)
		{
			return fItems.BinarySearch(cell, fComparer);
		}

		public int IndexOf(iGCellNavigator cell, int startIndex)
		{
			return fItems.BinarySearch(startIndex, fItems.Count - startIndex, cell, fComparer);
		}

		public int IndexOfRow(int rowIndex)
		{
			return IndexOfRow(rowIndex, 0);
		}

		/// <summary>
		/// The position of the first selected cell of the row at or after startIndex.
		/// </summary>
		public int IndexOfRow(int rowIndex, int startIndex)
		{
			for (int i = startIndex; i < fItems.Count; i++)
			{
				if (fItems[i].RowIndex == rowIndex)
					return i;
				if (fItems[i].RowIndex > rowIndex)
					return ~i;
			}
			return ~fItems.Count;
		}

		public void SetCapacity(int capacity)
		{
			if (capacity > fItems.Capacity)
				fItems.Capacity = capacity;
		}

		public void OnRowRangeAdded(int rowIndex, int count)
		{
			for (int i = 0; i < fItems.Count; i++)
				if (fItems[i].RowIndex >= rowIndex)
					fItems[i] = new iGCellNavigator(fItems[i].RowIndex + count, fItems[i].ColIndex);
		}

		public void OnRowRangeRemoved(int rowIndex, int count)
		{
			fItems.RemoveAll(c => c.RowIndex >= rowIndex && c.RowIndex < rowIndex + count);
			for (int i = 0; i < fItems.Count; i++)
				if (fItems[i].RowIndex >= rowIndex + count)
					fItems[i] = new iGCellNavigator(fItems[i].RowIndex - count, fItems[i].ColIndex);
		}

		public void OnRowRangeMoved(int srcIndex, int dstIndex, int count)
		{
			for (int i = 0; i < fItems.Count; i++)
				fItems[i] = new iGCellNavigator(MovedRowIndex(fItems[i].RowIndex, srcIndex, dstIndex, count), fItems[i].ColIndex);
			fItems.Sort(fComparer);
		}

		public void OnColRangeAdded(int colIndex, int count)
		{
			for (int i = 0; i < fItems.Count; i++)
				if (fItems[i].ColIndex >= colIndex)
					fItems[i] = new iGCellNavigator(fItems[i].RowIndex, fItems[i].ColIndex + count);
		}

		public void OnColRangeRemoved(int colIndex, int count)
		{
			fItems.RemoveAll(c => c.ColIndex >= colIndex && c.ColIndex < colIndex + count);
			for (int i = 0; i < fItems.Count; i++)
				if (fItems[i].ColIndex >= colIndex + count)
					fItems[i] = new iGCellNavigator(fItems[i].RowIndex, fItems[i].ColIndex - count);
		}

		public void OnSort(iGRowNavigatorMapItem[] map, int rowIndex)
		{
			int[] newIndexes = SortedRowIndexes(map, rowIndex);
			for (int i = 0; i < fItems.Count; i++)
			{
				int row = fItems[i].RowIndex;
				if (row >= rowIndex && row < rowIndex + map.Length)
					fItems[i] = new iGCellNavigator(newIndexes[row - rowIndex], fItems[i].ColIndex);
			}
			fItems.Sort(fComparer);
		}

		/// <summary>
		/// The index a row has after count rows at srcIndex were moved to dstIndex.
		/// </summary>
		internal static int MovedRowIndex(int row, int srcIndex, int dstIndex, int count)
		{
			if (row >= srcIndex && row < srcIndex + count)
				return row - srcIndex + dstIndex;
			if (srcIndex < dstIndex && row >= srcIndex + count && row < dstIndex + count)
				return row - count;
			if (srcIndex > dstIndex && row >= dstIndex && row < srcIndex)
				return row + count;
			return row;
		}

		/// <summary>
		/// For each row before a sort (relative to rowIndex), its index after the sort.
		/// </summary>
		internal static int[] SortedRowIndexes(iGRowNavigatorMapItem[] map, int rowIndex)
		{
			int[] result = new int[map.Length];
			for (int i = 0; i < map.Length; i++)
				result[map[i].InitialRowIndex - rowIndex] = rowIndex + i;
			return result;
		}
	}

	#endregion
}
