namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Imaging;

    public partial class iGrid
    {
        /// <summary>
        /// Determines whether the specified action's icon is supported.
        /// </summary>
        /// <param name="action">The action in question.</param>
        /// <returns>
        /// <strong>true</strong> if the action's icon is supported, otherwise <strong>false</strong>.
        /// </returns>
        private bool DrawActionIconSupported(iGActions action) {
            // Must list exactly the actions that DrawActionIcon draws; any other action makes
            // DrawActionIcon throw ArgumentException before anything is drawn.
            switch (action) {
                case iGActions.GoNextPage:
                case iGActions.GoPrevPage:
                case iGActions.GoFirstRow:
                case iGActions.GoFirstCol:
                case iGActions.GoLastRow:
                case iGActions.GoLastCol:
                case iGActions.SelectAllCells:
                case iGActions.DeselectAllCells:
                case iGActions.SelectAllRows:
                case iGActions.DeselectAllRows:
                case iGActions.ExpandAll:
                case iGActions.CollapseAll:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Draws the select all cells button's icon.
        /// </summary>
        /// <param name="g">
        /// The <see cref="System.Drawing.Graphics"/> object that paints the icon.
        /// </param>
        /// <param name="bounds">The button bounds.</param>
        /// <param name="action">The actions for the button.</param>
        /// <param name="color">The icon's color.</param>
        /// <param name="enabled"><strong>true</strong> if the button is enabled, otherwise <strong>false</strong>.</param>
        private void DrawSelectDeselectAllCells(Graphics g, Rectangle bounds, iGActions action, Color color, bool enabled) {
            // The icon keeps a 4-pixel margin on each side, so a button whose smaller side is 8
            // pixels or less gets no icon.
            int tmp = Math.Min(bounds.Width, bounds.Height);
            tmp = tmp - 8;
            if (tmp <= 0) return;
            using (Pen pen = new Pen(color)) {
                Brush fill;
                if (enabled) {
                    fill = new SolidBrush(SystemColors.Highlight);
                } else {
                    fill = new SolidBrush(SystemColors.ControlLight);
                }
                using (fill) {
                    // Below 7 pixels there is room for only one cell outline. It is filled only
                    // when an inner area of at least one pixel remains.
                    if (tmp < 7) { // 1x1 cells
                        int xx = bounds.X + (bounds.Width - tmp) / 2;
                        int yy = bounds.Y + (bounds.Height - tmp) / 2;
                        g.DrawRectangle(pen, xx, yy,
                            tmp - 1, tmp - 1);
                        if (tmp > 2 && action == iGActions.SelectAllCells)
                            g.FillRectangle(fill, xx + 1, yy + 1, tmp - 2, tmp - 2);
                        return;
                    }
                    // widths of cells in a chessboard
                    tmp = 5 + 2 * ((tmp - 5) / 2);
                    // tmp was rounded down to an odd size so that two cells of w1 pixels plus a
                    // 1-pixel gap fill it exactly. Example: a 20-pixel button gives tmp 12, which
                    // rounds to 11; w1 is 5, and 5 + 1 + 5 = 11.
                    int x = bounds.X + (bounds.Width - tmp) / 2;
                    int y = bounds.Y + (bounds.Height - tmp) / 2;
                    int w1 = (tmp - 5) / 2 + 2;
                    if (w1 <= 0) return;

                    // outlines
                    g.DrawRectangle(pen, x, y,  w1 - 1, w1 - 1);
                    // DrawRectangle with w1 - 1 covers w1 pixels, so the fill starts one pixel in
                    // and is w1 - 2 wide to stay inside the outline. Only SelectAllCells is
                    // filled; DeselectAllCells shows empty cells.
                    if (w1 > 2 && action == iGActions.SelectAllCells)
                        g.FillRectangle(fill, x + 1, y + 1, w1 - 2, w1 - 2);
                    g.DrawRectangle(pen, x + w1 + 1, y, w1 - 1, w1 - 1);
                    if (w1 > 2 && action == iGActions.SelectAllCells)
                        g.FillRectangle(fill, x + w1 + 2, y + 1, w1 - 2, w1 - 2);
                    g.DrawRectangle(pen, x, y+ w1 + 1, w1 - 1, w1 - 1);
                    if (w1 > 2 && action == iGActions.SelectAllCells)
                        g.FillRectangle(fill, x + 1, y + w1 + 2, w1 - 2, w1 - 2);
                    g.DrawRectangle(pen, x + w1 + 1, y + w1 + 1, w1 - 1, w1 - 1);
                    if (w1 > 2 && action == iGActions.SelectAllCells)
                        g.FillRectangle(fill, x + w1 + 2, y + w1 + 2, w1 - 2, w1 - 2);
                } // fill
            } // pen
        }
        /// <summary>
        /// Draws the select all rows button's icon.
        /// </summary>
        /// <param name="g">
        /// The <see cref="System.Drawing.Graphics"/> object that paints the icon.
        /// </param>
        /// <param name="bounds">The button bounds.</param>
        /// <param name="action">The actions for the button.</param>
        /// <param name="color">The icon's color.</param>
        /// <param name="enabled"><strong>true</strong> if the button is enabled, otherwise <strong>false</strong>.</param>
        private void DrawSelectDeselectAllRows(Graphics g, Rectangle bounds, iGActions action, Color color, bool enabled) {
            int tmp = Math.Min(bounds.Width, bounds.Height);
            tmp = tmp - 8;
            if (tmp <= 0) return;
            using (Pen pen = new Pen(color)) {
                Brush fill;
                if (enabled) {
                    fill = new SolidBrush(SystemColors.Highlight);
                } else {
                    fill = new SolidBrush(SystemColors.ControlLight);
                }
                using (fill) {
                    int width, xx, yy;
                    // Below 7 pixels a single bar of half the icon height is drawn; an icon size
                    // of 1 leaves no bar at all.
                    if (tmp < 7) { // just a single cell
                        width = tmp;
                        int rowh = tmp / 2;
                        if (rowh <= 0) return;
                        xx = bounds.X + (bounds.Width - width) / 2;
                        yy = bounds.Y + (bounds.Height - rowh) / 2;
                        g.DrawRectangle(pen, xx, yy, width - 1, rowh - 1);
                        if (width > 2 && rowh > 2 && action == iGActions.SelectAllRows)
                            g.FillRectangle(fill, xx + 1, yy + 1, width - 2, rowh - 2);
                        return;
                    }
                    // width of the cell
                    tmp = 5 + 2 * ((tmp - 5) / 2);
                    // Uses the same odd rounding as the cells icon: two bars of yh pixels with a
                    // 1-pixel gap make up tmp. Example: tmp 10 becomes 9, yh is 4, and 4 + 1 + 4 =
                    // 9. Only SelectAllRows fills the bars.
                    int x = bounds.X + (bounds.Width - tmp) / 2;
                    int y = bounds.Y + (bounds.Height - tmp) / 2;
                    int yh = (tmp - 5) / 2 + 2;
                    if (yh <= 0) return;
                    g.DrawRectangle(pen, x, y, tmp - 1, yh - 1);
                    if (yh > 2 && tmp > 2 && action == iGActions.SelectAllRows)
                        g.FillRectangle(fill, x + 1, y + 1, tmp - 2, yh - 2);
                    g.DrawRectangle(pen, x, y + yh + 1, tmp - 1, yh - 1);
                    if (yh > 2 && tmp > 2 && action == iGActions.SelectAllRows)
                        g.FillRectangle(fill, x + 1, y + yh + 2, tmp - 2, yh - 2);
                } // fill
            } // pen
        }
        /// <summary>
        /// Draws the expand or collapse all button's icon.
        /// </summary>
        /// <param name="g">
        /// The <see cref="System.Drawing.Graphics"/> object that paints the icon.
        /// </param>
        /// <param name="bounds">The button bounds.</param>
        /// <param name="action">The actions for the button.</param>
        /// <param name="color">The icon's color.</param>
        private void DrawExpandCollapseAll(Graphics g, Rectangle bounds, iGActions action, Color color) {
            // Pen thickness grows by one pixel for every 9 pixels of icon size. Below 9 it is
            // zero, and fixed 7- or 5-pixel line patterns are drawn instead; a pen of width 0
            // draws one-pixel lines.
            int tmp = Math.Min(bounds.Width, bounds.Height);
            tmp = tmp - 8; // icon size
            int thickness = tmp / 9; // pen thickness
            int ygap; // Y gap between rows
            if (thickness == 0) {
                if (tmp >= 7) {
                    int xx = bounds.X + (bounds.Width - 7) / 2;
                    // ExpandAll shows four lines with the middle two indented. CollapseAll shows
                    // three full lines, centred on their own smaller height.
                    if (action == iGActions.ExpandAll) {
                        int yy = bounds.Y + (bounds.Height - 7) / 2;
                        using (Pen pen = new Pen(color, thickness)) {
                            g.DrawLine(pen, xx, yy, xx + 6, yy);
                            g.DrawLine(pen, xx + 3, yy + 2, xx + 6, yy + 2);
                            g.DrawLine(pen, xx + 3, yy + 4, xx + 6, yy + 4);
                            g.DrawLine(pen, xx, yy + 6, xx + 6, yy + 6);
                        }
                    } else {
                        int yy = bounds.Y + (bounds.Height - 5) / 2;
                        using (Pen pen = new Pen(color, thickness)) {
                            g.DrawLine(pen, xx, yy, xx + 6, yy);
                            g.DrawLine(pen, xx, yy + 2, xx + 6, yy + 2);
                            g.DrawLine(pen, xx, yy + 4, xx + 6, yy + 4);
                        }
                    }
                } else { // w < 7
                    int xx = bounds.X + (bounds.Width - 5) / 2;
                    if (action == iGActions.ExpandAll) {
                        int yy = bounds.Y + (bounds.Height - 5) / 2;
                        using (Pen pen = new Pen(color, thickness)) {
                            g.DrawLine(pen, xx, yy, xx + 4, yy);
                            g.DrawLine(pen, xx + 2, yy + 2, xx + 4, yy + 2);
                            g.DrawLine(pen, xx, yy + 4, xx + 4, yy + 4);
                        }
                    } else {
                        int yy = bounds.Y + (bounds.Height - 3) / 2;
                        using (Pen pen = new Pen(color, thickness)) {
                            g.DrawLine(pen, xx, yy, xx + 4, yy);
                            g.DrawLine(pen, xx, yy + 2, xx + 4, yy + 2);
                        }
                    }
                }
            } else {
                // Shrinks the icon to a whole number of strokes and gaps. Example: tmp 20 gives
                // thickness 2 and ygap (20 - 10) / 4 = 2, and tmp becomes 10 + 8 = 18.
                ygap = (tmp - 5 * thickness) / 4;
                tmp = 5 * thickness + 4 * ygap;
                // A pen wider than one pixel is centred on the outline, so the start moves in by
                // half the thickness to keep the stroke inside the centred area.
                int xx = bounds.X + (bounds.Width - tmp) / 2 + thickness / 2;
                if (action == iGActions.ExpandAll) {
                    int yy = bounds.Y + (bounds.Height - tmp) / 2 + thickness / 2;
                    // The two middle rectangles take two thirds of the width and are
                    // right-aligned, which gives the indented look; with tmp 18 they are 12 wide.
                    int xx2 = 2 * tmp / 3;
                    using (Pen pen = new Pen(color, thickness)) {
                        g.DrawRectangle(pen, xx, yy, 
                            tmp - thickness, thickness + ygap);
                        g.DrawRectangle(pen, xx + tmp - xx2, yy + (thickness + ygap), 
                            xx2 - thickness, thickness + ygap);
                        g.DrawRectangle(pen, xx + tmp - xx2, yy + 2 * (thickness + ygap), 
                            xx2 - thickness, thickness + ygap);
                        g.DrawRectangle(pen, xx, yy + 3 * (thickness + ygap), 
                            tmp - thickness, thickness + ygap);
                    }
                } else {
                    // Three rows stacked at a pitch of thickness + ygap span 4 * thickness + 3 *
                    // ygap including the outer half strokes. That span is what gets centred
                    // vertically.
                    int th2 = 4 * thickness + 3 * ygap;
                    int yy = bounds.Y + (bounds.Height - th2) / 2 + thickness / 2;
                    using (Pen pen = new Pen(color, thickness)) {
                        g.DrawRectangle(pen, xx, yy, 
                            tmp - thickness, thickness + ygap);
                        g.DrawRectangle(pen, xx, yy + (thickness + ygap), 
                            tmp - thickness, thickness + ygap);
                        g.DrawRectangle(pen, xx, yy + 2 * (thickness + ygap), 
                            tmp - thickness, thickness + ygap);
                    }
                } // if else
            } // if else
        }
        /// <summary>
        /// Draws the icons for the actions that move a cursor.
        /// </summary>
        /// <param name="g">
        /// The <see cref="System.Drawing.Graphics"/> object that paints the icon.
        /// </param>
        /// <param name="bounds">The button bounds.</param>
        /// <param name="action">The actions for the button.</param>
        /// <param name="color">The icon's color.</param>
        private void DrawLastPrevRowCol(Graphics g, Rectangle bounds, iGActions action, Color color) {
            // The arrow and its bar are fitted into the button minus a 2-pixel margin on each
            // side.
            int left = bounds.X + 2;
            int top = bounds.Y + 2;
            iGArrowDirection arrowDir;
            switch (action) {
                case iGActions.GoFirstCol:
                    // In right-to-left layout the first column lies on the right, so the arrows
                    // for first and last column are swapped. Any other action falls to Down, which
                    // serves GoLastRow.
                    if (this.RightToLeft == RightToLeft.Yes) {
                        arrowDir = iGArrowDirection.Right;
                    } else {
                        arrowDir = iGArrowDirection.Left;
                    }
                    break;
                case iGActions.GoLastCol:
                    if (this.RightToLeft == RightToLeft.Yes) {
                        arrowDir = iGArrowDirection.Left;
                    } else {
                        arrowDir = iGArrowDirection.Right;
                    }
                    break;
                case iGActions.GoFirstRow:
                    arrowDir = iGArrowDirection.Up;
                    break;
                default:
                    arrowDir = iGArrowDirection.Down;
                    break;
            }
            // see how large the arrow
            int arrowSize = iGDrawGridItem.GetArrowSize(ref left, ref top,
                bounds.Width - 4, bounds.Height - 4, arrowDir, false);
            // bar thikness
            int th = (int)(arrowSize / 4.0 + 0.5);
            // th is a quarter of the arrow size rounded to nearest: a size of 10 gives 3, and a
            // size of 6 gives 2.
            if (th <= 0) th = 0;
            // offset the arrow a little to make room for the bar
            switch (arrowDir) {
                case iGArrowDirection.Left:
                    left += th;
                    break;
                case iGArrowDirection.Right:
                    left -= th;
                    break;
                case iGArrowDirection.Up:
                    top += th;
                    break;
                case iGArrowDirection.Down:
                default:
                    top -= th;
                    break;
            }
            // The bar's length is the value DrawArrow returns. When that value is not positive, no
            // bar is drawn.
            int arrowth = iGDrawGridItem.DrawArrow(g, color, left, top, arrowSize, arrowDir);
            // now draw the bar
            if (arrowth <= 0) return;
            using (Brush sb = new SolidBrush(color)) {
                switch (arrowDir) {
                    case iGArrowDirection.Left:
                        g.FillRectangle(sb, left - 2 * th, top, th, arrowth);
                        break;
                    case iGArrowDirection.Right:
                        g.FillRectangle(sb, left + arrowSize + 2 * th - 1, top, th, arrowth);
                        break;
                    case iGArrowDirection.Up:
                        g.FillRectangle(sb, left, top - 2 * th, arrowth, th);
                        break;
                    case iGArrowDirection.Down:
                        g.FillRectangle(sb, left, top + arrowSize + 2 * th - 1, arrowth, th);
                        break;
                }
            } // using sb
        }

        /// <summary>
        /// Draws an icon on the button depending on the <paramref name="action"/> parameter.
        /// </summary>
        /// <param name="g">
        /// The <see cref="System.Drawing.Graphics"/> object that paints the icon.
        /// </param>
        /// <param name="bounds">The button bounds.</param>
        /// <param name="action">The action the button is going to activate.</param>
        /// <param name="enabled">
        /// <strong>true</strong> if the button is enabled, otherwise <strong>false</strong>.
        /// </param>
        /// <exception cref="System.ArgumentException">
        /// This method does not support the specified action.
        /// </exception>
        public void DrawActionIcon(Graphics g, Rectangle bounds, iGActions action, bool enabled) {
            // Unsupported actions throw before anything is drawn, so DrawActionIconSupported must
            // stay in step with the switch below.
            if (DrawActionIconSupported(action) == false) {
                throw new ArgumentException();
            }
            Color color;
            IiGControlPaint cp;
            // Icon colours come from the vertical scroll bar's painter so that icons match the
            // scroll bars. A custom painter is used only if it declares ControlsColors.
            if (this.fVScrollBar.fCustomControlPaint != null
                && (this.fVScrollBar.fCustomControlPaint.SupportedFunctions &
                    iGControlPaintFunctions.ControlsColors) != 0) {
                cp = this.fVScrollBar.fCustomControlPaint;
            } else {
                cp = this.fVScrollBar.fControlPaintStyle.ControlPaint;
            }
            if (enabled) {
                color = cp.ControlsForeColor;
            } else {
                color = cp.ControlsDisabledForeColor;
            }
            switch (action) {
                case iGActions.GoFirstRow:
                case iGActions.GoFirstCol:
                case iGActions.GoLastRow:
                case iGActions.GoLastCol:
                    DrawLastPrevRowCol(g, bounds, action, color);
                    break;
                case iGActions.GoPrevPage:
                    iGDrawGridItem.DrawArrowOnButton(g, color, bounds.X, bounds.Y,
                        bounds.Width, bounds.Height, iGArrowDirection.Up, true);
                    break;
                case iGActions.GoNextPage:
                    iGDrawGridItem.DrawArrowOnButton(g, color, bounds.X, bounds.Y,
                        bounds.Width, bounds.Height, iGArrowDirection.Down, true);
                    break;
                case iGActions.ExpandAll:
                case iGActions.CollapseAll:
                    this.DrawExpandCollapseAll(g, bounds, action, color);
                    break;
                case iGActions.SelectAllCells:
                case iGActions.DeselectAllCells:
                    this.DrawSelectDeselectAllCells(g, bounds, action, color, enabled);
                    break;
                case iGActions.SelectAllRows:
                case iGActions.DeselectAllRows:
                    this.DrawSelectDeselectAllRows(g, bounds, action, color, enabled);
                    break;
            }
        }
        /// <summary>
        /// Determines whether the size box is to be drawn.
        /// </summary>
        /// <remarks>
        /// The size box is drawn in the corner between the scroll bars when the grid
        /// reaches the bottom-right corner of a sizable form.
        /// </remarks>
        /// <returns>
        /// <strong>true</strong> if the sixe box is to be drawn, otherwise <strong>false</strong>.
        /// </returns>
        private bool IsDrawSizeBox() {
            if (this.RightToLeft == RightToLeft.Yes) return false; // grid is on the left side of its container
            if (this.fHScrollBar.Visible == false || this.fVScrollBar.Visible == false) return false; // no scroll bars => no need to draw
            Form frm = this.TopLevelControl as Form;
            if (frm == null) return false; // not a form
            if (frm.WindowState != FormWindowState.Normal) return false; // let the form's status bar take care of drawing
            if (frm.FormBorderStyle != FormBorderStyle.Sizable && frm.FormBorderStyle != FormBorderStyle.SizableToolWindow)
                return false; // form cannot be resized
            // Going through screen coordinates gives the grid's position in the form's client area
            // even when the grid sits inside nested containers.
            Point pt = this.PointToScreen(new Point(0, 0));
            pt = frm.PointToClient(pt);
            // the grid must reach the bottom-right corner of the form
            if (pt.X + this.Width < frm.ClientRectangle.Width - 1) return false;
            // A shortfall of one pixel still counts as reaching the edge.
            if (pt.Y + this.Height < frm.ClientRectangle.Height - 1) return false;
            return true;
        }
        /// <summary>
        /// The signature matches iGDrawTransparentDelegate so that DrawScrollBars can render the
        /// corner off-screen. The corner background is always filled, but the grip is added only
        /// when IsDrawSizeBox allows it.
        /// </summary>
        private void DrawSizeBox(Graphics g, int x, int y) {
            int drawWidth = this.fVScrollBar.Width;
            int drawHeight = this.fHScrollBar.Height;
            IiGControlPaint cp;
            Color bkColor;
            // The back colour and the grip painter are chosen independently. A custom painter
            // supplies the colour only with ControlsColors and the grip only with SizeBox;
            // otherwise the paint style's values are used.
            if (this.fVScrollBar.fCustomControlPaint != null) {
                if ((this.fVScrollBar.fCustomControlPaint.SupportedFunctions &
                    iGControlPaintFunctions.ControlsColors) ==
                    iGControlPaintFunctions.ControlsColors) {
                    bkColor = this.fVScrollBar.fCustomControlPaint.ControlsBackColor;
                } else {
                    bkColor = this.fVScrollBar.fControlPaintStyle.BackColor;
                }
                if ((this.fVScrollBar.fCustomControlPaint.SupportedFunctions &
                    iGControlPaintFunctions.SizeBox) ==
                    iGControlPaintFunctions.SizeBox) {
                    cp = this.fVScrollBar.fCustomControlPaint;
                } else {
                    cp = this.fVScrollBar.fControlPaintStyle.ControlPaint;
                }
            } else {
                cp = this.fVScrollBar.fControlPaintStyle.ControlPaint;
                bkColor = this.fVScrollBar.fControlPaintStyle.BackColor;
            }
            using (Brush b = new SolidBrush(bkColor)) {
                g.FillRectangle(b, x, y, drawWidth, drawHeight);
            }
            if (this.IsDrawSizeBox()) {
                cp.DrawSizeBox(g, x, y, drawWidth, drawHeight, iGSizeBoxAlign.Right);
            }
        }
        /// <summary>
        /// Draws the iGrid's scroll bars.
        /// </summary>
        /// <param name="g">
        /// The <see cref="System.Drawing.Graphics"/> object that paints the icon.
        /// </param>
        private void DrawScrollBars(Graphics g) {
            if (this.fHScrollBar.Visible == false && this.fVScrollBar.Visible == false) return;
            // At full opacity only the corner between the two bars is painted here.
            if (this.fScrollBarOpacity == 1) {
                if (this.fHScrollBar.Visible && this.fVScrollBar.Visible) { // size box
                    this.DrawSizeBox(g, this.fVScrollBar.Left, this.fHScrollBar.Top);
                }
                return;
            }

            // Below full opacity each bar and the corner are rendered off-screen, then blended
            // with their alpha scaled by fScrollBarOpacity.
            ImageAttributes atr = this.GetImageAttributes((float)this.fScrollBarOpacity);
            if (this.fHScrollBar.Visible) {
                this.DrawTransparent(g, this.fHScrollBar.Bounds, atr, new iGDrawTransparentDelegate(this.fHScrollBar.PaintTo));
            }
            if (this.fVScrollBar.Visible) {
                this.DrawTransparent(g, this.fVScrollBar.Bounds, atr, new iGDrawTransparentDelegate(this.fVScrollBar.PaintTo));
            }
            if (this.fHScrollBar.Visible && this.fVScrollBar.Visible) { // size box
                this.DrawTransparent(g, new Rectangle(this.fVScrollBar.Left, this.fHScrollBar.Top, this.fVScrollBar.Width,
                    this.fHScrollBar.Height), atr, new iGDrawTransparentDelegate(this.DrawSizeBox));
            }
        }

        /// <summary>
        /// paint draws at (0, 0) on a bitmap the size of bounds, and the result is copied into
        /// bounds through attributes.
        /// </summary>
        private void DrawTransparent(Graphics g, Rectangle bounds, ImageAttributes attributes, iGDrawTransparentDelegate paint) {
            using (Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height)) {
                using (Graphics tempGraphics = Graphics.FromImage(bitmap)) {
                    paint(tempGraphics, 0, 0);
                }
                g.DrawImage(bitmap, bounds, 0, 0, bounds.Width, bounds.Height, GraphicsUnit.Pixel, attributes);
            }
        }
        /// <summary>
        /// Creates and returns an <see cref="System.Drawing.Imaging.ImageAttributes"/> object
        /// with the specified transparency value.
        /// </summary>
        /// <param name="transparency">A value less than 1 for semi-transparency or 1 for opacity.</param>
        /// <returns>
        /// ImageAttributes structure for drawing semi-transparent images.
        /// </returns>
        private ImageAttributes GetImageAttributes(float transparency) {
            // Builds an identity colour matrix except for the alpha scale at [3][3]. Example: 0.5
            // turns a fully opaque pixel (alpha 255) into about 128, while 1 leaves images
            // unchanged.
            float[][] array = new float[5][];
            for (int i = 0; i < 5; i++) {
                array[i] = new float[5];
                if (i != 3)
                    array[i][i] = 1.0f;
                else
                    array[i][i] = transparency; // define transparency
            } // for i
            ImageAttributes atr = new ImageAttributes();
            ColorMatrix cm = new ColorMatrix(array);
            atr.SetColorMatrix(cm);
            return atr;
        }

        protected override void OnPaintBackground(PaintEventArgs pevent) {
            // Custom background drawing is skipped in the designer.
            if (this.DrawCustomBackground && !this.DesignMode) {
                this.DoCustomDrawBackground(pevent.Graphics, pevent.ClipRectangle);
            } else {
                base.OnPaintBackground(pevent);
            }
        }
        protected override void OnPaint(PaintEventArgs e) {
            Rectangle rect = this.ClientRectangle;
            // Everything is laid out inside the border on all four sides.
            int bsize = this.GetBorderSize();
            int left = rect.X + bsize;
            int top = rect.Y + bsize;
            int width = rect.Width - 2 * bsize;
            int height = rect.Height - 2 * bsize;
            bool isRightToLeft = this.RightToLeft == RightToLeft.Yes;
            // When fRedraw is false the cells are not repainted, but the header, border and scroll
            // bars still are.
            if (this.fRedraw) {
                // Cells are drawn below the header and group box area. top and height are restored
                // afterwards so that DrawHeader gets the whole inner area.
                int hh = this.GetHeaderWithGroupBoxAreaHeight();
                top += hh;
                height -= hh;
                this.DrawCellsAndRowHdrs(e.Graphics, left, top, width, height, e.ClipRectangle, isRightToLeft);
                // In the designer an empty grid shows its Name, inset 3 pixels inside the cells
                // area.
                if (this.DesignMode && this.fRowCount == 0) {
                    RectangleF cvr = this.GetCellsAreaBounds();
                    cvr.Inflate(-3, -3);
                    e.Graphics.DrawString(this.Name, this.Font, SystemBrushes.WindowText, cvr);
                }
                top -= hh;
                height += hh;
            }
            // Scroll bars are drawn after the cells, header and border so that they end up on top,
            // which the semi-transparent mode depends on.
            this.DrawHeader(e.Graphics, left, top, width, height, e.ClipRectangle, isRightToLeft);
            this.DrawBorder(e.Graphics, rect.X, rect.Y, rect.Width, rect.Height);
            this.DrawScrollBars(e.Graphics);
            if (this.IsAutoScroll() && this.fCursor != null) this.DrawAutoScrollBitmap(e.Graphics);
            // in design mode, draw the version number
            bool lShowVersion = this.DesignMode;
            // In design mode the assembly version is drawn in the bottom-right corner of the cells
            // area.
            if (lShowVersion) {
                this.fUnregisteredStringWasDrawn = true;
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Far;
                using (Font textFont = new Font("Tahoma", 7.0f)) {
                    string s = string.Format( "pelvoRia iGrid.NET {0}", typeof(iGrid).Assembly.GetName().Version);
                    e.Graphics.DrawString(s, textFont,
                        SystemBrushes.ControlDark, this.GetCellsAreaBounds(), sf);
                }
            }
            base.OnPaint(e);
        }
        // resizing lines
        private void DrawVResizeLine(int x) {
            // DrawReversibleLine inverts screen pixels in screen coordinates, so drawing the same
            // line a second time erases it. Positions outside the cells and row header area are
            // skipped.
            Rectangle rect = this.GetCellsAndRowHdrAreaBounds(true);
            if (x < rect.Left || x >= rect.Right) return;
            ControlPaint.DrawReversibleLine(this.PointToScreen(new Point(x, rect.Top)),
                this.PointToScreen(new Point(x, rect.Bottom)), Color.Black);
        }
        private void DrawHResizeLine(int y) {
            Rectangle rect = this.GetCellsAndRowHdrAreaBounds(true);
            if (y < rect.Top || y >= rect.Bottom) return;
            ControlPaint.DrawReversibleLine(this.PointToScreen(new Point(rect.Left, y)),
                this.PointToScreen(new Point(rect.Right, y)), Color.Black);
        }
        /// <summary>
        /// Adjusts the specified font to have the same appearance on the specified printer.
        /// </summary>
        /// <param name="font"></param>
        /// <returns>
        /// A new <see cref="System.Drawing.Font"/> object adjusted for the printer, or
        /// the specified <paramref name="font"/> if it is already measured in pixels.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">If <strong>font</strong> argument is <strong>null</strong>.</exception>
        private Font AdjustFontForPrinting(Font font) {
            // Only physical units are converted. Pixel, World and Display fonts are returned as
            // they are, so the result may be the very object passed in. Example: a 9-point font
            // with fDisplayVerticalResolution 96 becomes 9 * 96 / 72 = 12 pixels.
            if (font == null) throw new ArgumentNullException();
            switch (font.Unit) {
                case GraphicsUnit.Point:
                case GraphicsUnit.Inch:
                case GraphicsUnit.Document:
                case GraphicsUnit.Millimeter:
                    return new Font(font.Name, (font.SizeInPoints * fDisplayVerticalResolution / 72.0f), font.Style, GraphicsUnit.Pixel, font.GdiCharSet, font.GdiVerticalFont);
                default:
                    return font; // just assume other units need no adjustment
            } // switch
        }
    }
}
