using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The sort (or group) setting of one column: its order and its place among the sorted
	/// columns (SortIndex, -1 when not sorted), and what to compare (SortType).
	/// </summary>
	public class iGColSortParams
	{
		public iGSortOrder SortOrder = iGSortOrder.None;
		public int SortIndex = -1;
		public iGSortType SortType = iGSortType.ByValue;
	}

	/// <summary>
	/// One level of a sort, in sort order: the column, its order and sort type, and the values a
	/// CustomGroupValue handler gave for grouping (by initial row index), if any.
	/// </summary>
	public class iGSortData
	{
		public int ColIndex;
		public iGSortOrder Order;
		public iGSortType Type;
		public object[] CustomGroupValues;
	}

	/// <summary>
	/// The columns the grid sorts (SortObject) or groups (GroupObject) by, in their order.
	/// </summary>
	public class iGSortObject
	{
		private iGrid fGrid;
		private bool fIsGroup;
		internal iGColSortParams[] fParams;

		internal iGSortObject(int colCount, iGrid grid, bool isGroup)
		{
			fGrid = grid;
			fIsGroup = isGroup;
			fParams = new iGColSortParams[colCount];
			for (int i = 0; i < colCount; i++)
				fParams[i] = new iGColSortParams();
		}

		/// <summary>
		/// The number of sorted columns. Setting a smaller number drops the last ones.
		/// </summary>
		public int Count
		{
			get
			{
				int count = 0;
				foreach (iGColSortParams p in fParams)
					if (p.SortOrder != iGSortOrder.None)
						count++;
				return count;
			}
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException();
				foreach (iGColSortParams p in fParams)
				{
					if (p.SortOrder != iGSortOrder.None && p.SortIndex >= value)
					{
						p.SortOrder = iGSortOrder.None;
						p.SortIndex = -1;
					}
				}
			}
		}

		/// <summary>
		/// Adds a column (by its index) after the sorted columns, ascending.
		/// </summary>
		public void Add(int colIndex)
		{
			Add(colIndex, iGSortOrder.Ascending);
		}

		public void Add(int colIndex, iGSortOrder sortOrder)
		{
			AddInternal(colIndex + 1, sortOrder);
		}

		public void Add(string colKey)
		{
			Add(colKey, iGSortOrder.Ascending);
		}

		public void Add(string colKey, iGSortOrder sortOrder)
		{
			AddInternal(fGrid.ColKeyToIndex(colKey, true), sortOrder);
		}

		public void Clear()
		{
			Count = 0;
		}

		private void AddInternal(int colIndex, iGSortOrder sortOrder)
		{
			fGrid.CheckColIndex(colIndex);
			if (sortOrder == iGSortOrder.None)
				throw new ArgumentException();
			iGColSortParams p = fParams[colIndex];
			if (p.SortOrder == iGSortOrder.None)
				p.SortIndex = Count;
			p.SortOrder = sortOrder;
			p.SortType = fGrid.fColDatas[colIndex].SortType;
		}

		internal int GetColIndexFromSortIndex(int sortIndex)
		{
			for (int i = 0; i < fParams.Length; i++)
				if (fParams[i].SortOrder != iGSortOrder.None && fParams[i].SortIndex == sortIndex)
					return i;
			return -1;
		}

		/// <summary>
		/// Sets the order of the column at sortIndex; None removes it and closes the gap.
		/// </summary>
		internal void SetSortOrder(int sortIndex, iGSortOrder sortOrder)
		{
			int colIndex = GetColIndexFromSortIndex(sortIndex);
			if (colIndex < 0)
				return;
			if (sortOrder != iGSortOrder.None)
			{
				fParams[colIndex].SortOrder = sortOrder;
				return;
			}
			RemoveSortIndex(sortIndex);
		}

		private void RemoveSortIndex(int sortIndex)
		{
			foreach (iGColSortParams p in fParams)
			{
				if (p.SortOrder == iGSortOrder.None)
					continue;
				if (p.SortIndex == sortIndex)
				{
					p.SortOrder = iGSortOrder.None;
					p.SortIndex = -1;
				}
				else if (p.SortIndex > sortIndex)
					p.SortIndex--;
			}
		}

		/// <summary>
		/// The default action of a header click on the columns colOrder to colOrder + colCount - 1:
		/// without Ctrl they become the only sorted columns; with Ctrl they are added to (or
		/// toggled in) the sort. With sortOrder None the order toggles, starting ascending.
		/// Returns whether the sort changed.
		/// </summary>
		internal bool DoDefaultSort(int colOrder, int colCount, Keys keyModifiers, iGSortOrder sortOrder)
		{
			List<int> cols = new List<int>();
			for (int order = colOrder; order < colOrder + colCount; order++)
			{
				int colIndex = fGrid.fColsMap[order];
				if (fGrid.fColDatas[colIndex].SortType != iGSortType.None)
					cols.Add(colIndex);
			}
			if (cols.Count == 0)
				return false;
			if (sortOrder == iGSortOrder.None)
				sortOrder = fParams[cols[0]].SortOrder == iGSortOrder.Ascending ? iGSortOrder.Descending : iGSortOrder.Ascending;
			if ((keyModifiers & Keys.Control) == 0)
				Count = 0;
			foreach (int colIndex in cols)
				AddInternal(colIndex, sortOrder);
			return true;
		}

		/// <summary>
		/// Moves a grouped column to another place among the grouped columns, or adds it there.
		/// </summary>
		internal void MoveGroupCol(int colIndex, int groupIndex)
		{
			iGColSortParams p = fParams[colIndex];
			iGSortOrder order = p.SortOrder == iGSortOrder.None ? iGSortOrder.Ascending : p.SortOrder;
			if (p.SortOrder != iGSortOrder.None)
			{
				if (groupIndex > p.SortIndex)
					groupIndex--;
				RemoveSortIndex(p.SortIndex);
			}
			InsertAt(colIndex, groupIndex, order);
		}

		/// <summary>
		/// Adds the visible columns between colOrder and colOrder + colCount - 1 at groupIndex.
		/// </summary>
		internal void InsertVisibleCols(int groupIndex, int colOrder, int colCount)
		{
			for (int order = colOrder; order < colOrder + colCount; order++)
			{
				int colIndex = fGrid.fColsMap[order];
				if (!fGrid.IsColVisible(colIndex) || fParams[colIndex].SortOrder != iGSortOrder.None)
					continue;
				InsertAt(colIndex, groupIndex++, iGSortOrder.Ascending);
			}
		}

		private void InsertAt(int colIndex, int sortIndex, iGSortOrder order)
		{
			int count = Count;
			if (sortIndex > count)
				sortIndex = count;
			foreach (iGColSortParams q in fParams)
				if (q.SortOrder != iGSortOrder.None && q.SortIndex >= sortIndex)
					q.SortIndex++;
			fParams[colIndex].SortOrder = order;
			fParams[colIndex].SortIndex = sortIndex;
			fParams[colIndex].SortType = fGrid.fColDatas[colIndex].SortType;
		}

		internal void CopyPropertiesTo(iGSortObject target)
		{
			iGColSortParams[] copy = new iGColSortParams[fParams.Length];
			for (int i = 0; i < fParams.Length; i++)
			{
				copy[i] = new iGColSortParams();
				copy[i].SortOrder = fParams[i].SortOrder;
				copy[i].SortIndex = fParams[i].SortIndex;
				copy[i].SortType = fParams[i].SortType;
			}
			target.fParams = copy;
		}

		internal void OnGridAddCol(int colBefore, int count)
		{
			iGColSortParams[] result = new iGColSortParams[fParams.Length + count];
			Array.Copy(fParams, 0, result, 0, colBefore);
			Array.Copy(fParams, colBefore, result, colBefore + count, fParams.Length - colBefore);
			for (int i = colBefore; i < colBefore + count; i++)
				result[i] = new iGColSortParams();
			fParams = result;
		}

		internal void OnGridRemoveCol(int colIndex, int count)
		{
			for (int i = colIndex + count - 1; i >= colIndex; i--)
				if (fParams[i].SortOrder != iGSortOrder.None)
					RemoveSortIndex(fParams[i].SortIndex);
			iGColSortParams[] result = new iGColSortParams[fParams.Length - count];
			Array.Copy(fParams, 0, result, 0, colIndex);
			Array.Copy(fParams, colIndex + count, result, colIndex, fParams.Length - colIndex - count);
			fParams = result;
		}

		/// <summary>
		/// The sorted columns of the object in sort order; empty for null.
		/// </summary>
		internal static iGSortData[] GetData(iGSortObject sortObject)
		{
			if (sortObject == null)
				return new iGSortData[0];
			iGSortData[] data = new iGSortData[sortObject.Count];
			for (int i = 0; i < sortObject.fParams.Length; i++)
			{
				iGColSortParams p = sortObject.fParams[i];
				if (p.SortOrder == iGSortOrder.None)
					continue;
				iGSortData d = new iGSortData();
				d.ColIndex = i;
				d.Order = p.SortOrder;
				d.Type = p.SortType;
				data[p.SortIndex] = d;
			}
			return data;
		}

		/// <summary>
		/// The sort levels for sorting a grouped grid: the grouped columns first (when
		/// includeGroup), then the sorted columns that are not grouped. groupData gets the grouped
		/// levels, with the CustomGroupValue results when getCustomGroupValues.
		/// </summary>
		internal static void GetData(iGSortObject groupObject, iGSortObject sortObject, bool includeGroup, bool getCustomGroupValues, bool getGroupData, out iGSortData[] sortData, out iGSortData[] groupData)
		{
			iGSortData[] group = includeGroup ? GetData(groupObject) : new iGSortData[0];
			if (getCustomGroupValues)
				foreach (iGSortData d in group)
					d.CustomGroupValues = groupObject.fGrid.GetCustomGroupValuesIfExist(d.ColIndex);
			List<iGSortData> all = new List<iGSortData>(group);
			foreach (iGSortData d in GetData(sortObject))
			{
				if (groupObject == null || groupObject.fParams[d.ColIndex].SortOrder == iGSortOrder.None)
					all.Add(d);
			}
			sortData = all.ToArray();
			groupData = getGroupData ? group : null;
		}
	}

	/// <summary>
	/// A row's place in the pages together with the row index it had before a sort.
	/// </summary>
	internal struct iGRowNavigatorMapItem
	{
		public iGRowNavigator Navigator;
		public int InitialRowIndex;

		public static iGRowNavigatorMapItem[] FromRowNavigatorArray(iGRowNavigator[] rowsMap, int rowIndex, int rowCount)
		{
			iGRowNavigatorMapItem[] map = new iGRowNavigatorMapItem[rowCount];
			for (int i = 0; i < rowCount; i++)
			{
				map[i].Navigator = rowsMap[rowIndex + i];
				map[i].InitialRowIndex = rowIndex + i;
			}
			return map;
		}

		public static void SetRowNavigatorArray(iGRowNavigatorMapItem[] map, iGRowNavigator[] rowsMap, int rowIndex)
		{
			for (int i = 0; i < map.Length; i++)
				rowsMap[rowIndex + i] = map[i].Navigator;
		}
	}

	/// <summary>
	/// A node of a hierarchical sort: its first row and the number of rows below it.
	/// </summary>
	internal class iGHierarchicalRowNavigator
	{
		public iGRowNavigatorMapItem Item;
		public int RowIndexBefore;
		public int Count;

		public iGHierarchicalRowNavigator(iGRowNavigatorMapItem item, int rowIndexBefore, int count)
		{
			Item = item;
			RowIndexBefore = rowIndexBefore;
			Count = count;
		}
	}

	internal class iGHierarchicalRowNavigatorComparer : IComparer<iGHierarchicalRowNavigator>
	{
		private iGRowNavigatorMapComparer fComparer;

		public iGHierarchicalRowNavigatorComparer(iGRowNavigatorMapComparer comparer)
		{
			fComparer = comparer;
		}

		public int Compare(iGHierarchicalRowNavigator x, iGHierarchicalRowNavigator y)
		{
			return fComparer.Compare(x.Item, y.Item);
		}
	}

	/// <summary>
	/// Orders rows by the sort levels; rows that compare equal keep their order.
	/// </summary>
	internal class iGRowNavigatorMapComparer : IComparer<iGRowNavigatorMapItem>
	{
		private iGrid fGrid;
		private iGSortData[] fSortData;
		private bool fIsGrouping;

		public iGRowNavigatorMapComparer(iGrid grid, iGSortData[] sortData, bool isGrouping)
		{
			fGrid = grid;
			fSortData = sortData;
			fIsGrouping = isGrouping;
		}

		public int Compare(iGRowNavigatorMapItem x, iGRowNavigatorMapItem y)
		{
			iGPage pageX = fGrid.fPages[x.Navigator.PageIndex];
			iGPage pageY = fGrid.fPages[y.Navigator.PageIndex];
			iGCellStyle rowStyleX = pageX.GetRowData(x.Navigator.RowIndex).CellStyle;
			iGCellStyle rowStyleY = pageY.GetRowData(y.Navigator.RowIndex).CellStyle;
			for (int level = 0; level < fSortData.Length; level++)
			{
				int colIndex = fSortData[level].ColIndex;
				int result = iGCellsComparer.CompareCells(fGrid, fSortData, level,
					pageX.GetCellData(x.Navigator.RowIndex, colIndex), pageY.GetCellData(y.Navigator.RowIndex, colIndex),
					rowStyleX, rowStyleY, x.InitialRowIndex, y.InitialRowIndex, x.InitialRowIndex, y.InitialRowIndex, fIsGrouping, true);
				if (result != 0)
					return result;
			}
			return x.InitialRowIndex.CompareTo(y.InitialRowIndex);
		}
	}

	/// <summary>
	/// Finds where a row with the given style and cells belongs among sorted rows; the row being
	/// placed is the navigator with page -1 and goes after rows equal to it.
	/// </summary>
	internal class iGRowNavigatorComparer : IComparer<iGRowNavigator>
	{
		private iGrid fGrid;
		private iGSortData[] fSortData;
		private iGCellStyle fRowStyle;
		private iGCellData[] fCells;

		public iGRowNavigatorComparer(iGrid grid, iGSortData[] sortData, iGCellStyle rowStyle, iGCellData[] cells)
		{
			fGrid = grid;
			fSortData = sortData;
			fRowStyle = rowStyle;
			fCells = cells;
		}

		public int Compare(iGRowNavigator x, iGRowNavigator y)
		{
			if (x.PageIndex < 0)
				return -Compare(y, x);
			iGPage page = fGrid.fPages[x.PageIndex];
			iGCellStyle rowStyle = page.GetRowData(x.RowIndex).CellStyle;
			for (int level = 0; level < fSortData.Length; level++)
			{
				int colIndex = fSortData[level].ColIndex;
				int result = iGCellsComparer.CompareCells(fGrid, fSortData, level,
					page.GetCellData(x.RowIndex, colIndex), fCells[colIndex], rowStyle, fRowStyle, -1, -1, -1, -1, false, true);
				if (result != 0)
					return result;
			}
			return -1;
		}
	}

	/// <summary>
	/// Compares two cells of one sort level by its sort type and order.
	/// </summary>
	internal class iGCellsComparer
	{
		/// <summary>
		/// rowIndex1/2 are the rows as they are now (-1 for a row not in the grid), initialRowIndex1/2
		/// the rows before the sort, which index the CustomGroupValue results (used when
		/// useGroupValues). With useOrder a descending level reverses the result.
		/// </summary>
		public static int CompareCells(iGrid grid, iGSortData[] sortData, int level, iGCellData cell1, iGCellData cell2,
			iGCellStyle rowStyle1, iGCellStyle rowStyle2, int rowIndex1, int rowIndex2, int initialRowIndex1, int initialRowIndex2,
			bool useGroupValues, bool useOrder)
		{
			iGSortData data = sortData[level];
			int colIndex = data.ColIndex;
			iGCellStyle colStyle = grid.fColDatas[colIndex].CellStyle;
			int result;
			if (useGroupValues && data.CustomGroupValues != null && initialRowIndex1 >= 0 && initialRowIndex2 >= 0)
				result = CompareValues(data.CustomGroupValues[initialRowIndex1], data.CustomGroupValues[initialRowIndex2]);
			else if ((data.Type & iGSortType.Custom) != 0)
			{
				iGCustomSortEventArgs e = new iGCustomSortEventArgs(rowIndex1, rowIndex2, colIndex - 1);
				grid.OnCustomSort(e);
				result = e.Result;
			}
			else if ((data.Type & (iGSortType.ByText | iGSortType.ByDisplayText | iGSortType.ByTextNoCase)) != 0)
			{
				string text1 = grid.GetCellTextInternal(rowIndex1, colIndex, false, cell1.Value, cell1.AuxValue, cell1.ImageIndex, cell1.Style, rowStyle1, colStyle);
				string text2 = grid.GetCellTextInternal(rowIndex2, colIndex, false, cell2.Value, cell2.AuxValue, cell2.ImageIndex, cell2.Style, rowStyle2, colStyle);
				result = string.Compare(text1, text2, (data.Type & iGSortType.ByTextNoCase) != 0);
			}
			else if ((data.Type & iGSortType.ByValue) != 0)
				result = CompareValues(cell1.Value, cell2.Value);
			else if ((data.Type & iGSortType.ByAuxValue) != 0)
				result = CompareValues(cell1.AuxValue, cell2.AuxValue);
			else if ((data.Type & iGSortType.ByImageIndex) != 0)
				result = cell1.ImageIndex.CompareTo(cell2.ImageIndex);
			else if ((data.Type & iGSortType.ByForeColor) != 0)
				result = StyleColor(cell1.Style, rowStyle1, colStyle, true).CompareTo(StyleColor(cell2.Style, rowStyle2, colStyle, true));
			else if ((data.Type & iGSortType.ByBackColor) != 0)
				result = StyleColor(cell1.Style, rowStyle1, colStyle, false).CompareTo(StyleColor(cell2.Style, rowStyle2, colStyle, false));
			else if ((data.Type & iGSortType.BySelected) != 0 && rowIndex1 >= 0 && rowIndex2 >= 0)
				result = grid.GetCellSelectedDirect(rowIndex1, colIndex).CompareTo(grid.GetCellSelectedDirect(rowIndex2, colIndex));
			else
				result = 0;
			if (useOrder && data.Order == iGSortOrder.Descending)
				result = -result;
			return result;
		}

		private static int StyleColor(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle, bool fore)
		{
			foreach (iGCellStyle style in new iGCellStyle[] { cellStyle, rowStyle, colStyle })
			{
				if (style == null)
					continue;
				Color color = fore ? style.ForeColor : style.BackColor;
				if (!color.IsEmpty)
					return color.ToArgb();
			}
			return 0;
		}

		/// <summary>
		/// Nulls (and DBNull) come first; numbers compare by value whatever their type; other
		/// values of one comparable type by CompareTo, the rest by their text.
		/// </summary>
		internal static int CompareValues(object value1, object value2)
		{
			bool null1 = value1 == null || value1 is DBNull;
			bool null2 = value2 == null || value2 is DBNull;
			if (null1 || null2)
				return null1 == null2 ? 0 : (null1 ? -1 : 1);
			if (IsNumber(value1) && IsNumber(value2))
				return Convert.ToDouble(value1).CompareTo(Convert.ToDouble(value2));
			if (value1.GetType() == value2.GetType() && value1 is IComparable)
				return ((IComparable)value1).CompareTo(value2);
			return string.Compare(value1.ToString(), value2.ToString());
		}

		private static bool IsNumber(object value)
		{
			return value is int || value is long || value is short || value is byte || value is decimal || value is double
				|| value is float || value is uint || value is ulong || value is ushort || value is sbyte;
		}
	}
}
