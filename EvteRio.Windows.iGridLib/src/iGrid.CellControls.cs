/*
 * Decides whether a cell's or column header's check box, image or text is cut off, and sizes,
 * hit-tests and paints the check box, ellipsis button and combo button drawn inside cells.
 * IsCellPartClippedInternal rebuilds the visible region from the frozen row and column counts. It
 * then measures each part with GetCheckSize, GetTextWidth, GetTextHeight and GetCellFont, and
 * places it the way drawing would. GetElemControlUnderMouse uses the same placement as the drawing
 * methods (GetComboSize, GetCheckSize and iGAligner.AdjustImageLocation) to find which control is
 * under the mouse. The drawing methods turn the cell state and the shared fMouseData into a
 * control state, then paint through fCustomControlPaint when it reports support for that function,
 * and through the supplied IiGControlPaint otherwise. The formatting helpers at the end each
 * return one of the three values that GetCellFormattingNoSelected produces.
 */
using Column = EvteRio.Windows.iGridLib.iGCol;
namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class iGrid : Control, ISupportInitialize
    {
        /// <summary>
        /// Returns true when the requested part does not fit its own area or, with
        /// checkIfPartiallyHidden, does not lie wholly inside the visible cells or header region.
        /// For check-type cells only the check box is tested. Otherwise the image is tested before
        /// the text, and the first clipped part ends the search. When the foreground is custom
        /// drawn the method returns false at once, without measuring anything.
        /// </summary>
        private bool IsCellPartClippedInternal(iGClippedCellParts parts, bool checkIfPartiallyHidden, int rowIndex, int colIndex, bool isHeader, bool drawCellText, string cellText, bool drawCellImage, int cellImageIndex, ImageList cellImageList, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
        {
            if ((GetCellCustomDrawFlags(cellStyle, rowStyle, colStyle) & iGCustomDrawFlags.Foreground) != 0)
                return false;
            // Read once and passed to every bounds call below, so all rectangles use the same
            // mirroring.
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            Rectangle rArea;
            // rArea starts as the whole header strip (row header excluded) or the whole cells
            // area, and is narrowed below to the part where this content can actually be seen.
            if (isHeader)
                rArea = GetColumnHeaderBoundsNoRowHeaderHdr(rightToLeft);
            else
                rArea = GetCellsAreaBounds(rightToLeft);
            // The visual order, not the column index, is compared with fFrozenColCount, because
            // frozen columns are counted in display order.
            int colOrder = GetColOrder(colIndex);
            iGDisposition disp = GetColDisposition(colOrder);
            bool clipArea;
            // clipArea true means the content lies in the frozen columns or spans the row, so the
            // horizontal cut to the scrolling columns below is skipped.
            if (isHeader)
                clipArea = (colOrder < fFrozenColCount);
            else
            {
                iGRowData rowdata = GetRowDataInternal(rowIndex);
                // Group rows are handled as Auxiliary content, which is never cut horizontally to
                // the scrolling columns.
                if (rowdata.Type == iGRowType.AutoGroupRow || rowdata.Type == iGRowType.ManualGroupRow)
                    disp = iGDisposition.Auxiliary;
                switch (disp)
                {
                    case iGDisposition.Normal:
                    case iGDisposition.AboveRowText:
                        clipArea = (colOrder < fFrozenColCount);
                        break;
                    case iGDisposition.RowText:
                        // Row text starts at column fRowTextStartColNear, so that start column
                        // decides whether the text sits in the frozen part, whatever this column's
                        // order is.
                        clipArea = (fRowTextStartColNear < fFrozenColCount);
                        break;
                    case iGDisposition.Auxiliary:
                        clipArea = true;
                        break;
                    default:
                        clipArea = true;
                        break;
                }
            }
            // Two independent cuts are applied. Content in scrolling columns is limited to the
            // non-frozen X range, and rows at or past fFrozenRowCount are limited to the
            // non-frozen Y range. Headers are never cut vertically. Example: with fFrozenColCount
            // = 2, a Normal cell at order 3 gets clipArea false, so rArea loses the frozen
            // columns' width.
            if ((disp != iGDisposition.Auxiliary && !clipArea) || (!isHeader && rowIndex >= fFrozenRowCount))
            {
                Rectangle rNonFrozenArea = GetNonFrozenCellsAreaBounds(rightToLeft);
                if (disp != iGDisposition.Auxiliary && !clipArea)
                    rArea.Intersect(new Rectangle(rNonFrozenArea.X, 0, rNonFrozenArea.Width, Height));
                if (!isHeader && rowIndex >= fFrozenRowCount)
                    rArea.Intersect(new Rectangle(0, rNonFrozenArea.Y, Width, rNonFrozenArea.Height));
            }
            iGCellDrawType cellDrawType = GetCellDrawType(cellStyle, rowStyle, colStyle);
            // Check cells return here whatever parts asks for, so image and text are never
            // examined for them.
            if (!isHeader && cellDrawType == iGCellDrawType.Check)
            {
                // int.MaxValue bounds and a zero indent give the check box's natural side, not
                // shrunk to any cell.
                int checkSize = GetCheckSize(fCellControlPaintStyle.ControlPaint, int.MaxValue, int.MaxValue, new iGIndent(0, 0, 0, 0));
                Rectangle rCheck = GetCellCheckBoxAreaBounds(rowIndex, colIndex);
                // Without the flag, only the box's own area is compared with the natural size.
                // With it, the area is first reduced to what is visible. Example: natural size 13
                // and a visible box area of 13x8 gives true.
                if (checkIfPartiallyHidden)
                    rCheck.Intersect(rArea);
                if (rCheck.Width < checkSize || rCheck.Height < checkSize)
                    return true;
                return false;
            }
            else if ((parts & iGClippedCellParts.Image) == iGClippedCellParts.Image)
            {
                // An image counts only when it is drawn and its index is within the list.
                // Otherwise the image test is skipped and the text test follows.
                if (drawCellImage && cellImageIndex >= 0 && cellImageIndex < cellImageList.Images.Count)
                {
                    Rectangle rImage;
                    if (isHeader)
                        rImage = GetColHdrImageAndTextAreaBounds(rowIndex, colIndex, false);
                    else
                        rImage = GetCellImageAndTextAreaBounds(rowIndex, colIndex, false);
                    // An image larger than its area in either dimension is reported clipped,
                    // whether or not it is visible.
                    if (rImage.Width < cellImageList.ImageSize.Width ||
                        rImage.Height < cellImageList.ImageSize.Height)
                        return true;
                    if (checkIfPartiallyHidden)
                    {
                        // Rebuilds where the image is drawn inside rImage according to its
                        // alignment, so that its whole rectangle can be tested against the visible
                        // area.
                        Rectangle rItem = new Rectangle(0, 0, cellImageList.ImageSize.Width, cellImageList.ImageSize.Height);
                        ContentAlignment imageAlign = GetCellImageAlign(cellStyle, rowStyle, colStyle);
                        switch (imageAlign)
                        {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.BottomLeft:
                                rItem.X = rImage.X;
                                break;
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.BottomCenter:
                                // Example: rImage.X = 10, rImage.Width = 40 and an image 16 wide
                                // gives X = 10 + (40 - 16) / 2 = 22.
                                rItem.X = rImage.X + (rImage.Width - cellImageList.ImageSize.Width) / 2;
                                break;
                            case ContentAlignment.TopRight:
                            case ContentAlignment.MiddleRight:
                            case ContentAlignment.BottomRight:
                                rItem.X = rImage.X + rImage.Width - cellImageList.ImageSize.Width;
                                break;
                        }
                        // Mirrors the offset inside rImage for right-to-left. Example: rImage at X
                        // 10 with width 40 and a left-aligned 16-wide image at 10 gives 10 + 40 -
                        // (0 + 16) = 34, so the image hugs the right edge.
                        if (rightToLeft)
                            rItem.X = rImage.X + rImage.Width - (rItem.X - rImage.X + rItem.Width);
                        switch (imageAlign)
                        {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.TopRight:
                                rItem.Y = rImage.Y;
                                break;
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.MiddleRight:
                                rItem.Y = rImage.Y + (rImage.Height - cellImageList.ImageSize.Height) / 2;
                                break;
                            case ContentAlignment.BottomLeft:
                            case ContentAlignment.BottomCenter:
                            case ContentAlignment.BottomRight:
                                rItem.Y = rImage.Y + rImage.Height - cellImageList.ImageSize.Height;
                                break;
                        }
                        // Contains needs the whole item inside rArea, so even one pixel past the
                        // edge of the visible region counts as clipped.
                        if (!rArea.Contains(rItem))
                            return true;
                    }
                }
            }
            if ((parts & iGClippedCellParts.Text) == iGClippedCellParts.Text)
            {
                // Null or empty text is never reported clipped.
                if (drawCellText && cellText != null && cellText.Length > 0)
                {
                    Rectangle rText;
                    if (isHeader)
                        rText = GetColHdrTextAreaBounds(rowIndex, colIndex);
                    else
                        rText = GetCellTextAreaBounds(rowIndex, colIndex);
                    // A Graphics from the control is used only for measuring. The finally block
                    // disposes it on every path, including the early returns inside the try.
                    Graphics g = CreateGraphics();
                    try
                    {
                        StringFormat sfText = GetCellStringFormat(rowIndex, colIndex, isHeader, cellStyle, rowStyle, colStyle);
                        // Headers have no parity or selection, so every flag is false. For cells
                        // these flags feed GetCellFont, whose result can depend on them.
                        bool isEven, isOdd, cellSelected, rowSelected;
                        if (isHeader)
                        {
                            isEven = false;
                            isOdd = false;
                            cellSelected = false;
                            rowSelected = false;
                        }
                        else
                        {
                            isEven = IsEvenRowInternal(rowIndex);
                            isOdd = !isEven;
                            cellSelected = GetCellSelected(rowIndex, colIndex);
                            rowSelected = GetRowSelected(rowIndex);
                        }
                        // The font is taken for the Normal state, so a font that differs only when
                        // the cell is hot or pressed is not what gets measured.
                        Font fontText = GetCellFont(rowIndex, colIndex, isHeader, cellStyle, rowStyle, colStyle,
                            iGControlState.Normal, isEven, isOdd, cellSelected, rowSelected);
                        // canBreakSingleWord true sends even single-word text through the wrapping
                        // width search, bounded by the text area's height.
                        int textWidth = GetTextWidth(cellText, g, fontText, sfText, rText.Height, true);
                        // The height is measured with wrapping at the area's width.
                        int textHeight = GetTextHeight(cellText, g, fontText, sfText, rText.Width);
                        // Text wider or taller than its area is reported clipped before any
                        // visibility check.
                        if (rText.Width < textWidth || rText.Height < textHeight)
                            return true;
                        if (checkIfPartiallyHidden)
                        {
                            // Places the text block the same way as the image, but from the
                            // StringFormat alignments instead of ContentAlignment.
                            Rectangle rItem = new Rectangle(0, 0, textWidth, textHeight);
                            switch (sfText.Alignment)
                            {
                                case StringAlignment.Near:
                                    rItem.X = rText.X;
                                    break;
                                case StringAlignment.Center:
                                    rItem.X = rText.X + (rText.Width - textWidth) / 2;
                                    break;
                                case StringAlignment.Far:
                                    rItem.X = rText.X + rText.Width - textWidth;
                                    break;
                            }
                            // Same right-to-left mirroring as for the image, applied inside rText.
                            if (rightToLeft)
                                rItem.X = rText.X + rText.Width - (rItem.X - rText.X + rItem.Width);
                            switch (sfText.LineAlignment)
                            {
                                case StringAlignment.Near:
                                    rItem.Y = rText.Y;
                                    break;
                                case StringAlignment.Center:
                                    rItem.Y = rText.Y + (rText.Height - textHeight) / 2;
                                    break;
                                case StringAlignment.Far:
                                    rItem.Y = rText.Y + rText.Height - textHeight;
                                    break;
                            }
                            if (!rArea.Contains(rItem))
                                return true;
                        }
                    }
                    finally
                    {
                        if (g != null) g.Dispose();
                    }
                }
            }
            return false;
        }

        #region CheckBox

        /// <summary>
        /// Returns the side of a square check box. It takes the larger of the reported width and
        /// height and shrinks it to the width and height left after the indents. The custom
        /// painter's size is used only when it declares CheckBox support. Example: a reported 13x13
        /// box in a cell 20 wide with left and right indents of 4 gives 12. The result can be zero
        /// or negative, and callers treat that as nothing to draw or hit.
        /// </summary>
        private int GetCheckSize(IiGControlPaint controlPaint, int width, int height, iGIndent indent)
        {
            Size checkSize;
            if (fCustomControlPaint != null &&
                (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.CheckBox) ==
                iGControlPaintFunctions.CheckBox)
                checkSize = fCustomControlPaint.GetCheckBoxSize();
            else
                checkSize = controlPaint.GetCheckBoxSize();
            int checkDim = Math.Max(checkSize.Width, checkSize.Height);
            if (checkDim > width - indent.fLeft - indent.fRight)
                checkDim = width - indent.fLeft - indent.fRight;
            if (checkDim > height - indent.fTop - indent.fBottom)
                checkDim = height - indent.fTop - indent.fBottom;
            return checkDim;
        }

        /// <summary>
        /// Maps a cell value to a CheckState. Null gives Unchecked and bool maps directly. A
        /// CheckState keeps its value, except that Indeterminate becomes Checked unless
        /// CheckThreeState is set. For numbers, 0 is Unchecked, and 2 is Indeterminate only with
        /// CheckThreeState. Any other number, including 2 without the flag, and any other non-null
        /// type give Checked.
        /// </summary>
        internal CheckState GetCheckStateFromObjectValue(object value, iGCellDrawTypeFlags typeFlags)
        {
            CheckState state;
            if (value != null)
            {
                Type valueType = value.GetType();
                if (valueType == typeof(System.Boolean))
                {
                    if ((bool)value)
                        state = CheckState.Checked;
                    else
                        state = CheckState.Unchecked;
                }
                else if (valueType == typeof(CheckState))
                {
                    state = (CheckState)value;
                    if (state == CheckState.Indeterminate && (typeFlags & iGCellDrawTypeFlags.CheckThreeState) == 0)
                        state = CheckState.Checked;
                }
                else if (IsNumericType(valueType))
                {
                    // Converting to double lets every numeric type be compared with 0 and 2 in the
                    // same way.
                    double d = Convert.ToDouble(value);
                    if (d == 0)
                        state = CheckState.Unchecked;
                    else if (d == 2 && (typeFlags & iGCellDrawTypeFlags.CheckThreeState) != 0)
                        state = CheckState.Indeterminate;
                    else
                        state = CheckState.Checked;
                }
                else
                    state = CheckState.Checked;
            }
            else
                state = CheckState.Unchecked;
            return state;
        }

        /// <summary>
        /// Paints the check box inside the given cell rectangle, and returns without drawing when
        /// GetCheckSize leaves no room. Disabled takes precedence, read-only cells always show
        /// Normal, and otherwise pressed and hot states come from the cell state combined with
        /// fMouseData.
        /// </summary>
        private void DrawCheck(Graphics g, IiGControlPaint controlPaint, object value, iGCellDrawTypeFlags typeFlags,
            iGControlState cellState, bool readOnly, bool singleClickEdit, bool isCurCell, int x, int y, int width,
            int height, ContentAlignment align, iGIndent indent, bool drawPlain, bool rightToLeft)
        {
            int checkDim = GetCheckSize(controlPaint, width, height, indent);
            if (checkDim <= 0)
                return;
            CheckState state = GetCheckStateFromObjectValue(value, typeFlags);
            iGControlState controlState;
            if (cellState == iGControlState.Disabled)
                controlState = iGControlState.Disabled;
            else if (readOnly)
                controlState = iGControlState.Normal;
            else
            {
                // A press on the ellipsis button is not shown on the check box. A press shows
                // HotPressed only with single-click editing or when the mouse went down on the
                // current cell. Otherwise it falls back to Hot when hot tracking is on, and to
                // Normal when it is off.
                if (cellState == iGControlState.Pressed && fMouseData.ElemControl != iGElemControl.EllipsisButton)
                {
                    if (singleClickEdit || fMouseData.MouseDownOnTheCurCell)
                        controlState = iGControlState.HotPressed;
                    else if (fHotTracking)
                        controlState = iGControlState.Hot;
                    else
                        controlState = iGControlState.Normal;
                }
                else
                {
                    // Hover is shown only on the current cell or with single-click editing, and
                    // not when the mouse is on the ellipsis button.
                    if (cellState == iGControlState.Hot && fMouseData.ElemControl != iGElemControl.EllipsisButton && (isCurCell || singleClickEdit))
                        controlState = iGControlState.Hot;
                    else
                        controlState = iGControlState.Normal;
                }
            }
            // Moves x and y to the box's top-left corner according to the alignment, indent and
            // right-to-left setting.
            iGAligner.AdjustImageLocation(ref x, ref y, width, height, checkDim, checkDim, align, indent, rightToLeft);
            // Plain mode draws a rectangle in the controls' fore color and adds a mark only for
            // Checked. An Indeterminate value therefore looks the same as Unchecked here.
            if (drawPlain)
            {
                Color foreColor;
                if (fCustomControlPaint != null &&
                    (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ControlsColors) ==
                    iGControlPaintFunctions.ControlsColors)
                    foreColor = fCustomControlPaint.ControlsForeColor;
                else
                    foreColor = controlPaint.ControlsForeColor;
                using (Brush cb = new SolidBrush(foreColor))
                    iGDrawGridItem.DrawRectangleWithBrush(g, cb, x, y, checkDim, checkDim);
                if (state == CheckState.Checked)
                    iGDrawGridItem.DrawCheck(g, foreColor, x, y, checkDim - 6);
            }
            else
            {
                // Themed drawing receives both the CheckState and the computed control state.
                if (fCustomControlPaint != null &&
                    (fCustomControlPaint.SupportedFunctions &
                     iGControlPaintFunctions.CheckBox) == iGControlPaintFunctions.CheckBox)
                    fCustomControlPaint.DrawCheckBox(g, x, y, checkDim, checkDim, state, controlState);
                else
                    controlPaint.DrawCheckBox(g, x, y, checkDim, checkDim, state, controlState);
            }
        }
        #endregion

        #region Combo to Ellipsis button

        /// <summary>
        /// The button is as wide as a vertical scroll bar. Its height is also one scroll bar width,
        /// unless fStretchComboButton is set and the height is finite, in which case it fills the
        /// height minus both indents. Both sizes are then clamped to the cell minus 2 *
        /// cComboIndent. Example: a cell narrower than a scroll bar gets a width of its own width
        /// minus 2 * cComboIndent, which can be zero or negative, and callers check for that.
        /// </summary>
        private Size GetComboSize(int width, int height)
        {
            int w = SystemInformation.VerticalScrollBarWidth;
            int h;
            // int.MaxValue is treated as an unbounded height, so the default square size is used.
            if (height == int.MaxValue || !fStretchComboButton)
                h = SystemInformation.VerticalScrollBarWidth;
            else
                h = height - cComboIndent * 2;
            if (w + cComboIndent * 2 > width)
                w = width - cComboIndent * 2;
            if (h > height - cComboIndent * 2)
                h = height - cComboIndent * 2;
            return new Size(w, h);
        }

        /// <summary>
        /// Finds which in-cell control the mouse is over. Styles are resolved for a header or a
        /// cell, and the tests run in order: tree button, ellipsis button, combo button, and then
        /// the check box only when no combo button is shown. The first hit wins. A button that does
        /// not fit returns None and ends the search.
        /// </summary>
        private iGElemControl GetElemControlUnderMouse(int rowIndex, int colIndex, int mouseX, int mouseY, int x, int y,
            int width, int height, bool rightToLeft, bool isHeader)
        {
            iGStyleBase cellStyle;
            // Assigned up front because the header branch does not load row data. The !isHeader
            // test below keeps it from being used for headers.
            iGRowData rowData = new iGRowData();
            iGStyleBase rowStyle, colStyle;
            iGCellDrawType cellDrawType;
            iGCellDrawTypeFlags cellDrawTypeFlags;
            ContentAlignment imageAlign;
            iGIndent indent;
            IiGDropDownControl dropDownControl;
            if (isHeader)
            {
                // Headers have no row style; the column's header style takes the column-style slot
                // in every lookup.
                cellStyle = GetColHdrDataInternal(rowIndex, colIndex).Style;
                rowStyle = null;
                colStyle = GetColData(colIndex).ColHdrStyle;
                cellDrawType = GetCellDrawType(cellStyle, (iGStyleBase)null, colStyle);
                cellDrawTypeFlags = GetCellDrawTypeFlags(cellStyle, (iGStyleBase)null, colStyle);
                imageAlign = GetCellImageAlign(cellStyle, (iGStyleBase)null, colStyle);
                indent = GetCellContentIndent(cellStyle, (iGStyleBase)null, colStyle);
                dropDownControl = GetCellDropDownControl(cellStyle, (iGStyleBase)null, colStyle);
            }
            else
            {
                cellStyle = GetCellDataInternal(rowIndex, colIndex).Style;
                rowData = GetRowDataInternal(rowIndex);
                rowStyle = rowData.CellStyle;
                colStyle = GetColDataInternal(colIndex).CellStyle;
                cellDrawType = GetCellDrawType(cellStyle, rowStyle, colStyle);
                cellDrawTypeFlags = GetCellDrawTypeFlags(cellStyle, rowStyle, colStyle);
                imageAlign = GetCellImageAlign(cellStyle, rowStyle, colStyle);
                indent = GetCellContentIndent(cellStyle, rowStyle, colStyle);
                dropDownControl = GetCellDropDownControl(rowIndex, colIndex, false, cellStyle, rowStyle, colStyle, false);
            }
            // The tree button is tested first, so it wins over any control that overlaps it.
            if (!isHeader && rowData.TreeButton == iGTreeButtonState.Visible &&
                IsPointOverTreeButton(mouseX, mouseY, rowIndex, GetColOrder(colIndex), rowData.Type, rowData.Level,
                x, y, width, height))
                return iGElemControl.TreeButton;
            if ((cellDrawTypeFlags & iGCellDrawTypeFlags.HasEllipsisButton) != 0)
            {
                Size butSize = GetComboSize(width, height);
                // A button with no room ends the search with None, so the combo button and check
                // box are not tested either.
                if (butSize.Width <= 0 || butSize.Height <= 0)
                    return iGElemControl.None;
                int butX = x;
                int butY = y;
                // Placed MiddleRight with cComboIndent on every side, the same placement as
                // GetEllipsisRectangle.
                iGAligner.AdjustImageLocation(ref butX, ref butY, width, height, butSize.Width, butSize.Height,
                    ContentAlignment.MiddleRight,
                    new iGIndent(cComboIndent, cComboIndent, cComboIndent, cComboIndent), rightToLeft);
                Rectangle butArea = new Rectangle(butX, butY, butSize.Width, butSize.Height);
                if (butArea.Contains(mouseX, mouseY))
                    return iGElemControl.EllipsisButton;
                // Removes the ellipsis button and one indent from the remaining width, so a combo
                // button is placed beside it rather than on it. In right-to-left, x also moves by
                // that amount so the remaining area starts past the button. Example: width 100
                // with a 17-wide button leaves 100 - cComboIndent - 17.
                width -= cComboIndent + butSize.Width;
                if (rightToLeft)
                    x += cComboIndent + butSize.Width;
            }
            // The check box is considered only when no combo button is shown.
            if (ShouldDrawComboButton(cellDrawType, cellDrawTypeFlags, dropDownControl))
            {
                Size butSize = GetComboSize(width, height);
                if (butSize.Width <= 0 || butSize.Height <= 0)
                    return iGElemControl.None;
                int butX = x;
                int butY = y;
                iGAligner.AdjustImageLocation(ref butX, ref butY, width, height, butSize.Width, butSize.Height,
                    ContentAlignment.MiddleRight,
                    new iGIndent(cComboIndent, cComboIndent, cComboIndent, cComboIndent), rightToLeft);
                Rectangle butArea = new Rectangle(butX, butY, butSize.Width, butSize.Height);
                if (butArea.Contains(mouseX, mouseY))
                    return iGElemControl.ComboButton;
            }
            else if (cellDrawType == iGCellDrawType.Check)
            {
                // Header and cell check boxes are sized with their own paint styles, so the two
                // can differ.
                IiGControlPaint controlPaint;
                if (isHeader)
                    controlPaint = fHeaderControlPaintStyle.ControlPaint;
                else
                    controlPaint = fCellControlPaintStyle.ControlPaint;
                // The check box is placed with the style's image alignment and content indent, the
                // same inputs that DrawCheck takes for placement.
                int checkDim = GetCheckSize(controlPaint, width, height, indent);
                if (checkDim <= 0)
                    return iGElemControl.None;
                int checkX = x;
                int checkY = y;
                iGAligner.AdjustImageLocation(ref checkX, ref checkY, width, height, checkDim, checkDim, imageAlign,
                    indent, rightToLeft);
                Rectangle checkArea = new Rectangle(checkX, checkY, checkDim, checkDim);
                if (checkArea.Contains(mouseX, mouseY))
                    return iGElemControl.CheckBox;
            }
            return iGElemControl.None;
        }

        /// <summary>
        /// Gives the ellipsis button rectangle with the same placement as the hit test, but clamps
        /// negative sizes to zero so the rectangle never has a negative size. GetComboRectangle
        /// computes the same rectangle.
        /// </summary>
        private Rectangle GetEllipsisRectangle(int x, int y, int width, int height, bool rightToLeft)
        {
            Size size = GetComboSize(width, height);
            if (size.Width < 0)
                size.Width = 0;
            if (size.Height < 0)
                size.Height = 0;
            iGAligner.AdjustImageLocation(ref x, ref y, width, height, size.Width, size.Height,
                ContentAlignment.MiddleRight,
                new iGIndent(cComboIndent, cComboIndent, cComboIndent, cComboIndent), rightToLeft);
            return new Rectangle(x, y, size.Width, size.Height);
        }

        /// <summary>
        /// Paints the ellipsis button in two event-wrapped stages, background then glyph. Each
        /// stage's default drawing runs only if the handler leaves DoDefault true.
        /// </summary>
        private void DrawEllipsis(Graphics g, IiGControlPaint controlPaint, int rowIndex, int colIndex,
            iGControlState cellState, bool readOnly, bool singleClickEdit, Rectangle buttonBounds, bool rightToLeft)
        {
            iGControlState controlState;
            if (cellState == iGControlState.Disabled)
                controlState = iGControlState.Disabled;
            else if (readOnly)
                controlState = iGControlState.Normal;
            else
            {
                // Pressed or hot states count only when the mouse element is the ellipsis button.
                // A press shows HotPressed with single-click editing, with the mouse down on the
                // current cell, or with controls shown in all cells; otherwise it shows Hot.
                if (cellState == iGControlState.Pressed && fMouseData.ElemControl == iGElemControl.EllipsisButton)
                {
                    if (singleClickEdit || fMouseData.MouseDownOnTheCurCell || fShowControlsInAllCells)
                        controlState = iGControlState.HotPressed;
                    else
                        controlState = iGControlState.Hot;
                }
                else if (cellState == iGControlState.Hot && fMouseData.ElemControl == iGElemControl.EllipsisButton)
                    controlState = iGControlState.Hot;
                else
                    controlState = iGControlState.Normal;
            }
            iGCustomDrawEllipsisButtonEventArgs e = new iGCustomDrawEllipsisButtonEventArgs(rowIndex,
                colIndex - 1, g, buttonBounds, controlState);
            OnCustomDrawCellEllipsisButtonBackground(e);
            if (e.DoDefault)
            {
                if (fCustomControlPaint != null &&
                    (fCustomControlPaint.SupportedFunctions &
                     iGControlPaintFunctions.EllipsisButton) == iGControlPaintFunctions.EllipsisButton)
                    fCustomControlPaint.DrawEllipsisButton(g, buttonBounds.X, buttonBounds.Y,
                        buttonBounds.Width, buttonBounds.Height, controlState);
                else
                    controlPaint.DrawEllipsisButton(g, buttonBounds.X, buttonBounds.Y, buttonBounds.Width,
                        buttonBounds.Height, controlState);
            }
            // The same event args object is reused, so DoDefault is reset. A handler that cleared
            // it for the background would otherwise also suppress the default glyph.
            e.DoDefault = true;
            OnCustomDrawCellEllipsisButtonForeground(e);
            if (e.DoDefault)
            {
                // Without a custom glyph, the ellipsis is drawn in the disabled or normal fore
                // color, taken from the custom painter only when it declares ControlsColors.
                if (fEllipsisButtonGlyph == null)
                {
                    Color foreColor;
                    if (controlState == iGControlState.Disabled)
                    {
                        if (fCustomControlPaint != null &&
                            (fCustomControlPaint.SupportedFunctions &
                             iGControlPaintFunctions.ControlsColors) == iGControlPaintFunctions.ControlsColors)
                            foreColor = fCustomControlPaint.ControlsDisabledForeColor;
                        else
                            foreColor = controlPaint.ControlsDisabledForeColor;
                    }
                    else
                    {
                        if (fCustomControlPaint != null &&
                            (fCustomControlPaint.SupportedFunctions &
                             iGControlPaintFunctions.ControlsColors) == iGControlPaintFunctions.ControlsColors)
                            foreColor = fCustomControlPaint.ControlsForeColor;
                        else
                            foreColor = controlPaint.ControlsForeColor;
                    }
                    iGDrawGridItem.DrawEllipsisOnButton(g, foreColor, buttonBounds.X, buttonBounds.Y,
                        buttonBounds.Width, buttonBounds.Height);
                }
                else
                {
                    // The glyph is centered and drawn at a size limited to the button, so a larger
                    // glyph is scaled down into the button instead of spilling over it.
                    int imgX = buttonBounds.X;
                    int imgY = buttonBounds.Y;
                    int testWidth = fEllipsisButtonGlyph.Width;
                    int testHeight = fEllipsisButtonGlyph.Height;
                    if (testWidth > buttonBounds.Width)
                        testWidth = buttonBounds.Width;
                    if (testHeight > buttonBounds.Height)
                        testHeight = buttonBounds.Height;
                    iGAligner.AdjustImageLocation(ref imgX, ref imgY, buttonBounds.Width, buttonBounds.Height, testWidth,
                        testHeight, ContentAlignment.MiddleCenter, new iGIndent(0, 0, 0, 0), rightToLeft);
                    bool pressedGlyphOffset;
                    // This setting is read from the custom painter whenever one is set, without
                    // checking its SupportedFunctions.
                    if (fCustomControlPaint != null)
                        pressedGlyphOffset = fCustomControlPaint.OffsetScrollBarCustomButtonImageWhenPressed;
                    else
                        pressedGlyphOffset = controlPaint.OffsetScrollBarCustomButtonImageWhenPressed;
                    // A one-pixel shift down and right while pressed gives the glyph a pushed
                    // look.
                    if (controlState == iGControlState.HotPressed && pressedGlyphOffset)
                    {
                        imgX++;
                        imgY++;
                    }
                    g.DrawImage(fEllipsisButtonGlyph, imgX, imgY, testWidth, testHeight);
                }
            }
        }

        private Rectangle GetComboRectangle(int x, int y, int width, int height, bool rightToLeft)
        {
            Size size = GetComboSize(width, height);
            if (size.Width < 0)
                size.Width = 0;
            if (size.Height < 0)
                size.Height = 0;
            iGAligner.AdjustImageLocation(ref x, ref y, width, height, size.Width, size.Height,
                ContentAlignment.MiddleRight,
                new iGIndent(cComboIndent, cComboIndent, cComboIndent, cComboIndent), rightToLeft);
            return new Rectangle(x, y, size.Width, size.Height);
        }

        /// <summary>
        /// Paints the combo button. Headers pass the cell state through unchanged. For cells,
        /// Disabled takes precedence and read-only shows Normal. The current cell shows HotPressed
        /// while its drop-down, auto-complete or combo press flag is active.
        /// </summary>
        private void DrawCombo(Graphics g, IiGControlPaint controlPaint, int rowIndex, int colIndex, bool isCurCell,
            bool isEditableAsText, bool singleClickEdit, iGControlState cellState, bool readOnly, Rectangle buttonBounds,
            bool isHeader)
        {
            iGControlState controlState;
            if (isHeader)
                controlState = cellState;
            else if (cellState == iGControlState.Disabled)
                controlState = iGControlState.Disabled;
            else if (readOnly)
                controlState = iGControlState.Normal;
            else
            {
                if (isCurCell && (IsCellDropDownActive() || IsAutoCompleteActive() || fCurCellComboPressed))
                {
                    controlState = iGControlState.HotPressed;
                }
                else if (cellState == iGControlState.Hot || cellState == iGControlState.Pressed)
                {
                    // Hot when the mouse is on the combo button itself, or, for cells not editable
                    // as text, when it is over no element on the current cell or with single-click
                    // editing.
                    if (fMouseData.ElemControl == iGElemControl.ComboButton || (!isEditableAsText && fMouseData.ElemControl == iGElemControl.None && (isCurCell || singleClickEdit)))
                        controlState = iGControlState.Hot;
                    else
                        controlState = iGControlState.Normal;
                }
                else
                    controlState = iGControlState.Normal;
            }
            iGCustomDrawComboButtonEventArgs e = new iGCustomDrawComboButtonEventArgs(rowIndex,
                colIndex - 1, g, buttonBounds, controlState);
            // Headers and cells raise separate events, but share one default drawing path that
            // receives isHeader.
            if (isHeader)
                OnCustomDrawColHdrComboButton(e);
            else
                OnCustomDrawCellComboButton(e);
            if (e.DoDefault)
            {
                if (fCustomControlPaint != null &&
                    (fCustomControlPaint.SupportedFunctions &
                     iGControlPaintFunctions.ComboButton) == iGControlPaintFunctions.ComboButton)
                    fCustomControlPaint.DrawComboButton(g, buttonBounds.X, buttonBounds.Y,
                        buttonBounds.Width, buttonBounds.Height, controlState, isHeader);
                else
                    controlPaint.DrawComboButton(g, buttonBounds.X, buttonBounds.Y,
                        buttonBounds.Width, buttonBounds.Height, controlState, isHeader);
            }
        }
        #endregion

        #region Size calculations

        /// <summary>
        /// Wrapped text height at the given width, rounded up to whole pixels.
        /// </summary>
        private int GetTextHeight(string text, Graphics g, Font font, StringFormat stringFormat, int availableWidth)
        {
            return (int)Math.Ceiling(g.MeasureString(text, font, availableWidth, stringFormat).Height);
        }

        private int GetTextWidth(string text, Graphics g, Font font, StringFormat stringFormat, int availableHeight)
        {
            return GetTextWidth(text, g, font, stringFormat, availableHeight, false);
        }

        /// <summary>
        /// Finds a width at which the text wraps to fit availableHeight. Unbreakable single words,
        /// NoWrap, or room for no more lines than the text already has give the single-line width.
        /// Otherwise the search starts from the single-line width shared across the lines that fit,
        /// plus one line height of slack, and widens until the height fits. Example: single-line
        /// width 300, line height 15, availableHeight 45 and no newlines give 3 lines, so the
        /// search starts at 100 + 15 = 115.
        /// </summary>
        private int GetTextWidth(string text, Graphics g, Font font, StringFormat stringFormat, int availableHeight, bool canBreakSingleWord)
        {
            if (!canBreakSingleWord && text.IndexOf(' ') < 0)
                return (int)Math.Ceiling(g.MeasureString(text, font, int.MaxValue, stringFormat).Width);
            float lineHeight = font.GetHeight(g);
            // Explicit lines are newline count plus one. Wrapping cannot reduce the line count
            // below this.
            int countOfNewLines = GetCountOfChars(text, '\n') + 1;
            SizeF measureSize = g.MeasureString(text, font, int.MaxValue, stringFormat);
            int countOfLines = (int)(availableHeight / lineHeight);
            if (countOfLines <= countOfNewLines || (stringFormat.FormatFlags & StringFormatFlags.NoWrap) != 0)
                return (int)Math.Ceiling(measureSize.Width);
            float maxWidth = measureSize.Width * countOfNewLines / countOfLines;
            // try maxWidth
            float width = maxWidth + lineHeight;
            SizeF measurePreferedSize = g.MeasureString(text, font, (int)Math.Floor(width), stringFormat);
            int decIteration = 0;
            // Snaps the measured height down to whole lines when the remainder is under half a
            // line, absorbing measurement rounding. Example: line height 15 and a measured 46 give
            // a remainder of 1, so the height becomes 45.
            if (measurePreferedSize.Height % lineHeight < lineHeight / 2f)
                measurePreferedSize.Height = lineHeight * (int)(measurePreferedSize.Height / lineHeight);
            float oldHeight = measurePreferedSize.Height;
            // The 0.999 tolerance lets heights that exceed the limit only by a fraction of a pixel
            // count as fitting.
            while (measurePreferedSize.Height - availableHeight > 0.999)
            {
                // Ends the search after more than five consecutive passes in which the height did
                // not change. A pass that changes the height resets the count.
                if (decIteration > 5)
                    break;
                if (oldHeight == measurePreferedSize.Height)
                    decIteration++;
                else
                {
                    decIteration = 0;
                    oldHeight = measurePreferedSize.Height;
                }
                // Widens by one line height per excess line plus one more. Example: height 60,
                // available 45 and line height 15 add 15 * (15 / 15 + 1) = 30.
                width += lineHeight * ((measurePreferedSize.Height - availableHeight) / lineHeight + 1f);
                measurePreferedSize = g.MeasureString(text, font, (int)Math.Floor(width), stringFormat);
            }
            // Returns the width MeasureString reports for the final layout, which can be narrower
            // than the width limit used.
            return (int)Math.Ceiling(measurePreferedSize.Width);
        }

        /// <summary>
        /// Counts occurrences of value by jumping with IndexOf; the loop's increment then steps
        /// past each hit. An empty string gives 0.
        /// </summary>
        int GetCountOfChars(string str, char value)
        {
            int sI = 0;
            int count = 0;
            for (int sLen = str.Length; sI < sLen; sI++)
            {
                sI = str.IndexOf(value, sI);
                if (sI < 0)
                    break;
                count++;
            }
            return count;
        }
        #endregion

        #region Format extensions

        /// <summary>
        /// Each of these helpers calls GetCellFormattingNoSelected, which yields back color, fore
        /// color and font together, and returns just one of them while discarding the other two.
        /// </summary>
        internal Color GetCellBackColorNoSelected(int rowIndex, int colIndex, bool isHeader, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
            iGControlState state, bool isEven, bool isOdd, bool cellSelected, bool rowSelected)
        {
            Color backColor;
            Color foreColor;
            Font font;
            GetCellFormattingNoSelected(rowIndex, colIndex, isHeader, cellStyle, rowStyle,
                colStyle, state, isEven, isOdd, cellSelected, rowSelected, out backColor, out foreColor, out font);
            return backColor;
        }

        internal Color GetCellForeColorNoSelected(int rowIndex, int colIndex, bool isHeader, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
            iGControlState state, bool isEven, bool isOdd, bool cellSelected, bool rowSelected)
        {
            Color backColor;
            Color foreColor;
            Font font;
            GetCellFormattingNoSelected(rowIndex, colIndex, isHeader, cellStyle, rowStyle,
                colStyle, state, isEven, isOdd, cellSelected, rowSelected, out backColor, out foreColor, out font);
            return foreColor;
        }

        internal Font GetCellFont(int rowIndex, int colIndex, bool isHeader, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
            iGControlState state, bool isEven, bool isOdd, bool cellSelected, bool rowSelected)
        {
            Color backColor;
            Color foreColor;
            Font font;
            GetCellFormattingNoSelected(rowIndex, colIndex, isHeader, cellStyle, rowStyle,
                colStyle, state, isEven, isOdd, cellSelected, rowSelected, out backColor, out foreColor, out font);
            return font;
        }
        #endregion
    }
}
