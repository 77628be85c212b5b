using System;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// A block of row slots with their cells. The grid maps each row index to a page and a slot
	/// (iGRowNavigator); slots of removed rows stay in the page and are reused by later adds.
	/// </summary>
	internal class iGPage
	{
		internal int fRowCount;
		private iGRowData[] fRows;
		private iGCellData[][] fCells;
		private int fColCount;

		public iGPage(int capacity, int colCount)
		{
			fRows = new iGRowData[capacity];
			fCells = new iGCellData[capacity][];
			fColCount = colCount;
		}

		/// <summary>
		/// Fills the next count free slots with the row data and a copy of the default cells, and
		/// returns the first slot used.
		/// </summary>
		public int AddRows(int count, iGCellData[] defaultCells, iGRowData rowData)
		{
			int first = fRowCount;
			for (int i = first; i < first + count; i++)
			{
				fRows[i] = rowData;
				fCells[i] = new iGCellData[fColCount];
				Array.Copy(defaultCells, fCells[i], fColCount);
			}
			fRowCount += count;
			return first;
		}

		/// <summary>
		/// Inserts count columns before colBefore in every slot, filled from the default cells,
		/// which already hold the new columns at the same indexes.
		/// </summary>
		public void AddCol(int colBefore, int count, iGCellData[] defaultCells)
		{
			for (int i = 0; i < fRowCount; i++)
			{
				iGCellData[] cells = new iGCellData[fColCount + count];
				Array.Copy(fCells[i], 0, cells, 0, colBefore);
				Array.Copy(defaultCells, colBefore, cells, colBefore, count);
				Array.Copy(fCells[i], colBefore, cells, colBefore + count, fColCount - colBefore);
				fCells[i] = cells;
			}
			fColCount += count;
		}

		public void RemoveCol(int colIndex, int count)
		{
			for (int i = 0; i < fRowCount; i++)
			{
				iGCellData[] cells = new iGCellData[fColCount - count];
				Array.Copy(fCells[i], 0, cells, 0, colIndex);
				Array.Copy(fCells[i], colIndex + count, cells, colIndex, fColCount - colIndex - count);
				fCells[i] = cells;
			}
			fColCount -= count;
		}

		public iGRowData GetRowData(int rowIndex)
		{
			return fRows[rowIndex];
		}

		public void SetRowData(int rowIndex, iGRowData value)
		{
			fRows[rowIndex] = value;
		}

		public iGCellData GetCellData(int rowIndex, int colIndex)
		{
			return fCells[rowIndex][colIndex];
		}

		public void GetRowCells(int rowIndex, iGCellData[] cells)
		{
			Array.Copy(fCells[rowIndex], cells, fColCount);
		}

		public void SetRowCells(int rowIndex, iGCellData[] cells)
		{
			Array.Copy(cells, fCells[rowIndex], fColCount);
		}

		public void SetCell(int rowIndex, int colIndex, iGCellData value)
		{
			fCells[rowIndex][colIndex] = value;
		}

		public void SetCellValue(int rowIndex, int colIndex, object value)
		{
			fCells[rowIndex][colIndex].Value = value;
		}

		public void SetCellAuxValue(int rowIndex, int colIndex, object value)
		{
			fCells[rowIndex][colIndex].AuxValue = value;
		}

		public void SetCellImageIndex(int rowIndex, int colIndex, int value)
		{
			fCells[rowIndex][colIndex].ImageIndex = value;
		}

		public void SetCellStyle(int rowIndex, int colIndex, iGCellStyle value)
		{
			fCells[rowIndex][colIndex].Style = value;
		}

		public void SetRowCellStyle(int rowIndex, iGCellStyle value)
		{
			fRows[rowIndex].CellStyle = value;
		}

		public void SetRowKeyInternal(int rowIndex, string value)
		{
			fRows[rowIndex].Key = value;
		}

		public void SetRowLevel(int rowIndex, int value)
		{
			fRows[rowIndex].Level = value;
		}

		public void SetRowExpanded(int rowIndex, bool value)
		{
			fRows[rowIndex].Expanded = value;
		}

		public void SetRowLevelAndExpanded(int rowIndex, int level, bool expanded)
		{
			fRows[rowIndex].Level = level;
			fRows[rowIndex].Expanded = expanded;
		}

		public void SetRowParentExpanded(int rowIndex, bool value)
		{
			fRows[rowIndex].ParentExpanded = value;
		}

		public void SetRowSelectable(int rowIndex, bool value)
		{
			fRows[rowIndex].Selectable = value;
		}

		public void SetRowSortable(int rowIndex, bool value)
		{
			fRows[rowIndex].Sortable = value;
		}

		public void SetRowTreeButton(int rowIndex, iGTreeButtonState value)
		{
			fRows[rowIndex].TreeButton = value;
		}

		public void SetRowType(int rowIndex, iGRowType value)
		{
			fRows[rowIndex].Type = value;
		}
	}

	/// <summary>
	/// Insert, remove and move blocks in arrays of which only the first used elements count.
	/// </summary>
	internal class iGArrayManager
	{
		/// <summary>
		/// Opens count empty elements at index in an array that holds usedCount elements. With
		/// exactSize the result has exactly usedCount + count elements; otherwise the array is
		/// reused when it has room, or doubled.
		/// </summary>
		public static Array ExtendArray(Array array, Type elementType, int index, int count, int usedCount, bool exactSize)
		{
			int needed = usedCount + count;
			Array result = array;
			if (array == null || exactSize || array.Length < needed)
			{
				int length = needed;
				if (!exactSize && array != null && array.Length * 2 > needed)
					length = array.Length * 2;
				result = Array.CreateInstance(elementType, length);
				if (array != null)
					Array.Copy(array, 0, result, 0, Math.Min(index, usedCount));
			}
			if (array != null && usedCount > index)
				Array.Copy(array, index, result, index + count, usedCount - index);
			Array.Clear(result, index, count);
			return result;
		}

		/// <summary>
		/// Removes count elements at index from an array that holds usedCount elements. With
		/// exactSize the result has exactly usedCount - count elements.
		/// </summary>
		public static Array ShortenArray(Array array, Type elementType, int index, int count, int usedCount, bool exactSize)
		{
			Array result = array;
			if (exactSize)
			{
				result = Array.CreateInstance(elementType, usedCount - count);
				Array.Copy(array, 0, result, 0, index);
			}
			Array.Copy(array, index + count, result, index, usedCount - index - count);
			if (!exactSize)
				Array.Clear(result, usedCount - count, count);
			return result;
		}

		/// <summary>
		/// Moves count elements from srcIndex so that they start at dstIndex, counted after they
		/// were taken out.
		/// </summary>
		public static void MoveElement(Array array, int srcIndex, int dstIndex, int count)
		{
			Array tmp = Array.CreateInstance(array.GetType().GetElementType(), count);
			Array.Copy(array, srcIndex, tmp, 0, count);
			if (srcIndex > dstIndex)
				Array.Copy(array, dstIndex, array, dstIndex + count, srcIndex - dstIndex);
			else
				Array.Copy(array, srcIndex + count, array, srcIndex, dstIndex - srcIndex);
			Array.Copy(tmp, 0, array, dstIndex, count);
		}
	}
}
