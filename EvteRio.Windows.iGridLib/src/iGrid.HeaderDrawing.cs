/*
 * Works out what a grid cell shows (text, image index and image list) and draws the column header
 * area: the group box strip, the header cells, the blank area after the last column and the
 * row-header corner cell. DrawHeader draws the group box through the private DrawGroupBox, then
 * walks columns in display order through fColsMap and uses fHeaderMap plus a per-row stop array to
 * draw cells that span several columns and rows exactly once. The public DrawGroupBox wraps the
 * same private routine for outside callers, temporarily overriding the shared fHeaderDrawSystem
 * and fAdjustDrawingForPrinter fields and the Graphics clip, and restoring them in a finally
 * block. Header state for each cell comes from GetColHdrStates, which reads the mouse and
 * hot-tracking fields.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security;
using System.Security.Permissions;

namespace EvteRio.Windows.iGridLib
{
    public partial class iGrid : Control, ISupportInitialize {

        /// <summary>
        /// Fills every out parameter on every path. Check cells never draw text or an image, but
        /// cellText still receives the value's string, so callers can read the check value as text.
        /// Other cells get their text from GetCellTextNoDynamicInternal and their image settings
        /// from GetCellImageParamsNoDynamic. For data cells only, DoCellDynamicContents may then
        /// replace both. A null result is turned into String.Empty at the end, so callers never
        /// receive a null cellText.
        /// </summary>
        private void GetCellContentsInternal(int rowIndex, int colIndex, bool isHeader,
            object cellDataValue, object cellDataAuxValue, int cellDataImageIndex,
            iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
            iGCellDrawType cellType, iGCellDrawTypeFlags cellTypeFlags, iGCellDrawFlags cellFlags,
            IiGDropDownControl dropDownControl, out bool drawCellText, out string cellText,
            out bool drawCellImage, out int cellImageIndex, out ImageList cellImageList) {

            if (cellType == iGCellDrawType.Check) {
                drawCellText = false;
                cellText = cellDataValue == null ? null : cellDataValue.ToString();
                drawCellImage = false;
                cellImageIndex = -1;
                cellImageList = null;
            } else {
                drawCellText = GetCellTextNoDynamicInternal(cellDataValue, cellDataAuxValue,
                    cellStyle, rowStyle, colStyle, cellType, cellTypeFlags, cellFlags, dropDownControl,
                    isHeader, out cellText);
                // Seeds the image index from the cell data. It is passed by ref, so a later step
                // can change it.
                cellImageIndex = cellDataImageIndex;
                drawCellImage = GetCellImageParamsNoDynamic(isHeader, cellStyle, rowStyle, colStyle,
                    cellType, cellFlags, dropDownControl, ref cellImageIndex, out cellImageList);
                // Header cells skip the dynamic-contents step. Only data cells with real row and
                // column indexes go through DoCellDynamicContents.
                if (! isHeader) {
                    DoCellDynamicContents(rowIndex, colIndex, ref cellText, ref cellImageIndex);
                }
            }
            if (cellText == null)
                cellText = String.Empty;
        }

        /// <summary>
        /// Resolves only the image list. imageIndex is passed by ref but left as it came in. The
        /// return value depends only on the DisplayImage bit of cellFlags.
        /// </summary>
        private bool GetCellImageParamsNoDynamic(bool isHeader, iGStyleBase cellStyle, iGStyleBase rowStyle,
                iGStyleBase colStyle, iGCellDrawType cellType, iGCellDrawFlags cellFlags,
                IiGDropDownControl dropDownControl, ref int imageIndex, out ImageList imageList) {
            imageList = GetCellImageList(cellStyle, rowStyle, colStyle, isHeader,
                cellType, dropDownControl);
            return DisplayImage(cellFlags);
        }

        /// <summary>
        /// Tests the 0x20 bit. DisplayImage and DisplayTextAndImage (0x30) both give true, while
        /// Default (0) and DisplayText (0x10) give false. NotSet (-1) has every bit set, so it also
        /// gives true.
        /// </summary>
        private bool DisplayImage(iGCellDrawFlags cellFlags) {
            if ((cellFlags & iGCellDrawFlags.DisplayImage) != iGCellDrawFlags.DisplayImage) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A convenience overload that works out the draw type and drop-down control from the three
        /// styles before resolving the list.
        /// </summary>
        internal ImageList GetCellImageList(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
                                            bool isHeader) {
            return GetCellImageList(cellStyle, rowStyle, colStyle, isHeader,
                GetCellDrawType(cellStyle, rowStyle, colStyle),
                GetCellDropDownControl(cellStyle, rowStyle, colStyle));
        } 

        /// <summary>
        /// Looks for an image list in a fixed order: the cell style, then the row style, then the
        /// column style's field, then the drop-down control's list (only if the cell can be edited
        /// through that drop-down), and last the grid-wide header or cell list. colStyle is
        /// dereferenced without a null check, so a caller must pass one whenever the cell and row
        /// styles give no list.
        /// </summary>
        internal ImageList GetCellImageList(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
                bool isHeader, iGCellDrawType type, IiGDropDownControl dropDown) {
            ImageList imageList;

            if (cellStyle != null && cellStyle.ImageList != null) {
                imageList = cellStyle.ImageList;
            } else if (rowStyle != null && rowStyle.ImageList != null) {
                imageList = rowStyle.ImageList;
            } else {
                imageList = colStyle.fImageList;
            }
            // A list found in any of the styles wins, even over the drop-down control's list.
            if (imageList != null)
                return imageList;

            if (CanEditCellWithDropDown(type, dropDown)
                && dropDown.ImageList != null)
                return dropDown.ImageList;

            if (isHeader)
                return fHeaderImageList;
            return fImageList;
        }

        /// <summary>
        /// The returned flag only says whether the caller asked for text (the 0x10 bit). text is
        /// computed either way. For a data cell edited through a drop-down, the auxiliary value is
        /// shown instead of the raw value, unless ComboPreferValue is set. Otherwise a null value
        /// gives null text, a value without a format string uses ToString, and a value with a
        /// format string goes through String.Format with the cell's format provider.
        /// </summary>
        internal bool GetCellTextNoDynamicInternal(object cellDataValue, object cellDataAuxValue,
            iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, iGCellDrawType type,
            iGCellDrawTypeFlags typeFlags, iGCellDrawFlags flags,
            IiGDropDownControl dropDownControl, bool isHeader, out string text) {

            bool drawText = ((flags & iGCellDrawFlags.DisplayText) == iGCellDrawFlags.DisplayText);
            // Header cells never take the drop-down text. The auxiliary value must also be
            // non-null, or the method falls through to the normal value.
            if (!isHeader && CanEditCellWithDropDown(type, dropDownControl)
                && (typeFlags & iGCellDrawTypeFlags.ComboPreferValue) != iGCellDrawTypeFlags.ComboPreferValue
                && dropDownControl != null && cellDataAuxValue != null) {
                text = cellDataAuxValue.ToString();
                return drawText;
            }

            if (cellDataValue == null) {
                text = null;
                return drawText;
            }

            // The format string is passed to String.Format as a composite format, so it must
            // contain a placeholder. For example "{0:N2}" with 1234.5 under the invariant culture
            // gives "1,234.50". A malformed string makes String.Format throw FormatException.
            string formatStr = GetCellFormatString(cellStyle, rowStyle, colStyle);
            if (formatStr == null) {
                text = cellDataValue.ToString();
                return drawText;
            }

            IFormatProvider formatProvider = GetCellFormatProvider(cellStyle, rowStyle, colStyle);
            text = String.Format(formatProvider, formatStr, cellDataValue);

            return drawText;
        }

        // ------------------------ Group box drawing -----------------------------

        private int GetGroupColHdrHeight() {
            // Starts from header row 0 minus its horizontal grid line. Only system-drawn headers
            // using the built-in, non-3D paint style also lose the paint style's top and bottom
            // header indents. A custom header painter, or non-system drawing, keeps the full
            // height.
            int height = fHeaderRows[0].Height - GetHeaderHGridLinesWidth(0);

            bool correctHeightForIndents;
            IiGControlPaint correctionControlPaint;
            if (!fHeaderDrawSystem) {
                correctionControlPaint = null;
                correctHeightForIndents = false;
            } else if ((fCustomControlPaint != null) &&
                ((fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.Header) ==
                 iGControlPaintFunctions.Header)) {
                correctionControlPaint = fCustomControlPaint;
                correctHeightForIndents = false;
            } else {
                IiGControlPaintInternal controlPaint = fHeaderControlPaintStyle.ControlPaint;
                correctionControlPaint = controlPaint;
                correctHeightForIndents = (controlPaint.GetStyle() != iGInternalControlPaintStyle.Style3D);
            }
            // Example: a 24-pixel row with a 1-pixel grid line and indents of 2 at the top and 3
            // at the bottom gives 24 - 1 - 5 = 18.
            if (correctHeightForIndents) {
                iGIndent indent = correctionControlPaint.GetHeaderIndent(false);
                height -= (indent.fTop + indent.fBottom);
            }

            return height;
        }

        /// <summary>
        /// Computes the same base height as GetGroupColHdrHeight but leaves the indent correction
        /// to the caller through forceNotPaintControl. That flag is true only when system drawing
        /// is on, no custom header painter applies, and the built-in style is not 3D. Without
        /// system drawing, the indent is all zeros and the painter is still chosen, because
        /// DoDrawColHdr needs one.
        /// </summary>
        private void GetGroupBoxDrawParams(bool rightToLeft, out int height,
                out iGSortData[] groupData, out IiGControlPaint controlPaint,
                out iGIndent controlPaintIndent, out bool forceNotPaintControl) {
            height = fHeaderRows[0].Height - GetHeaderHGridLinesWidth(0);
            // groupData holds one entry per grouped column, giving the column index and the
            // grouping sort order. DrawGroupBox reads it by the count from GetGroupObjectColCount.
            groupData = iGSortObject.GetData(fLastGroupObject);
            if (fHeaderDrawSystem) {
                if ((fCustomControlPaint != null) &&
                    ((fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.Header) ==
                     iGControlPaintFunctions.Header)) {
                    controlPaint = fCustomControlPaint;
                    forceNotPaintControl = false;
                } else {
                    IiGControlPaintInternal ctrlPaint = fHeaderControlPaintStyle.ControlPaint;
                    controlPaint = ctrlPaint;
                    forceNotPaintControl = IsForceNotPaintControlForGrouBox(ctrlPaint);
                }
                controlPaintIndent = controlPaint.GetHeaderIndent(rightToLeft);
            } else {
                if ((fCustomControlPaint != null) &&
                    ((fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.Header) ==
                     iGControlPaintFunctions.Header)) {
                    controlPaint = fCustomControlPaint;
                } else {
                    controlPaint = fHeaderControlPaintStyle.ControlPaint;
                }
                controlPaintIndent = new iGIndent(0, 0, 0, 0);
                forceNotPaintControl = false;
            }
        }

        /// <summary>
        /// Uses the same non-3D test as the indent correction in GetGroupColHdrHeight, so both
        /// places agree on when the built-in style is bypassed.
        /// </summary>
        private bool IsForceNotPaintControlForGrouBox(IiGControlPaintInternal controlPaint) {
            return (controlPaint.GetStyle() != iGInternalControlPaintStyle.Style3D);
        }

        /// <summary>
        /// Gives zero when no grouping object is set. DrawGroupBox then shows the hint cell instead
        /// of column headers.
        /// </summary>
        private int GetGroupObjectColCount() {
            if (fLastGroupObject != null) {
                return fLastGroupObject.Count;
            }
            return 0;
        }

        /// <summary>
        /// The total tree indent that grouping adds. For example, 2 grouped columns with
        /// fLevelIndent 16 give 32 pixels, and DrawHeader adds this to the first visible column.
        /// </summary>
        private int GetGroupObjectExtraColWidth() {
            return GetGroupObjectColCount() * fLevelIndent;
        }

        /// <summary>
        /// Draws the group box for the grid using the specified graphics context, coordinates and additional rendering
        /// parameters.
        /// </summary>
        /// <param name="g">The <see cref="T:System.Drawing.Graphics"/> to be used for drawing.</param>
        /// <param name="x">The x-coordinate of the group box.</param>
        /// <param name="y">The y-coordinate of the group box.</param>
        /// <param name="width">The width of the grid to be drawn, in pixels.</param>
        /// <param name="height">The height of the grid to be drawn, in pixels.</param>
        /// <param name="lineColor">The color of group box column header cell borders.</param>
        /// <param name="drawBackground">Indicates whether to draw background of the group box.</param>
        /// <param name="drawColHdrBackground">Indicates whether to draw background of the group box column header cells.</param>
        /// <param name="drawSystemBackground">Indicates whether to draw the system background of the group box.</param>
        /// <param name="plainSortInfo">Indicates whether to use plain format for the sort indicators in the column
        /// header cells in the group box.</param>
        /// <param name="adjustForPrinter">Indicates whether to adjust the printing parameters to draw the group box for
        /// a printer.</param>
        public void DrawGroupBox(Graphics g, int x, int y, int width, int height, Color lineColor,
                bool drawBackground, bool drawColHdrBackground, bool drawSystemBackground, bool plainSortInfo,
                bool adjustForPrinter) {

            if (g == null) {
                throw new ArgumentNullException("g");
            }

            // Zero is allowed for width and height. The clip then becomes empty and nothing
            // visible is drawn.
            if (width < 0 || height < 0) {
                throw new ArgumentOutOfRangeException("The width and height cannot be less than zero");
            }

            Region oldClip = null, newClip = null;

            // Graphics.Clip returns a copy of the current region. Intersecting that copy with the
            // target rectangle keeps all group box drawing inside it without changing the caller's
            // region until the assignment.
            oldClip = g.Clip;
            newClip = oldClip.Clone();
            newClip.Intersect(new Rectangle(x, y, width, height));
            g.Clip = newClip;

            // The caller's drawSystemBackground choice overrides the grid's own setting for this
            // call only. The finally block puts the old value back.
            bool oldValue = fHeaderDrawSystem;
            fHeaderDrawSystem = drawSystemBackground;
            fAdjustDrawingForPrinter = adjustForPrinter;
            // Records the screen's vertical DPI in a shared field. g may be a printer context
            // whose resolution differs from the display's.
            using (Graphics displayGraphics = CreateGraphics()) {
                fDisplayVerticalResolution = displayGraphics.DpiY;
            }

            // main part
            try {
                DrawGroupBox(g, x, y, width, height, lineColor, drawBackground, drawColHdrBackground,
                    plainSortInfo, RightToLeft == RightToLeft.Yes);
            } finally {
                // fAdjustDrawingForPrinter is always reset to false here, not to any earlier
                // value, so on-screen drawing after the call is not affected by the printer
                // setting.
                fHeaderDrawSystem = oldValue;
                fAdjustDrawingForPrinter = false;

                // restore the old Clip and dispose unneeded resources
                if (oldClip != null) {
                    // Restores the caller's clip before disposing both Region objects. oldClip was
                    // a copy, so disposing it does not touch the Graphics.
                    g.Clip = oldClip;
                    newClip.Dispose();
                    oldClip.Dispose();
                }
            }
        }

        /// <summary>
        /// Draws nothing while the group box is hidden. It fills the background first, then either
        /// the hint cell (no grouping) or one header per grouped column. The headers form a
        /// staircase: each starts w + 4 pixels to the right of and 10 pixels below the previous
        /// one, with short connector lines between them.
        /// </summary>
        private void DrawGroupBox(Graphics g, int x, int y, int width, int height, Color lineColor,
                bool drawBackground, bool drawColHdrBackground, bool plainSortInfo, bool rightToLeft) {

            if (!fGroupBoxVisible) {
                return;
            }

            int allowedHeight;
            iGSortData[] groupData;
            IiGControlPaint controlPaint;
            iGIndent controlPaintIndent;
            bool forceNotPaintControl;
            GetGroupBoxDrawParams(rightToLeft, out allowedHeight, out groupData, out controlPaint,
                out controlPaintIndent, out forceNotPaintControl);

            // background
            if (drawBackground) {
                // The painter's own group box background is used only if it supports that function
                // and the built-in non-3D style is not being bypassed. Otherwise the area is
                // filled with GetGroupBoxBackColor.
                if (!forceNotPaintControl && ((controlPaint.SupportedFunctions &
                     iGControlPaintFunctions.GroupBoxBackground) == iGControlPaintFunctions.GroupBoxBackground)) {
                    controlPaint.DrawGroupBoxBackground(g, x, y, width, height, rightToLeft);
                } else {
                    using (Brush groupBoxBackgroundBrush = new SolidBrush(GetGroupBoxBackColor())) {
                        g.FillRectangle(groupBoxBackgroundBrush, x, y, width, height);
                    }
                }
            }

            // content
            int colCount = GetGroupObjectColCount();
            if (colCount == 0) {
                DrawHintHeaderCell(g, x, y, width, rightToLeft);
            } else {
                // AdjustGroupColsWidths must run before the loop, because fGroupColsWidths[i]
                // supplies each header's width.
                AdjustGroupColsWidths(g);
                int i, txtX = x + 6, txtY = y + 6;
                // When the built-in style is bypassed, the header height also loses the paint
                // style's top and bottom indents, matching GetGroupColHdrHeight.
                if (forceNotPaintControl) {
                    allowedHeight -= controlPaintIndent.fTop + controlPaintIndent.fBottom;
                }

                Color lineBrushColor = lineColor;
                // An empty line color, as DrawHeader passes, means the derived group box border
                // color.
                if (lineBrushColor.IsEmpty) {
                    lineBrushColor = GetGroupBoxColHdrBorderColor();
                }
                using (Brush borderBrush = new SolidBrush(lineBrushColor)) {

                    for (i = 0; i < colCount; ++i) {
                        int col = groupData[i].ColIndex;
                        int w = fGroupColsWidths[i];
                        int bordersX, textX;
                        if (rightToLeft) {
                            // Mirrors the header's span for right-to-left layout. Example: x = 0,
                            // width = 500, w = 80, txtX = 6 gives bordersX = 414, so the header
                            // ends at 494, 6 pixels from the right edge, just as it starts 6
                            // pixels from the left in left-to-right layout.
                            bordersX = 2 * x + width - w - txtX;
                            textX = bordersX;
                        } else {
                            textX = bordersX = txtX;
                        }

                        // Switches system drawing off for this one header, so it is drawn flat
                        // with the border rectangle below. Setting the field back to true
                        // afterwards is correct, because forceNotPaintControl is only true when
                        // system drawing was on.
                        if (forceNotPaintControl) {
                            fHeaderDrawSystem = false;
                        }

                        if (!fHeaderDrawSystem) {
                            // The border sits one pixel outside the header on every side, hence
                            // the -1 offsets and the +2 sizes.
                            iGDrawGridItem.DrawRectangleWithBrush(g, borderBrush,
                                                                  bordersX - 1, txtY - 1, w + 2, allowedHeight + 2);
                        }
                        iGControlState state = iGControlState.Normal, buttonState = iGControlState.Normal;
                        GetColHdrStates(0, col, out state, out buttonState);
                        // Draws the column's row-0 header cell using the group's sort order, so
                        // the header shows the grouping direction.
                        DoDrawColHdr(g, controlPaint, state, buttonState,
                            col, 0, col,
                            textX, txtY, w, allowedHeight, bordersX, w,
                            groupData[i].Order, 0, rightToLeft, true, true, plainSortInfo,
                            true, drawColHdrBackground);

                        if (forceNotPaintControl) {
                            fHeaderDrawSystem = true;
                        }

                        // Example: a first header at (6, 6) with w = 80 puts the next header at
                        // (90, 16).
                        txtX += w + 4;
                        txtY += 10;
                        // process drag lines
                        if (i != colCount - 1) {
                            int lineX = txtX - 10;
                            int lineLen = 10;
                            Int32 lineX2 = txtX - 10;
                            if (rightToLeft) {
                                // Mirrors both line pieces across the group box. The horizontal
                                // piece subtracts its length and the 1-pixel vertical piece
                                // subtracts 1, so each keeps its extent after the flip.
                                lineX = 2 * x + width - lineX - lineLen;
                                lineX2 = 2 * x + width - lineX2 - 1;
                            }

                            g.FillRectangle(borderBrush, lineX, txtY + allowedHeight - 6 - 1,
                                            lineLen, 1);
                            g.FillRectangle(borderBrush, lineX2, txtY + allowedHeight - 6 - 4,
                                            1, 4);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Measures the hint text and pads it with cSuperIndent on each side. The height is capped
        /// at header row 0's height, and the box is centred vertically within a row-0-high band
        /// that starts 6 pixels below the group box top. In right-to-left layout the box is
        /// mirrored to the right side and the text direction is reversed.
        /// </summary>
        private void DrawHintHeaderCell(Graphics g, int groupBoxX, int groupBoxY, int groupBoxWidth,
                                        bool rightToLeft) {

            Font font = GetHeaderFont();
            SizeF size = g.MeasureString(fUIStrings.fGroupBoxHintText, font);
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            int sizeX, txtX, txtY;
            int sizeWidth = (int)Math.Ceiling(size.Width) + iGStyleBase.cSuperIndent.fLeft + iGStyleBase.cSuperIndent.fRight;
            int sizeHeight = (int)Math.Ceiling(size.Height) + iGStyleBase.cSuperIndent.fTop + iGStyleBase.cSuperIndent.fBottom;
            if (sizeHeight > fHeaderRows[0].Height)
                sizeHeight = fHeaderRows[0].Height;
            sizeX = txtX = groupBoxX + 6;
            txtY = groupBoxY + 6 + (fHeaderRows[0].Height - sizeHeight) / 2;
            if (rightToLeft) {
                format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                sizeX = 2 * groupBoxX + groupBoxWidth - sizeX - sizeWidth;
            }
            using (Brush brush = new SolidBrush(GetGroupBoxHintBackColor())) {
                g.FillRectangle(brush, sizeX, txtY, sizeWidth, sizeHeight);
            }
            using (Brush brush = new SolidBrush(GetGroupBoxHintForeColor())) {
                g.DrawString(fUIStrings.fGroupBoxHintText, font, brush,
                             new RectangleF(sizeX, txtY, sizeWidth, sizeHeight), format);
            }
        }

        /// <summary>
        /// An empty stored color falls back to a darker shade of the group box back color. That
        /// color may itself be derived from the header back color, so both can follow the header
        /// paint style.
        /// </summary>
        internal Color GetGroupBoxColHdrBorderColor() {
            if (fGroupBoxColHdrBorderColor == Color.Empty) {
                return iGColorManager.GetColorControlDark(GetGroupBoxBackColor());
            }
            return fGroupBoxColHdrBorderColor;
        }

        /// <summary>
        /// An empty stored color falls back to a darker shade of the header back color.
        /// </summary>
        internal Color GetGroupBoxBackColor() {
            if (fGroupBoxBackColor == Color.Empty) {
                return iGColorManager.GetColorControlDark(GetHeaderBackColor());
            }
            return fGroupBoxBackColor;
        }

        /// <summary>
        /// An empty stored color falls back to the grid's disabled fore color, so the hint text
        /// looks inactive.
        /// </summary>
        internal Color GetGroupBoxHintForeColor() {
            if (fGroupBoxHintForeColor == Color.Empty) {
                return ForeColorDisabled;
            }
            return fGroupBoxHintForeColor;
        }

        /// <summary>
        /// An empty stored color falls back to the header back color, so the hint box matches the
        /// header cells.
        /// </summary>
        internal Color GetGroupBoxHintBackColor() {
            if (fGroupBoxHintBackColor == Color.Empty) {
                return GetHeaderBackColor();
            }
            return fGroupBoxHintBackColor;
        }

        internal Color GetHeaderBackColor() {
            return fHeaderControlPaintStyle.BackColor;
        }

        /// <summary>
        /// A disabled grid sets both states to Disabled. Otherwise only the header cell recorded in
        /// fColHdrDrawnHot can leave Normal. A pressed resize cursor shows it Hot. An open header
        /// drop-down shows its button HotPressed. Mouse hover shows Hot, and the button is Hot too
        /// only when the mouse is over an element control. A left-button press counts only when
        /// both allow-press flags are set.
        /// </summary>
        private void GetColHdrStates(int rowIndex, int colIndex,
                out iGControlState state, out iGControlState buttonState) {
            if (!Enabled) {
                iGControlState ret = iGControlState.Disabled;
                state = ret;
                buttonState = ret;
                return;
            }
            state = iGControlState.Normal;
            buttonState = iGControlState.Normal;

            // get main state and buttonState
            if ((fColHdrDrawnHot.IsEmpty) ||
                (fColHdrDrawnHot.RowIndex != rowIndex) ||
                (fColHdrDrawnHot.ColIndex != colIndex)) {
                return;
            }

            if (Cursor == fCursorColResize && fMouseData.State == iGControlState.Pressed) {
                state = iGControlState.Hot;
                buttonState = iGControlState.Normal;
            } else if (fColHdrDropDownActive) {
                state = iGControlState.Hot;
                buttonState = iGControlState.HotPressed;
            } else {
                switch (fMouseData.State) {
                    case iGControlState.Normal:
                    case iGControlState.HotPressed:
                    case iGControlState.Disabled:
                        break;
                    case iGControlState.Hot:
                        state = fMouseData.State;
                        buttonState = (fMouseData.ElemControl == iGElemControl.None
                            ? iGControlState.Normal : iGControlState.Hot);
                        break;
                    case iGControlState.Pressed:
                        if (fHeaderAllowPress && fCurColHeaderAllowPress) {
                            if (fMouseData.Button == System.Windows.Forms.MouseButtons.Left) {
                                switch (fMouseData.ElemControl) {
                                    case iGElemControl.None:
                                        state = iGControlState.Pressed;
                                        buttonState = iGControlState.Normal;
                                        break;
                                    // Pressing the combo button keeps the cell Hot and shows only
                                    // the button pressed.
                                    case iGElemControl.ComboButton:
                                        state = iGControlState.Hot;
                                        buttonState = iGControlState.HotPressed;
                                        break;
                                    case iGElemControl.EllipsisButton:
                                    case iGElemControl.CheckBox:
                                    case iGElemControl.TreeButton:
                                        break;
                                    default:
                                        System.Diagnostics.Debug.Assert(false);
                                        break;
                                }
                            }
                        }
                        break;
                    default:
                        System.Diagnostics.Debug.Assert(false);
                        break;
                }
            }

            // With header hot tracking or grid hot tracking off, Hot is demoted to Normal. Pressed
            // and HotPressed stay, so press feedback still shows.
            if ((!fHeaderHotTracking) || (!fHotTracking)) {
                if (state == iGControlState.Hot)
                    state = iGControlState.Normal;
                if (buttonState == iGControlState.Hot)
                    buttonState = iGControlState.Normal;
            }
        }

        private void DrawHeader(Graphics g, int x, int y, int width, int height,
                                Rectangle clipRectangle, bool rightToLeft) {
            if (!fHeaderVisible) {
                return;
            }

            // The group box strip sits at the top of the header. It is drawn only when the invalid
            // region reaches it, and the header rows start directly below it.
            int groupBoxHeight = GetGroupBoxAreaHeight();
            if (clipRectangle.IntersectsWith(new Rectangle(x, y, width, groupBoxHeight))) {
                DrawGroupBox(g, x, y, width, groupBoxHeight, Color.Empty, true, true, false, rightToLeft);
            }

            int rowHdrHdrWidth = fRowHeader.GetWidth();
            y += groupBoxHeight;
            height -= groupBoxHeight;

            // Header rows are drawn bottom-up from headerEnd. Row 0 is therefore the bottom header
            // row, next to the cells, which is why the separating line is tied to row index 0.
            int mainAreaHeight = GetHeaderWithGroupBoxAreaHeight() - groupBoxHeight;
            int headerEnd = y + mainAreaHeight;

            // Returns before any pens are created when the invalid region misses the header rows.
            if (!clipRectangle.IntersectsWith(new Rectangle(x, y, width, mainAreaHeight))) {
                return;
            }

            IiGControlPaint controlPaint;
            if ((fCustomControlPaint != null) &&
                ((fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.Header) ==
                 iGControlPaintFunctions.Header)) {
                controlPaint = fCustomControlPaint;
            } else {
                controlPaint = fHeaderControlPaintStyle.ControlPaint;
            }
            bool drawVGridLine;
            Pen vGridLinePen;
            int vGridLineOffset;
            int vGridLineLength;
            GetGridLineStyleParams(fHeaderVGridLinesStyle, false, true,
                out drawVGridLine, out vGridLinePen, out vGridLineOffset, out vGridLineLength);
            bool drawHGridLine;
            Pen hGridLinePen;
            int hGridLineOffset;
            int hGridLineLength;
            GetGridLineStyleParams(fHeaderHGridLinesStyle, false, true, out drawHGridLine, out hGridLinePen,
                out hGridLineOffset, out hGridLineLength);
            bool drawSeparatingLine;
            Pen separatingLinePen;
            int separatingLineOffset;
            int separatingLineLength;
            GetGridLineStyleParams(fHeaderSeparatingLine, false, true, out drawSeparatingLine, out separatingLinePen,
                out separatingLineOffset, out separatingLineLength);
            Pen frozenColsSeparatingLinePen;
            bool drawFrozenColsSeparatingLineStyle;
            int frozenColsSeparatingLineOffset;
            int frozenColsSeparatingLineLength;
            GetGridLineStyleParams(fFrColsSeparatingLineStyle, true, false, out drawFrozenColsSeparatingLineStyle,
                out frozenColsSeparatingLinePen, out frozenColsSeparatingLineOffset, out frozenColsSeparatingLineLength);

            // Several stacked cells can end at the frozen boundary. This flag makes sure the
            // full-height frozen-columns line is drawn only once.
            bool frozenColsSeparatingLineIsDrawn = false;

            // saving the current clip of the grid
            IntPtr clip = iGNativeMethods.CreateRectRgn(0, 0, 0, 0);
            IntPtr hdc = g.GetHdc();
            bool oldClipValid = (iGNativeMethods.GetClipRgn(hdc, clip) == 1);
            g.ReleaseHdc(hdc);
            Region oldClip = g.Clip;

            #region Start of X
            // In left-to-right layout the first column starts after the row-header corner cell. In
            // right-to-left layout the corner cell is on the right, so only the width shrinks.
            int curX;
            if (rightToLeft) {
                curX = GetFirstColX(rightToLeft, x, width - rowHdrHdrWidth);
            } else {
                curX = GetFirstColX(rightToLeft, x + rowHdrHdrWidth, width - rowHdrHdrWidth);
            }
            #endregion

            iGColData colData;
            iGHdrRowData rowData;
            int i, j, colIndex, headerCellIndex, jDrawWidth;
            int curY;
            int sortedColCount = GetSortedNotGroupedColCount();
            // stop[j] holds the display order up to which row j is already covered by a cell drawn
            // for an earlier column. A later column skips that row but still climbs past its
            // height.
            int[] stop = new int[fHeaderRowCount];
            // Stays true until the first visible column is processed, so only that column gets the
            // group indent width.
            bool isFirstOrder = true;
            int lastVisibleFrozenColOrder = GetLastVisibleFrozenColOrder();

            for (i = 0; i < fColCount; ++i) {
                // At the first non-frozen display order, SetFrozenColClip is applied and curX is
                // converted through GetScrolledX. From here on, columns are placed by the
                // horizontal scroll position and painted under the new clip.
                if (i == fFrozenColCount) {
                    SetFrozenColClip(g, curX, x, y, width, mainAreaHeight, rightToLeft);
                    curX = GetScrolledX(curX, rightToLeft);
                }

                // START of height
                curY = headerEnd;
                colIndex = fColsMap[i];
                colData = fColDatas[colIndex];

                // draw current column
                if (IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex)) {
                    j = 0;
                    // Hidden rows take no height. Rows covered by a spanning cell drawn earlier
                    // are skipped, but their height is still subtracted, so curY stays aligned.
                    while (j < fHeaderRowCount) {
                        rowData = fHeaderRows[j];
                        if (!rowData.Visible) {
                            j++;
                        } else if (stop[j] > i) {
                            j++;
                            curY -= rowData.Height;
                        } else {
                            // draw current column, row
                            int rindex = j * fColCount, rowColIndex;
                            headerCellIndex = rindex + colIndex;
                            int cellIndex = fHeaderMap[headerCellIndex];
                            int cellColIndex = cellIndex % fColCount;
                            jDrawWidth = 0;
                            iGSortOrder cellSortOrder;
                            int cellColSort;
                            GetColSortInfoForDrawing(colIndex,
                                false, sortedColCount, out cellSortOrder, out cellColSort);
                            int testJ = i;
                            int jIndex = 0;
                            // Spans to the right through following display orders while row j
                            // still maps to the same cell. It adds the widths of visible columns
                            // (plus the group indent on the very first one). If the spanned
                            // columns disagree on sort order, the sort indicator is dropped. testJ
                            // ends at the first order outside the span, or at fColCount.
                            while (fHeaderMap[headerCellIndex] == cellIndex) {
                                jIndex = fColsMap[testJ];
                                iGColData testColData = fColDatas[jIndex];
                                if (IsColVisible(testColData.Visible, testColData.ShowWhenGrouped, jIndex)) {
                                    if (isFirstOrder && (testJ == i)) {
                                        jDrawWidth += GetGroupObjectExtraColWidth();
                                    }
                                    jDrawWidth += testColData.Width;
                                    if ((cellColSort >= 0) && (GetColSortOrder(jIndex) != cellSortOrder)) {
                                        cellColSort = -1;
                                        cellSortOrder = iGSortOrder.None;
                                    }
                                }
                                if (++testJ == fColCount)
                                    break;
                                headerCellIndex = rindex + fColsMap[testJ];
                            }
                            int cellDrawX;
                            if (rightToLeft) {
                                cellDrawX = curX - jDrawWidth;
                            } else {
                                cellDrawX = curX;
                            }
                            // A cell spanning more than one display order has a positive sort
                            // number reset to 0.
                            if ((cellColSort > 0) && (testJ > i + 1)) {
                                cellColSort = 0;
                            }
                            // Spans upward in the same column while the same cell id continues.
                            // Every covered row gets stop[j] = testJ so later columns skip it, and
                            // only visible rows reduce drawHeight. Example: rows of 20 and 18
                            // pixels with curY = 100 give drawHeight = 62. j is left on the row
                            // above the span, so the outer loop continues from there.
                            headerCellIndex = rindex + colIndex;
                            int drawHeight = curY;
                            rowColIndex = j;
                            while (fHeaderMap[headerCellIndex] == cellIndex) {
                                headerCellIndex += fColCount;

                                rowData = fHeaderRows[j];
                                stop[j] = testJ;
                                if (rowData.Visible) {
                                    drawHeight -= rowData.Height;
                                }
                                if (++j == fHeaderRowCount)
                                    break;
                            }

                            // Only painting depends on the clip test. stop and curY are updated in
                            // any case, so cells above an off-clip cell are still placed
                            // correctly.
                            if (clipRectangle.IntersectsWith(new Rectangle(cellDrawX, drawHeight,
                                jDrawWidth, curY - drawHeight)))
                            {

                                iGControlState state = iGControlState.Normal, buttonState = iGControlState.Normal;
                                GetColHdrStates(rowColIndex, cellColIndex, out state, out buttonState);

                                int drawRight;
                                // When the span ends right after the last visible frozen column,
                                // the frozen separator replaces the vertical grid line on that
                                // edge. It is drawn from the header top to headerEnd plus the
                                // line's length. Its width is reserved in drawRight for each such
                                // cell, but the line itself is drawn once.
                                bool drawScreenFrColsSeparatingLine = drawFrozenColsSeparatingLineStyle
                                    && (testJ == lastVisibleFrozenColOrder + 1);
                                if (drawScreenFrColsSeparatingLine) {
                                    drawRight = fFrColsSeparatingLineStyle.Width;
                                    if (!frozenColsSeparatingLineIsDrawn) {
                                        int lineX = cellDrawX - frozenColsSeparatingLineOffset;
                                        if (rightToLeft) {
                                            lineX += drawRight;
                                        } else {
                                            lineX += jDrawWidth;
                                        }
                                        g.DrawLine(frozenColsSeparatingLinePen, lineX, y, lineX,
                                            headerEnd + frozenColsSeparatingLineLength);
                                        frozenColsSeparatingLineIsDrawn = true;
                                    }
                                } else {
                                    // The vertical grid line goes on the cell's trailing edge: the
                                    // right edge in left-to-right layout, and the left edge in
                                    // right-to-left layout, where drawRight is added instead of
                                    // the width.
                                    if (drawVGridLine) {
                                        drawRight = fHeaderVGridLinesStyle.Width;
                                        int vGridLineX = cellDrawX - vGridLineOffset;
                                        if (rightToLeft) {
                                            vGridLineX += drawRight;
                                        } else {
                                            vGridLineX += jDrawWidth;
                                        }
                                        g.DrawLine(vGridLinePen, vGridLineX, drawHeight,
                                            vGridLineX, curY + vGridLineLength);
                                    } else {
                                        drawRight = 0;
                                    }
                                }

                                int drawBottom;
                                // The bottom header row reserves the separating line's width but
                                // draws nothing here, because that line is drawn once across the
                                // whole header after the loop. Other rows draw their own
                                // horizontal grid line at the bottom.
                                if (drawSeparatingLine && (rowColIndex == 0)) {
                                    drawBottom = fHeaderSeparatingLine.Width;
                                } else if (drawHGridLine) {
                                    drawBottom = fHeaderHGridLinesStyle.Width;
                                    int screenHGridLineY = curY - hGridLineOffset;
                                    g.DrawLine(hGridLinePen, cellDrawX, screenHGridLineY,
                                        cellDrawX + jDrawWidth + hGridLineLength, screenHGridLineY);
                                } else {
                                    drawBottom = 0;
                                }

                                // In right-to-left layout the vertical line is on the left, so the
                                // content starts drawRight pixels to the right of it.
                                int drawScreenX = cellDrawX;
                                if (rightToLeft) {
                                    drawScreenX += drawRight;
                                }
                                // The content rectangle excludes the reserved line widths.
                                // cellDrawX and jDrawWidth are passed as the full cell bounds.
                                DoDrawColHdr(g, controlPaint, state, buttonState,
                                    cellIndex, rowColIndex, cellColIndex,
                                    drawScreenX, drawHeight, jDrawWidth - drawRight,
                                    curY - drawHeight - drawBottom,
                                    cellDrawX, jDrawWidth,
                                    cellSortOrder, cellColSort, rightToLeft,
                                    false, false, false, true, true);
                            }
                            // The next visible row up starts at the top of the cell just handled.
                            curY = drawHeight;
                        }
                    }

                    // update  X
                    if (rightToLeft) {
                        curX -= colData.Width;
                        if (isFirstOrder) {
                            curX -= GetGroupObjectExtraColWidth();
                        }
                        if (curX <= x)
                            break;
                    } else {
                        curX += colData.Width;
                        if (isFirstOrder) {
                            curX += GetGroupObjectExtraColWidth();
                        }
                        if (curX >= x + width)
                            break;
                    }
                    isFirstOrder = false;
                }
            }

            // blur at right
            if (((!rightToLeft) && (curX < x + width)) || (rightToLeft && (curX > x))) {
                int wh;
                if (rightToLeft) {
                    wh = curX - x;
                    curX = x;
                } else {
                    wh = x + width - curX;
                }
                int blurHeight = mainAreaHeight;
                if (drawSeparatingLine) {
                    blurHeight -= fHeaderSeparatingLine.Width;
                } else if (drawHGridLine) {
                    blurHeight -= fHeaderHGridLinesStyle.Width;
                }
                if (fHeaderDrawSystem) {
                    controlPaint.DrawHeader(g, curX, y, wh, blurHeight, iGHeaderPart.ItemRight,
                        iGControlState.Normal, rightToLeft);
                }
                else {
                    using (Brush brush = new SolidBrush(GetHeaderBackColor())) {
                        g.FillRectangle(brush, curX, y, wh, blurHeight);
                    }
                }
                if (drawHGridLine && !drawSeparatingLine) {
                    int screenHGridLineY = headerEnd - hGridLineOffset
                        - fHeaderSeparatingLine.Width;
                    g.DrawLine(hGridLinePen, curX, screenHGridLineY,
                        curX + wh - hGridLineLength, screenHGridLineY);
                }
            }

            // restoring old clip
            hdc = g.GetHdc();
            if (oldClipValid) {
                iGNativeMethods.SelectClipRgn(hdc, clip);
            }
            else {
                iGNativeMethods.SelectClipRgn(hdc, IntPtr.Zero);
            }
            g.ReleaseHdc(hdc);
            iGNativeMethods.DeleteObject(clip);
            g.Clip = oldClip;

            // The corner cell above the row header sits at the left edge, or at the right edge in
            // right-to-left layout.
            int rowHdrHdrBgX;
            if (rightToLeft) {
                rowHdrHdrBgX = x + width - rowHdrHdrWidth;
            } else {
                rowHdrHdrBgX = x;
            }

            // draw the corner cell
            int partHeight;
            if (drawSeparatingLine) {
                partHeight = fHeaderSeparatingLine.Width;
            } else if (drawHGridLine) {
                partHeight = fHeaderHGridLinesStyle.Width;
            } else {
                partHeight = 0;
            }

            // The corner cell's vertical grid line goes on the edge facing the columns. Its width
            // is then removed from the fill area.
            int vGridLineWidth;
            if (drawVGridLine) {
                vGridLineWidth = fHeaderVGridLinesStyle.Width;
                int vLineX;
                if (rightToLeft) {
                    vLineX = rowHdrHdrBgX + vGridLineWidth - vGridLineOffset;
                } else {
                    vLineX = rowHdrHdrBgX + rowHdrHdrWidth - vGridLineOffset;
                }
                g.DrawLine(vGridLinePen, vLineX, y, vLineX, y + mainAreaHeight + vGridLineLength);
            } else {
                vGridLineWidth = 0;
            }

            int rowHdrHdrFillX = rowHdrHdrBgX;
            int rowHdrHdrFillWidth = rowHdrHdrWidth - vGridLineWidth;
            if (rightToLeft) {
                rowHdrHdrFillX += vGridLineWidth;
            }
            int rowHdrHdrFillY = y;
            int rowHdrHdrFillHeight = mainAreaHeight - partHeight;

            // draw the background of the corner cell
            DoDrawRowHdrHdr(g,
                    rowHdrHdrFillX, rowHdrHdrFillY, rowHdrHdrFillWidth, rowHdrHdrFillHeight,
                    rowHdrHdrBgX, rowHdrHdrWidth,
                    (!fMouseData.IsEmpty && fMouseData.Area == iGMouseArea.Header
                        && fMouseData.IsRowHdrHdr) ?
                        fMouseData.State : iGControlState.Normal, true, rightToLeft);

            if (drawHGridLine && (!drawSeparatingLine)) {
                int hLineY = headerEnd - hGridLineOffset;
                g.DrawLine(hGridLinePen, rowHdrHdrBgX, hLineY,
                    rowHdrHdrBgX + rowHdrHdrWidth - hGridLineLength, hLineY);
            }

            // The separating line runs across the whole header width under the bottom row,
            // including the corner cell.
            if (drawSeparatingLine) {
                int hLineY = headerEnd - separatingLineOffset;
                g.DrawLine(separatingLinePen, x, hLineY, x + width - hGridLineLength,
                    hLineY);
            }

            // The pens from GetGridLineStyleParams are disposed here, each after a null check.
            if (separatingLinePen != null) {
                separatingLinePen.Dispose();
            }
            if (vGridLinePen != null) {
                vGridLinePen.Dispose();
            }
            if (hGridLinePen != null) {
                hGridLinePen.Dispose();
            }
        }

        /// <summary>
        /// Under system drawing the painter gets the full background rectangle (bgX, bgWidth),
        /// including the grid-line strip, and fillBackground is ignored. Otherwise only the inner
        /// rectangle is filled, and only when fillBackground is set. Either way, an empty size
        /// draws nothing.
        /// </summary>
        private void DoDrawRowHdrHdr(Graphics g, int dX, int dY, int dWidth, int dHeight,
                    int bgX, int bgWidth, iGControlState state, bool fillBackground, bool rightToLeft) {
            if (g == null) {
                throw new ArgumentNullException("g");
            }
            if (fHeaderDrawSystem) {
                if (bgWidth <= 0 || dHeight <= 0)
                    return;
                IiGControlPaint controlPaint;
                if ((fCustomControlPaint != null) &&
                    ((fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.Header) ==
                     iGControlPaintFunctions.Header)) {
                    controlPaint = fCustomControlPaint;
                } else {
                    controlPaint = fHeaderControlPaintStyle.ControlPaint;
                }
                controlPaint.DrawHeader(g, bgX, dY, bgWidth, dHeight, iGHeaderPart.Item, state, rightToLeft);
            } else {
                if (!fillBackground || dWidth <= 0 || dHeight <= 0)
                    return;
                using (SolidBrush brush = new SolidBrush(fHeaderControlPaintStyle.BackColor)) {
                    g.FillRectangle(brush, dX, dY, dWidth, dHeight);
                }
            }
        }

        /// <summary>
        /// Uses the separate XP hot-track flag set only when the header is system-drawn with an XP
        /// paint style.
        /// </summary>
        private iGHdrHotTrackFlags GetHotTrackFlags() {
            if (fHeaderDrawSystem && fHeaderControlPaintStyle.IsXP) {
                return fHotTrackFlagsXPStyles;
            } else {
                return fHotTrackFlags;
            }
        }

        /// <summary>
        /// A negative sort index means the column is not sorted, so no sort area is reserved.
        /// Otherwise the full overload measures it, and its extra outputs are discarded.
        /// </summary>
        private int GetSortAreaWidth(Graphics g, int sortIndex, IiGControlPaint controlPaint,
                                  Font font, iGColHdrStyle cellStyle, iGColHdrStyle colStyle,
                                  bool forceDrawSortInfo, bool plainSortInfo) {
            if (sortIndex >= 0) {
                int arrowWidth, segmentHeight;
                Size textSize;
                string sortStr;
                return GetSortAreaWidth(g, sortIndex, controlPaint, font,
                    cellStyle, colStyle, forceDrawSortInfo, plainSortInfo,
                    out arrowWidth, out segmentHeight, out textSize, out sortStr);
            }
            return 0;
        }
    }
}
