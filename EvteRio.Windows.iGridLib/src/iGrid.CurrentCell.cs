/*
 * Tracks the grid's current cell as a row and column index pair in fCurCell and handles the
 * appearance and mode settings for the current cell and the selection. The public SetCurRow and
 * SetCurCell overloads all go through SetCurCellWithEventsEnsureVisible. That method lets
 * SetCurCellNoEvents validate, scroll, repaint and update state, then raises the selection,
 * current-cell and current-row notifications in that fixed order. When rows or columns are added,
 * removed, cleared or moved, the CurCellOn* and CurCellAfterRowsMove handlers shift or clear the
 * stored indices. The add, remove and clear handlers also drop the Shift-selection anchor. Color
 * and mode setters repaint only while fRedraw is set, and the ShouldSerialize/Reset pairs let the
 * designer compare colors against their defaults.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace EvteRio.Windows.iGridLib
{
	public partial class iGrid : Control, ISupportInitialize
	{
		private void ResetChangeSelectionOnMouseUp()
		{
			fChangeSelectionOnMouseUp = false;
		}

		/// <summary>
		/// Selection and current-cell painting has focus and no-focus variants, so both areas are
		/// repainted when focus changes.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			InvalidateSelected();
			InvalidateCurrentCellOrRowIfNecessary();
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			InvalidateSelected();
			InvalidateCurrentCellOrRowIfNecessary();
			// Losing focus discards the Shift-selection anchor, so the next Shift-extended
			// selection starts from the current cell again.
			fBeginSelectWithShiftCell = iGCellNavigator.Empty;
			base.OnLostFocus(e);
		}

		public void SetCurRow(string rowKey)
		{
			SetCurRow(RowKeyToIndex(rowKey, true));
		}

		/// <summary>
		/// The index -1 clears the current cell. Asking for the row that is already current does
		/// nothing, so no events are raised. Otherwise the current column is kept if it can be
		/// selected in the new row, else the row's first selectable column is used.
		/// </summary>
		public void SetCurRow(int rowIndex)
		{
			if (rowIndex == -1)
			{
				SetCurCellWithEventsEnsureVisible(iGCellNavigator.Empty, true);
				return;
			}
			CheckRowIndex(rowIndex);
			if (fCurCell.RowIndex == rowIndex)
				return;
			if (fCurCell.IsEmpty)
			{
				SetFirstCellInRowCurrent(rowIndex);
				return;
			}
			// CanSelectCell takes a display order rather than a column index, so the current
			// column index is converted first.
			int colOrder = GetColOrder(fCurCell.ColIndex);
			if (CanSelectCell(rowIndex, colOrder, false))
			{
				SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, fCurCell.ColIndex), true);
				return;
			}
			SetFirstCellInRowCurrent(rowIndex);
		}

		/// <summary>
		/// fColsMap turns the display order of the first selectable column back into a column
		/// index. When the row has no selectable column, the order is negative and column index 0
		/// is used instead.
		/// </summary>
		private void SetFirstCellInRowCurrent(int rowIndex)
		{
			int selectableColOrderFirst = GetSelectableColOrderFirst(rowIndex);
			if (selectableColOrderFirst < 0)
			{
				SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, 0), true);
				return;
			}
			SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, fColsMap[selectableColOrderFirst]), true);
		}

		public void SetCurCell(string rowKey, string colKey)
		{
			SetCurCellWithEventsEnsureVisible(new iGCellNavigator(RowKeyToIndex(rowKey, true), ColKeyToIndex(colKey, true)), true);
		}

		public void SetCurCell(string rowKey, int colIndex)
		{
			SetCurCellWithEventsEnsureVisible(new iGCellNavigator(RowKeyToIndex(rowKey, true), colIndex + 1), true);
		}

		public void SetCurCell(int rowIndex, string colKey)
		{
			SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, ColKeyToIndex(colKey, true)), true);
		}

		/// <summary>
		/// Only the pair (-1, -1) clears the current cell; any other pair goes through the index
		/// checks in SetCurCellNoEvents.
		/// </summary>
		public void SetCurCell(int rowIndex, int colIndex)
		{
			if (rowIndex == -1 && colIndex == -1)
			{
				SetCurCellWithEventsEnsureVisible(iGCellNavigator.Empty, true);
				return;
			}
			SetCurCellWithEventsEnsureVisible(new iGCellNavigator(rowIndex, colIndex + 1), true);
		}

		/// <summary>
		/// Performs the whole change without raising events, and only sets the ref flags so the
		/// caller can raise the notifications afterwards in one batch. The flags are only ever set
		/// to true here, so a caller can combine several calls before raising anything.
		/// </summary>
		private void SetCurCellNoEvents(iGCellNavigator newCurCell, bool resetBeginWithShift, bool changeSelection, bool ensureVisibleIfRedraw, ref bool raiseCurCellChanged, ref bool raiseCurRowChanged, ref bool raiseSelChanged)
		{
			// An open edit is closed before the current cell moves. Search-as-type is cancelled on
			// a row change unless its filtering is active.
			CancelAnyEdit();
			if (!IsSearchAsTypeFilteringActive() && newCurCell.RowIndex != fCurCell.RowIndex)
				CancelSearchAsType();
			if (!newCurCell.IsEmpty)
			{
				// Validation and scrolling come before the equality check, so setting the cell
				// that is already current still scrolls it into view without raising events.
				CheckRowIndex(newCurCell.RowIndex);
				CheckColIndex(newCurCell.ColIndex);
				if (fRedraw && ensureVisibleIfRedraw)
					EnsureVisibleCell(newCurCell.RowIndex, newCurCell.ColIndex);
			}
			if (newCurCell == fCurCell)
				return;
			// InvalidateCurrentCellOrRowIfNecessary reads fCurCell, so it is called once before
			// and once after the assignment to repaint both the old and the new location.
			InvalidateCurrentCellOrRowIfNecessary();
			// The old row is captured before the change so a row-changed notification is flagged
			// only when the row differs, not on a column-only move.
			int rowIndex = fCurCell.RowIndex;
			SetCurCellCore(newCurCell);
			InvalidateCurrentCellOrRowIfNecessary();
			raiseCurCellChanged = true;
			if (rowIndex != fCurCell.RowIndex)
				raiseCurRowChanged = true;
			if (resetBeginWithShift)
				fBeginSelectWithShiftCell = iGCellNavigator.Empty;
			if (changeSelection)
				ChangeSelectionOnCurCellChanged(ref raiseSelChanged);
		}

		internal void SetCurCellWithEventsEnsureVisible(iGCellNavigator newCurCell, bool initiatedFromCode)
		{
			SetCurCellWithEventsEnsureVisibleIfSpecified(newCurCell, initiatedFromCode, true);
		}

		internal void SetCurCellWithEventsEnsureVisibleIfSpecified(iGCellNavigator newCurCell, bool initiatedFromCode, bool ensureVisibleIfRedraw)
		{
			bool raiseCurCellChanged = false;
			bool raiseCurRowChanged = false;
			bool raiseSelChanged = false;
			// initiatedFromCode is passed as both resetBeginWithShift and changeSelection. A
			// change made from code therefore drops the Shift anchor and updates the selection,
			// while a caller passing false leaves both as they are.
			SetCurCellNoEvents(newCurCell, initiatedFromCode, initiatedFromCode, ensureVisibleIfRedraw, ref raiseCurCellChanged, ref raiseCurRowChanged, ref raiseSelChanged);
			if (raiseSelChanged)
			{
				DoSelectionChanged();
				raiseSelChanged = false;
			}
			if (raiseCurCellChanged)
			{
				DoCurCellChanged();
				raiseCurCellChanged = false;
			}
			if (raiseCurRowChanged)
			{
				DoCurRowChanged();
				raiseCurRowChanged = false;
			}
		}

		/// <summary>
		/// fCurCellNotGroupedColIndex follows the column only while the current row is of type
		/// Normal; on other row types it keeps the last value. It becomes -1 when the current cell
		/// is cleared.
		/// </summary>
		private void SetCurCellCore(iGCellNavigator value)
		{
			if (!value.IsEmpty)
			{
				if (GetRowDataInternal(value.RowIndex).Type == iGRowType.Normal)
					fCurCellNotGroupedColIndex = value.ColIndex;
			}
			else
				fCurCellNotGroupedColIndex = -1;
			fCurCell = value;
		}

		/// <summary>
		/// Handles the removal of count rows starting at rowIndex. For example, removing rows 3 and
		/// 4 (rowIndex 3, count 2) moves a current row 6 to 4, while a current row 4 lies inside
		/// the removed range and is cleared. Clearing raises the current-cell notification
		/// directly, plus the current-row notification when the stored row index changed. Rows
		/// above rowIndex are left untouched.
		/// </summary>
		private void CurCellOnRowRemoved(int rowIndex, int count)
		{
			if (fCurCell.RowIndex >= rowIndex)
			{
				if (fCurCell.RowIndex < rowIndex + count || fCurCell.RowIndex - count < 0)
				{
					int rowIndex2 = fCurCell.RowIndex;
					SetCurCellCore(iGCellNavigator.Empty);
					DoCurCellChanged();
					if (rowIndex2 != fCurCell.RowIndex)
						DoCurRowChanged();
				}
				else
					SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex - count, fCurCell.ColIndex));
			}
			fBeginSelectWithShiftCell = iGCellNavigator.Empty;
		}

		/// <summary>
		/// Inserting count rows at or above the current row pushes it down by count; for example,
		/// inserting 2 rows at 5 moves current row 7 to 9.
		/// </summary>
		private void CurCellOnRowAdded(int rowIndex, int count)
		{
			if (fCurCell.RowIndex >= rowIndex)
				SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex + count, fCurCell.ColIndex));
			fBeginSelectWithShiftCell = iGCellNavigator.Empty;
		}

		/// <summary>
		/// The column counterpart of CurCellOnRowRemoved. The current cell is cleared when its
		/// column is inside the removed range; a column past the range shifts left by count.
		/// </summary>
		private void CurCellOnColRemoved(int colIndex, int count)
		{
			if (fCurCell.ColIndex >= colIndex)
			{
				if (fCurCell.ColIndex < colIndex + count || fCurCell.ColIndex - count < 0)
				{
					int rowIndex = fCurCell.RowIndex;
					SetCurCellCore(iGCellNavigator.Empty);
					DoCurCellChanged();
					if (rowIndex != fCurCell.RowIndex)
						DoCurRowChanged();
				}
				else
					SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex, fCurCell.ColIndex - count));
			}
			fBeginSelectWithShiftCell = iGCellNavigator.Empty;
		}

		private void CurCellOnColAdded(int colIndex, int count)
		{
			if (fCurCell.ColIndex >= colIndex)
				SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex, fCurCell.ColIndex + count));
			fBeginSelectWithShiftCell = iGCellNavigator.Empty;
		}

		/// <summary>
		/// Storage is reset directly, and no notification is raised here.
		/// </summary>
		private void CurCellOnRowsClear()
		{
			SetCurCellCore(iGCellNavigator.Empty);
			fBeginSelectWithShiftCell = iGCellNavigator.Empty;
		}

		/// <summary>
		/// Moves the current row along with a block of count rows taken from srcIndex and placed at
		/// dstIndex. Inside the block, the row keeps its offset: with src 2, count 3, dst 7, row 3
		/// becomes 8. On a downward move, rows past the block up to dstIndex + count shift up by
		/// count, so row 9 becomes 6. On an upward move, rows from dstIndex up to srcIndex shift
		/// down by count: with src 7, count 2, dst 3, row 4 becomes 6. Unlike the other handlers,
		/// the Shift anchor is kept and no event is raised.
		/// </summary>
		private void CurCellAfterRowsMove(int srcIndex, int count, int dstIndex)
		{
			if (!fCurCell.IsEmpty)
			{
				if (fCurCell.RowIndex >= srcIndex && fCurCell.RowIndex < srcIndex + count)
				{
					SetCurCellCore(new iGCellNavigator(dstIndex + fCurCell.RowIndex - srcIndex, fCurCell.ColIndex));
					return;
				}
				if (srcIndex < dstIndex)
				{
					if (fCurCell.RowIndex > srcIndex && fCurCell.RowIndex < dstIndex + count)
					{
						SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex - count, fCurCell.ColIndex));
						return;
					}
				}
				else if (fCurCell.RowIndex < srcIndex && fCurCell.RowIndex >= dstIndex)
					SetCurCellCore(new iGCellNavigator(fCurCell.RowIndex + count, fCurCell.ColIndex));
			}
		}

		/// <summary>
		/// Does nothing while redraw is off or there is no current cell. The row header is
		/// repainted when visible, then either the whole row in row mode or just the cell.
		/// </summary>
		private void InvalidateCurrentCellOrRowIfNecessary()
		{
			if (!fRedraw || fCurCell.IsEmpty)
				return;
			if (fRowHeader.Visible)
				Invalidate(GetRowHdrBounds(fCurCell.RowIndex));
			if (fRowMode)
			{
				InvalidateRow(fCurCell.RowIndex);
				return;
			}
			InvalidateCell(fCurCell.RowIndex, fCurCell.ColIndex);
		}

		/// <summary>
		/// Returns the display position of the current column, or -1 when there is no current cell.
		/// </summary>
		private int GetCurCellColOrder()
		{
			if (fCurCell.IsEmpty)
				return -1;
			return GetColOrder(fCurCell.ColIndex);
		}

		#region ** selection events

		/// <summary>
		/// The Do* helpers raise with EventArgs.Empty. The protected virtual On* methods are the
		/// override points for derived controls.
		/// </summary>
		private void DoSelectionChanged()
		{
			OnSelectionChanged(EventArgs.Empty);
		}

		protected virtual void OnSelectionChanged(EventArgs e)
		{
			if (em != null)
				em(this, e);
		}

		internal void DoCurCellChanged()
		{
			OnCurCellChanged(EventArgs.Empty);
		}

		protected virtual void OnCurCellChanged(EventArgs e)
		{
			if (CurCellChanged != null)
				CurCellChanged(this, e);
		}

		protected virtual void OnCurCellChangeRequest(iGCurCellChangeRequestEventArgs e)
		{
			if (ej != null)
				ej(this, e);
		}

		private void DoCurRowChanged()
		{
			OnCurRowChanged(EventArgs.Empty);
		}

		protected virtual void OnCurRowChanged(EventArgs e)
		{
			if (ek != null)
				ek(this, e);
		}

		protected virtual void OnCurRowChangeRequest(iGCurRowChangeRequestEventArgs e)
		{
			if (el != null)
				el(this, e);
		}

		#endregion

		#region ** shouldSerialize, reset methods

		/// <summary>
		/// Under the WinForms designer convention, each ShouldSerializeX writes property X only
		/// when it differs from its default constant, and each ResetX restores that constant.
		/// </summary>
		private bool ShouldSerializeFocusRectColor1()
		{
			return fFocusRectColor1 != cDefaultFocusRectColor1;
		}

		private bool ShouldSerializeFocusRectColor2()
		{
			return fFocusRectColor2 != cDefaultFocusRectColor2;
		}
		
		private bool ShouldSerializeCurCellBackColor()
		{
			return fCurCellBackColor != cDefaultCurCellBackColor;
		}

		private bool ShouldSerializeCurCellForeColor()
		{
			return fCurCellForeColor != cDefaultCurCellForeColor;
		}

		private bool ShouldSerializeSelCellsBackColor()
		{
			return fSelCellsBackColor != cDefaultSelCellsBackColor;
		}

		private bool ShouldSerializeSelCellsForeColor()
		{
			return fSelCellsForeColor != cDefaultSelCellsForeColor;
		}

		private bool ShouldSerializeSelCellsBackColorNoFocus()
		{
			return fSelCellsBackColorNoFocus != cDefaultSelCellsBackColorNoFocus;
		}

		private bool ShouldSerializeSelCellsForeColorNoFocus()
		{
			return fSelCellsForeColorNoFocus != cDefaultSelCellsForeColorNoFocus;
		}

		private bool ShouldSerializeSelRowsBackColor()
		{
			return fSelRowsBackColor != cDefaultSelRowsBackColor;
		}

		private bool ShouldSerializeSelRowsForeColor()
		{
			return fSelRowsForeColor != cDefaultSelRowsForeColor;
		}

		private bool ShouldSerializeSelRowsBackColorNoFocus()
		{
			return fSelRowsBackColorNoFocus != cDefaultSelRowsBackColorNoFocus;
		}

		private bool ShouldSerializeSelRowsForeColorNoFocus()
		{
			return fSelRowsForeColorNoFocus != cDefaultSelRowsForeColorNoFocus;
		}

		private void ResetFocusRectColor1()
		{
			fFocusRectColor1 = cDefaultFocusRectColor1;
		}

		private void ResetFocusRectColor2()
		{
			fFocusRectColor2 = cDefaultFocusRectColor2;
		}

		private void ResetSelCellsBackColor()
		{
			fSelCellsBackColor = cDefaultSelCellsBackColor;
		}

		private void ResetSelCellsBackColorNoFocus()
		{
			fSelCellsBackColorNoFocus = cDefaultSelCellsBackColorNoFocus;
		}

		private void ResetSelCellsForeColor()
		{
			fSelCellsForeColor = cDefaultSelCellsForeColor;
		}

		private void ResetSelCellsForeColorNoFocus()
		{
			fSelCellsForeColorNoFocus = cDefaultSelCellsForeColorNoFocus;
		}

		private void ResetSelRowsBackColor()
		{
			fSelRowsBackColor = cDefaultSelRowsBackColor;
		}

		private void ResetSelRowsBackColorNoFocus()
		{
			fSelRowsBackColorNoFocus = cDefaultSelRowsBackColorNoFocus;
		}

		private void ResetSelRowsForeColor()
		{
			fSelRowsForeColor = cDefaultSelRowsForeColor;
		}

		private void ResetSelRowsForeColorNoFocus()
		{
			fSelRowsForeColorNoFocus = cDefaultSelRowsForeColorNoFocus;
		}

		#endregion

		[Category("Behavior")]
		[Description("Determines whether to highlight the current cell in row mode.")]
		[DefaultValue(false)]
		public bool RowModeHasCurCell
		{
			get
			{
				return fRowModeHasCurCell;
			}
			// The setting only affects row mode, so the grid is repainted only when row mode is
			// on.
			set
			{
				if (fRowModeHasCurCell == value)
					return;
				fRowModeHasCurCell = value;
				if (fRedraw && fRowMode)
					Invalidate();
			}
		}

		[Category("Behavior")]
		[Description("Determines whether to select the invisible cells when selecting multiple cells (using a combination with the Shift key or mouse pressed move).")]
		[DefaultValue(false)]
		public bool SelectInvisibleCells
		{
			get
			{
				return fSelectInvisibleCells;
			}
			// No repaint is needed, because the setting only matters the next time a multi-cell
			// selection is built.
			set
			{
				fSelectInvisibleCells = value;
			}
		}

		[Browsable(false)]
		public iGSelectedCellsCollection SelectedCells
		{
			// The wrapper is built lazily on first access, after the internal list is brought up
			// to date, and the same instance is returned on every later access.
			get
			{
				if (fSelectedCellsPublicCollection == null)
				{
					AdjustSelectedCellsCollection();
					fSelectedCellsPublicCollection = new iGSelectedCellsCollection(this, fSelectedCells);
				}
				return fSelectedCellsPublicCollection;
			}
		}
		
		[Browsable(false)]
		public iGSelectedRowsCollection SelectedRows
		{
			// The same lazy single-instance pattern as SelectedCells, over the selected-rows list.
			get
			{
				if (fSelectedRowsPublicCollection == null)
				{
					AdjustSelectedRowsCollection();
					fSelectedRowsPublicCollection = new iGSelectedRowsCollection(this, fSelectedRows);
				}
				return fSelectedRowsPublicCollection;
			}
		}

		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Determines whether to display the focus rectangle.")]
		public bool FocusRect
		{
			get
			{
				return fFocusRect;
			}
			// The current-cell repaint helper checks fRedraw itself, so no check is needed here.
			set
			{
				if (fFocusRect == value)
					return;
				fFocusRect = value;
				InvalidateCurrentCellOrRowIfNecessary();
			}
		}

		[Category("Appearance")]
		[Description("The first color of the focus rectangle.")]
		public Color FocusRectColor1
		{
			get
			{
				return fFocusRectColor1;
			}
			set
			{
				if (value == fFocusRectColor1)
					return;
				fFocusRectColor1 = value;
				InvalidateCurrentCellOrRowIfNecessary();
			}
		}

		[Category("Appearance")]
		[Description("The second color of the focus rectangle.")]
		public Color FocusRectColor2
		{
			get
			{
				return fFocusRectColor2;
			}
			set
			{
				if (value == fFocusRectColor2)
					return;
				fFocusRectColor2 = value;
				InvalidateCurrentCellOrRowIfNecessary();
			}
		}

		[Category("Appearance")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The color of the text in the current cell.")]
		public Color CurCellForeColor
		{
			get
			{
				return fCurCellForeColor;
			}
			set
			{
				if (fCurCellForeColor == value)
					return;
				fCurCellForeColor = value;
				if (fRedraw)
					Invalidate();
			}
		}

		[Category("Appearance")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The background color of the current cell.")]
		public Color CurCellBackColor
		{
			get
			{
				return fCurCellBackColor;
			}
			// Only the current cell or row area is repainted, whereas the fore color setter
			// repaints the whole control.
			set
			{
				if (value == fCurCellBackColor)
					return;
				fCurCellBackColor = value;
				if (fRedraw)
					InvalidateCurrentCellOrRowIfNecessary();
			}
		}

		[Category("Appearance")]
		[Description("The background color of the selected cells when the grid has focus.")]
		public Color SelCellsBackColor
		{
			get
			{
				return fSelCellsBackColor;
			}
			set
			{
				if (value == fSelCellsBackColor)
					return;
				fSelCellsBackColor = value;
				if (fRedraw)
					Invalidate();
			}
		}

		[Category("Appearance")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The color of the text in the selected cells when the grid has focus.")]
		public Color SelCellsForeColor
		{
			get
			{
				return fSelCellsForeColor;
			}
			set
			{
				if (value == fSelCellsForeColor)
					return;
				fSelCellsForeColor = value;
				if (fRedraw)
					Invalidate();
			}
		}

		[Category("Appearance")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The color of the text in the selected cells when the grid does not have focus.")]
		public Color SelCellsForeColorNoFocus
		{
			get
			{
				return fSelCellsForeColorNoFocus;
			}
			set
			{
				if (value == fSelCellsForeColorNoFocus)
					return;
				fSelCellsForeColorNoFocus = value;
				if (fRedraw)
					Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("The background color of the selected cells when the grid does not have focus.")]
		public Color SelCellsBackColorNoFocus
		{
			get
			{
				return fSelCellsBackColorNoFocus;
			}
			set
			{
				if (value == fSelCellsBackColorNoFocus)
					return;
				fSelCellsBackColorNoFocus = value;
				if (fRedraw)
					Invalidate();
			}
		}

		[Category("Appearance")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The background color of the selected rows when the grid has focus.")]
		public Color SelRowsBackColor
		{
			get
			{
				return fSelRowsBackColor;
			}
			set
			{
				if (value == fSelRowsBackColor)
					return;
				fSelRowsBackColor = value;
				if (fRedraw)
					Invalidate();
			}
		}

		[Category("Appearance")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The color of the text in the selected rows when the grid has focus.")]
		public Color SelRowsForeColor
		{
			get
			{
				return fSelRowsForeColor;
			}
			set
			{
				if (value == fSelRowsForeColor)
					return;
				fSelRowsForeColor = value;
				if (fRedraw)
					Invalidate();
			}
		}

		[Category("Appearance")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The color of the text in the selected rows when the grid does not have focus.")]
		public Color SelRowsForeColorNoFocus
		{
			get
			{
				return fSelRowsForeColorNoFocus;
			}
			set
			{
				if (value == fSelRowsForeColorNoFocus)
					return;
				fSelRowsForeColorNoFocus = value;
				if (fRedraw)
					Invalidate();
			}
		}

		[Category("Appearance")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The background color of the selected rows when the grid does not have focus.")]
		public Color SelRowsBackColorNoFocus
		{
			get
			{
				return fSelRowsBackColorNoFocus;
			}
			set
			{
				if (value == fSelRowsBackColorNoFocus)
					return;
				fSelRowsBackColorNoFocus = value;
				if (fRedraw)
					Invalidate();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public iGColHdr CurColHdr
		{
			get
			{
				// Returns null when no column header is drawn hot. Otherwise a new wrapper is
				// created on each read, so two reads are not the same object.
				if (fColHdrDrawnHot.IsEmpty)
					return null;
				return new iGColHdr(this, fColHdrDrawnHot.RowIndex, fColHdrDrawnHot.ColIndex);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public iGCell CurCell
		{
			// Each read creates a new iGCell wrapper over the stored indices, and null means there
			// is no current cell. Assigning null clears the current cell through SetCurCell(-1,
			// -1).
			get
			{
				if (fCurCell.IsEmpty)
					return null;
				return new iGCell(this, fCurCell.RowIndex, fCurCell.ColIndex);
			}
			set
			{
				if (value == null)
				{
					SetCurCell(-1, -1);
					return;
				}
				SetCurCell(value.RowIndex, value.ColIndex);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public iGRow CurRow
		{
			// Like CurCell, each read returns a new wrapper, and assigning null clears the current
			// cell through SetCurRow(-1).
			get
			{
				if (fCurCell.IsEmpty)
					return null;
				return new iGRow(this, fCurCell.RowIndex);
			}
			set
			{
				if (value == null)
				{
					SetCurRow(-1);
					return;
				}
				SetCurRow(value.Index);
			}
		}
		
		[Category("Behavior")]
		[Description("Determines whether to select by row or by cell.")]
		[DefaultValue(false)]
		public bool RowMode
		{
			get
			{
				return fRowMode;
			}
			// The selection is adjusted to the new mode before the repaint, so the redraw shows
			// the adjusted selection.
			set
			{
				if (value == fRowMode)
					return;
				fRowMode = value;
				AdjustSelectionOnModeChanged();
				if (fRedraw)
					Invalidate();
			}
		}

		[Category("Behavior")]
		[DefaultValue(iGSelectionMode.One)]
		[Description("The method in which cells are selected in the grid.")]
		public iGSelectionMode SelectionMode
		{
			get
			{
				return fSelectionMode;
			}
			// As with RowMode, the selection is adjusted before the control is repainted.
			set
			{
				if (fSelectionMode == value)
					return;
				fSelectionMode = value;
				AdjustSelectionOnModeChanged();
				if (fRedraw)
					Invalidate();
			}
		}

		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Determines whether the selected cells should be highlighted.")]
		public bool HighlightSelCells
		{
			get { return fHighlightSelCells; }
			// Only the selected area is repainted, since the setting affects nothing else.
			set
			{
				if (value == fHighlightSelCells)
					return;
				fHighlightSelCells = value;
				if (fRedraw)
					InvalidateSelected();
			}
		}

		[Category("Appearance")]
		[DefaultValue(iGHighlightSelCellItems.None)]
		[Description("Determines whether the images and controls in the selected cells should be highlighted.")]
		public iGHighlightSelCellItems HighlightSelCellItems
		{
			get { return fHighlightSelCellItems; }
			set
			{
				if (value == fHighlightSelCellItems)
					return;
				fHighlightSelCellItems = value;
				if (fRedraw)
					InvalidateSelected();
			}
		}
		
		[Category("Behavior")]
		[DefaultValue(iGRowSelectionInCellModeTypes.None)]
		[Description("Determines whether and how rows can be selected in cell mode.")]
		public iGRowSelectionInCellModeTypes RowSelectionInCellMode
		{
			get
			{
				return fRowSelectionInCellMode;
			}
			// The selection is adjusted for the new setting before the whole control is repainted.
			set
			{
				if (value == fRowSelectionInCellMode)
					return;
				fRowSelectionInCellMode = value;
				AdjustSelectionOnModeChanged();
				if (fRedraw)
					Invalidate();
			}
		}

		#region ** events

		[Category("Selection")]
		[Description("Occurs when selection with mouse pressed move is started.")]
		public event iGSelectionStartEndChangeEventHandler SelectionStartChange;

		[Category("Selection")]
		[Description("Occurs while the selection is changing with mouse pressed move.")]
		public event iGSelectionChangingEventHandler SelectionChanging;

		[Category("Selection")]
		[Description("Occurs when the selection has been changed with mouse pressed move.")]
		public event iGSelectionStartEndChangeEventHandler SelectionEndChange;

		/// <summary>
		/// Raised through OnCurCellChanged after the Set* paths change the current cell, and also
		/// when a row or column removal clears it.
		/// </summary>
		[Category("Selection")]
		[Description("Occurs when the current cell is changed.")]
		public event EventHandler CurCellChanged;

		#endregion
	}
}
