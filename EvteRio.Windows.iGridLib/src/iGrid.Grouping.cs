/*
 * Builds and maintains the grid's automatic grouping, and supplies the geometry and event plumbing
 * around it. RecreateGroupRows drives the grouping: it removes old group rows, sorts every row
 * through SortInternalCore (which returns the grouped columns and a map of pre-sort row indexes),
 * and then calls CreateAutoGroupRows. CreateAutoGroupRows compares each visible row with the
 * previous one and calls InsertAutoGroupRows, which fills each new row's group cell from the data
 * row below it. The row tree exists only as each row's Level in row order, and the
 * expand/collapse, skip and sibling/parent search methods all scan that sequence. The rest
 * computes the pixel bounds of the header, group box, row header and cell areas, mirrored for
 * right-to-left, and raises events whose column index is one less than the internal one.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// Represents the iGrid grid control. Allows you to display and edit tabular data.
    /// </summary>
    [ToolboxBitmap(typeof(iGrid), "Resources.ToolBoxiGrid.bmp")]
    [Designer("EvteRio.Windows.iGridLib.Design.iGDesigner, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
    [DesignerSerializer("EvteRio.Windows.iGridLib.Design.iGSerializer, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0",
        "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design")]
    [Description("Represents the iGrid grid control. Allows you to display and edit tabular data.")]
    public partial class iGrid : Control, ISupportInitialize
    {
        #region Private Methods

        #region Automatic Grouping Methods

        /// <summary>
        /// Walks the sorted unfrozen rows and inserts auto-group rows wherever a grouped column
        /// value changes, then sets every row's level and expanded state. Example with grouped
        /// columns A and B and rows (x,1),(x,1),(x,2),(y,1): the first row gets two group rows at
        /// levels 0 and 1, the second gets none, the third differs first at B and gets one level-1
        /// row, and the fourth differs at A and gets two rows. Does nothing when there is no group
        /// data or no map.
        /// </summary>
        private void CreateAutoGroupRows(iGSortData[] groupData, iGRowNavigatorMapItem[] map)
        {
            if (groupData == null || groupData.Length == 0 || map == null)
                return;

            // One template row, reused for every insertion. It is visible, typed AutoGroupRow, and
            // takes its height, expanded state and tree button from the grid's auto-group
            // defaults.
            iGRowPattern rowPattern = new iGRowPattern();
            rowPattern.fRowData.Visible = true;
            rowPattern.fRowData.Type = iGRowType.AutoGroupRow;
            rowPattern.fRowData.Expanded = fDefaultAutoGroupRowExpanded;
            rowPattern.fRowData.Height = fDefaultAutoGroupRowHeight;
            rowPattern.fRowData.TreeButton = fDefaultAutoGroupRowTreeButton;

            int i, j;
            int groupData_Length = groupData.Length;
            int line = 0;
            // Holds the pre-sort index of the row being examined. It is later passed as
            // oldRowIndex, so custom group values are looked up by original position.
            int expectedCellsRowIndex_i_minus_1 = map[line].InitialRowIndex;
            iGRowNavigator rowNavigator_i_minus_1 = new iGRowNavigator();
            iGPage page_i_minus_1 = null;

            int equalLevel = 0;
            bool firstRow = true;

            // The upper bound is re-read on every pass. Rows inserted inside the loop are
            // therefore covered, and the index jump below steps over them.
            for (i = fFrozenRowCount; i < fRowCount; i++)
            {
                if (GetRowDataInternal(i).Visible)
                {
                    bool createAutoGroupRow = false;
                    // The first visible row always opens a complete chain of group rows, one per
                    // grouped column, because equalLevel is still 0 here.
                    if (firstRow)
                    {
                        //--we are on the first visible unfrozen row
                        createAutoGroupRow = true;
                        firstRow = false;

                        rowNavigator_i_minus_1 = fRowsMap[i];   //gets correct IGRowNavigator also in row mode
                        page_i_minus_1 = fPages[rowNavigator_i_minus_1.PageIndex];
                    }
                    else
                    {
                        // The previous iteration's "i_minus_1" navigator and page become
                        // "i_minus_2". The "i_minus_1" pair is then reloaded for the current row
                        // i, so the comparison is between row i and the previous visible row.
                        iGRowNavigator rowNavigator_i_minus_2 = rowNavigator_i_minus_1;
                        iGPage page_i_minus_2 = page_i_minus_1;

                        rowNavigator_i_minus_1 = fRowsMap[i];   //gets correct IGRowNavigator also in row mode
                        page_i_minus_1 = fPages[rowNavigator_i_minus_1.PageIndex];
                        iGCellStyle i_minus_1_cell_style = page_i_minus_1.GetRowData(rowNavigator_i_minus_1.RowIndex).CellStyle;
                        iGCellStyle i_minus_2_cell_style = page_i_minus_2.GetRowData(rowNavigator_i_minus_2.RowIndex).CellStyle;

                        // Grouped columns are checked from outermost to innermost. The first
                        // column that differs sets equalLevel, and group rows are created only for
                        // that level and the deeper ones.
                        for (j = 0; j < groupData_Length; j++)
                        {
                            iGSortData groupInfo = groupData[j];
                            int groupedColIndex = groupInfo.ColIndex;
                            iGCellData groupedCell_i_minus_1 = page_i_minus_1.GetCellData(rowNavigator_i_minus_1.RowIndex, groupedColIndex);
                            iGCellData groupedCell_i_minus_2 = page_i_minus_2.GetCellData(rowNavigator_i_minus_2.RowIndex, groupedColIndex);
                            expectedCellsRowIndex_i_minus_1 = map[line].InitialRowIndex;
                            // The two map entries give the original indexes of both rows for
                            // comparers that need them. line is at least 1 in this branch, so
                            // map[line - 1] exists.
                            if (iGCellsComparer.CompareCells(this, groupData, j, groupedCell_i_minus_1, groupedCell_i_minus_2,
                                i_minus_1_cell_style, i_minus_2_cell_style,
                                i, i - 1, expectedCellsRowIndex_i_minus_1, map[line - 1].InitialRowIndex,
                                true, true) != 0)
                            {
                                equalLevel = j;
                                createAutoGroupRow = true;
                                break;
                            }
                        }
                    }

                    if (createAutoGroupRow)
                    {
                        // Inserts groupData_Length - equalLevel rows before row i. The data row
                        // moves down by that count, and the next line moves i onto it again.
                        InsertAutoGroupRows(i, expectedCellsRowIndex_i_minus_1, equalLevel, groupData, rowPattern, fDefaultAutoGroupRowExpanded);
                        i += (groupData_Length - equalLevel);
                    }
                }

                // automatically collapse?
                if (!fDefaultAutoGroupRowExpanded)
                {
                    // Applied to every row, visible or not, when group rows start collapsed. This
                    // keeps data rows hidden under their collapsed parents.
                    SetRowParentExpandedInternal(i, false);
                }

                // Data rows sit one level below the deepest group row. With two grouped columns,
                // group rows use levels 0 and 1 and data rows get level 2.
                SetRowLevelAndExpandedInternal(i, groupData_Length, fDefaultAutoGroupRowExpanded);

                // Advances once per row, including invisible rows, so map[line] stays aligned with
                // the current row.
                line++;
            }
        }

        /// <summary>
        /// Inserts the missing group rows before rowBefore for levels groupIndex through the last
        /// grouped column. It sets each row's level, collapsed state, group cell content and style,
        /// and raises AfterAutoGroupRowCreated for each.
        /// </summary>
        private void InsertAutoGroupRows(int rowBefore, int oldRowIndex, int groupIndex, iGSortData[] groupData,
            iGRowPattern rowPattern, bool expanded)
        {
            // Insert non-existent auto-group rows
            AddRowRange(rowBefore, groupData.Length - groupIndex, rowPattern.fRowData, false);

            int i;
            // The data row that triggered the insertion now sits right after the new rows.
            // Example: rowBefore 10, groupIndex 1, three grouped columns gives two new rows at 10
            // and 11, and the data row at 12.
            int initiallyAddedRow = rowBefore + groupData.Length - groupIndex;
            // use initially added row to get the corresponding cell data
            iGRowNavigator rowNavigator0 = fRowsMap[initiallyAddedRow];
            iGPage page0 = fPages[rowNavigator0.PageIndex];
            iGCellStyle rowNavigator0_cell_style = page0.GetRowData(rowNavigator0.RowIndex).CellStyle;
            int groupCellColIndex = GetGroupCellColIndex();

            Font font = null;
            Color color;

            // Fills rows bottom-up. In the example above, row 11 gets level 2 and row 10 gets
            // level 1, each showing the data row's value of that level's grouped column.
            for (i = initiallyAddedRow - 1; i >= rowBefore; i--)
            {
                // group index relative to the order in the added rows
                int level = i - rowBefore + groupIndex;

                iGRowNavigator rn = fRowsMap[i];
                iGPage p = fPages[rn.PageIndex];
                iGSortData groupInformation = groupData[level];
                int colIndex = groupInformation.ColIndex;
                iGCellData groupedCell = page0.GetCellData(rowNavigator0.RowIndex, colIndex);
                iGColData groupedColData = GetColDataInternal(colIndex);

                p.SetRowLevel(rn.RowIndex, level);
                // When rows start collapsed, every new group row except a top-level one is marked
                // as having a collapsed parent. Level 0 has no parent to collapse.
                if (!expanded)
                {
                    if (level > 0)
                        SetRowParentExpandedInternal(i, false);
                }

                iGCellStyle autoGroupRowCellStyle;
                // Levels deeper than the style array reuse its last entry. The fallback assumes
                // the array has at least one element.
                if (level < fAutoGroupRowLevelStyles.Length)
                    autoGroupRowCellStyle = fAutoGroupRowLevelStyles[level];
                else
                    autoGroupRowCellStyle = fAutoGroupRowLevelStyles[fAutoGroupRowLevelStyles.Length - 1];

                string customText;
                // With prefixing on, the grouped column's header text plus ": " comes before the
                // value. The separator is added only when the header text is non-empty.
                if (fPrefixGroupValues)
                {
                    iGColHdrData grouppedColHdrs = fColHdrs[colIndex];
                    customText = GetCellTextInternal(0, colIndex, true, grouppedColHdrs.Value, grouppedColHdrs.AuxValue,
                        grouppedColHdrs.ImageIndex, grouppedColHdrs.Style, null,
                        groupedColData.ColHdrStyle);
                    if (customText != null && customText.Length > 0)
                        customText += ": ";
                }
                else
                    customText = String.Empty;

                // Custom group values are indexed by the row's pre-sort index, not its current
                // position. A null value leaves only the prefix.
                if (groupInformation.CustomGroupValues != null)
                {
                    // already existing one
                    object val = (groupInformation.CustomGroupValues)[oldRowIndex];

                    string addString = customText;
                    if (val != null)
                    {
	                    addString += val.ToString();
                    }

                    p.SetCellValue(rn.RowIndex, groupCellColIndex, addString);
                }
                else
                {
                    // Without custom values, the sort type decides what the group row shows. Most
                    // types set text, ByImageIndex sets an image index, and the colour and font
                    // types also change the cell style.
                    switch (groupInformation.Type)
                    {
                        case iGSortType.ByAuxValue:
                            p.SetCellValue(rn.RowIndex, groupCellColIndex, customText + groupedCell.AuxValue.ToString());
                            break;
                        case iGSortType.ByValue:
                        case iGSortType.ByText:
                        case iGSortType.Custom:
                            p.SetCellValue(rn.RowIndex, groupCellColIndex, customText +
                                GetCellTextInternal(initiallyAddedRow, colIndex, false,
                                groupedCell.Value, groupedCell.AuxValue, groupedCell.ImageIndex, groupedCell.Style,
                                rowNavigator0_cell_style, groupedColData.CellStyle));
                            break;
                        case iGSortType.ByImageIndex:
                            p.SetCellImageIndex(rn.RowIndex, groupCellColIndex, GetCellImageIndexInternal(initiallyAddedRow, colIndex, false,
                                groupedCell.Value, groupedCell.AuxValue, groupedCell.ImageIndex, groupedCell.Style,
                                rowNavigator0_cell_style, groupedColData.CellStyle));
                            break;
                        // Upper-casing makes values that differ only in letter case produce the
                        // same group caption.
                        case iGSortType.ByTextNoCase:
                            string s = GetCellTextInternal(initiallyAddedRow, colIndex, false,
                                groupedCell.Value, groupedCell.AuxValue, groupedCell.ImageIndex, groupedCell.Style,
                                rowNavigator0_cell_style, groupedColData.CellStyle);
                            if (s != null)
                                s = s.ToUpper();
                            p.SetCellValue(rn.RowIndex, groupCellColIndex, customText + s);
                            break;
                        case iGSortType.ByForeColor:
                            color = GetCellForeColorNoSelected(initiallyAddedRow, colIndex, false, groupedCell.Style, rowNavigator0_cell_style,
                                groupedColData.CellStyle, iGControlState.Normal, false, false, false, false);
                            if (autoGroupRowCellStyle == null)
                                autoGroupRowCellStyle = iGInternalInfrastructure.GetDefaultGroupRowStyle();
                            // The shared per-level style is cloned before its colour is changed,
                            // so other group rows using that level's style keep theirs. The same
                            // applies to the back-colour and font cases.
                            autoGroupRowCellStyle = autoGroupRowCellStyle.Clone();
                            autoGroupRowCellStyle.ForeColor = color;
                            // The colour's ToString text is stored without the header prefix.
                            p.SetCellValue(rn.RowIndex, groupCellColIndex, color.ToString());
                            break;
                        // Only the style changes here; no cell value is set for grouping by back
                        // colour.
                        case iGSortType.ByBackColor:
                            color = GetCellBackColorNoSelected(initiallyAddedRow, colIndex, false, groupedCell.Style, rowNavigator0_cell_style,
                                groupedColData.CellStyle, iGControlState.Normal, false, false, false, false);
                            if (autoGroupRowCellStyle == null)
                                autoGroupRowCellStyle = iGInternalInfrastructure.GetDefaultGroupRowStyle();
                            autoGroupRowCellStyle = autoGroupRowCellStyle.Clone();
                            autoGroupRowCellStyle.BackColor = color;
                            break;
                        case iGSortType.ByFont:
                            font = GetCellFont(initiallyAddedRow, colIndex, false, groupedCell.Style, rowNavigator0_cell_style,
                                groupedColData.CellStyle, iGControlState.Normal, false, false, false, false);
                            if (autoGroupRowCellStyle == null)
                                autoGroupRowCellStyle = iGInternalInfrastructure.GetDefaultGroupRowStyle();
                            autoGroupRowCellStyle = autoGroupRowCellStyle.Clone();
                            autoGroupRowCellStyle.Font = font;
                            p.SetCellValue(rn.RowIndex, groupCellColIndex, font.ToString());
                            break;
                        // In row mode, the whole row's selection decides the caption; otherwise
                        // the grouped cell's selection does.
                        case iGSortType.BySelected:
                            bool selected = (fRowMode) ? GetRowSelectedDirect(initiallyAddedRow) :
                                GetCellSelectedDirect(initiallyAddedRow, colIndex);
                            if (selected)
                                p.SetCellValue(rn.RowIndex, groupCellColIndex, customText + "Selected");
                            else
                                p.SetCellValue(rn.RowIndex, groupCellColIndex, customText + "Not Selected");
                            break;
                    }
                }

                // Stores either the level style or the clone made above. A null style from the
                // level array is stored as null unless a colour or font case replaced it.
                p.SetCellStyle(rn.RowIndex, groupCellColIndex, autoGroupRowCellStyle);
                // Handlers receive the new group row, the data row it describes and the grouped
                // column.
                DoAfterAutoGroupRowCreated(i, initiallyAddedRow, colIndex);
            }
        }

        /// <summary>
        /// This method is called before Add and Remove (and their variants) methods,
        /// when cells have been added or removed, whereby what is actually added or removed
        /// are the internal auto-group rows.
        /// </summary>
        private void RecreateGroupRows()
        {
            // These flags collect the changes made by SetCurCellNoEvents so that the matching
            // events are raised only once, after the rows are rebuilt.
            bool curCellChanged = false;
            bool curRowChanged = false;
            bool selectionChanged = false;
            bool setSelectedRows = false;

            // Updates are suspended for the whole rebuild. The finally block ensures EndUpdate
            // runs even if sorting or row insertion throws.
            BeginUpdate();
            try
            {
                // Old group rows are removed before sorting, so the sort and the comparison only
                // see data rows.
                if (fLastGroupObject != null)   // at the first time no auto group rows exist yet
                    ClearAutoGroupRows();

                iGSortData[] groupData;
                iGRowNavigatorMapItem[] map;
                // Sorts all rows, not just unfrozen ones. Its outputs, the grouped columns and the
                // original-index map, feed CreateAutoGroupRows directly.
                SortInternalCore(0, fRowCount, out groupData, true, out map);
                if (fLastGroupObject != null)
                    CreateAutoGroupRows(groupData, map);

                // we're currently on an auto group column
                // get notified by removing or reordering groups
                if (fLastGroupObject != null && !fCurCell.IsEmpty &&
                    fLastGroupObject.fParams[fCurCell.ColIndex].SortOrder != iGSortOrder.None)
                {
                    // A current cell in a column that is now a grouping key is cleared. In row
                    // mode this happens only when row mode has a current cell at all.
                    if (!fRowMode || fRowModeHasCurCell)
                        SetCurCellNoEvents(iGCellNavigator.Empty, true, true, true,
                            ref curCellChanged, ref curRowChanged, ref selectionChanged);
                }

                // consistency
                if (!fCurCell.IsEmpty)
                {
                    // in the current situation we cannot be active on a non-group row
                    // that has no fully expanded parent row
                    if (!fDefaultAutoGroupRowExpanded || setSelectedRows)
                    {
                        // Resets the remembered non-grouped column before the current cell is
                        // moved onto a group row.
                        fCurCellNotGroupedColIndex = -1;
                        // When group rows start collapsed, the current cell may now be inside a
                        // hidden row. It is moved to the nearest level-0 group row at or above it,
                        // in the group cell column.
                        int topLevelRowIndex = FindTopLevelAutoGrouRow(fCurCell.RowIndex);
                        if (topLevelRowIndex >= 0)
                        {
                            SetCurCellNoEvents(new iGCellNavigator(topLevelRowIndex, GetGroupCellColIndex()), true, true, true,
                                ref curCellChanged, ref curRowChanged, ref selectionChanged);
                        }
                    }
                }

                // Events are raised in a fixed order: selection, then current cell, then current
                // row. They fire only for changes that actually happened.
                if (selectionChanged)
                    DoSelectionChanged();
                if (curCellChanged)
                    DoCurCellChanged();
                if (curRowChanged)
                    DoCurRowChanged();
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Scans upward from rowIndex, inclusive, and returns the first auto-group row at level 0,
        /// or -1 if there is none.
        /// </summary>
        private int FindTopLevelAutoGrouRow(int rowIndex)
        {
            for (int i = rowIndex; i >= 0; i--)
            {
                iGRowData rowData = GetRowDataInternal(i);
                if (rowData.Type == iGRowType.AutoGroupRow && rowData.Level == 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Toggles grouping by one column. Ascending becomes Descending, and None or Descending
        /// becomes Ascending. The group object is first refreshed from the last applied one so
        /// other columns keep their settings, and then the grid is regrouped.
        /// </summary>
        private void DoDefaultGroupInternal(int colIndex)
        {
            SetGroupObjPropsFromLastGroupObj();

            iGSortOrder newSortOrder;
            if (fGroupObject.fParams[colIndex].SortOrder == iGSortOrder.Ascending)
                newSortOrder = iGSortOrder.Descending;
            else
                newSortOrder = iGSortOrder.Ascending;

            fGroupObject.fParams[colIndex].SortOrder = newSortOrder;
            Group(true);
        }

        /// <summary>
        /// Reports whether a row at the given level would be visible under its parent. A visible
        /// sibling above shares the parent, so its ParentExpanded is returned. The first visible
        /// row with a lower level is the parent, so its Expanded is returned. Level 0, or no such
        /// row, gives true.
        /// </summary>
        private bool GetRowBeforeParentExpanded(int rowIndex, int level)
        {
            if (level == 0)
                return true;

            rowIndex--;

            for (; rowIndex >= 0; rowIndex--)
            {
                iGRowData rowData = GetRowDataInternal(rowIndex);
                if (rowData.Visible)
                {
                    if (rowData.Level == level)
                        return rowData.ParentExpanded;
                    if (rowData.Level < level)
                        return rowData.Expanded;
                }
            }
            return true;
        }

        /// <summary>
        /// Expands or collapses one row and updates ParentExpanded on its descendants. It returns
        /// early when the state is already as requested.
        /// </summary>
        internal void ExpandCollapseRow(int rowIndex, iGRowData rowData, bool expand)
        {
            if (rowData.Expanded == expand)
                return;

            int i;
            bool containerVisibilityChanged = false;

            SetRowExpandedInternal(rowIndex, expand);

            // is parent expanded
            if (!rowData.ParentExpanded)
                return;

            // Descendants are only touched when the row itself sits under expanded parents;
            // otherwise they stay hidden either way. The walk ends at the first row whose level is
            // not deeper than this row's.
            for (i = rowIndex + 1; i < fRowCount; i++)
            {
                iGRowData childRowData = GetRowDataInternal(i);
                if (childRowData.Level <= rowData.Level)
                    break;

                // If a child is itself collapsed, its subtree is skipped. Grandchildren keep
                // ParentExpanded false no matter what happens to the outer row.
                containerVisibilityChanged = SetRowParentExpandedInternal(i, expand);

                // is expanded
                if (!childRowData.Expanded)
                    SkipRows(ref i, childRowData.Level);
            }

            // Column auto-sizing and the scroll bar update depend on whether the last
            // parent-expanded change reported a visibility change.
            if (fAutoResizeCols)
                DoAutoResizeCols(!containerVisibilityChanged, true);

            if (fRedraw)
            {
                if (containerVisibilityChanged)
                    AdjustScrollBars();
                Invalidate();
            }
        }

        /// <summary>
        /// Sets Expanded on every unfrozen row. It also sets ParentExpanded on rows deeper than the
        /// lowest level seen so far. Example with levels 0,1,2,0,1: only the rows at levels 1 and 2
        /// get ParentExpanded changed, so top-level rows always stay visible.
        /// </summary>
        internal void ExpandCollapseAll(bool expand)
        {
            int minLevel = int.MaxValue;
            // starting point fFrozenRowCount but we must initialize minLevel correctly before starting
            for (int i = fFrozenRowCount; i < fRowCount; i++)
            {
                iGRowData rowData = GetRowDataInternal(i);
                minLevel = Math.Min(rowData.Level, minLevel);

                // The changed row data is written back so the new Expanded flag is stored.
                rowData.Expanded = expand;
                SetRowDataNoVisibleHeightTypeSortableChange(i, rowData);

                if (rowData.Level != minLevel)
                    SetRowParentExpandedInternal(i, expand);
            }

            if (fAutoResizeCols)
                DoAutoResizeCols(false, true);

            if (fRedraw)
            {
                AdjustScrollBars();
                Invalidate();
            }
        }

        /// <summary>
        /// Moves groupRowIndex to the last row before the next visible row at or above the given
        /// level. Example: group row 5 at level 1, rows 6 and 7 at level 2, row 8 at level 1 gives
        /// 7, so a caller's i++ lands on 8. Invisible rows are stepped over whatever their level.
        /// </summary>
        internal void SkipRows(ref int groupRowIndex, int level)
        {
            groupRowIndex++;
            while (groupRowIndex < fRowCount)
            {
                iGRowData rowData = GetRowDataInternal(groupRowIndex);
                if (rowData.Visible && rowData.Level <= level)
                    break;
                groupRowIndex++;
            }
            groupRowIndex--;
        }

        private int GetGroupRowCount()
        {
            return fGroupRowCount;
        }

        internal void OnGroupBoxHintTextChanged()
        {
            InvalidateHeaderIfRedraw();
        }

        /// <summary>
        /// Handlers see a column index one lower than the internal one. Whatever they put in Value
        /// becomes the row's group value.
        /// </summary>
        private object DoCustomGroupValue(int rowIndex, int colIndex)
        {
            iGCustomGroupValueEventArgs e = new iGCustomGroupValueEventArgs(rowIndex, colIndex - 1);
            OnCustomGroupValue(e);

            return e.Value;
        }

        /// <summary>
        /// Returns DoDefault as left by the handlers, which lets them cancel the expand or
        /// collapse.
        /// </summary>
        private bool DoBeforeRowStateChanged(int rowIndex, bool expanded)
        {
            iGBeforeRowStateChangedEventArgs e = new iGBeforeRowStateChangedEventArgs(rowIndex, expanded);
            OnBeforeRowStateChanged(e);
            return e.DoDefault;
        }

        private void DoAfterRowStateChanged(int rowIndex, bool expanded)
        {
            iGAfterRowStateChangedEventArgs e = new iGAfterRowStateChangedEventArgs(rowIndex, expanded);
            OnAfterRowStateChanged(e);
        }

        /// <summary>
        /// The grouped column is passed one lower, like the other event arguments in this file.
        /// </summary>
        private void DoAfterAutoGroupRowCreated(int autoGroupRowIndex, int groupedRowIndex, int groupedColIndex)
        {
            iGAfterAutoGroupRowCreatedEventArgs e = new iGAfterAutoGroupRowCreatedEventArgs(autoGroupRowIndex,
                groupedRowIndex, groupedColIndex - 1);
            OnAfterAutoGroupRowCreated(e);
        }

        #region On ... Events

        /// <summary>
        /// Raises the CustomGroupValue event. 
        /// This happens when a custom group value is requested for a cell.
        /// </summary>
        /// <param name="e">A <see cref="iGCustomGroupValueEventArgs"/> that contains the event data.</param>
        protected virtual void OnCustomGroupValue(iGCustomGroupValueEventArgs e)
        {
            // Invokes the handler only when one is attached. The other On methods below follow the
            // same pattern.
            if (this.fy != null)
                this.fy(this, e);
        }
 
        /// <summary>
        /// Raises the BeforeContentsGrouped event. 
        /// This happens before the contents in the grid control are grouped by the Group method.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected virtual void OnBeforeContentsGrouped(System.EventArgs e)
        {
            if (ga != null)
                ga(this, e);
        }

        /// <summary>
        /// Raises the BeforeContentsSorted event. 
        /// This happens before the contents in the grid control are sorted by the Sort method.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected virtual void OnBeforeContentsSorted(System.EventArgs e)
        {
            if (gc != null)
                gc(this, e);
        }

        /// <summary>
        /// Raises the AfterContentsGrouped event. 
        /// This allows extra code to take place after the contents in the grid control have been grouped.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected virtual void OnAfterContentsGrouped(System.EventArgs e)
        {
            if (gb != null)
                gb(this, e);
        }

        /// <summary>
        /// Raises the AfterContentsSorted event. 
        /// This allows extra code to take place after the contents in the grid control have been sorted.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected virtual void OnAfterContentsSorted(System.EventArgs e)
        {
            if (gd != null)
                gd(this, e);
        }

        /// <summary>
        /// Raises the BeforeRowStateChanged event. 
        /// This happens before a row is expanded or collapsed.
        /// </summary>
        /// <param name="e">A <see cref="iGBeforeRowStateChangedEventArgs"/> that contains the event data.</param>
        protected virtual void OnBeforeRowStateChanged(iGBeforeRowStateChangedEventArgs e)
        {
            if (ge != null)
                ge(this, e);
        }

        /// <summary>
        /// Raises the AfterRowStateChanged event. 
        /// This happens after a row has been expanded or collapsed.
        /// </summary>
        /// <param name="e">A <see cref="iGAfterRowStateChangedEventArgs"/> that contains the event data.</param>
        protected virtual void OnAfterRowStateChanged(iGAfterRowStateChangedEventArgs e)
        {
            if (gf != null)
                gf(this, e);
        }

        /// <summary>
        /// Raises the AfterAutoGroupRowCreated event. 
        /// This happens after an auto-group row was created.
        /// </summary>
        /// <param name="e">A <see cref="iGAfterAutoGroupRowCreatedEventArgs"/> that contains the event data.</param>
        protected virtual void OnAfterAutoGroupRowCreated(iGAfterAutoGroupRowCreatedEventArgs e)
        {
            if (gg != null)
                gg(this, e);
        }

        #endregion On ... Events

        #endregion Automatic Grouping Methods

        #region Different Rects Methods

        private Rectangle GetColumnHeaderBoundsNoRowHeaderHdr()
        {
            // Chooses the mirrored or unmirrored bounds from the control's RightToLeft setting.
            return GetColumnHeaderBoundsNoRowHeaderHdr(RightToLeft == RightToLeft.Yes);
        }

        /// <summary>
        /// Narrows the header area so it starts at the row header's right edge. For right-to-left,
        /// X is mirrored as Width - X - Width of rect: a 500-wide control with X 40 and width 300
        /// gives X 160.
        /// </summary>
        private Rectangle GetColumnHeaderBoundsNoRowHeaderHdr(bool rightToLeft)
        {
            Rectangle rect = GetColumnHeaderAreaBounds_NoRightToLeft();
            int rowHeaderRight = GetRowHdrAreaLeft_NoRighToLeft() + fRowHeader.GetWidth();
            rect.Width -= rowHeaderRight - rect.Left;
            rect.X = rowHeaderRight;

            if (rightToLeft)
                rect.X = Width - rect.X - rect.Width;

            return rect;
        }

        private Rectangle GetColumnHeaderAreaBounds_NoRightToLeft()
        {
            int borderSize = GetBorderSize();
            int left = GetRowHdrAreaLeft_NoRighToLeft();
            int top = GetColumnHeaderAreaTopEdge();
            int w = Width - borderSize - left;
            // The header height is capped by the space between its top edge and the bottom border,
            // so a short control gets a clipped header.
            int h = Math.Min(HeaderWithoutGroupBoxHeight, Height - borderSize - top);

            return new Rectangle(left, top, w, h);
        }

        internal int GetGroupBoxAreaHeight()
        {
            if (fGroupBoxVisible && fHeaderVisible)
            {
                int height = fHeaderRows[0].Height - GetHeaderHGridLinesWidth(0) + 12;
                int groupObjColCount = GetGroupObjectColCount();
                if (groupObjColCount > 0)
                    height += 10 * (groupObjColCount - 1);

                return height;
            }
            return 0;
        }

        /// <summary>
        /// Total height of the group box plus the column header, or zero when the header is hidden.
        /// </summary>
        internal int GetHeaderWithGroupBoxAreaHeight()
        {
            if (fHeaderVisible)
                return HeaderWithoutGroupBoxHeight + GetGroupBoxAreaHeight();
            return 0;
        }

        private int GetHeaderWithGroupBoxAreaTopEdge()
        {
            return GetBorderSize();
        }

        private int GetColumnHeaderAreaTopEdge()
        {
            // The column header starts directly under the group box, which itself starts at the
            // top border.
            return GetHeaderWithGroupBoxAreaTopEdge() + GetGroupBoxAreaHeight();
        }

        internal Rectangle GetCellsAreaBounds()
        {
            return GetCellsAndRowHdrAreaBounds(false);
        }

        internal Rectangle GetCellsAreaBounds(bool rightToLeft)
        {
            return GetCellsAndRowHdrAreaBounds(false, rightToLeft);
        }

        private Rectangle GetCellsAndRowHdrAreaBounds(bool includeRowHdr)
        {
            return GetCellsAndRowHdrAreaBounds(includeRowHdr, RightToLeft == RightToLeft.Yes);
        }

        private Rectangle GetCellsAndRowHdrAreaBounds(bool includeRowHdr, bool rightToLeft)
        {
            // Unmirrored bounds are computed first and mirrored here when needed, the same pattern
            // the other rectangle methods use.
            Rectangle rect = GetCellsAndRowHdrAreaBounds_NoRighToLeft(includeRowHdr);

            if (rightToLeft)
                rect.X = Width - rect.X - rect.Width;

            return rect;
        }

        /// <summary>
        /// The width excludes the row header unless requested, plus the vertical scroll bar and the
        /// right border. The height excludes the header, the horizontal scroll bar and the bottom
        /// border.
        /// </summary>
        private Rectangle GetCellsAndRowHdrAreaBounds_NoRighToLeft(bool includeRowHdr)
        {
            int borderSize = GetBorderSize();
            int left;
            if (includeRowHdr)
                left = GetRowHdrAreaLeft_NoRighToLeft();
            else
                left = GetCellsAreaLeft_NoRightToLeft();
            int top = GetCellsAndRowHdrAreaTopEdge();

            bool vScrollVisible, fillerVisible;
            GetScrollBarsVisible(out vScrollVisible, out fillerVisible);
            int vScrollBarWidth = GetVScrollBarWidth(fillerVisible);
            int hScrollBarHeight = GetHScrollBarHeight(vScrollVisible);

            return new Rectangle(left, top, Width - left - vScrollBarWidth - borderSize,
                Height - top - hScrollBarHeight - borderSize);
        }

        private Rectangle GetFrozenColsAreaBounds()
        {
            return GetFrozenColsAreaBounds(RightToLeft == RightToLeft.Yes);
        }

        private Rectangle GetFrozenColsAreaBounds(bool rightToLeft)
        {
            Rectangle rect = GetFrozenColsAreaBounds_NoRightToLeft();

            if (rightToLeft)
                rect.X = Width - rect.X - rect.Width;

            return rect;
        }

        private Rectangle GetNonFrozenCellsAreaBounds()
        {
            return GetNonFrozenCellsAreaBounds(RightToLeft == RightToLeft.Yes);
        }

        private Rectangle GetNonFrozenCellsAreaBounds(bool rightToLeft)
        {
            Rectangle rect = GetNonFrozenCellsAreaBounds_NoRightToLeft();

            if (rightToLeft)
                rect.X = Width - rect.X - rect.Width;

            return rect;
        }

        private Rectangle GetNonFrozenCellsAreaBounds_NoRightToLeft()
        {
            // Removes the frozen columns from the left and the frozen rows from the top, leaving
            // the scrollable part of the cells area.
            Rectangle rect = GetCellsAndRowHdrAreaBounds_NoRighToLeft(false);
            rect.X += fFrozenColsWidth;
            rect.Width -= fFrozenColsWidth;
            rect.Y += fFrozenRowsHeight;
            rect.Height -= fFrozenRowsHeight;
            return rect;
        }

        private Rectangle GetFrozenColsAreaBounds_NoRightToLeft()
        {
            // Spans the full cells-area height, including frozen rows, and is exactly as wide as
            // the frozen columns.
            int left = GetCellsAreaLeft_NoRightToLeft();
            int top = GetCellsAndRowHdrAreaTopEdge();
            int borderSize = GetBorderSize();

            bool vScrollVisible, fillerVisible;
            GetScrollBarsVisible(out vScrollVisible, out fillerVisible);
            int hScrollBarHeight = GetHScrollBarHeight(vScrollVisible);

            return new Rectangle(left, top, fFrozenColsWidth, Height - top - hScrollBarHeight - borderSize);
        }

        private int GetCellsAreaLeft_NoRightToLeft()
        {
            return GetBorderSize() + fRowHeader.GetWidth();
        }

        private Rectangle GetRowHdrAreaBounds()
        {
            return GetRowHdrAreaBounds(RightToLeft == RightToLeft.Yes);
        }

        private Rectangle GetRowHdrAreaBounds(bool rightToLeft)
        {
            Rectangle rect = GetRowHdrAreaBounds_NoRightToLeft();

            // Same mirroring as elsewhere: Width - rect.Width - rect.Left.
            if (rightToLeft)
                rect.X = Width - rect.Width - rect.Left;

            return rect;
        }

        private Rectangle GetRowHdrAreaBounds_NoRightToLeft()
        {
            return new Rectangle(GetRowHdrAreaLeft_NoRighToLeft(), GetCellsAndRowHdrAreaTopEdge(),
                fRowHeader.GetWidth(), GetCellsAndRowHdrAreaHeight());
        }

        private int GetCellsAndRowHdrAreaTopEdge()
        {
            // Cells and the row header start below the border, the group box and the column
            // header.
            return GetHeaderWithGroupBoxAreaTopEdge() + GetHeaderWithGroupBoxAreaHeight();
        }

        private int GetCellsAndRowHdrAreaHeight()
        {
            // Subtracts both borders, the horizontal scroll bar and the header with group box from
            // the control height.
            return Height - 2 * GetBorderSize() - GetHScrollBarHeight() - GetHeaderWithGroupBoxAreaHeight();
        }

        internal int GetRowHdrAreaLeft()
        {
            return GetRowHdrAreaLeft(RightToLeft == RightToLeft.Yes);
        }

        private int GetRowHdrAreaLeft(bool rightToLeft)
        {
            int val = GetRowHdrAreaLeft_NoRighToLeft();

            if (rightToLeft)
            {
                // Mirrors the row header's left edge so the header's right edge lands at the same
                // distance from the right side.
                val = Width - val - fRowHeader.GetWidth();
            }

            return val;
        }

        private int GetRowHdrAreaLeft_NoRighToLeft()
        {
            return GetBorderSize();
        }
        #endregion Different Rects Methods
        #region FindNextSibling, FindPrevSibling, FirstChild, FindParent

        /// <summary>
        /// Scans forward from rowIndex, inclusive. It returns true at the first row of rowLevel,
        /// and false at the first row of a lower level or at the end, leaving rowIndex at the
        /// stopping point. It throws ArgumentException for frozen rows.
        /// </summary>
        private bool FindNextSibling(int rowLevel, ref int rowIndex)
        {
            if (rowIndex < fFrozenRowCount)
                throw new ArgumentException("rowIndex");

            int i;
            for (i = rowIndex; i < fRowCount; i++)
            {
                iGRowData rowData = GetRowDataInternal(i);
                if (rowData.Level == rowLevel)
                {
                    rowIndex = i;
                    return true;
                }
                else if (rowData.Level < rowLevel)
                {
                    rowIndex = i;
                    return false;
                }
            }

            rowIndex = i;
            return false;
        }

        /// <summary>
        /// Backward counterpart of FindNextSibling, stopping at the first unfrozen row. When it
        /// runs out, rowIndex ends at fFrozenRowCount - 1. It throws ArgumentException for an index
        /// at or past the row count.
        /// </summary>
        private bool FindPrevSibling(int rowLevel, ref int rowIndex)
        {
            if (rowIndex >= fRowCount)
                throw new ArgumentException("rowIndex");

            int i;
            for (i = rowIndex; i >= fFrozenRowCount; i--)
            {
                iGRowData rowData = GetRowDataInternal(i);
                if (rowData.Level == rowLevel)
                {
                    rowIndex = i;
                    return true;
                }
                else if (rowData.Level < rowLevel)
                {
                    rowIndex = i;
                    return false;
                }
            }

            rowIndex = i;
            return false;
        }

        /// <summary>
        /// Looks forward for a row exactly one level deeper. Any row at or above rowLevel ends the
        /// search with false, because the subtree has ended.
        /// </summary>
        private bool FindFirstChild(int rowLevel, ref int rowIndex)
        {
            if (rowIndex < fFrozenRowCount)
                throw new ArgumentException("rowIndex");

            int i;
            for (i = rowIndex; i < fRowCount; i++)
            {
                iGRowData rowData = GetRowDataInternal(i);
                if (rowData.Level == rowLevel + 1)
                {
                    rowIndex = i;
                    return true;
                }
                else if (rowData.Level <= rowLevel)
                {
                    rowIndex = i;
                    return false;
                }
            }

            rowIndex = i;
            return false;
        }

        /// <summary>
        /// Looks backward for a row one level up. Deeper rows and same-level rows are passed over,
        /// and a row two or more levels up ends the search with false.
        /// </summary>
        private bool FindParent(int rowLevel, ref int rowIndex)
        {
            if (rowIndex >= fRowCount)
                throw new ArgumentException("rowIndex");

            int i;
            for (i = rowIndex; i >= fFrozenRowCount; i--)
            {
                iGRowData rowData = GetRowDataInternal(i);
                if (rowData.Level == rowLevel - 1)
                {
                    rowIndex = i;
                    return true;
                }
                else if (rowData.Level < rowLevel)
                {
                    rowIndex = i;
                    return false;
                }
            }

            rowIndex = i;
            return false;
        }
        #endregion FindNextSibling, FindPrevSibling, FirstChild, FindParent
        #region OnRequestTooltipText...
        /// <summary>
        /// Passes the current text to handlers and copies back whatever they set, with the column
        /// index lowered by one. The tooltip and dynamic-contents methods below work the same way.
        /// </summary>
        private void DoRequestCellElemControlToolTipText(int rowIndex, int colIndex, iGElemControl elemControl, ref string text)
        {
            iGRequestElemControlToolTipTextEventArgs e = 
                new iGRequestElemControlToolTipTextEventArgs(rowIndex, colIndex - 1, elemControl, text);
            OnRequestCellElemControlToolTipText(e);
            text = e.Text;
        }

        private void DoRequestColHdrElemControlToolTipText(int rowIndex, int colIndex, iGElemControl elemControl, ref string text)
        {
            iGRequestElemControlToolTipTextEventArgs e = 
                new iGRequestElemControlToolTipTextEventArgs(rowIndex, colIndex - 1, elemControl, text);
            OnRequestColHdrElemControlToolTipText(e);
            text = e.Text;
        }

        private void DoRequestCellToolTipText(int rowIndex, int colIndex, ref string text)
        {
            iGRequestCellToolTipTextEventArgs e = new iGRequestCellToolTipTextEventArgs(rowIndex, colIndex - 1, text);
            OnRequestCellToolTipText(e);
            text = e.Text;
        }

        private void DoRequestColHdrToolTipText(int rowIndex, int colIndex, iGColHdrKind kind, ref string text)
        {
            iGRequestColHdrToolTipTextEventArgs e = new iGRequestColHdrToolTipTextEventArgs(rowIndex, colIndex - 1, kind, text);
            OnRequestColHdrToolTipText(e);
            text = e.Text;
        }

        private void DoCellDynamicContents(int rowIndex, int colIndex, ref string text, ref int imageIndex)
        {
            iGCellDynamicContentsEventArgs e = new iGCellDynamicContentsEventArgs(rowIndex, colIndex - 1, text, imageIndex);
            OnCellDynamicContents(e);
            text = e.Text;
            imageIndex = e.ImageIndex;
        }

        /// <summary>
        /// Only the button's vertical position is read back; the heights and the place rectangle
        /// are input only.
        /// </summary>
        private void DoAdjustTreeButtonLocation(ref int buttonY, int buttonHeight, int placeY, int placeHeight)
        {
            iGAdjustTreeButtonLocationEventArgs e = new iGAdjustTreeButtonLocationEventArgs(buttonY, buttonHeight,
                placeY, placeHeight);
            OnAdjustTreeButtonLocation(e);
            buttonY = e.ButtonY;
        }

        #region On ... Events

        protected virtual void OnRequestCellElemControlToolTipText(iGRequestElemControlToolTipTextEventArgs e)
        {
            if (this.fs != null)
                fs(this, e);
        }

        protected virtual void OnRequestColHdrElemControlToolTipText(iGRequestElemControlToolTipTextEventArgs e)
        {
            if (this.ft != null)
                ft(this, e);
        }

        protected virtual void OnRequestCellToolTipText(iGRequestCellToolTipTextEventArgs e)
        {
            if (this.fq != null)
                fq(this, e);
        }

        protected virtual void OnRequestColHdrToolTipText(iGRequestColHdrToolTipTextEventArgs e)
        {
            if (this.fr != null)
                fr(this, e);
        }

        protected virtual void OnCellDynamicContents(iGCellDynamicContentsEventArgs e)
        {
            if (this.fn != null)
                fn(this, e);
        }

        protected virtual void OnAdjustTreeButtonLocation(iGAdjustTreeButtonLocationEventArgs e)
        {
            if (this.AdjustTreeButtonLocation != null)
                AdjustTreeButtonLocation(this, e);
        }

        protected virtual void OnColsAdded(iGColSetChangeEventArgs e)
        {
            if (this.gi != null)
                gi(this, e);
        }

        protected virtual void OnColsRemoving(iGColSetChangeEventArgs e)
        {
            if (this.gj != null)
        	    gj(this, e);
        }

        protected virtual void OnColsRemoved(iGColSetChangeEventArgs e)
        {
            if (this.gk != null)
                gk(this, e);
        }

        protected virtual void OnRowsAdded(iGRowSetChangeEventArgs e)
        {
            if (this.RowsAdded != null)
                RowsAdded(this, e);
        }

        protected virtual void OnRowsRemoving(iGRowSetChangeEventArgs e)
        {
            if (this.RowsRemoving != null)
        	    RowsRemoving(this, e);
        }

        protected virtual void OnRowsRemoved(iGRowSetChangeEventArgs e)
        {
            if (this.RowsRemoved != null)
                RowsRemoved(this, e);
        }

        protected virtual void OnRowVisibleChanged(iGRowVisibleChangedEventArgs e)
        {
            if (this.RowVisibleChanged != null)
                RowVisibleChanged(this, e);
        }
        #endregion On ... Events
        #endregion OnRequestTooltipText...
        
        #endregion Private Methods

        #region Public Properties

        [DefaultValue(true)]
        [Description("Specifies whether to scroll the grid automatically in the horizontal direction to fully display the current cell.")]
        [Category("Behavior")]
        public bool EnsureVisibleAutoHScroll
        {
            get
            {
                return fEnsureVisibleAutoHScroll;
            }

            set 
            {
                fEnsureVisibleAutoHScroll = value;
            }
        }

        [DefaultValue(true)]
        [Description("Specifies whether to scroll the grid automatically in the vertical direction to fully display the current cell.")]
        [Category("Behavior")]
        public bool EnsureVisibleAutoVScroll
        {
            get
            {
                return fEnsureVisibleAutoVScroll;
            }

            set
            {
                fEnsureVisibleAutoVScroll = value;
            }
        }

        /// <summary>
        /// Gets or sets the custom character used to mask characters of a password.
        /// </summary>
        [Description("Gets or sets the custom character used to mask characters of a password.")]
        [DefaultValue('\0')]
        [Category("Behavior")]
        public char PasswordChar
        {
            get
            {
                return fPasswordChar;
            }

            set
            {
                // Skips recomputing the effective mask character and repainting when the value
                // does not change.
                if (fPasswordChar == value)
                    return;

                fPasswordChar = value;
                SetPasswordCharEffective();
                if (fRedraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Exposes the set of the grid lines’ properties.
        /// </summary>
        [Description("Exposes the set of the grid lines’ properties.")]
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
        public iGGridLines GridLines
        {
            get
            {
                // Created on first access, so the getter never returns null.
                if (fGridLines == null)
                    fGridLines = new iGGridLines(this);
                return fGridLines;
            }
        }

        /// <summary>
        /// Gets the layout object of the grid.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public iGLayout LayoutObject
        {
            get
            {
                return fLayout;
            }
        }

        #endregion Public Properties
    }
}
