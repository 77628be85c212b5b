/*
 * Paints the grid's cell area and its row-header strip into a Graphics for one rectangle, clipped
 * to the invalidated region. DrawCellsAndRowHdrs builds every grid-line pen once and then walks
 * the visible rows, going from the frozen rows to the first on-screen scrolled row. For each row
 * it draws the cells column by column: level and tree areas, row text, selection and drag
 * overlays, grid lines and the row-mode focus rectangle. It then draws the row header. If the rows
 * stop short of the bottom and extended grid lines are on, it fills the rest with extended lines
 * and empty headers. The GDI+ clip and the native HDC clip are changed together and restored at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace EvteRio.Windows.iGridLib
{
  using Color = System.Drawing.Color;

  /// <summary>
  /// Represents the iGrid grid control. Allows you to display and edit tabular data.
  /// </summary>
  public partial class iGrid : Control, ISupportInitialize
  {
    /// <summary>
    /// The x, y, width and height arguments cover both the row header and the cells. When
    /// rightToLeft is set, the whole layout is mirrored: the header sits on the right and columns
    /// advance leftwards.
    /// </summary>
    private void DrawCellsAndRowHdrs(Graphics g, int x, int y, int width, int height, Rectangle clipRectangle, bool rightToLeft)
    {
      // Nothing is drawn for an empty area or one that the invalidated clipRectangle does not
      // touch.
      if (width <= 0 || height <= 0 || !clipRectangle.IntersectsWith(new Rectangle(x, y, width, height)))
        return;

      // With no rows, only the extended grid lines could appear below them, so the default extend
      // mode leaves nothing to paint.
      if (fRowCount == 0 && fExtendGridLinesMode == iGExtendGridLinesMode.Default)
        return;

      IiGControlPaint controlPaint = fCellControlPaintStyle.ControlPaint;
      // int.MaxValue means "not searched yet" for the selection cursors. A negative value holds
      // the complement of the position where the last search stopped.
      int selectedCellsIndex = int.MaxValue;
      int selectedRowsIndex = int.MaxValue;
      bool isSelectedCell = false;
      bool isSelectedRow = false;

      int cellColOrder1, cellColOrder2;
      // cellColOrder1 and cellColOrder2 bound, by column order, the columns that take part in
      // row-mode selection, the focus rectangle and the selected-row highlight.
      GetSelectableColsInRowMode(out cellColOrder1, out cellColOrder2);

      bool isMousePressedSelection = IsMousePressedSelection();

      int minConstRowIndex = 0, maxConstRowIndex = 0, minConstColOrder = 0, maxConstColOrder = 0;
      Brush brush = null;

      if (isMousePressedSelection)
      {
        // While the mouse drags a selection, the Tag holds the drag end. The rectangle between it
        // and the anchor row and column becomes the ordered min/max range that gets the
        // translucent overlay.
        iGSelectCellsData data = (iGSelectCellsData)fMouseData.Tag;
        GetMinMax(data.EndRowIndex, fMouseData.RowIndex, out minConstRowIndex, out maxConstRowIndex);
        GetMinMax(data.EndColOrder, fMouseData.ColOrder, out minConstColOrder, out maxConstColOrder);

        Color selBackColor;
        if (fRowMode)
        {
          if (fSelRowsBackColor.IsEmpty)
            selBackColor = SelCellsBackColor;
          else
            selBackColor = fSelRowsBackColor;
        }
        else
          selBackColor = SelCellsBackColor;
        // Alpha 50 of 255 keeps the drag overlay translucent, so the cell contents painted earlier
        // remain visible beneath it.
        selBackColor = Color.FromArgb(50, selBackColor.R, selBackColor.G, selBackColor.B);

        brush = new SolidBrush(selBackColor);
      }

      bool isCurCellInConstColsRange = false;
      Pen VPenTreeLevel;
      bool drawVTreeLevelBgPen;
      int VTreeLevelBgOffset, VTreeLevelPenOffset;
      // Each call turns a line style into a draw flag, a pen and two pixel offsets. The flag is
      // true for vertical lines. The offsets shift a line inside its cell and lengthen its end,
      // and they are used consistently in every DrawLine below.
      GetGridLineStyleParams(fVGridLinesStyle, true, false, out drawVTreeLevelBgPen,
        out VPenTreeLevel, out VTreeLevelBgOffset, out VTreeLevelPenOffset);

      Pen VPenLastCol;
      bool drawVLastColBgPen;
      int VLastColBgOffset, VLastColPenOffset;
      GetGridLineStyleParams(fVLastColGridLineStyle, true, false,
        out drawVLastColBgPen, out VPenLastCol, out VLastColBgOffset, out VLastColPenOffset);

      Pen HPenCell;
      bool drawHCellBgPen;
      int HCellBgOffset, HCellPenOffset;
      GetGridLineStyleParams(fHGridLinesStyle, false, false, out drawHCellBgPen,
        out HPenCell, out HCellBgOffset, out HCellPenOffset);

      Pen HPenLastRow;
      bool drawHLastRowBgPen;
      int HLastRowBgOffset, HLastRowPenOffset;
      GetGridLineStyleParams(fHLastRowGridLineStyle, false, false, out drawHLastRowBgPen,
        out HPenLastRow, out HLastRowBgOffset, out HLastRowPenOffset);

      Pen HPenGroupRow;
      bool drawHGroupRowBgPen;
      int HGroupRowBgOffset, HGroupRowPenOffset;
      GetGridLineStyleParams(fGroupRowsGridLinesStyle, false, false, out drawHGroupRowBgPen,
        out HPenGroupRow, out HGroupRowBgOffset, out HGroupRowPenOffset);

      Pen VPenFrCols;
      bool drawVFrColsBgPen;
      int VFrColsBgOffset, VFrColsPenOffset;
      GetGridLineStyleParams(fFrColsSeparatingLineStyle, true, false, out drawVFrColsBgPen,
        out VPenFrCols, out VFrColsBgOffset, out VFrColsPenOffset);

      Pen HPenFrRows;
      bool drawHFrRowsBgPen;
      int HFrRowsBgOffset, HFrRowsPenOffset;
      GetGridLineStyleParams(fFrRowsSeparatingLineStyle, false, false, out drawHFrRowsBgPen,
        out HPenFrRows, out HFrRowsBgOffset, out HFrRowsPenOffset);

      Pen HPenExtended;
      bool drawHExtendedBgPen;
      int HExtendedBgOffset, HExtendedPenOffset;
      GetGridLineStyleParams(fHExtendedGridLineStyle, false, false, out drawHExtendedBgPen,
        out HPenExtended, out HExtendedBgOffset, out HExtendedPenOffset);

      Pen VPenExtended;
      bool drawVExtendedBgPen;
      int VExtendedBgOffset, VExtendedPenOffset;
      GetGridLineStyleParams(fVExtendedGridLineStyle, true, false, out drawVExtendedBgPen,
        out VPenExtended, out VExtendedBgOffset, out VExtendedPenOffset);

      int left;
      // Example with x=0, width=500 and a header width of 40: left to right puts the header at 0
      // and the cells at 40; right to left puts the header at 460 and the cells at 0.
      int rowHdrWidth = fRowHeader.GetWidth();
      int rowHdrX = rightToLeft ? (x + width - rowHdrWidth) : x;
      if (rightToLeft)
        left = x;
      else
        left = x + rowHdrWidth;

      int cellsY = y;
      int cellsWidth = width - rowHdrWidth;
      int cellsHeight = height;
      // bottom and right are inclusive pixel coordinates of the last row and column of the cell
      // area.
      int bottom = cellsY + cellsHeight - 1;
      int right = left + cellsWidth - 1;

      // saveClip restores the caller's clip at the end. saveClip2 is the clip narrowed to this
      // area; it is re-applied after every row because frozen-column clipping changes the clip
      // inside the column loop.
      Region saveClip = g.Clip;
      // Restricts drawing to cellsWidth and cellsHeight.
      g.SetClip(new Rectangle(x, y, width, height), CombineMode.Intersect);
      Region saveClip2 = g.Clip;

      // Two native regions mirror the GDI+ clip at device-context level. GetClipRgn returns 1 only
      // when the DC has a clip region, so the flags record whether a region must be reselected or
      // the clip cleared with a null handle.
      IntPtr hrgnSavedDrawingRegion = iGNativeMethods.CreateRectRgn(0, 0, 0, 0);
      IntPtr hrgnCurClip = iGNativeMethods.CreateRectRgn(0, 0, 0, 0);
      IntPtr hdc = g.GetHdc();
      bool LBisSavedDrawingRegion = (iGNativeMethods.GetClipRgn(hdc, hrgnSavedDrawingRegion) == 1);
      // IntersectClipRect takes exclusive right and bottom edges, so x + width and y + height
      // bound exactly the same pixels as the GDI+ rectangle.
      iGNativeMethods.IntersectClipRect(hdc, x, y, x + width, y + height);
      bool LBExistDraws = (iGNativeMethods.GetClipRgn(hdc, hrgnCurClip) == 1);
      g.ReleaseHdc(hdc);

      // curCellDrawX and curCellDrawWidth accumulate the row-mode focus rectangle across its
      // columns. int.MinValue marks that no column of the current row has contributed yet.
      int curCellDrawX = int.MinValue;
      int curCellDrawWidth = 0;
      bool curCellDrawNotInFrozenCols = false;
      // Stays true until the first scrolled (non-frozen) row is reached. That row needs the
      // one-time setup for clipping, ancestor level brushes, tree branches and odd/even parity.
      bool generalPaintTreeLevel = true;
      int lastFrozenColOrder = GetLastVisibleFrozenColOrder();
      int lastFrozenRowIndex = GetLastVisibleFrozenRowIndex();
      int groupedColCount = GetGroupObjectColCount();
      int groupLevel = groupedColCount;
      int nextLevel = 0;
      // Holds one brush slot per grouping level. A filled slot means that level paints a level
      // area down the left edge (right edge in RTL) of the rows beneath it.
      SolidBrush[] levelBrush = new SolidBrush[groupedColCount];
      int groupCellColIndex = GetGroupCellColIndex();
      bool levelAreaScrollableNoTreeCol = IsLevelAreaScrollableNoTreeCol();
      Size treeButtonSize;
      // A custom painter supplies the tree-button size only when it declares TreeButton support;
      // otherwise the cell control-paint style decides.
      if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.TreeButton) == iGControlPaintFunctions.TreeButton)
        treeButtonSize = fCustomControlPaint.GetTreeButtonSize();
      else
        treeButtonSize = controlPaint.GetTreeButtonSize();
      int treeButtonAreaWidth = GetTreeButtonAreaWidth(treeButtonSize);
      bool groupContentScrollable = IsGroupRowContentScrollable();
      int lastLevelAreaLevel = -1;

      int rowTextEndColOrder = GetRowTextEndVisibleColOrder();
      bool rowTextVisible = IsRowTextVisible();
      bool isenabled = Enabled;
      int vscrollBarWidth = GetVScrollBarWidth();
      bool drawAsFocused = GetDrawAsFocusedState();
      List<iGTreeBranchState> treeBranchStateList = null;

      int rowY = cellsY;
      int colX;
      int nextRIndex = 0;
      bool odd = false;
      // The loop starts at -1 so the inner search can find the first visible row and its level
      // before anything is drawn; row -1 itself only runs that search. Each pass then jumps
      // straight to the next visible row.
      for (int rIndex = -1; rIndex < fRowCount; rIndex = nextRIndex)
      {
        // The current row's level was computed as nextLevel by the previous pass's look-ahead
        // search.
        int level = nextLevel;
        iGRowNavigator rowNavigator;
        iGPage page;
        iGRowData rowData;
        bool isAutoGroupRow, isGroupRow;

        if (rIndex >= 0)
        {
          rowNavigator = fRowsMap[rIndex];
          page = fPages[rowNavigator.PageIndex];
          rowData = page.GetRowData(rowNavigator.RowIndex);

          isAutoGroupRow = rowData.Type == iGRowType.AutoGroupRow;
          isGroupRow = isAutoGroupRow || rowData.Type == iGRowType.ManualGroupRow;
        }
        else
        {
          // These placeholders exist only so the locals are assigned for the pseudo row -1, which
          // is never drawn.
          rowNavigator = new iGRowNavigator(-1, -1);
          page = null;
          rowData = new iGRowData();

          isAutoGroupRow = false;
          isGroupRow = false;
        }

        // This finds the next visible row. When the search reaches fFrozenRowCount, it jumps to
        // fFirstVisibleOnScreenRowIndex, skipping rows scrolled off the top. Example: with two
        // frozen rows and the first on-screen row 10, row 1 is followed by row 10, or later if 10
        // is hidden.
        for (nextRIndex = rIndex + 1; ; nextRIndex++)
        {
          if (nextRIndex >= fRowCount)
          {
            nextLevel = 0;
            break;
          }

          if (nextRIndex == fFrozenRowCount)
            nextRIndex = fFirstVisibleOnScreenRowIndex;

          iGRowNavigator nextR = fRowsMap[nextRIndex];
          iGRowData nextRowData = fPages[nextR.PageIndex].GetRowData(nextR.RowIndex);

          if (IsRowVisible(nextRowData.Visible, nextRowData.ParentExpanded))
          {
            // Frozen rows take no part in level indentation, so a frozen next row reports level 0.
            if (nextRIndex >= fFrozenRowCount)
              nextLevel = nextRowData.Level;
            else
              nextLevel = 0;

            break;
          }
        }

        if (rIndex >= 0)
        {
          if (isGroupRow)
            fIsOneOfTheGroupRowsVisible = true;

          // Slots at this level and deeper belong to the previous sibling's subtree, so they are
          // cleared before this row's own brushes are set.
          for (int i = level; i < levelBrush.Length; i++)
            levelBrush[i] = null;

          if (isAutoGroupRow)
          {
            // An auto group row owns the level area at its own level. lastLevelAreaLevel records
            // the deepest level that currently has one.
            SetLevelBrush(rIndex, groupCellColIndex, level, ref levelBrush);
            lastLevelAreaLevel = level;
          }
          else
          {
            // For an ordinary row at or above the last level-area depth, the code searches upward
            // for the nearest level that still has a brush. If none is found, the result is -1.
            if (lastLevelAreaLevel >= level)
            {
              lastLevelAreaLevel = level - 1;
              for (; lastLevelAreaLevel >= 0; lastLevelAreaLevel--)
              {
                if (levelBrush[lastLevelAreaLevel] != null)
                  break;
              }
            }
          }

          // These steps run once, at the first scrolled row. The clip is narrowed to start at this
          // row's top so scrolled rows cannot paint over frozen ones. Level brushes and tree
          // branch state are rebuilt for ancestors that may be scrolled out of view.
          if (generalPaintTreeLevel && rIndex >= fFrozenRowCount)
          {
            if (rowY > cellsY)
            {
              g.SetClip(new Rectangle(x, rowY, width, (y + height) - rowY), CombineMode.Intersect);
              saveClip2 = g.Clip;
              hdc = g.GetHdc();
              iGNativeMethods.IntersectClipRect(hdc, x, rowY, x + width, y + height);
              LBExistDraws = (iGNativeMethods.GetClipRgn(hdc, hrgnCurClip) == 1);
              g.ReleaseHdc(hdc);
            }

            FillLevelAreaBrushes(rIndex, isAutoGroupRow, level, ref levelBrush, ref lastLevelAreaLevel);

            if (fTreeLinesVisible)
            {
              treeBranchStateList = new List<iGTreeBranchState>();
              FillTreeBranchData(treeBranchStateList, rIndex, true, null);
            }

            // Moving rowY up by the first row's scrolled-off offset lets that row start above the
            // clip edge set just before, so only its lower part shows.
            rowY -= fFirstVisibleOnScreenRowY;
            // Parity continues from the visible rows above the screen, so alternating row colours
            // do not flip while scrolling.
            odd = fVisibleRowCountBeforeFirstVisibleOnScreen % 2 == 1;
            generalPaintTreeLevel = false;
          }
          else if (treeBranchStateList != null)
          {
            // After the first scrolled row, branch state is updated incrementally from the
            // previous row rather than rebuilt.
            FillTreeBranchData(treeBranchStateList, rIndex, false, null);
          }

          // In right-to-left layout, colX starts at the right edge of the column area and
          // decreases as columns are laid out.
          int cellsAreaX = GetFirstColX(rightToLeft, left, cellsWidth);
          colX = cellsAreaX;
          int bottomY = rowY + rowData.Height;

          // Rows outside the invalidated band skip all drawing but still advance rowY and parity
          // below.
          if (clipRectangle.Bottom >= rowY && clipRectangle.Top < bottomY)
          {
            // Looping through selected rows?
            if (fSelectedRows != null)
            {
              // The search resumes from where the previous row's search stopped instead of
              // scanning from the start. Example: IndexOf returning -4 makes the next row search
              // from 3. Reaching Count turns into its complement, which means "not selected" for
              // every later row.
              if (selectedRowsIndex < 0)
                selectedRowsIndex = ~selectedRowsIndex;
              if (selectedRowsIndex == int.MaxValue)
                selectedRowsIndex = fSelectedRows.IndexOf(rIndex);
              else if (selectedRowsIndex == fSelectedRows.Count)
                selectedRowsIndex = ~selectedRowsIndex;
              else
                selectedRowsIndex = fSelectedRows.IndexOf(rIndex, selectedRowsIndex);

              //if row is selected
              if (selectedRowsIndex >= 0)
                isSelectedRow = true;
              else
                isSelectedRow = false;
            }

            // In row mode, per-cell selection is unused. The drag overlay covers whole rows inside
            // the dragged row range, excluding group rows.
            if (fRowMode)
            {
              isSelectedCell = false;
              if (isMousePressedSelection)
                isCurCellInConstColsRange = rIndex >= minConstRowIndex && rIndex <= maxConstRowIndex && !isGroupRow;
              else
                isCurCellInConstColsRange = false;
            }
            else if (fSelectedCells != null)
            {
              if (selectedCellsIndex < 0)
                selectedCellsIndex = ~selectedCellsIndex;
              if (selectedCellsIndex == int.MaxValue)
              {
                // Searching for column 0 finds the row's first selected cell. If the row has none
                // in column 0, the insertion point is used when the entry there still belongs to
                // this row; otherwise the index stays negative.
                selectedCellsIndex = fSelectedCells.IndexOf(new iGCellNavigator(rIndex, 0));
                if (selectedCellsIndex < 0 && ~selectedCellsIndex < fSelectedCells.Count
                  && fSelectedCells.GetItem(~selectedCellsIndex).RowIndex == rIndex)
                  selectedCellsIndex = ~selectedCellsIndex;
              }
              else if (selectedCellsIndex != fSelectedCells.Count)
                selectedCellsIndex = fSelectedCells.IndexOfRow(rIndex, selectedCellsIndex);
            }

            int rowTextX = int.MinValue;
            int rowTextWidth = 0;
            int rowTextY = 0;
            int rowTextLineX = int.MinValue;
            int rowTextLineWidth = 0;
            bool treeColDrawn = false;
            bool levelAreaDrawn = false;
            int firstTreeColTruncDist = 0;
            bool firstCol = true;
            bool beforeSelectableCols = true;

            for (int colLoopIndex = 0; colLoopIndex < fColCount; colLoopIndex++)
            {
              int colOrder;
              // A group row has a single cell in the group-cell column, and the loop breaks after
              // that one pass.
              if (isGroupRow)
                colOrder = GetGroupCellColOrder();
              else
                colOrder = SuperColOrderToColOrder(colLoopIndex);
              int colIndex = fColsMap[colOrder];
              iGColData curColData = fColDatas[colIndex];

              bool isTreeCol;
              // Without an explicit tree column, the first column that gets drawn acts as the tree
              // column.
              if (IsTreeColSpecified())
                isTreeCol = IsTreeCol(colIndex);
              else
                isTreeCol = !treeColDrawn;

              iGTreeButtonState fTreeState;
              if (isTreeCol || isGroupRow)
                fTreeState = rowData.TreeButton;
              else
                fTreeState = iGTreeButtonState.Absent;

              if (!fRowMode)
              {
                if (fSelectedCells != null)
                {
                  if (selectedCellsIndex >= 0)
                  {
                    // The per-cell lookup starts at the row's first selected entry found above, so
                    // earlier rows' entries are not rescanned.
                    isSelectedCell = fSelectedCells.IndexOf(new iGCellNavigator(rIndex, colIndex), selectedCellsIndex) >= 0;
                  }
                  else
                    isSelectedCell = false;
                }

                if (isMousePressedSelection)
                  isCurCellInConstColsRange = rIndex >= minConstRowIndex && rIndex <= maxConstRowIndex && colOrder >= minConstColOrder && colOrder <= maxConstColOrder;
                else
                  isCurCellInConstColsRange = false;
              }

              iGDisposition fColDispos;
              if (!isGroupRow)
                fColDispos = GetColDisposition(colOrder, rowTextVisible);
              else
                fColDispos = iGDisposition.Normal;

              bool isBGGridLineHVisible;       // to show or not to show horizontal grid line
              // The returned width is the space the row's horizontal grid line takes, which is
              // subtracted from the cell content. The out flag says whether that line is actually
              // painted.
              int actualHGridLineWidth = GetHGridLineWidthAndVisible(rIndex, lastFrozenRowIndex, isGroupRow, drawHFrRowsBgPen,
                drawHCellBgPen, drawHLastRowBgPen, drawVTreeLevelBgPen, fColDispos == iGDisposition.AboveRowText, out isBGGridLineHVisible);

              bool isBGGridLineVVisible;      // to show or not to show vertical grid line
              int actualVGridLineWidth = GetVGridLineWidthAndVisible(colOrder, lastFrozenColOrder, drawVFrColsBgPen, drawVTreeLevelBgPen,
                drawVLastColBgPen, drawHCellBgPen, fColDispos, isGroupRow, rowTextEndColOrder, out isBGGridLineVVisible);

              // A cell counts as last when it is the last visible column, when it is a group row
              // (one cell spans the row), or when it is row text ending at the last visible
              // column.
              bool isLastCol = colIndex == fLastVisibleColIndex || isGroupRow
                || (fColDispos == iGDisposition.RowText && fColsMap[rowTextEndColOrder] == fLastVisibleColIndex);

              int cellDrawX, cellDrawY, cellDrawWidth, cellDrawHeight;
              // The row-text cell reuses the position gathered from the above-row-text cells. It
              // occupies the band between the normal cell height and the full row height.
              if (fColDispos == iGDisposition.RowText)
              {
                cellDrawX = rowTextX;
                if (rightToLeft) cellDrawX -= rowTextWidth;
                cellDrawY = rowTextY;
                cellDrawWidth = rowTextWidth;
                cellDrawHeight = rowData.Height - rowData.NormalCellHeight;
              }
              else
              {
                // This marks the first above-row-text column at or after the row-text start
                // column; the row text begins at that column's left edge.
                bool text = fColDispos == iGDisposition.AboveRowText && colOrder >= fRowTextStartColNear
                  && rowTextX == int.MinValue;
                int groupLevelIndent = 0;
                bool drawSelectedRow = isSelectedRow && rowData.Selectable && fHighlightSelCells
                    && colOrder >= cellColOrder1 && colOrder <= cellColOrder2;

                if (!isGroupRow)
                {
                  // Crossing into the first scrollable column switches the clip to the scrolling
                  // area and shifts colX by the horizontal scroll offset.
                  if (colOrder == fFrozenColCount)
                  {
                    SetFrozenColClip(g, colX, left, cellsY, cellsWidth, cellsHeight, rightToLeft);
                    colX = GetScrolledX(colX, rightToLeft);
                  }

                  // Auxiliary and hidden columns take no space. Skipping them after the
                  // frozen-boundary check still lets the boundary switch happen on such a column.
                  if (fColDispos == iGDisposition.Auxiliary || !IsColVisible(curColData.Visible, curColData.ShowWhenGrouped, colIndex))
                    continue;

                  // draw level area
                  if (!levelAreaDrawn)
                  {
                    if (isTreeCol)
                    {
                      if (rIndex >= fFrozenRowCount && level > 0)
                      {
                        // The level area under the tree column spans the column plus every
                        // grouping level's indent. It is drawn once per row and only for scrolled
                        // rows below the top level.
                        int groupAreaDrawWidth = curColData.Width + groupLevel * fLevelIndent;
                        int groupAreaDrawX = colX;
                        if (rightToLeft) groupAreaDrawX -= groupAreaDrawWidth;
                        DrawLevelArea(g, rIndex, level, nextLevel, isGroupRow, firstCol, beforeSelectableCols && colOrder >= cellColOrder1, fColDispos == iGDisposition.AboveRowText,
                          text, groupAreaDrawX, groupAreaDrawWidth, rowY, rowData.Height, rowData.NormalCellHeight, rowData.CellStyle,
                          drawSelectedRow, drawAsFocused, levelBrush, lastFrozenRowIndex, drawHFrRowsBgPen, drawHCellBgPen,
                          drawHLastRowBgPen, drawVTreeLevelBgPen, groupContentScrollable, drawHGroupRowBgPen, HPenGroupRow, HGroupRowBgOffset,
                          HGroupRowPenOffset, rightToLeft, treeBranchStateList, odd && !isGroupRow, !odd && !isGroupRow);
                      }
                      levelAreaDrawn = true;
                    }
                  }
                  cellDrawWidth = curColData.Width;
                  if (isTreeCol)
                  {
                    if (rIndex >= fFrozenRowCount)
                    {
                      if (level > 0)
                      {
                        // Example: column width 100, indent 16, two grouping levels. At level 3,
                        // colX moves 48 and the width drops to 84. At level 1, colX moves 16 and
                        // the width grows to 116. Either way the column ends 132 pixels from its
                        // start.
                        if (rightToLeft)
                          colX -= level * fLevelIndent;
                        else
                          colX += level * fLevelIndent;
                      }
                      if (level > groupLevel)
                      {
                        cellDrawWidth -= (level - groupLevel) * fLevelIndent;

                        // tmp is the distance in levels between this row and the nearest level
                        // area. When the indent exceeds the column width, the negative remainder
                        // is kept to shorten the row's horizontal grid line later.
                        int tmp;
                        if (level <= lastLevelAreaLevel)
                          tmp = lastLevelAreaLevel - level;
                        else
                          tmp = level - (lastLevelAreaLevel + 1);

                        if (cellDrawWidth + (tmp * fLevelIndent) < 0)
                          firstTreeColTruncDist = cellDrawWidth + (tmp * fLevelIndent);

                        // draw level area
                        if (level > lastLevelAreaLevel)
                        {
                          // Levels deeper than the last level area have no coloured area of their
                          // own. Their indent joins the line under the row text, clamped at 0 when
                          // the column is narrower than the indent.
                          groupLevelIndent = (level - (lastLevelAreaLevel + 1)) * fLevelIndent;
                          if (cellDrawWidth < 0)
                          {
                            groupLevelIndent += cellDrawWidth;
                            if (groupLevelIndent < 0) groupLevelIndent = 0;
                          }
                        }
                      }
                      else
                        cellDrawWidth += (groupLevel - level) * fLevelIndent;
                    }
                    else
                      cellDrawWidth += groupLevel * fLevelIndent;
                    treeColDrawn = true;
                  }
                }
                else
                {
                  if (level > 0)
                  {
                    int drawLevelAreaX = colX;
                    // A group row's level area covers all visible columns plus the grouping
                    // indent. It scrolls with the columns, or is clipped to the frozen layout when
                    // the level area does not scroll.
                    int levelAreaWidth = fVisibleColsWidthPlusGroupObjectLevelArea;
                    if (levelAreaScrollableNoTreeCol)
                    {
                      drawLevelAreaX = GetScrolledX(drawLevelAreaX, rightToLeft);
                      if (rightToLeft) drawLevelAreaX -= levelAreaWidth;
                    }
                    else
                    {
                      levelAreaWidth = GetGroupRowWidthWhenLevelAreaIsFrozen(drawLevelAreaX, levelAreaWidth, rightToLeft);
                      if (rightToLeft) drawLevelAreaX -= levelAreaWidth;
                      // Non-scrolling group content is trimmed so it ends vscrollBarWidth short of
                      // the far edge. Example: left 40, cellsWidth 460, bar 17 gives a limit of
                      // 483; an area from 40 with width 500 is cut to 443.
                      if (!groupContentScrollable)
                      {
                        if (rightToLeft)
                        {
                          int correct = left + vscrollBarWidth - drawLevelAreaX;
                          if (correct > 0)
                          {
                            drawLevelAreaX = left + vscrollBarWidth;
                            levelAreaWidth -= correct;
                          }
                        }
                        else
                        {
                          int correct = (drawLevelAreaX + levelAreaWidth) - ((left + cellsWidth) - vscrollBarWidth);
                          if (correct > 0) levelAreaWidth -= correct;
                        }
                      }
                    }
                    DrawLevelArea(g, rIndex, level, nextLevel, isGroupRow, true, true, false, false, drawLevelAreaX,
                      levelAreaWidth, rowY, rowData.Height, rowData.NormalCellHeight, rowData.CellStyle, drawSelectedRow, drawAsFocused,
                      levelBrush, lastFrozenRowIndex, drawVFrColsBgPen, drawHCellBgPen, drawHLastRowBgPen, drawVTreeLevelBgPen,
                      groupContentScrollable, drawHGroupRowBgPen, HPenGroupRow, HGroupRowBgOffset,
                      HGroupRowPenOffset, rightToLeft, treeBranchStateList, odd && !isGroupRow, !odd && !isGroupRow);
                  }
                  // The group cell spans the same width, minus the indent of its own level, and
                  // moves right (left in RTL) by that indent.
                  cellDrawWidth = fVisibleColsWidthPlusGroupObjectLevelArea;
                  if (level > 0)
                  {
                    if (rightToLeft)
                    {
                      cellsAreaX -= level * fLevelIndent;
                      colX -= level * fLevelIndent;
                    }
                    else
                    {
                      cellsAreaX += level * fLevelIndent;
                      colX += level * fLevelIndent;
                    }
                    cellDrawWidth -= level * fLevelIndent;
                  }
                  // This applies the scroll offset directly, because group rows never pass through
                  // the frozen-boundary step above.
                  if (levelAreaScrollableNoTreeCol)
                  {
                    if (rightToLeft)
                      colX += fHScrollBar.Value;
                    else
                      colX -= fHScrollBar.Value;
                  }
                  else
                    cellDrawWidth = GetGroupRowWidthWhenLevelAreaIsFrozen(colX, cellDrawWidth, rightToLeft);
                }

                // calculate width when there is no correspondence between current column and current cell
                if (fRowMode && fCurCell.RowIndex == rIndex && colOrder >= cellColOrder1 && colOrder <= cellColOrder2)
                {
                  // levelArea is the indent of levels between this row and the nearest coloured
                  // level area. It becomes part of the focus rectangle only for non-group rows
                  // when indents are colourised or the selectable range has already begun.
                  int levelArea = (level - lastLevelAreaLevel - 1) * fLevelIndent;
                  if (curCellDrawX == int.MinValue)
                  {
                    curCellDrawX = colX;
                    curCellDrawNotInFrozenCols = colOrder >= fFrozenColCount;
                    // row level indent will be drawn if needed
                    if (!isAutoGroupRow && levelArea > 0)
                    {
                      if (isTreeCol && fColorizeRowLevelIndent)
                      {
                        if (rightToLeft)
                          curCellDrawX += levelArea;
                        else
                          curCellDrawX -= levelArea;
                      }
                    }
                  }
                  // row level indent is included in the curCellDrawWidth
                  if (isTreeCol)
                  {
                    if (fColorizeRowLevelIndent || !beforeSelectableCols)
                    {
                      if (!isAutoGroupRow && levelArea > 0)
                        curCellDrawWidth += levelArea;
                    }
                  }
                  curCellDrawWidth += cellDrawWidth;
                }

                if (fColDispos == iGDisposition.AboveRowText)
                {
                  // Cells above the row text use the normal cell height, capped by the row height
                  // for rows shorter than that.
                  if (rowData.NormalCellHeight <= rowData.Height)
                    cellDrawHeight = rowData.NormalCellHeight;
                  else
                    cellDrawHeight = rowData.Height;

                  if (cellDrawWidth > 0)
                    rowTextLineWidth += cellDrawWidth;

                  // The tree column adds only its base width to the row text, unless the text
                  // starts there, so tree indentation does not widen the text band.
                  if (isTreeCol && !text)
                    rowTextWidth += curColData.Width;
                  else if (cellDrawWidth > 0)
                    rowTextWidth += cellDrawWidth;

                  rowTextLineWidth += groupLevelIndent;
                  // The last column's vertical grid line is excluded, so the line under the cells
                  // stops at that border.
                  if (isLastCol)
                    rowTextLineWidth -= actualVGridLineWidth;

                  if (text)
                  {
                    rowTextX = colX;
                    if (cellDrawWidth < 0)
                    {
                      if (rightToLeft)
                        rowTextX -= cellDrawWidth;
                      else
                        rowTextX += cellDrawWidth;
                    }
                    // The row text starts just below the normal-height cells. Its underline starts
                    // groupLevelIndent earlier, toward the row's start side.
                    rowTextY = rowY + cellDrawHeight;

                    if (rightToLeft)
                      rowTextLineX = rowTextX + groupLevelIndent;
                    else
                      rowTextLineX = rowTextX - groupLevelIndent;
                  }
                }
                else
                  cellDrawHeight = rowData.Height;

                // In RTL, colX moves left before the cell so cellDrawX is always the cell's left
                // edge. In LTR, it advances after drawing instead.
                if (rightToLeft)
                  colX -= cellDrawWidth;

                cellDrawX = colX;
                cellDrawY = rowY;
                firstCol = false;
                if (colOrder >= cellColOrder1)
                  beforeSelectableCols = false;
              }

              // Cells outside the invalidated horizontal band are skipped but still advance colX.
              if (clipRectangle.Right > cellDrawX && clipRectangle.X < (cellDrawX + cellDrawWidth))
              {
                // cellTop and cellW are the content height and width once the cell's own grid
                // lines are removed. In RTL the vertical line sits at the left, so content shifts
                // right by its width.
                int cellTop = cellDrawHeight - actualHGridLineWidth;
                int cellW = cellDrawWidth - actualVGridLineWidth;
                int cellX = cellDrawX;
                if (rightToLeft) cellX += actualVGridLineWidth;
                iGCellData cellData = page.GetCellData(rowNavigator.RowIndex, colIndex);
                // This flag is true only when the control is enabled and the cell, row and column
                // style chain reports the cell enabled. When false, the cell is painted as
                // Disabled.
                bool isProtected = isenabled && GetCellEnabled(cellData.Style, rowData.CellStyle, curColData.CellStyle);
                bool isReadOnly = fReadOnly || GetCellReadOnly(cellData.Style, rowData.CellStyle, curColData.CellStyle);
                iGControlState textCellState;
                if (!isProtected)
                  textCellState = iGControlState.Disabled;
                else if (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Cells
                  && fMouseData.RowIndex == rIndex && fMouseData.ColOrder == colOrder)
                {
                  // The cell under the mouse takes the mouse state, with two changes. A press by a
                  // button other than left shows as Hot. Hot falls back to Normal when hot
                  // tracking is off or a cell drop-down is open.
                  textCellState = fMouseData.State;
                  if (fMouseData.State == iGControlState.Pressed && fMouseData.Button != MouseButtons.Left)
                    textCellState = iGControlState.Hot;
                  if ((!fHotTracking || IsCellDropDownActive()) && textCellState == iGControlState.Hot)
                    textCellState = iGControlState.Normal;
                }
                else
                  textCellState = iGControlState.Normal;
                bool isCurCell = rIndex == fCurCell.RowIndex && colIndex == fCurCell.ColIndex;
                bool isCellInTextEdit = IsCellInTextEdit(rIndex, colIndex);
                // In row mode, the current-cell look appears only on group rows or when row mode
                // is set to keep a current cell. It is never shown while the cell is in text edit.
                bool fCurCellDrawn = isCurCell && drawAsFocused != false && !isCellInTextEdit
                  && (!fRowMode || rowData.Type == iGRowType.AutoGroupRow || rowData.Type == iGRowType.ManualGroupRow || fRowModeHasCurCell);

                bool selectable;
                if (fRowMode)
                  selectable = false;
                else
                  selectable = GetCellSelectable(cellData.Style, rowData.CellStyle, curColData.CellStyle) && curColData.IncludeInSelect;

                // Because && binds tighter than ||, row-text cells and group rows count as
                // selection-enabled regardless of the selectable column range.
                bool isColSelEnabled = rowData.Selectable && colOrder >= cellColOrder1 && colOrder <= cellColOrder2
                  || fColDispos == iGDisposition.RowText || isGroupRow;

                // Selection colours are dropped while a cell is being text-edited, so the editor's
                // own look shows.
                bool isSelectedCellDrawn = isSelectedCell && selectable != false && fHighlightSelCells && !isCellInTextEdit;
                bool isSelectedRowDrawn = isSelectedRow && isColSelEnabled != false && fHighlightSelCells && !isCellInTextEdit;

                bool thisCellSelectedIsCellSelected;
                // The drag overlay only paints cells that could actually become selected: enabled
                // columns in row mode, selectable cells otherwise.
                if (fRowMode)
                  thisCellSelectedIsCellSelected = !isColSelEnabled ? false : isCurCellInConstColsRange;
                else
                  thisCellSelectedIsCellSelected = !selectable ? false : isCurCellInConstColsRange;

                int treeX;
                int treeCellDrawWidth;
                if (isGroupRow)
                {
                  if (rightToLeft)
                  {
                    // For a group row whose level area scrolls but whose text stays put, the
                    // content rectangle is recomputed from the unscrolled cells start. It is then
                    // trimmed at the scroll-bar edge like the level area.
                    if (levelAreaScrollableNoTreeCol && !fScrollGroupRows && !fTreeLinesVisible)
                    {
                      treeCellDrawWidth = GetGroupRowWidthWhenLevelAreaIsFrozen(cellsAreaX, cellDrawWidth, rightToLeft)
                      - actualVGridLineWidth;
                      treeX = cellsAreaX - treeCellDrawWidth;
                    }
                    else
                    {
                      treeX = cellX;
                      treeCellDrawWidth = cellW;
                    }

                    if (!groupContentScrollable)
                    {
                      int correct = left + vscrollBarWidth - treeX;
                      if (correct > 0)
                      {
                        treeX = left + vscrollBarWidth;
                        treeCellDrawWidth -= correct;
                      }
                    }
                  }
                  else
                  {
                    if (levelAreaScrollableNoTreeCol && !fScrollGroupRows && !fTreeLinesVisible)
                    {
                      treeX = cellsAreaX;
                      treeCellDrawWidth = GetGroupRowWidthWhenLevelAreaIsFrozen(cellsAreaX, cellDrawWidth, rightToLeft)
                      - actualVGridLineWidth;
                    }
                    else
                    {
                      treeX = cellX;
                      treeCellDrawWidth = cellW;
                    }

                    if (!groupContentScrollable)
                    {
                      int correct = (treeX + treeCellDrawWidth) - ((left + cellsWidth) - vscrollBarWidth);
                      if (correct > 0)
                        treeCellDrawWidth -= correct;
                    }
                  }
                }
                else
                {
                  treeX = cellX;
                  treeCellDrawWidth = cellW;
                }

                int cellBgX, cellBgWidth;
                // When a grid line has width but is not painted, the background also covers the
                // line's space, so no gap appears.
                if (actualVGridLineWidth > 0 && !isBGGridLineVVisible)
                {
                  cellBgX = cellDrawX;
                  cellBgWidth = cellDrawWidth;
                }
                else
                {
                  cellBgX = cellX;
                  cellBgWidth = cellW;
                }

                int cellBgHeight;
                if (actualHGridLineWidth > 0 && !isBGGridLineHVisible)
                  cellBgHeight = cellDrawHeight;
                else
                  cellBgHeight = cellTop;

                Color cellBackColor, cellForeColor;
                Font cellFont;
                // The odd and even flags go only to non-group rows, so group rows never take
                // alternating colours.
                GetCellFormattingNoSelected(rIndex, colIndex, false, cellData.Style, rowData.CellStyle,
                  curColData.CellStyle, textCellState, odd && !isGroupRow, !odd && !isGroupRow, isSelectedCellDrawn, isSelectedRowDrawn,
                  out cellBackColor, out cellForeColor, out cellFont);

                AdjustCellForeColorWithSelColors(ref cellForeColor, fCurCellDrawn, isSelectedCellDrawn, isSelectedRowDrawn, isProtected, drawAsFocused);

                iGTreeBranchState branchState;
                if (isGroupRow && IsTreeColSpecified())
                  branchState = iGTreeBranchState.None;
                else
                  branchState = treeBranchStateList == null ? iGTreeBranchState.None : treeBranchStateList[level];

                DoDrawCellContents(g, rIndex, colIndex, false, controlPaint, treeX, cellDrawY, treeCellDrawWidth, cellTop, cellBgX, cellBgWidth,
                  cellBgHeight, rightToLeft, true, cellData.Value, cellData.AuxValue, cellData.ImageIndex, cellData.Style, rowData.CellStyle,
                  curColData.CellStyle, isCurCell, fCurCellDrawn, isSelectedCellDrawn, isSelectedRowDrawn, textCellState, textCellState, isReadOnly,
                  GetCellSingleClickEdit(cellData.Style, rowData.CellStyle, curColData.CellStyle), drawAsFocused, rowData.Type, fTreeState, rowData.Expanded,
                  treeButtonSize, treeButtonAreaWidth, branchState, true, true, false, cellBackColor, cellForeColor, cellFont, iGSortOrder.None, -1, false, false, false);

                // draw the level area under the group row when it is not custom drawn
                if (isAutoGroupRow && nextLevel > level)
                {
                  // An auto group row with children extends its level brush over the strip below
                  // its background, down to the cell's bottom edge. This joins the level area of
                  // the rows below and is skipped when the background is custom drawn.
                  iGCustomDrawFlags flags = GetCellCustomDrawFlags(cellData.Style, rowData.CellStyle, curColData.CellStyle);

                  if ((flags & iGCustomDrawFlags.Background) == 0)
                  {
                    // Example: an indent of 16 with a 1-pixel line gives a strip of 15. The strip
                    // is capped by the cell's content width and sits at the cell's leading edge.
                    int levelAreaWidth = fLevelIndent - actualHGridLineWidth;
                    if (levelAreaWidth > cellDrawWidth - actualVGridLineWidth)
                      levelAreaWidth = cellDrawWidth - actualVGridLineWidth;

                    if (levelAreaWidth > 0)
                    {
                      if (rightToLeft)
                      {
                        if (levelBrush.Length > level && levelBrush[level] != null)
                          g.FillRectangle(levelBrush[level], cellDrawX + cellDrawWidth - levelAreaWidth, cellDrawY + cellBgHeight,
                            levelAreaWidth, cellDrawHeight - cellBgHeight);
                      }
                      else
                      {
                        if (levelBrush.Length > level && levelBrush[level] != null)
                          g.FillRectangle(levelBrush[level], cellDrawX, cellDrawY + cellBgHeight, levelAreaWidth, cellDrawHeight - cellBgHeight);
                      }
                    }
                  }
                }

                // paint the cells being selected with the mouse
                if (cellTop > 0 && cellW > 0)
                {
                  // The translucent drag overlay is drawn after the contents and only when the
                  // cell has a positive content size.
                  if (thisCellSelectedIsCellSelected)
                  {
                    g.FillRectangle(brush, cellBgX, cellDrawY, cellBgWidth, cellBgHeight);
                  }
                }

                // vertical grid line
                if (isBGGridLineVVisible && cellTop > 0)
                {
                  // The vertical line is drawn at the cell's trailing edge: its right edge in LTR,
                  // or the content start in RTL where the line occupies the left gap.
                  int x2;
                  if (rightToLeft)
                    x2 = cellX;
                  else
                    x2 = cellDrawX + cellDrawWidth;

                  if (isLastCol)
                  {
                    // The last column's line runs the full cell height. Other columns stop at the
                    // background bottom, so horizontal lines can join them.
                    int y2 = cellDrawY + cellDrawHeight;
                    if (drawVLastColBgPen)
                    {
                      x2 -= VLastColBgOffset;
                      // For a zero-height line, the start moves one pixel up so the line still has
                      // two distinct endpoints.
                      if (y2 == cellDrawY)
                        g.DrawLine(VPenLastCol, x2, cellDrawY - 1, x2, y2 + VLastColPenOffset);
                      else
                        g.DrawLine(VPenLastCol, x2, cellDrawY, x2, y2 + VLastColPenOffset);
                    }
                  }
                  else
                  {
                    int y2 = cellDrawY + cellBgHeight;
                    // The last frozen column takes the frozen-columns separator pen. Every other
                    // column takes the regular vertical pen.
                    if (colOrder == lastFrozenColOrder && drawVFrColsBgPen != false)
                    {
                      x2 -= VFrColsBgOffset;
                      if (y2 == cellDrawY)
                        g.DrawLine(VPenFrCols, x2, cellDrawY - 1, x2, y2 + VFrColsPenOffset);
                      else
                        g.DrawLine(VPenFrCols, x2, cellDrawY, x2, y2 + VFrColsPenOffset);
                    }
                    else if (drawVTreeLevelBgPen)
                    {
                      x2 -= VTreeLevelBgOffset;
                      if (y2 == cellDrawY)
                        g.DrawLine(VPenTreeLevel, x2, cellDrawY - 1, x2, y2 + VTreeLevelPenOffset);
                      else
                        g.DrawLine(VPenTreeLevel, x2, cellDrawY, x2, y2 + VTreeLevelPenOffset);
                    }
                  }
                }
              }

              if (fColDispos != iGDisposition.RowText && fColDispos != iGDisposition.Auxiliary)
              {
                // Row-text and auxiliary cells do not take up a column slot, so only other cells
                // move colX. Columns beyond the visible edge stop the loop unless row text is
                // visible, because the row text needs every column to compute its extent.
                if (rightToLeft)
                {
                  if (colX <= left && !rowTextVisible)
                    break;
                }
                else
                {
                  colX += cellDrawWidth;
                  if (colX > right && !rowTextVisible)
                    break;
                }
              }

              if (isGroupRow)
                break;
            }

            // horizontal grid line below the cells above the row text
            if (drawVTreeLevelBgPen)
            {
              // The line under the above-row-text cells is drawn only when the row is taller than
              // its normal cells and some width was collected. It starts at the row-text line
              // start found above.
              if (drawHCellBgPen)
              {
                if (rowTextVisible && rowTextLineX > int.MinValue && rowTextLineWidth > 0
                    && rowData.NormalCellHeight < rowData.Height)
                {
                  if (rightToLeft)
                    g.DrawLine(HPenCell, rowTextLineX - rowTextLineWidth, rowTextY - HCellBgOffset, rowTextLineX + HCellPenOffset, rowTextY - HCellBgOffset);
                  else
                    g.DrawLine(HPenCell, rowTextLineX, rowTextY - HCellBgOffset, rowTextLineX + rowTextLineWidth + HCellPenOffset, rowTextY - HCellBgOffset);
                }
              }
            }

            int truncCellX = 0;
            if (rIndex >= fFrozenRowCount)
            {
              // For scrolled rows, this counts the coloured level areas the horizontal grid line
              // must not cross. Example: a normal row at level 2 with lastLevelAreaLevel 1 and
              // indent 16 gives 32. A next row at level 1 caps it at 16.
              int rule;
              if (isAutoGroupRow)
                rule = level + 1;
              else if (level <= lastLevelAreaLevel)
                rule = level;
              else
                rule = lastLevelAreaLevel + 1;
              truncCellX = rule * fLevelIndent;
              if (isAutoGroupRow)
                truncCellX -= fGroupRowsGridLinesStyle.Width;
              truncCellX += firstTreeColTruncDist;
              if (nextLevel * fLevelIndent <= truncCellX)
                truncCellX = nextLevel * fLevelIndent;
            }

            // endOfLineX is the far edge of the cell area. leftX is where the column loop stopped;
            // the gap between them receives the extended horizontal line.
            int endOfLineX;
            int leftX = colX;
            if (rightToLeft)
              endOfLineX = left;
            else
              endOfLineX = right + 1;

            // First pass, still inside the scrolling clip: the row's bottom line across the
            // scrolling columns, starting at the frozen width minus the scroll offset. Without
            // frozen columns, the level-area indent is skipped instead.
            if (!isGroupRow || levelAreaScrollableNoTreeCol)
            {
              // horizontal grid
              if (drawHCellBgPen || drawHFrRowsBgPen || drawHLastRowBgPen || drawHGroupRowBgPen)
              {
                int fromX, rightX, from2X, to2X;
                if (rightToLeft)
                {
                  rightX = right + 1 - fFrozenColsWidth + fHScrollBar.Value;
                  if (fFrozenColsWidth == 0) rightX -= truncCellX;
                  fromX = leftX;
                  from2X = endOfLineX;
                  to2X = fromX;
                  if (drawVLastColBgPen) fromX += fVLastColGridLineStyle.Width;
                }
                else
                {
                  fromX = left + fFrozenColsWidth - fHScrollBar.Value;
                  if (fFrozenColsWidth == 0) fromX += truncCellX;
                  rightX = leftX;
                  from2X = rightX;
                  to2X = endOfLineX;
                  if (drawVLastColBgPen) rightX -= fVLastColGridLineStyle.Width;
                }

                bool lineDrawn = true;

                // Pen priority is: last visible row, last frozen row, group row, ordinary cell.
                // lineDrawn stays false when no pen is drawn, which also suppresses the extended
                // line.
                if (rIndex == fLastVisibleRowIndex)
                {
                  if (drawHLastRowBgPen)
                  {
                    if (fromX < rightX)
                      g.DrawLine(HPenLastRow, fromX, bottomY - HLastRowBgOffset, rightX + HLastRowPenOffset, bottomY - HLastRowBgOffset);
                  }
                  else
                    lineDrawn = false;
                }
                else if (rIndex == lastFrozenRowIndex && drawHFrRowsBgPen != false)
                {
                  if (fromX < rightX)
                    g.DrawLine(HPenFrRows, fromX, bottomY - HFrRowsBgOffset, rightX + HFrRowsPenOffset, bottomY - HFrRowsBgOffset);
                }
                else if (isGroupRow)
                {
                  if (drawHGroupRowBgPen)
                  {
                    if (fromX < rightX)
                      g.DrawLine(HPenGroupRow, fromX, bottomY - HGroupRowBgOffset, rightX + HGroupRowPenOffset, bottomY - HGroupRowBgOffset);
                  }
                  else
                    lineDrawn = false;
                }
                else if (drawHCellBgPen)
                {
                  if (fromX < rightX)
                    g.DrawLine(HPenCell, fromX, bottomY - HCellBgOffset, rightX + HCellPenOffset, bottomY - HCellBgOffset);
                }
                else
                  lineDrawn = false;

                if (drawHExtendedBgPen)
                {
                  // The extended horizontal line continues the row's bottom line from the last
                  // column to the area edge. It is drawn only in Horz extend mode and when the
                  // main line was drawn.
                  if (lineDrawn && from2X < to2X && ((int)fExtendGridLinesMode & (int)iGExtendGridLinesMode.Horz) > 0)
                    g.DrawLine(HPenExtended, from2X, bottomY - HExtendedBgOffset, to2X + HExtendedPenOffset, bottomY - HExtendedBgOffset);
                }
              }
            }

            // The row-mode focus rectangle is drawn only when a column contributed to it, focus
            // rectangles are enabled, this is the current row and the grid draws as focused.
            bool drawCurCellHighlight = fRowMode && curCellDrawX > int.MinValue
                && fFocusRect && fCurCell.RowIndex == rIndex && drawAsFocused;
            int highY = 0;
            int highH = 0;
            if (drawCurCellHighlight)
            {
              highY = rowY;
              highH = rowData.Height;

              bool drawHigh;
              // The bottom grid line and the last selectable column's vertical line are excluded,
              // so the rectangle fits inside the cells.
              int RowOffset = GetHGridLineWidthAndVisible(rIndex, lastFrozenRowIndex, isGroupRow,
                drawHFrRowsBgPen, drawHCellBgPen, drawHLastRowBgPen, drawVTreeLevelBgPen, false, out drawHigh);
              if (drawHigh) highH -= RowOffset;

              // When the rectangle starts in frozen columns, its scrollable part has been shifted
              // by the scroll offset. Removing that offset from the width keeps its far edge on
              // the last visible cell.
              if (fAreCellsSrollableHorz && !curCellDrawNotInFrozenCols)
              {
                curCellDrawWidth -= fHScrollBar.Value;
              }

              int ColOffset = GetVGridLineWidthAndVisible(Math.Min(cellColOrder2, GetLastVisibleColOrder()), lastFrozenColOrder, drawVFrColsBgPen,
                drawVTreeLevelBgPen, drawVLastColBgPen, drawHCellBgPen, iGDisposition.Normal, isGroupRow, rowTextEndColOrder, out drawHigh);
              if (drawHigh) curCellDrawWidth -= ColOffset;

              // In RTL, curCellDrawX held the right edge, so it is converted to the left edge.
              if (rightToLeft) curCellDrawX -= curCellDrawWidth;

              if (curCellDrawWidth <= 0 || highH <= 0)
                drawCurCellHighlight = false;
            }

            if (drawCurCellHighlight)
            {
              //draw focusrect before everything
              if (curCellDrawNotInFrozenCols)
                DrawFocusRect(g, curCellDrawX, highY, curCellDrawWidth, highH);
            }

            // The native and GDI+ clips go back to this area's clip, undoing the frozen-column
            // clip set during the row, before frozen parts and the header are drawn.
            hdc = g.GetHdc();
            if (LBExistDraws)
               iGNativeMethods.SelectClipRgn(hdc, hrgnCurClip);
            else
               iGNativeMethods.SelectClipRgn(hdc, IntPtr.Zero);
            g.ReleaseHdc(hdc);

            g.Clip = saveClip2;

            // A rectangle starting in frozen columns is drawn after the clip reset, so it can span
            // both frozen and scrolling cells.
            if (drawCurCellHighlight && !curCellDrawNotInFrozenCols)
            {
              //draw focusrect after everything
              DrawFocusRect(g, curCellDrawX, highY, curCellDrawWidth, highH);
            }

            // Second pass, with the row clip removed: for ordinary rows, the bottom line across
            // the frozen columns starting after the level-area indent. For group rows whose level
            // area does not scroll, a line spans the whole group cell.
            if (!isGroupRow || !levelAreaScrollableNoTreeCol)
            {
              if (drawHCellBgPen || drawHFrRowsBgPen || drawHLastRowBgPen || drawHGroupRowBgPen)
              {
                int leftX2, fromX2, from2Y, toY, groupLeftX, groupRightX;
                if (rightToLeft)
                {
                  fromX2 = right + 1;
                  fromX2 -= truncCellX;

                  leftX2 = right + 1 - fFrozenColsWidth;
                  // When the last frozen column is also the last visible one, the line stops short
                  // of that column's grid line.
                  if (drawVLastColBgPen && lastFrozenColOrder >= 0 && fColsMap[lastFrozenColOrder] == fLastVisibleColIndex)
                    leftX2 += fVLastColGridLineStyle.Width;
                  groupLeftX = leftX;
                  groupRightX = fromX2;
                  from2Y = endOfLineX;
                  toY = groupLeftX;
                  if (drawVLastColBgPen) groupLeftX += fVLastColGridLineStyle.Width;
                }
                else
                {
                  leftX2 = left;
                  leftX2 += truncCellX;

                  fromX2 = left + fFrozenColsWidth;
                  if (drawVLastColBgPen && lastFrozenColOrder >= 0 && fColsMap[lastFrozenColOrder] == fLastVisibleColIndex)
                    fromX2 -= fVLastColGridLineStyle.Width;
                  groupRightX = leftX;
                  groupLeftX = leftX2;
                  from2Y = groupRightX;
                  toY = endOfLineX;
                  if (drawVLastColBgPen) groupRightX -= fVLastColGridLineStyle.Width;
                }

                bool drawLine = true;

                if (rIndex == fLastVisibleRowIndex)
                {
                  if (drawHLastRowBgPen)
                  {
                    if (isGroupRow)
                    {
                      if (groupLeftX < groupRightX)
                        g.DrawLine(HPenLastRow, groupLeftX, bottomY - HLastRowBgOffset, groupRightX + HLastRowPenOffset, bottomY - HLastRowBgOffset);
                    }
                    else
                    {
                      if (leftX2 < fromX2)
                        g.DrawLine(HPenLastRow, leftX2, bottomY - HLastRowBgOffset, fromX2 + HLastRowPenOffset, bottomY - HLastRowBgOffset);
                    }
                  }
                  else
                    drawLine = false;
                }
                else if (rIndex == lastFrozenRowIndex && drawHFrRowsBgPen != false)
                {
                  if (isGroupRow)
                  {
                    if (groupLeftX < groupRightX)
                      g.DrawLine(HPenFrRows, groupLeftX, bottomY - HFrRowsBgOffset, groupRightX + HFrRowsPenOffset, bottomY - HFrRowsBgOffset);
                  }
                  else
                  {
                    if (leftX2 < fromX2)
                      g.DrawLine(HPenFrRows, leftX2, bottomY - HFrRowsBgOffset, fromX2 + HFrRowsPenOffset, bottomY - HFrRowsBgOffset);
                  }
                }
                else if (isGroupRow)
                {
                  if (drawHGroupRowBgPen)
                  {
                    if (groupLeftX < groupRightX)
                      g.DrawLine(HPenGroupRow, groupLeftX, bottomY - HGroupRowBgOffset, groupRightX + HGroupRowPenOffset, bottomY - HGroupRowBgOffset);
                  }
                  else
                    drawLine = false;
                }
                else if (drawHCellBgPen)
                {
                  if (leftX2 < fromX2)
                    g.DrawLine(HPenCell, leftX2, bottomY - HCellBgOffset, fromX2 + HCellPenOffset, bottomY - HCellBgOffset);
                }
                else
                  drawLine = false;

                if (drawLine)
                {
                  if (isGroupRow)
                  {
                    // Only group rows get the extended line here; ordinary rows received theirs in
                    // the first pass.
                    if (drawHExtendedBgPen && toY > from2Y && ((int)fExtendGridLinesMode & (int)iGExtendGridLinesMode.Horz) > 0)
                      g.DrawLine(HPenExtended, from2Y, bottomY - HExtendedBgOffset, toY + HExtendedPenOffset, bottomY - HExtendedBgOffset);
                  }
                }
              }
            }

            iGControlState rowHdrState;
            if (!fMouseData.IsEmpty)
            {
              // While a row is being resized, its header looks Hot if the pointer is over the
              // header and no drop-down is open. A press on the header itself is shown as Hot
              // rather than Pressed.
              if (fMouseData.Area == iGMouseArea.ResizeRow && fMouseData.RowIndex == rIndex)
              {
                if(((iGResizeRowData)fMouseData.Tag).IsOverRowHdr && !IsAnyDropDownActive())
                  rowHdrState = iGControlState.Hot;
                else
                  rowHdrState = iGControlState.Normal;
              }
              else if (fMouseData.Area == iGMouseArea.RowHdr && fMouseData.RowIndex == rIndex)
              {
                if (fMouseData.State == iGControlState.Pressed)
                  rowHdrState = iGControlState.Hot;
                else
                  rowHdrState = fMouseData.State;
              }
              else
                rowHdrState = iGControlState.Normal;
            }
            else
              rowHdrState = iGControlState.Normal;
            fRowHeader.DrawRowHdrWithGridLines(g, rowHdrX, rowY, rowData.Height, rIndex, rowHdrState,
              GetRowHdrGlyph(rIndex), GetRowHdrBackColor(rIndex), isSelectedRow, rightToLeft);
          }

          // Parity flips for every visible row, painted or not, so alternating colours depend only
          // on row position.
          odd = !odd;
          rowY = bottomY;

          // Rows beyond the area's bottom are not visited.
          if (rowY > bottom) break;
        }
      }

      // The caller's native and GDI+ clips are restored before the area below the last row is
      // filled.
      hdc = g.GetHdc();
      if (LBisSavedDrawingRegion)
        iGNativeMethods.SelectClipRgn(hdc, hrgnSavedDrawingRegion);
      else
        iGNativeMethods.SelectClipRgn(hdc, IntPtr.Zero);
      g.ReleaseHdc(hdc);
      g.Clip = saveClip;

      // The area below the last row is filled only when extended vertical lines are enabled and in
      // Vert mode. The rows must also end above the bottom.
      if (drawVExtendedBgPen && ((int)fExtendGridLinesMode & (int)iGExtendGridLinesMode.Vert) > 0 && rowY < bottom)
      {
        int gridLeft;
        if (rightToLeft)
        {
          // Columns in that area start after the grouping indent, mirroring the tree column offset
          // used for scrolled rows.
          colX = right + 1 - groupLevel * fLevelIndent;
          gridLeft = right + 1;
        }
        else
        {
          colX = left + groupLevel * fLevelIndent;
          gridLeft = left;
        }
        // bottom is made one past the last pixel row, so vertical lines reach the area's last
        // pixel row.
        bottom++;

        for (int colOrder = 0; colOrder < fColCount; ++colOrder)
        {
          // At the frozen boundary, extended horizontal lines are drawn across the frozen columns
          // at default-row-height spacing. Example: rowY 300 and height 20 give lines at 320, 340,
          // and so on while they fit above bottom. The clip and scroll then switch as in the row
          // loop.
          if (colOrder == fFrozenColCount)
          {
            // repaint the frozen cols "horizontal" grid lines
            int fromX;
            if (rightToLeft)
            {
              fromX = gridLeft;
              gridLeft = colX;
            }
            else
              fromX = colX;
            if (drawHExtendedBgPen && fromX > gridLeft)
            {
              int lineY = rowY + fDefaultRow.Height;
              while (lineY - fHExtendedGridLineStyle.Width <= bottom)
              {
                g.DrawLine(HPenExtended, gridLeft, lineY - HExtendedBgOffset, fromX + HExtendedPenOffset, lineY - HExtendedBgOffset);
                lineY += fDefaultRow.Height;
              }
            }

            SetFrozenColClip(g, colX, left, cellsY, cellsWidth, cellsHeight, rightToLeft);
            colX = GetScrolledX(colX, rightToLeft);
            gridLeft = colX;
          }

          int colIndex = fColsMap[colOrder];
          iGColData colData = fColDatas[colIndex];
          if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
          {
            if (rightToLeft)
              colX -= colData.Width;
            else
              colX += colData.Width;

            iGDisposition fColDispos = GetColDisposition(colOrder, rowTextVisible);

            // Vertical lines are skipped inside row-text spans unless an extra line is needed
            // there. Each line uses the same pen availability rules as the cells: last column,
            // frozen separator or regular vertical pen.
            if (fColDispos != iGDisposition.AboveRowText || IsDrawExtraVGridLineAboveRowText(colOrder, rowTextEndColOrder))
            {
              if (fColsMap[colOrder] == fLastVisibleColIndex)
              {
                if (!drawVLastColBgPen)
                  continue;
              }
              else if ((colOrder != lastFrozenColOrder || !drawVFrColsBgPen) && !drawVTreeLevelBgPen)
                continue;

              int lineX = colX;
              if (rightToLeft)
                lineX += fVExtendedGridLineStyle.Width;
              g.DrawLine(VPenExtended, lineX - VExtendedBgOffset, rowY, lineX - VExtendedBgOffset, bottom);
            }
          }
        }

        if (drawHExtendedBgPen)
        {
          // In Horz mode the scrollable part's lines run to the area edge. Otherwise they end at
          // the last column.
          if (((int)fExtendGridLinesMode & (int)iGExtendGridLinesMode.Horz) > 0)
          {
            if (rightToLeft)
            {
              if (left < colX)
                colX = left;
            }
            else
              colX = right + 1;
          }
          int fromX;
          if (rightToLeft)
          {
            fromX = gridLeft;
            gridLeft = colX;
          }
          else
            fromX = colX;
          if (fromX > gridLeft)
          {
            int lineY = rowY + fDefaultRow.Height;
            while (lineY - fHExtendedGridLineStyle.Width <= bottom)
            {
              g.DrawLine(HPenExtended, gridLeft, lineY - HExtendedBgOffset, fromX + HExtendedPenOffset, lineY - HExtendedBgOffset);
              lineY += fDefaultRow.Height;
            }
          }
        }

        // The header strip below the rows is filled with empty, unselected headers at default row
        // height.
        int yRowHdr = rowY;
        while (yRowHdr <= bottom)
        {
          fRowHeader.DrawRowHdrWithGridLines(g, rowHdrX, yRowHdr, fDefaultRow.Height, -1, iGControlState.Normal, iGRowHdrGlyph.None,
            SystemColors.Control, false, rightToLeft);
          yRowHdr += fDefaultRow.Height;
        }
      }

      // The clip is restored again because SetFrozenColClip may have changed it in the
      // extended-line pass. The native regions are then deleted, as their clip has already been
      // reselected into the DC.
      hdc = g.GetHdc();
      if (LBisSavedDrawingRegion)
         iGNativeMethods.SelectClipRgn(hdc, hrgnSavedDrawingRegion);
      else
         iGNativeMethods.SelectClipRgn(hdc, IntPtr.Zero);
      g.ReleaseHdc(hdc);

      iGNativeMethods.DeleteObject(hrgnSavedDrawingRegion);
      iGNativeMethods.DeleteObject(hrgnCurClip);

      g.Clip = saveClip;
      // Null-conditional disposal also covers the drag brush, which is created only during a mouse
      // selection.
      VPenTreeLevel?.Dispose();

      HPenCell?.Dispose();

      HPenGroupRow?.Dispose();

      VPenLastCol?.Dispose();

      HPenLastRow?.Dispose();

      brush?.Dispose();

      VPenFrCols?.Dispose();

      HPenFrRows?.Dispose();

      // Only level brushes still held in the array at this point are disposed here.
      for (int i = levelBrush.Length - 1; i >= 0; i--)
        levelBrush[i]?.Dispose();
    }
  }
}
