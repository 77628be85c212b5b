/*
 * Measures cell and column-header contents and uses the results to set row heights, header row
 * heights and column widths. GetContentsWidth and GetCellOrColHdrContentsHeight measure one cell
 * from the style merged across cell, row and column. They cover buttons, check boxes, text and
 * images, and defer to the custom-draw measuring events when foreground custom drawing is on.
 * AutoHeightRow, AutoHeightHeaderRow and AutoWidthCol walk the grid layout through fColsMap,
 * fHeaderMap and each column's disposition, call those measurers, clamp the results to the allowed
 * limits and store them. The bulk methods wrap the per-row or per-column calls in BeginUpdate and
 * EndUpdate. The file ends with the event-raising methods and the Windows Forms ShouldSerialize
 * predicates.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : Control, ISupportInitialize
    {
        /// <summary>
        /// Returns the width in pixels needed to show one cell or header cell. The width covers the
        /// content, the text indents and, when includeCellButtons is true, the ellipsis and combo
        /// buttons. Passing int.MinValue as cellContentWidth means no width limit: the text is then
        /// measured on its own against the available height, which is how AutoWidthCol always calls
        /// it.
        /// </summary>
        private int GetContentsWidth(Graphics g, Font font, int cellContentHeight, int cellContentWidth,
            object cellDataValue, object cellDataAuxValue, int cellDataImageIndex,
            int rowIndex, int colIndex, bool isHeader,
            iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, bool includeCellButtons)
        {
            // aSize collects the button widths. It is added to every branch's result, so buttons
            // widen the cell whether it is custom-drawn, plain text or image only.
            int res, buttonWidth, aSize = 0;
            if (includeCellButtons)
            {
                // Each button reserves its glyph width plus one cComboIndent gap. For example, a
                // 12-pixel glyph with an indent of 2 adds 14 per button, so a cell with both
                // buttons reserves 28.
                buttonWidth = GetComboSize(int.MaxValue, int.MaxValue).Width + cComboIndent;
                if ((GetCellDrawTypeFlags(cellStyle, rowStyle, colStyle) & iGCellDrawTypeFlags.HasEllipsisButton) != 0) {
                    aSize += buttonWidth;
                }
                if (ShouldDrawComboButton(rowIndex, colIndex, cellStyle, rowStyle, colStyle)) {
                    aSize += buttonWidth;
                }
            }
            // When foreground custom drawing is on, the built-in layout is skipped entirely and
            // the width comes from a handler, plus the buttons.
            if ((GetCellCustomDrawFlags(cellStyle, rowStyle, colStyle) & iGCustomDrawFlags.Foreground) != 0) {
                if (isHeader) {
                    // The args are built with colIndex - 1. The width the args hold after the
                    // event returns is taken as the content width, whether or not a handler
                    // changed it.
                    iGCustomDrawColHdrGetWidthEventArgs e = new iGCustomDrawColHdrGetWidthEventArgs(rowIndex, colIndex - 1, cellContentHeight);
                    OnCustomDrawColHdrGetWidth(e);
                    res = e.Width;
                }
                else {
                    iGCustomDrawCellGetWidthEventArgs e = new iGCustomDrawCellGetWidthEventArgs(rowIndex, colIndex - 1, cellContentHeight);
                    OnCustomDrawCellGetWidth(e);
                    res = e.Width;
                }
                // A custom-drawn width is not clamped at zero, unlike the built-in branch below.
                res += aSize;
            }
            else {
                iGIndent cellContentIndent = GetCellContentIndent(cellStyle, rowStyle, colStyle);
                iGCellDrawType cellDrawType = GetCellDrawType(cellStyle, rowStyle, colStyle);
                iGCellDrawTypeFlags cellDrawTypeFlags = GetCellDrawTypeFlags(cellStyle, rowStyle, colStyle);
                iGCellDrawFlags cellDrawFlags = GetCellDrawFlags(cellStyle, rowStyle, colStyle);
                IiGDropDownControl cellDropDownControl = GetCellDropDownControl(rowIndex, colIndex, isHeader,
                    cellStyle, rowStyle, colStyle, false);
                IiGControlPaint controlPaint;
                if (isHeader) {
                    // Headers and ordinary cells use separate paint styles, so check box sizes can
                    // differ between them.
                    controlPaint = fHeaderControlPaintStyle.ControlPaint;
                }
                else {
                    controlPaint = fCellControlPaintStyle.ControlPaint;
                }

                if (cellDrawType == iGCellDrawType.Check) {
                    // A check cell is as wide as the check glyph plus the left and right content
                    // indents. Its text and image are ignored.
                    int check_width = GetCheckSize(controlPaint, int.MaxValue, int.MaxValue, default(iGIndent));
                    check_width += cellContentIndent.fLeft + cellContentIndent.fRight;
                    res = check_width;
                } else {
                    bool isNotNull;
                    string textIfStringType;
                    bool supportsImages;
                    int imageIndex;
                    ImageList images;
                    // Resolves the text, the image list and the image index the cell would
                    // actually display, after formatting and any drop-down lookup.
                    GetCellContentsInternal(rowIndex, colIndex, isHeader, cellDataValue, cellDataAuxValue, cellDataImageIndex,
                        cellStyle, rowStyle, colStyle, cellDrawType, cellDrawTypeFlags, cellDrawFlags, cellDropDownControl,
                        out isNotNull, out textIfStringType, out supportsImages, out imageIndex, out images);
                    Size imageSize;
                    // An image counts only when the list exists and the index falls inside it. An
                    // index of -1 or past the end gives an empty size, so no space is reserved for
                    // it.
                    if (supportsImages && images != null && imageIndex >= 0 && imageIndex < images.Images.Count) {
                        imageSize = images.ImageSize;
                    } else {
                        imageSize = Size.Empty;
                    }
                    int textWidth = 0;
                    // Text is measured only when it is present and non-empty. Otherwise the width
                    // comes from the image and the indents alone.
                    if (isNotNull && textIfStringType != null && textIfStringType.Length > 0) {
                        // Adding 0.99 before truncating rounds a fractional font height up. For
                        // example, 13.2 becomes 14.19 and then 14, while an exact 13.0 becomes
                        // 13.99 and stays 13.
                        int fntHeight = (int)(font.GetHeight(g) + 0.99);
                        StringFormat stFormat = GetCellStringFormat(rowIndex, colIndex, isHeader, cellStyle, rowStyle, colStyle);
                        ContentAlignment alignment = GetCellImageAlign(cellStyle, rowStyle, colStyle);
                        // The text indent includes the room the image takes beside the text for
                        // the chosen alignment, so the image width is not added a second time
                        // below.
                        iGIndent txtIndent = GetCellTextIndent_NoRightToLeft(cellStyle, rowStyle, colStyle, imageSize, cellContentIndent, alignment);
                        // text\image positioning
                        iGTextPosToImage txtAlignment = GetCellTextPosToImage(cellStyle, rowStyle, colStyle);
                        // With Vertically or Over, the text and image share the same horizontal
                        // span instead of sitting side by side.
                        bool areTextsAndImageAligned = (txtAlignment == iGTextPosToImage.Vertically || txtAlignment == iGTextPosToImage.Over);

                        // For vertical text the needed width is one line height plus 4 pixels,
                        // whatever the string length.
                        if (((int)stFormat.FormatFlags & (int)StringFormatFlags.DirectionVertical) > 0) {
                            textWidth = fntHeight + 4;
                        }
                        else {
                            int availTextHeight = cellContentHeight - txtIndent.fTop - txtIndent.fBottom;

                            // A real width limit lets MeasureString wrap the text inside the space
                            // left after buttons and indents. The measured width is then rounded
                            // up to whole pixels.
                            if (cellContentWidth != int.MinValue) {
                                SizeF szF = g.MeasureString(textIfStringType, font,
                                    cellContentWidth - (aSize + txtIndent.fLeft + txtIndent.fRight),
                                    stFormat);
                                textWidth = (int)Math.Ceiling(szF.Width);
                            }
                            else {
                                // Without a width limit, GetTextWidth is given the height left
                                // after the top and bottom indents. This lets wrapping follow the
                                // current row height.
                                textWidth = GetTextWidth(textIfStringType, g, font, stFormat, availTextHeight);
                            }
                        }

                        // When text and image are stacked and the text is narrower than the image,
                        // the image sets the width. For example, 30 pixels of text over a 48-pixel
                        // image with 2+2 indents gives 48 + 4 + aSize.
                        if (areTextsAndImageAligned && textWidth < imageSize.Width) {
                            res = aSize + imageSize.Width + cellContentIndent.fLeft + cellContentIndent.fRight;
                        } else {
                            res = aSize + textWidth + txtIndent.fLeft + txtIndent.fRight;
                        }
                    } else {
                        // This branch handles a null or empty text: an image-only or blank cell
                        // still gets its indents and buttons.
                        res = aSize + imageSize.Width + cellContentIndent.fLeft + cellContentIndent.fRight;
                    }
                }
                // Built-in measurements never come back negative.
                if (res <= 0) res = 0;
            }
            return res;
        }

        /// <summary>
        /// Picks the cell's font in the normal, unselected state and measures it as a data cell
        /// (isHeader false). This way every body cell is measured the same way, whatever its
        /// current visual state.
        /// </summary>
        private int GetCellContentsHeight(Graphics g, int rowIndex, int colOrder, int cellContentWidth,
            object cellDataValue, object cellDataAuxValue, int cellDataImageIndex,
            iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
        {
            Font font = GetCellFont(rowIndex, GetColIndex(colOrder), false, cellStyle, rowStyle, colStyle,
                iGControlState.Normal, false, false, false, false);
            return GetCellOrColHdrContentsHeight(g, rowIndex, colOrder, font, cellContentWidth, false,
                cellDataValue, cellDataAuxValue, cellDataImageIndex, cellStyle, rowStyle, colStyle);
        }

        /// <summary>
        /// Returns the height needed by a cell or column header at the given content width. The
        /// result is the largest of three heights: the button height, the text height with its
        /// indents, and the image height with its content indents. Custom-drawn content is sized by
        /// the height event instead, but never below the button height.
        /// </summary>
        private int GetCellOrColHdrContentsHeight(Graphics g, int rowIndex, int colOrder, Font font, int cellContentWidth,
            bool isHeader, object cellDataValue, object cellDataAuxValue, int cellDataImageIndex,
            iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
        {
            // colIndex stays -1 when rowIndex is -1. The value path further down then uses
            // cellDataValue directly instead of looking up cell contents.
            int colIndex = -1;
            if (rowIndex != -1) {
                colIndex = fColsMap[colOrder];
            }            
            int res;
            iGCellDrawType cellDrawType = GetCellDrawType(cellStyle, rowStyle, colStyle);
            iGCellDrawTypeFlags cellDrawTypeFlags = GetCellDrawTypeFlags(cellStyle, rowStyle, colStyle);
            iGCellDrawFlags cellDrawFlags = GetCellDrawFlags(cellStyle, rowStyle, colStyle);
            bool customDrawFlag = (GetCellCustomDrawFlags(cellStyle, rowStyle, colStyle) & iGCustomDrawFlags.Foreground) != 0;
            IiGControlPaint controlPaint;
            if (isHeader) {
                controlPaint = fHeaderControlPaintStyle.ControlPaint;
            }
            else {
                controlPaint = fCellControlPaintStyle.ControlPaint;
            }
            IiGDropDownControl cellDropDownControl = GetCellDropDownControl(rowIndex, colIndex, isHeader,
                cellStyle, rowStyle, colStyle, false);
            // ** button height
            int buttonHeight = 0;
            int combSpaceWidth = 0;
            bool comboFlag = ShouldDrawComboButton(cellDrawType, cellDrawTypeFlags, cellDropDownControl);
            bool ellipseFlag = (cellDrawTypeFlags & iGCellDrawTypeFlags.HasEllipsisButton) != 0;
            // Buttons add height only when a combo or ellipsis button is drawn. The height gets
            // the indent on both sides (top and bottom), while each button's width takes one
            // indent.
            if (comboFlag || ellipseFlag) {
                Size comboSize = GetComboSize(int.MaxValue, int.MaxValue);
                buttonHeight = comboSize.Height + 2 * cComboIndent;
                if (comboFlag) {
                    combSpaceWidth += comboSize.Width + cComboIndent;
                }
                if (ellipseFlag) {
                    combSpaceWidth += comboSize.Width + cComboIndent;
                }
            }
            // As with width, a custom-draw handler supplies the height. The args carry colIndex -
            // 1 and the width available to the content.
            if (customDrawFlag) {
                if (isHeader) {
                    iGCustomDrawColHdrGetHeightEventArgs e = new iGCustomDrawColHdrGetHeightEventArgs(rowIndex, colIndex - 1, cellContentWidth);
                    OnCustomDrawColHdrGetHeight(e);
                    res = e.Height;
                }
                else {
                    iGCustomDrawCellGetHeightEventArgs e = new iGCustomDrawCellGetHeightEventArgs(rowIndex, colIndex - 1, cellContentWidth);
                    OnCustomDrawCellGetHeight(e);
                    res = e.Height;
                }
                // A handler cannot make the cell shorter than its buttons.
                if (buttonHeight > res) {
                    res = buttonHeight;
                }
            }
            else {
                iGIndent cellContentIndent = GetCellContentIndent(cellStyle, rowStyle, colStyle);
                if (cellDrawType == iGCellDrawType.Check) {
                    // A check cell's height is the check glyph plus the top and bottom content
                    // indents. Text and images are not considered.
                    res = GetCheckSize(controlPaint, int.MaxValue, int.MaxValue, default(iGIndent)) + cellContentIndent.fTop + cellContentIndent.fBottom;
                } else {
                    bool isNotNull;
                    string textIfStringType;
                    bool supportsImages;
                    int imageIndex;
                    ImageList images;
                    // With rowIndex -1 the value is shown as its ToString text and is treated as
                    // never null. Images are always allowed here, using the image list from the
                    // style.
                    if (rowIndex == -1) {
                        if (cellDataValue != null) {
                            textIfStringType = cellDataValue.ToString();
                        } else {
                            textIfStringType = null;
                        }
                        isNotNull = true;
                        imageIndex = cellDataImageIndex;
                        images = GetCellImageList(cellStyle, rowStyle, colStyle,
                            isHeader, cellDrawType, cellDropDownControl);
                        supportsImages = true;
                    } else {
                        GetCellContentsInternal(rowIndex, colIndex, isHeader, cellDataValue, cellDataAuxValue, cellDataImageIndex, 
                            cellStyle, rowStyle, colStyle, cellDrawType, cellDrawTypeFlags, cellDrawFlags, cellDropDownControl,
                            out isNotNull, out textIfStringType, out supportsImages, out imageIndex, out images);
                    }
                    // res starts at the button height, so the text and image heights below only
                    // replace it when they are larger.
                    res = buttonHeight;
                    int textHeight = 0;
                    if (isNotNull && textIfStringType != null && textIfStringType.Length > 0) {                        
                        Size imageSize;
                        if (supportsImages && images != null && imageIndex >= 0 && imageIndex < images.Images.Count) {
                            imageSize = images.ImageSize;
                        }
                        else {
                            imageSize = Size.Empty;
                        }
                        ContentAlignment alignment = GetCellImageAlign(cellStyle, rowStyle, colStyle);
                        StringFormat stFormat = GetCellStringFormat(rowIndex, colIndex, isHeader, cellStyle, rowStyle, colStyle);
                        iGIndent txtIndent = GetCellTextIndent_NoRightToLeft(cellStyle, rowStyle, colStyle, imageSize, cellContentIndent, alignment);
                        // Text wraps within the content width minus the text indents and the space
                        // both buttons take. For example, 200 pixels with 4+4 indents and one
                        // 14-pixel button leaves 178 for GetTextHeight.
                        cellContentWidth -= txtIndent.fLeft + txtIndent.fRight + combSpaceWidth;
                        textHeight = GetTextHeight(textIfStringType, g, font, stFormat, cellContentWidth);
                        textHeight += txtIndent.fBottom + txtIndent.fTop;
                    }
                    // An empty body cell still gets one line of the font plus the content indents,
                    // so rows do not collapse. A row index of -1 skips this fallback and can
                    // return just the button or image height.
                    if (textHeight == 0 && rowIndex >= 0) {
                        // Same round-up as in GetContentsWidth: 13.2 becomes 14 and 13.0 stays 13.
                        int fHeight = (int)(font.GetHeight(g) + 0.99);
                        textHeight = fHeight + cellContentIndent.fBottom + cellContentIndent.fTop;
                    }
                    if (textHeight > res) {
                        res = textHeight;
                    }
                    int imgHg = 0;
                    // The image height is checked separately from the text, so a tall image wins
                    // even when the text is short or absent.
                    if (supportsImages && images != null && imageIndex >= 0 && imageIndex < images.Images.Count) {
                        imgHg = images.ImageSize.Height + cellContentIndent.fTop + cellContentIndent.fBottom;
                    }
                    if (imgHg > res) {
                        res = imgHg;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Automatically resizes header height.
        /// </summary>
        internal void AutoHeightHeader(bool adjustScrollBarsIfRedraw)
        {
            // autoheight headers
            for (int i = fHeaderRowCount - 1; i >= 0; --i)
            {
                // Header rows are processed from the last to the first. Each call measures and
                // stores one row on its own.
                AutoHeightHeaderRow(i, adjustScrollBarsIfRedraw);
            }
        }

        internal void AutoHeightRows() {
            // BeginUpdate and EndUpdate batch the per-row height changes. The finally block makes
            // sure EndUpdate runs even if one row throws.
            BeginUpdate();
            try {
                // Rows are visited from the last index down to 0, each sized by AutoHeightRow
                // within its own limits.
                for (int i = fRowCount - 1; i >= 0; --i) {
                    AutoHeightRow(i);
                }
            }
            finally {
                EndUpdate();
            }
        }

        /// <summary>
        /// Computes the height one header row needs and applies it. For each header cell that sits
        /// in this row only, it sums the widths of the visible columns it spans horizontally. It
        /// then takes off grid lines, paint indents and the sort area, measures the content height
        /// at that width, and keeps the tallest result.
        /// </summary>
        internal void AutoHeightHeaderRow(int rowIndex, bool adjustScrollBarsIfRedraw)
        {
            CheckHeaderRowIndex(rowIndex);

            using (Graphics g = CreateGraphics())
            {
                int maxHeight = 0;

                // controlPaint
                IiGControlPaint controlPaint;
                // A custom control paint is used only if it declares the Header function.
                // Otherwise the header paint style provides the metrics.
                if (fCustomControlPaint != null &&
                    (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.Header) ==
                    iGControlPaintFunctions.Header) {
                    controlPaint = fCustomControlPaint;
                } else {
                    controlPaint = fHeaderControlPaintStyle.ControlPaint;
                }

                // controlPaint.HeaderIndent
                iGIndent controlPaintHeaderIndent;
                // The paint's header indent applies only when the header is drawn by the system
                // painter. Otherwise no indent is reserved.
                if (fHeaderDrawSystem) {
                    controlPaintHeaderIndent = controlPaint.GetHeaderIndent(false);
                } else {
                    controlPaintHeaderIndent = new iGIndent(0, 0, 0, 0);
                }

                int sortedNotGroupedColCount = GetSortedNotGroupedColCount();

                // The horizontal grid line height of this row is added to each measured cell. It
                // is also added to the fallback height, so lines never eat into the text.
                int horGridLinesHeight = GetHeaderHGridLinesWidth(rowIndex);

                // lastVisibleColOrderOfFrozenArea
                int lastVisibleColOrderOfFrozenArea = GetLastVisibleFrozenColOrder();

                // fFrColsSeparatingLineStyle
                bool drawSeparatingLine = IsGridLineDraw(fFrColsSeparatingLineStyle, true, false);

                // fVLastColGridLineStyle
                IsGridLineDraw(fVLastColGridLineStyle, true, false);


                // i walks column display orders, and fColsMap turns an order into a column index.
                // The loop variable is moved forward inside the body to skip spanned columns.
                for (int i = 0; i < fColCount; ++i)
                {
                    int colIndex = fColsMap[i];

                    // fHeaderMap holds one header data index per header row and column index,
                    // stored row after row. Equal indices in neighbouring cells mean one merged
                    // header cell.
                    int colHdrDataIndex = fHeaderMap[rowIndex * fColCount + colIndex];

                    iGColData colData = fColDatas[colIndex];

                    // A header cell that also covers the row above or below is skipped. Its height
                    // depends on several rows, so this row's height is computed from single-row
                    // headers only.
                    if (rowIndex < fHeaderRowCount - 1 &&
                        fHeaderMap[(rowIndex + 1) * fColCount + colIndex] == colHdrDataIndex ||
                        rowIndex > 0 &&
                        fHeaderMap[(rowIndex - 1) * fColCount + colIndex] == colHdrDataIndex)
                    {
                        // a neighbour header above or below has the same index
                        continue;
                    }

                    iGColHdrData colHdrData = fColHdrs[colHdrDataIndex];

                    // The inner loop extends j across the following display orders that share the
                    // same header index. For example, if orders 0 to 3 map to header indices 5, 5,
                    // 7, 8, then i = 0 spans orders 0 and 1.
                    int j = i;
                    int colHdrDataWidth = 0;
                    int columnSpanCount = 0;

                    for (; ; ) {
                        // colIndex is reassigned here, so after the loop it refers to the last
                        // column of the span. The font and sort index below use that column, while
                        // colData stays the first one.
                        colIndex = fColsMap[j];
                        iGColData spanColData = fColDatas[colIndex];
                        // Hidden columns add nothing to the span width or count. The first visible
                        // column also gets the extra width of the grouping area.
                        if (IsColVisible(spanColData.Visible, spanColData.ShowWhenGrouped, colIndex, true))
                        {
                            colHdrDataWidth += spanColData.Width;
                            ++columnSpanCount;
                            if (IsFirstVisibleCol(j))
                            {
                                colHdrDataWidth += GetGroupObjectExtraColWidth();
                            }
                        }

                        // The span ends at the last display order, or when the next order's column
                        // shows a different header index in this row.
                        if (j >= fColCount - 1 || fHeaderMap[rowIndex * fColCount + fColsMap[j + 1]] != colHdrDataIndex)
                        {
                            break;
                        }
                        ++j;
                    }

                    // correcting colHdrDataWidth
                    colHdrDataWidth -= GetHeaderVGridLinesWidth(j, drawSeparatingLine,
                        lastVisibleColOrderOfFrozenArea);
                    // The width is reduced by the vertical grid line after the span's last column
                    // and by the paint's left and right header indents.
                    colHdrDataWidth -= controlPaintHeaderIndent.fLeft + controlPaintHeaderIndent.fRight;

                    // The sort indicator area is measured with this header's own font and taken
                    // from the width, so the text wraps only within the space left for it.
                    int sortIndex = GetColHdrSortIndexForDrawing(
                        rowIndex, colIndex, false, sortedNotGroupedColCount);

                    Font colHdrDataFont = GetCellFont(
                        rowIndex, colIndex, true, colHdrData.Style,
                        null, colData.ColHdrStyle,
                        iGControlState.Normal, false,
                        false,
                        false, false);

                    colHdrDataWidth -= GetSortAreaWidth(g, sortIndex, controlPaint,
                        colHdrDataFont, colHdrData.Style, colData.ColHdrStyle, false, false);

                    // value
                    if (columnSpanCount > 0)
                    {
                        // This is measured only when at least one spanned column is visible, so a
                        // fully hidden span does not affect the row height. The header's value and
                        // image index are passed with isHeader true.
                        int cellHeight = GetCellOrColHdrContentsHeight(g, rowIndex, i, colHdrDataFont, colHdrDataWidth,
                            true, colHdrData.Value, null, colHdrData.ImageIndex, colHdrData.Style, null,
                            colData.ColHdrStyle);

                        cellHeight += horGridLinesHeight;
                        if (cellHeight > maxHeight)
                        {
                            maxHeight = cellHeight;
                        }
                    }

                    // Moving i to the end of the span makes the outer ++i continue with the first
                    // order after the merged header.
                    i = j;
                }

                // default height if there is neither cell text nor cell image
                if (maxHeight <= 0)
                {
                    // If nothing produced a height, the row gets the header font height plus the
                    // super indent and its grid line.
                    maxHeight = GetHeaderFont().Height + iGStyleBase.cSuperIndent.fTop +
                                iGStyleBase.cSuperIndent.fBottom + horGridLinesHeight;
                }

                // header indent
                maxHeight += controlPaintHeaderIndent.fTop + controlPaintHeaderIndent.fBottom;
                // The paint's top and bottom indents are added to the final height. Row 0 changing
                // height also clears the group column widths through NullGroupColsWidths.
                if (SetHeaderRowHeight(rowIndex, maxHeight, adjustScrollBarsIfRedraw))
                {
                    if (rowIndex == 0)
                    {
                        NullGroupColsWidths();
                    }
                }
            }
        }

        /// <summary>
        /// Sizes one data row and returns its new height. DoRequestRowResize decides whether
        /// resizing goes ahead and supplies minimum and maximum limits. When it declines, the row
        /// keeps its current height and that height is returned.
        /// </summary>
        internal int AutoHeightRow(int rowIndex)
        {
            CheckRowIndex(rowIndex);

            int minHeight, maxHeight;
            if (DoRequestRowResize(rowIndex, out minHeight, out maxHeight))
            {                
                int rowNewHeight = 0;
                using (Graphics g = CreateGraphics())
                {
                    // The cells part is measured only when the auto-height mode includes Cells.
                    // The row-header part is added later, under its own flag.
                    if ((fAutoHeightRowMode & iGAutoHeightRowMode.Cells) == iGAutoHeightRowMode.Cells)
                    {
                        int aboveRowTextHgt = 0;
                        bool isRowTxtVisible = IsRowTextVisible();
                        int sumWidthOfColsAboveRowText = 0;
                        int lastVisibleFrozenRowIndex = GetLastVisibleFrozenRowIndex();
                        int lastVisibleColOrderOfFrozenArea = GetLastVisibleFrozenColOrder();

                        // rData
                        iGRowData rData = GetRowDataInternal(rowIndex);

                        int gridObjectColCount = GetGroupObjectColCount();

                        int treeButtonAreaWidth = GetTreeButtonAreaWidth();

                        int lastVisibleColOrderOfRowTextColOrderGroup = GetRowTextEndVisibleColOrder();

                        // evenRow
                        IsEvenRowInternal(rowIndex);

                        if (rData.Type == iGRowType.AutoGroupRow || rData.Type == iGRowType.ManualGroupRow)
                        {
                            // group row has only one cell which is the group cell
                            int colIndex = GetGroupCellColIndex();
                            // The group cell's data, row style and column style give its content,
                            // which is measured at the group cell's full width minus its vertical
                            // grid line.
                            iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);

                            // colData
                            iGColData colData = fColDatas[colIndex];

                            // colOrder
                            int colOrder = GetGroupCellColOrder();

                            int width = GetCellBounds(rowIndex, colIndex, false).Width -
                                        GetVGridLineWidth(colOrder, GetColDisposition(colOrder), true);

                            rowNewHeight = GetCellContentsHeight(g, rowIndex, colOrder, width,
                                                        cellData.Value, cellData.AuxValue, cellData.ImageIndex,
                                                        cellData.Style, rData.CellStyle, colData.CellStyle);

                            Size treeButtonSize = GetTreeButtonFullSize();
                            // A group row is never shorter than the tree button plus 6 pixels. For
                            // example, a 9-pixel button forces at least 15 before the grid line is
                            // added.
                            if (rowNewHeight < treeButtonSize.Height + 6) {
                                rowNewHeight = treeButtonSize.Height + 6;
                            }
                            // The horizontal grid line for group rows (the true flag) is added on
                            // top of the content height.
                            rowNewHeight += GetHGridLineWidth(rowIndex, lastVisibleFrozenRowIndex,
                                true, false);
                        }
                        else
                        {
                            bool firstVisible = true;
                            // Normal rows are measured column by column in super column order.
                            // This order lets the row text column see the columns placed above it
                            // before it is reached.
                            for (int i = 0; i < fColCount; ++i)
                            {
                                int visibleColsOrder = SuperColOrderToColOrder(i);
                                int colIndex = fColsMap[visibleColsOrder];

                                iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);

                                // colData
                                iGColData colData = fColDatas[colIndex];

                                // disp
                                iGDisposition disp = GetColDisposition(visibleColsOrder, isRowTxtVisible);

                                // isVisible
                                bool isVisible = IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex);

                                // Auxiliary columns are never measured. Hidden columns are
                                // skipped, except the row text column, whose width comes from the
                                // columns above it.
                                if (disp == iGDisposition.Auxiliary || disp != iGDisposition.RowText && !isVisible)
                                {
                                    continue;
                                }

                                int width;
                                if (disp != iGDisposition.RowText)
                                {
                                    // GetCellWidthFromColWidth turns the column width into a cell
                                    // width for this row's level. The firstVisible flag tells it
                                    // which column is the first visible one.
                                    width = GetCellWidthFromColWidth(firstVisible,
                                        colIndex, colData.Width, rowIndex, rData.Level, gridObjectColCount);

                                    // Widths of the above-row-text columns are summed, because the
                                    // row text cell below spans all of them.
                                    if (disp == iGDisposition.AboveRowText)
                                    {
                                        sumWidthOfColsAboveRowText += width;
                                    }
                                    bool isTreeColumn;
                                    // The tree column is the one set explicitly, or else the first
                                    // visible column. Rows with a tree button lose the button area
                                    // from that column's text width.
                                    if (IsTreeColSpecified()) {
                                        isTreeColumn = IsTreeCol(colIndex);
                                    } else {
                                        isTreeColumn = firstVisible;
                                    }                                    
                                    if (isTreeColumn && ((iGTreeButtonFlags)rData.TreeButton & iGTreeButtonFlags.TreeCol) > 0)
                                    {
                                        width -= treeButtonAreaWidth;
                                    }
                                }
                                else
                                {
                                    // The row text cell is as wide as the above-row-text columns
                                    // measured so far.
                                    width = sumWidthOfColsAboveRowText;
                                }
                                firstVisible = false;

                                // The vertical grid line on the right of this cell is taken off
                                // before the height is measured.
                                width -= GetVGridLineWidth(visibleColsOrder,
                                    lastVisibleColOrderOfFrozenArea, disp, false, lastVisibleColOrderOfRowTextColOrderGroup);

                                // colWidth
                                int colWidth = GetCellContentsHeight(g, rowIndex, visibleColsOrder, width,
                                                                cellData.Value, cellData.AuxValue, cellData.ImageIndex,
                                                                cellData.Style, rData.CellStyle, colData.CellStyle);

                                // colWidth here holds the cell's content height plus its
                                // horizontal grid line. The line width depends on whether the cell
                                // is part of the above-row-text band.
                                colWidth += GetHGridLineWidth(rowIndex, lastVisibleFrozenRowIndex, false,
                                    disp == iGDisposition.AboveRowText);

                                // The row text cell stacks under the tallest above-row-text cell.
                                // For example, above-row-text heights 20 and 24, normal cells 18
                                // and row text 30 give 24 + 30 = 54 for the row and 24 for
                                // NormalCellHeight.
                                if (disp == iGDisposition.RowText)
                                {
                                    // rowNewHeight
                                    aboveRowTextHgt += colWidth;
                                    if (aboveRowTextHgt > rowNewHeight)
                                    {
                                        rowNewHeight = aboveRowTextHgt;
                                    }
                                    // NormalCellHeight is the part of the row above the row text.
                                    // Storing it lets AutoWidthCol and drawing split the row the
                                    // same way. The loop stops at the row text column, so later
                                    // orders are not measured.
                                    rData.NormalCellHeight = rowNewHeight - colWidth;
                                    SetRowDataNoVisibleHeightTypeSortableChange(rowIndex, rData);
                                    break;
                                }
                                    // aboveRowTextHeight
                                if (disp == iGDisposition.AboveRowText)
                                {
                                    // Above-row-text cells only raise the band height. They are
                                    // combined with the row text height at the end rather than
                                    // compared with normal cells directly.
                                    if (colWidth > aboveRowTextHgt)
                                    {
                                        aboveRowTextHgt = colWidth;
                                    }
                                    continue;
                                }
                                // rowNewHeight
                                if (colWidth > rowNewHeight)
                                {
                                    rowNewHeight = colWidth;
                                }
                            }
                        }
                    }

                    // row header
                    if ((fAutoHeightRowMode & iGAutoHeightRowMode.RowHdr) == iGAutoHeightRowMode.RowHdr)
                    {
                        // The row header's preferred height is measured with the current
                        // right-to-left setting and wins if it is taller than the cells.
                        int rowHeaderHeight = fRowHeader.GetPreferredHeight(g, rowIndex, RightToLeft == RightToLeft.Yes);
                        if (rowHeaderHeight > rowNewHeight)
                            rowNewHeight = rowHeaderHeight;
                    }
                }

                // correct height with minimum and maximum
                if (maxHeight >= 0 && rowNewHeight > maxHeight)
                {
                    // A negative maximum or minimum means no limit on that side. The minimum is
                    // applied last, so it wins when the two conflict: with min 20 and max 15, a
                    // height of 30 becomes 15 and then 20.
                    rowNewHeight = maxHeight;
                }

                if (minHeight >= 0 && rowNewHeight < minHeight)
                {
                    rowNewHeight = minHeight;
                }

                // The clamped height is stored before it is returned.
                SetRowHeight(rowIndex, rowNewHeight, true);
                return rowNewHeight;
            }

            return GetRowDataInternal(rowIndex).Height;
        }

        /// <summary>
        /// Sets one column to fit the content of rowCount rows starting at rowIndex and, depending
        /// on the mode, its header. Group-row needs are tracked separately and applied across the
        /// column span shared by the group and row text cells. When allowDecrease is false, the
        /// width can only grow.
        /// </summary>
        internal void AutoWidthCol(int colIndex, int rowIndex, int rowCount, bool allowDecrease)
        {
            CheckColIndex(colIndex); 
            CheckRowIndexAndCount(rowIndex, rowCount);

            bool isRightToLeft = RightToLeft == RightToLeft.Yes;

            // gridObjectColCount
            int gridObjectColCount = GetGroupObjectColCount();

            // lastColOrderOfRowTextG
            int lastColOrderOfRowTextG = GetRowTextEndColOrder();

            // lastVisibleColOrderOfFrozenArea
            int lastVisibleColOrderOfFrozenArea = GetLastVisibleFrozenColOrder();

            // colData
            iGColData colData = fColDatas[colIndex];

            // colOrder
            int colOrder = GetColOrder(colIndex);

            // isRowTxtVisible
            bool isRowTxtVisible = IsRowTextVisible();

            // colDisp
            iGDisposition colDisp = GetColDisposition(colOrder, isRowTxtVisible);
            // Auxiliary columns are left alone while columns resize automatically. This means the
            // Auxiliary path further down runs only when fAutoResizeCols is false.
            if (colDisp == iGDisposition.Auxiliary && fAutoResizeCols)
            {
                return;
            }

            // colNear
            bool colNear;

            int x;
            // x is the column's left edge, used for the minimum and maximum width lookup. colNear
            // reports whether the column is nearest the start edge, and Auxiliary columns count as
            // such at x = 0.
            if (colDisp == iGDisposition.Auxiliary)
            {
                x = 0;
                colNear = true;
            }
            else
            {
                x = ColToX(colOrder, false, out colNear);
            }

            // maxWidth
            int maxWidth = 0;
            int autoWidthColGroupRowSize = 0;

            using (Graphics g = CreateGraphics())
            {
                // cells
                if ((fAutoWidthColMode & iGAutoWidthColMode.Cells) != 0)
                {
                    // lastVisibleFrozenRowIndex
                    int lastVisibleFrozenRowIndex = GetLastVisibleFrozenRowIndex();

                    int treeButtonAreaWidth = GetTreeButtonAreaWidth();

                    // width
                    for (int i = rowIndex + rowCount - 1; i >= rowIndex; --i)
                    {
                        // cellData
                        iGCellData cellData = GetCellDataInternal(i, colIndex);

                        // rData
                        iGRowData rData = GetRowDataInternal(i);

                        // isVisible
                        bool isVisible = IsRowVisible(rData.Visible, rData.ParentExpanded);

                        // Hidden rows, including rows under a collapsed parent, do not affect the
                        // width.
                        if (!isVisible)
                        {
                            continue;
                        }

                        // isGroupRow
                        bool isGroupRow = rData.Type == iGRowType.AutoGroupRow || rData.Type == iGRowType.ManualGroupRow;

                        // Group rows only affect Auxiliary and row text columns, and normal rows
                        // never affect Auxiliary ones. Every other mix is skipped.
                        if (isGroupRow)
                        {
                            if (colDisp != iGDisposition.Auxiliary &&
                                colDisp != iGDisposition.RowText)
                            {
                                continue;
                            }
                        }
                        else if (colDisp == iGDisposition.Auxiliary)
                        {
                            continue;
                        }

                        int height;
                        // The height the text may wrap into follows how AutoHeightRow split the
                        // row. Row text gets the height below NormalCellHeight, above-row-text
                        // cells get NormalCellHeight, and normal cells get the whole row height.
                        if (colDisp == iGDisposition.RowText)
                        {
                            height = rData.Height - rData.NormalCellHeight;
                        }
                        else if (colDisp == iGDisposition.AboveRowText)
                        {
                            height = rData.NormalCellHeight;
                        }
                        else
                        {
                            height = rData.Height;
                        }

                        height -= GetHGridLineWidth(i, lastVisibleFrozenRowIndex, isGroupRow,
                                                    colDisp == iGDisposition.AboveRowText);

                        // font
                        Font font = GetCellFont(i, colIndex, false, cellData.Style, rData.CellStyle, 
                            GetColDataInternal(colIndex).CellStyle,
                            iGControlState.Normal, false, false, false, false);

                        // The width is measured with no width limit (int.MinValue) and with
                        // buttons included.
                        int width = GetContentsWidth(g, font, height, int.MinValue,
                            cellData.Value, cellData.AuxValue, cellData.ImageIndex, 
                            i, colIndex, false, cellData.Style, 
                            rData.CellStyle, GetColDataInternal(colIndex).CellStyle, true);

                        bool isTreeColumn;
                        if (IsTreeColSpecified()) {
                            isTreeColumn = IsTreeCol(colIndex);
                        } else {
                            isTreeColumn = colNear;
                        }
                        // Tree columns and group rows with a tree button add the button area back.
                        // AutoHeightRow took the same area off when it derived the text width.
                        if (isTreeColumn || isGroupRow)
                        {
                            if (((iGTreeButtonFlags)rData.TreeButton & iGTreeButtonFlags.TreeCol) > 0)
                            {
                                width += treeButtonAreaWidth;
                            }
                        }

                        // The result of GetCellWidthFromColWidth for a zero column width is
                        // subtracted here. AutoHeightRow calls the same method with the real
                        // column width to get a cell width.
                        width -= GetCellWidthFromColWidth(colNear || isGroupRow,
                            colIndex, 0, i, rData.Level, gridObjectColCount);

                        // Group-row widths and normal widths are kept as separate maxima, because
                        // they are applied to different column spans later.
                        if (isGroupRow)
                        {
                            if (width > autoWidthColGroupRowSize)
                            {
                                autoWidthColGroupRowSize = width;
                            }
                        }
                        else if (width > maxWidth)
                        {
                            maxWidth = width;
                        }
                    }

                    int rowTextEndVisibleColOrder = GetRowTextEndVisibleColOrder();

                    // Each maximum gets the vertical grid line width that matches its kind of row
                    // (true for group rows), so the lines do not cut into the content.
                    autoWidthColGroupRowSize += GetVGridLineWidth(colOrder,
                        lastVisibleColOrderOfFrozenArea, colDisp, true, rowTextEndVisibleColOrder);

                    maxWidth += GetVGridLineWidth(colOrder,
                        lastVisibleColOrderOfFrozenArea, colDisp, false, rowTextEndVisibleColOrder);
                }

                // headers
                if ((fAutoWidthColMode & iGAutoWidthColMode.Header) != 0)
                {
                    // Header widths count only for Normal and above-row-text columns, and only
                    // while the header is shown.
                    if ((colDisp == iGDisposition.Normal || colDisp == iGDisposition.AboveRowText) &&
                        fHeaderVisible)
                    {
                        int levelIndentArea = 0;

                        // prevIndex
                        int prevIndex = -1;

                        // controlPaint
                        IiGControlPaint controlPaint;
                        if (fCustomControlPaint != null &&
                            (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.Header) ==
                            iGControlPaintFunctions.Header) {
                            controlPaint = fCustomControlPaint;
                        } else {
                            controlPaint = fHeaderControlPaintStyle.ControlPaint;
                        }

                        // headerIndent
                        iGIndent headerIndent = controlPaint.GetHeaderIndent(false);

                        int sortedNotGroupedColCount = GetSortedNotGroupedColCount();

                        for (int i = 0; i < fHeaderRowCount; ++i)
                        {
                            // Hidden header rows are ignored.
                            if (!fHeaderRows[i].Visible)
                            {
                                continue;
                            }

                            // index
                            int index = i * fColCount;

                            // hdrTxtIndex is this column's header data index in header row i.
                            int hdrTxtIndex = fHeaderMap[index + colIndex];

                            // If a visible row repeats the previous visible row's header index,
                            // the header continues downward and the rest of the rows are not
                            // checked.
                            if (hdrTxtIndex == prevIndex)
                            {
                                break;
                            }

                            prevIndex = hdrTxtIndex;

                            // A header merged with the column before or after it in display order
                            // is shared, so it does not size this column alone.
                            if (colOrder != 0 &&
                                fHeaderMap[index + colIndex] == fHeaderMap[index + fColsMap[colOrder - 1]])
                            {
                                continue;
                            }

                            if (colOrder != fColCount - 1 &&
                                fHeaderMap[index + colIndex] == fHeaderMap[index + fColsMap[colOrder + 1]])
                            {
                                continue;
                            }

                            iGColHdrData colHdrData = fColHdrs[hdrTxtIndex];

                            // The height available to the header text is the row height minus its
                            // grid lines, and minus the paint indent when the system draws the
                            // header.
                            int height = fHeaderRows[i].Height - GetHeaderHGridLinesWidth(i);

                            if (fHeaderDrawSystem) {
                                height -= headerIndent.fTop + headerIndent.fBottom;
                            }

                            Font headerFont = GetCellFont(i, colIndex, true, colHdrData.Style, null,
                                fColDatas[colIndex].ColHdrStyle, iGControlState.Normal, false, false, false, false);

                            int tWidth = GetContentsWidth(g, headerFont, height, int.MinValue,
                                colHdrData.Value, null, colHdrData.ImageIndex,
                                i, colIndex, true, colHdrData.Style, null,
                                fColDatas[colIndex].ColHdrStyle, true);

                            // For the column nearest the start edge, fLevelIndent times the group
                            // object column count is taken off the measured header width.
                            if (colNear)
                            {
                                tWidth -= fLevelIndent * gridObjectColCount;
                            }

                            int sortIndex = GetColHdrSortIndexForDrawing(i, colIndex,
                                false, sortedNotGroupedColCount);

                            tWidth += GetSortAreaWidth(g, sortIndex, controlPaint, headerFont,
                                colHdrData.Style, fColDatas[colIndex].ColHdrStyle, false, false);

                            // levelIndentArea ends up holding the widest header of this column,
                            // including its sort area.
                            if (tWidth > levelIndentArea)
                            {
                                levelIndentArea = tWidth;
                            }
                        }

                        // Grid lines and, with system drawing, the paint's side indents are added
                        // before the header width is compared with the cell width.
                        if (levelIndentArea > 0)
                        {
                            levelIndentArea += GetHeaderVGridLinesWidth(colOrder, IsGridLineDraw(
                                fFrColsSeparatingLineStyle, true, false), lastVisibleColOrderOfFrozenArea);

                            if (fHeaderDrawSystem) {
                                levelIndentArea += headerIndent.fLeft + headerIndent.fRight;
                            }
                            if (levelIndentArea > maxWidth)
                            {
                                maxWidth = levelIndentArea;
                            }
                        }
                    }
                }

            }

            // extraCol
            int firstExtraColOrder = -1;
            int extraColCount = 0;

            // The loop records the first order for which IsExtraCol is false and counts the run of
            // such orders that follows. It stops at the next order where IsExtraCol is true. For
            // example, the pattern true, false, false, true gives order 1 and a count of 2.
            for (int i = 0; i < fColCount; ++i)
            {
                if (IsExtraCol(i))
                {
                    if (firstExtraColOrder != -1)
                    {
                        break;
                    }
                    continue;
                }

                if (firstExtraColOrder == -1)
                {
                    firstExtraColOrder = i;
                }

                ++extraColCount;
            }

            // adjust maxWidth
            if (colDisp != iGDisposition.Auxiliary)
            {
                int y;
                // The current span is the total width of the above-row-text columns for row text,
                // or else the column's own width. GetColsMinMaxWidth turns that span at x into
                // limits.
                if (colDisp == iGDisposition.RowText)
                {
                    y = GetSumOfColWidthsAboveRowText();
                }
                else
                {
                    y = colData.Width;
                }

                int _minWidth, _maxWidth;
                // The out values come back as maximum first and minimum second, and maxWidth is
                // clamped into that range.
                GetColsMinMaxWidth(colOrder, 1, x, x + y, false, out _maxWidth, out _minWidth);
                if (maxWidth > _maxWidth)
                {
                    maxWidth = _maxWidth;
                }
                else if (maxWidth < _minWidth)
                {
                    maxWidth = _minWidth;
                }
            }

            // adjust autoWidthColGroupRowSize
            if (colDisp == iGDisposition.Auxiliary || colDisp == iGDisposition.RowText)
            {
                // viewWidth
                int viewWidth = fVisibleColsWidthPlusGroupObjectLevelArea - GetGroupObjectExtraColWidth();

                int cellsAreaLeft = GetCellsAreaLeft_NoRightToLeft();
                if (isRightToLeft)
                {
                    // In right-to-left layout the cells area is mirrored. For example, with Width
                    // 500, a left offset of 20 and a view width of 300, it starts at 180.
                    cellsAreaLeft = Width - cellsAreaLeft - viewWidth;
                }

                if (firstExtraColOrder != -1)
                {
                    int _minWidth, _maxWidth;
                    // The group-row width is clamped against the limits of the run of orders found
                    // above, across the visible view width.
                    GetColsMinMaxWidth(firstExtraColOrder, extraColCount, cellsAreaLeft,
                        cellsAreaLeft + viewWidth, false, out _maxWidth, out _minWidth);

                    if (autoWidthColGroupRowSize > _maxWidth)
                    {
                        autoWidthColGroupRowSize = _maxWidth;
                    }
                    else if (autoWidthColGroupRowSize < _minWidth)
                    {
                        autoWidthColGroupRowSize = _minWidth;
                    }
                }
            }

            // set the width
            int colNewWidth;
            bool changed = false;


            // Row text and Auxiliary widths are spread over several columns through SetColsWidths
            // rather than set on one column.
            if (colDisp == iGDisposition.RowText || colDisp == iGDisposition.Auxiliary)
            {
                int[] colOrders;
                int tSize;

                if (colDisp == iGDisposition.RowText)
                {
                    // colNewWidth is the current total of the row text column group. SetColsWidths
                    // spreads the difference maxWidth - colNewWidth over the tSize columns listed
                    // in colOrders.
                    colNewWidth = GetDataForSetColsWidths(fRowTextStartColNear,
                        lastColOrderOfRowTextG - fRowTextStartColNear + 1, out tSize, out colOrders);

                    // Without allowDecrease, the group only grows. A zero return from
                    // SetColsWidths counts as no change.
                    if (allowDecrease || maxWidth >= colNewWidth)
                    {
                        if (tSize >= 1 && SetColsWidths(fRowTextStartColNear, colOrders, tSize, maxWidth - colNewWidth) != 0)
                        {
                            changed = true;
                            if (fAutoResizeCols)
                            {
                                DoAutoResizeCols(firstExtraColOrder,
                                    lastColOrderOfRowTextG - firstExtraColOrder + 1, false, false);
                            }
                        }
                    }
                }
                // The group-row size is applied only when columns are not auto-resized. This is
                // also the only path that reaches Auxiliary columns.
                if (!fAutoResizeCols)
                {
                    int rowTextSize;
                    colNewWidth = GetDataForSetColsWidths(firstExtraColOrder, extraColCount,
                                            fRowTextStartColNear, lastColOrderOfRowTextG - fRowTextStartColNear + 1,
                                                    out tSize, out rowTextSize, out colOrders);

                    // Both ranges are passed together, so the group-row difference can be shared
                    // between the run of orders and the row text group.
                    if ((allowDecrease || autoWidthColGroupRowSize >= colNewWidth) &&
                        (tSize >= 1 && SetColsWidths(firstExtraColOrder, colOrders,
                                                    fRowTextStartColNear, lastColOrderOfRowTextG - fRowTextStartColNear + 1,
                                                    tSize, rowTextSize, autoWidthColGroupRowSize - colNewWidth) != 0))
                    {
                        changed = true;
                    }
                }
            }
            else
            {
                colNewWidth = colData.Width;

                // A narrower result is ignored unless shrinking is allowed.
                if (!allowDecrease && maxWidth < colNewWidth)
                {
                    return;
                }

                if (SetColWidthInternal(colIndex, maxWidth, false))
                {
                    changed = true;
                    // autoresize
                    if (fAutoResizeCols)
                    {
                        // After the change, columns from order 0 to this column's order are
                        // auto-resized again to fit the grid.
                        DoAutoResizeCols(0, colOrder + 1, false, false);
                    }
                }
            }

            if (changed)
            {
                // Any real change clears the saved old widths and re-runs header auto-height for
                // column resizing. When redraw is on, it also recalculates the scroll bars and
                // repaints.
                NullOldColWidths();

                AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnResizeCol, false);

                if (fRedraw)
                {
                    AdjustScrollBars();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Auto-resizes all columns. Sets the width of each column to accommodate the cell's contents.
        /// </summary>
        internal void AutoWidthCols(int rowIndex, int rowCount)
        {
            // Wraps all per-column resizes in one update. The finally block guarantees that
            // EndUpdate runs.
            BeginUpdate();
            try {
                // isRowTxtVisible
                IsRowTextVisible();
                for (int i = 0; i < fColCount; ++i)
                {
                    int sColOrder = SuperColOrderToColOrder(i);
                    int colIndex = fColsMap[sColOrder];
                    iGColData colData = fColDatas[colIndex];
                    iGDisposition colDisp = GetColDisposition(sColOrder, IsRowTextVisible());

                    // Auxiliary and non-sizable columns are skipped. Row text columns may only
                    // grow (allowDecrease false), while the others may also shrink.
                    if (colDisp != iGDisposition.Auxiliary && colData.AllowSizing)
                        if (colDisp == iGDisposition.RowText)
                        {
                            AutoWidthCol(colIndex, rowIndex, rowCount, false);
                        }
                        else
                        {
                            AutoWidthCol(colIndex, rowIndex, rowCount, true);
                        }
                }
            } finally {
                EndUpdate();
            }
        }


        /// <summary>
        /// Raises the <see cref="CustomDrawCellGetWidth"/> event
        /// </summary>
        /// <param name="e">
        /// A <see cref="iGCustomDrawCellGetWidthEventArgs"/> that contains the event data.
        /// </param>
        protected virtual void OnCustomDrawCellGetWidth(iGCustomDrawCellGetWidthEventArgs e)
        {
            // Callers read the width from e after this returns, whether or not fo was set.
            if (fo != null)
            {
                fo(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="CustomDrawCellGetHeight"/> event
        /// </summary>
        /// <param name="e">
        /// A <see cref="iGCustomDrawCellGetHeightEventArgs"/> that contains the event data.
        /// </param>
        protected virtual void OnCustomDrawCellGetHeight(iGCustomDrawCellGetHeightEventArgs e)
        {
            // Callers read the height from e after this returns, whether or not fp was set.
            if (fp != null)
            {
                fp(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="CustomDrawColHdrGetWidth"/> event
        /// </summary>
        /// <param name="e">
        /// A <see cref="iGCustomDrawColHdrGetWidthEventArgs"/> that contains the event data.
        /// </param>
        protected virtual void OnCustomDrawColHdrGetWidth(iGCustomDrawColHdrGetWidthEventArgs e)
        {
            // GetContentsWidth reads e.Width after this call, whether or not fw was set.
            if (fw != null)
            {
                fw(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="CustomDrawColHdrGetHeight"/> event
        /// </summary>
        /// <param name="e">
        /// A <see cref="iGCustomDrawColHdrGetHeightEventArgs"/> that contains the event data.
        /// </param>
        protected virtual void OnCustomDrawColHdrGetHeight(iGCustomDrawColHdrGetHeightEventArgs e)
        {
            // GetCellOrColHdrContentsHeight reads e.Height after this call, whether or not fx was
            // set.
            if (fx != null)
            {
                fx(this, e);
            }
        }

        /// <summary>
        /// Follows the Windows Forms ShouldSerialize naming pattern. The designer writes FrozenArea
        /// only when the serialize manager reports it should be written.
        /// </summary>
        private bool ShouldSerializeFrozenArea()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(FrozenArea);
        }
        private bool ShouldSerializeBorderColor()
        {
            // BorderColor is persisted only when it differs from cDefaultBorderColor.
            return fBorderColor != cDefaultBorderColor;
        }
        private bool ShouldSerializeForeColorDisabled()
        {
            // ForeColorDisabled is persisted only when it differs from its default.
            return fForeColorDisabled != cDefaultForeColorDisabled;
        }
        private bool ShouldSerializeBackColorEvenRows()
        {
            // The even-row back color is persisted only when it differs from
            // cDefaultBackColorEvenRows.
            return fBackColorEvenRows != cDefaultBackColorEvenRows;
        }
        private bool ShouldSerializeBackColorOddRows()
        {
            // The odd-row back color is persisted only when it differs from
            // cDefaultBackColorOddRows.
            return fBackColorOddRows != cDefaultBackColorOddRows;
        }
        private bool ShouldSerializeCols()
        {
            // Columns are persisted only when the collection exists and holds at least one column.
            return fColCollection != null && fColCollection.Count > 0;
        }
        private bool ShouldSerializeBackColor()
        {
            // BackColor is written only when it differs from this grid's own cDefaultBackColor
            // rather than the base control default.
            return BackColor != cDefaultBackColor;
        }
        private bool ShouldSerializeForeColor()
        {
            // ForeColor is written only when it differs from cDefaultForeColor.
            return ForeColor != cDefaultForeColor;
        }

    }

}
