/*
 * Runs the grid's two embedded scroll bars: it creates and wires them, decides from content and
 * client sizes whether each is shown, sizes and places them (mirrored for right-to-left), and
 * responds to value changes by moving pixels or invalidating the scrollable cell area.
 * AdjustScrollBars is the layout path. It refreshes frozen-area sizes, computes scrollable and
 * client extents, and settles visibility in two passes because each bar takes space from the
 * other. It then sets ranges, clamps values and positions both bars. For vertical scrolling, the
 * first on-screen row index, its pixel offset and the count of visible rows before it are kept in
 * step with the bar value, using fOldVScrollValue as the previous position. The
 * fProhibitScrollWindow flag, set by the value setters, tells the value-change handlers to
 * invalidate rather than blit.
 */
namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class iGrid : Control, ISupportInitialize
    {
        /// <summary>
        /// Each bar is hidden before it is added to Controls, so its value starts at 0, its Maximum
        /// at 0 and its visibility follows only the Always setting until AdjustScrollBars runs.
        /// Both bars share the same auto-scroll mouse handlers. Every custom-button event is
        /// forwarded to a grid-level handler.
        /// </summary>
        private void InitializeScrollBars()
        {
            this.fVScrollBar = new iGVScrollBar(false, false, true);
            // HideVScrollBar also resets the first on-screen row bookkeeping, so that state is
            // consistent from the start.
            this.HideVScrollBar();
            this.fVScrollBar.SmallChange = cDefaultVScrollSmallChange;
            this.fVScrollBar.ValueChanged += new EventHandler(this.fVScrollBar_ValueChanged);
            this.fVScrollBar.Invalidated += new InvalidateEventHandler(this.fVScrollBar_Invalidated);
            this.fVScrollBar.MouseDown += new MouseEventHandler(this.AutoScroll_OnScrollBarMouseDown);
            this.fVScrollBar.MouseMove += new MouseEventHandler(this.AutoScroll_OnScrollBarMouseMove);
            this.fVScrollBar.Scroll += new iGScrollEventHandler(this.fVScrollBar_Scroll);
            this.fVScrollBar.CustBtnClick += new iGScrollBarCustomButtonClickEventHandler(this.VScrollBar_CustBtnClick);
            this.fVScrollBar.CustBtnDrawBackground += new iGScrollBarCustomButtonDrawEventHandler(this.VScrollBar_CustBtnDrawBackground);
            this.fVScrollBar.CustBtnDrawForeground += new iGScrollBarCustomButtonDrawEventHandler(this.VScrollBar_CustBtnDrawForeground);
            this.fVScrollBar.CustBtnMouseDown += new iGScrollBarCustomButtonMouseDownUpEventHandler(this.VScrollBar_CustBtnMouseDown);
            this.fVScrollBar.CustBtnMouseUp += new iGScrollBarCustomButtonMouseDownUpEventHandler(this.VScrollBar_CustBtnMouseUp);
            this.fVScrollBar.CustBtnMouseEnter += new iGScrollBarCustomButtonMouseEnterLeaveEventHandler(this.VScrollBar_CustBtnMouseEnter);
            this.fVScrollBar.CustBtnMouseLeave += new iGScrollBarCustomButtonMouseEnterLeaveEventHandler(this.VScrollBar_CustBtnMouseLeave);
            this.fVScrollBar.CustBtnMouseMove += new iGScrollBarCustomButtonMouseMoveEventHandler(this.VScrollBar_CustBtnMouseMove);
            // Adding the bar as a child control makes its Left/Top/Bounds grid client coordinates,
            // which the layout and hit-test methods below rely on.
            this.Controls.Add(this.fVScrollBar);
            this.fHScrollBar = new iGHScrollBar(false, false, true);
            this.HideHScrollBar();
            this.fHScrollBar.SmallChange = 10;
            this.fHScrollBar.ValueChanged += new EventHandler(this.fHScrollBar_ValueChanged);
            this.fHScrollBar.Invalidated += new InvalidateEventHandler(this.fHScrollBar_Invalidated);
            this.fHScrollBar.MouseDown += new MouseEventHandler(this.AutoScroll_OnScrollBarMouseDown);
            this.fHScrollBar.MouseMove += new MouseEventHandler(this.AutoScroll_OnScrollBarMouseMove);
            this.fHScrollBar.Scroll += new iGScrollEventHandler(this.fHScrollBar_Scroll);
            this.fHScrollBar.CustBtnClick += new iGScrollBarCustomButtonClickEventHandler(this.HScrollBar_CustBtnClick);
            this.fHScrollBar.CustBtnDrawBackground += new iGScrollBarCustomButtonDrawEventHandler(this.HScrollBar_CustBtnDrawBackground);
            this.fHScrollBar.CustBtnDrawForeground += new iGScrollBarCustomButtonDrawEventHandler(this.HScrollBar_CustBtnDrawForeground);
            this.fHScrollBar.CustBtnMouseDown += new iGScrollBarCustomButtonMouseDownUpEventHandler(this.HScrollBar_CustBtnMouseDown);
            this.fHScrollBar.CustBtnMouseUp += new iGScrollBarCustomButtonMouseDownUpEventHandler(this.HScrollBar_CustBtnMouseUp);
            this.fHScrollBar.CustBtnMouseEnter += new iGScrollBarCustomButtonMouseEnterLeaveEventHandler(this.HScrollBar_CustBtnMouseEnter);
            this.fHScrollBar.CustBtnMouseLeave += new iGScrollBarCustomButtonMouseEnterLeaveEventHandler(this.HScrollBar_CustBtnMouseLeave);
            this.fHScrollBar.CustBtnMouseMove += new iGScrollBarCustomButtonMouseMoveEventHandler(this.HScrollBar_CustBtnMouseMove);
            this.Controls.Add(this.fHScrollBar);
        }

        /// <summary>
        /// Raises the visibility-changed event only on a real change, and compares against the
        /// cached flag rather than the control's Visible, which can read false while the grid
        /// itself is hidden.
        /// </summary>
        private void SetHScrollBarVisible(bool value)
        {
            if (this.fHScrollBarVisible != value)
            {
                this.fHScrollBar.Visible = value;
                this.fHScrollBarVisible = value;
                this.OnHScrollBarVisibleChanged(EventArgs.Empty);
            }
        }

        private void SetVScrollBarVisible(bool value)
        {
            if (this.fVScrollBarVisible != value)
            {
                this.fVScrollBar.Visible = value;
                this.fVScrollBarVisible = value;
                this.OnVScrollBarVisibleChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Resets the horizontal position to 0 without pixel scrolling, then collapses the range.
        /// If the visibility setting is Always, the bar stays shown but cells are marked as not
        /// horizontally scrollable.
        /// </summary>
        private void HideHScrollBar()
        {
            this.SetHScrollBarValue(0, true);
            this.fHScrollBar.Maximum = 0;
            this.SetHScrollBarVisible(this.fHScrollBarVisibility == iGScrollBarVisibility.Always);
            this.fAreCellsSrollableHorz = false;
        }

        /// <summary>
        /// Order matters: the first-row state and fOldVScrollValue are reset before the value is
        /// set to 0. If the bar raises ValueChanged, the handler then sees old == new and skips the
        /// row-walking adjustment.
        /// </summary>
        private void HideVScrollBar()
        {
            this.NullFirstVisibleOnScreenRow();
            this.NullVScrollBar();
            this.fVScrollBar.Maximum = 0;
            this.SetVScrollBarVisible(this.fVScrollBarVisibility == iGScrollBarVisibility.Always);
            this.fAreCellsSrollableVert = false;
        }

        /// <summary>
        /// The flag must be set before Value is assigned, because the assignment can run
        /// fHScrollBar_ValueChanged synchronously and that handler reads and then clears it.
        /// </summary>
        private void SetHScrollBarValue(int value, bool prohibitScrollWindow)
        {
            this.fProhibitScrollWindow = prohibitScrollWindow;
            this.fHScrollBar.Value = value;
        }

        private void SetVScrollBarValue(int value, bool prohibitScrollWindow)
        {
            this.fProhibitScrollWindow = prohibitScrollWindow;
            this.fVScrollBar.Value = value;
        }

        /// <summary>
        /// Reports only whether content overflows the area. CanScrollVert additionally requires the
        /// bar to be enabled.
        /// </summary>
        private bool IsScrollableVert()
        {
            return this.fAreCellsSrollableVert;
        }

        private bool IsScrollableHorz()
        {
            return this.fAreCellsSrollableHorz;
        }

        /// <summary>
        /// False when content fits, or when the bar has been disabled even though content
        /// overflows.
        /// </summary>
        private bool CanScrollVert()
        {
            return (this.fAreCellsSrollableVert && this.fVScrollBar.Enabled);
        }

        private bool CanScrollHorz()
        {
            return (this.fAreCellsSrollableHorz && this.fHScrollBar.Enabled);
        }

        /// <summary>
        /// When the bar suppresses its own painting (scroll bar opacity below 1.0, see
        /// AdjustScrollsStyle), its invalid rectangle is shifted from bar coordinates into grid
        /// coordinates and invalidated on the grid, so the grid's paint covers that area. Example:
        /// bar at Left 0, Top 183 with invalid rect (5,2,10,10) invalidates (5,185,10,10) on the
        /// grid.
        /// </summary>
        private void fHScrollBar_Invalidated(object sender, InvalidateEventArgs e)
        {
            if (this.fRedraw && this.fHScrollBar.SuppressOnPaint)
            {
                Rectangle invalidRect = e.InvalidRect;
                invalidRect.Offset(this.fHScrollBar.Left, this.fHScrollBar.Top);
                this.Invalidate(invalidRect);
            }
        }

        private void fVScrollBar_Invalidated(object sender, InvalidateEventArgs e)
        {
            if (this.fRedraw && this.fVScrollBar.SuppressOnPaint)
            {
                Rectangle invalidRect = e.InvalidRect;
                invalidRect.Offset(this.fVScrollBar.Left, this.fVScrollBar.Top);
                this.Invalidate(invalidRect);
            }
        }

        /// <summary>
        /// Puts the first on-screen row at the first row after the frozen ones with zero offset,
        /// and counts only the frozen rows that are visible (visible and parent expanded). Capping
        /// by fRowCount keeps a frozen count larger than the row count from indexing past the end.
        /// </summary>
        private void NullFirstVisibleOnScreenRow()
        {
            this.fFirstVisibleOnScreenRowIndex = this.fFrozenRowCount;
            this.fFirstVisibleOnScreenRowY = 0;
            this.fVisibleRowCountBeforeFirstVisibleOnScreen = 0;
            for (int i = 0; (i < this.fFrozenRowCount) && (i < this.fRowCount); i++)
            {
                iGRowData data = this.GetRowDataInternal(i);
                if (IsRowVisible(data.Visible, data.ParentExpanded))
                {
                    this.fVisibleRowCountBeforeFirstVisibleOnScreen++;
                }
            }
        }

        /// <summary>
        /// fOldVScrollValue is zeroed first so a ValueChanged raised by the assignment finds no
        /// movement and does not walk rows.
        /// </summary>
        private void NullVScrollBar()
        {
            this.fOldVScrollValue = 0;
            this.SetVScrollBarValue(0, true);
        }

        /// <summary>
        /// While the grid is drawing and shown, the bars' real Visible state is returned. Otherwise
        /// visibility is computed from current sizes with the same two-pass logic AdjustScrollBars
        /// uses, without touching the bars.
        /// </summary>
        internal void GetScrollBarsVisible(out bool hScrollVisible, out bool vScrollVisible)
        {
            if (this.fRedraw && this.Visible)
            {
                hScrollVisible = this.fHScrollBar.Visible;
                vScrollVisible = this.fVScrollBar.Visible;
            }
            else
            {
                int scrollableWidth;
                int scrollableHeight;
                int clientWidth;
                int clientHeight;
                this.GetScrollableCellsAndClientAreaSize(this.GetBorderSize(), out scrollableWidth, out scrollableHeight, out clientWidth, out clientHeight);
                this.GetScrollBarsVisible(out hScrollVisible, out vScrollVisible, ref clientWidth, ref clientHeight, scrollableWidth, scrollableHeight);
            }
        }

        /// <summary>
        /// A horizontal bar reduces client height, which can make the vertical bar necessary, and a
        /// vertical bar reduces client width, which can make the horizontal bar necessary. The
        /// client sizes are passed by ref and come back reduced by whichever bars will show.
        /// Example with 17-pixel bars: content 500x300, client 490x310. H shows (500&gt;490),
        /// height drops to 293, V shows (300&gt;293), width drops to 473.
        /// </summary>
        private void GetScrollBarsVisible(out bool hScrollVisible, out bool vScrollVisible, ref int clientWidth, ref int clientHeight, int width, int height)
        {
            hScrollVisible = this.GetScrollBarVisible(width, clientWidth, this.fHScrollBarVisibility);
            vScrollVisible = this.GetScrollBarVisible(height, clientHeight, this.fVScrollBarVisibility);
            if (hScrollVisible)
            {
                clientHeight -= this.fHScrollBar.Height;
                vScrollVisible = this.GetScrollBarVisible(height, clientHeight, this.fVScrollBarVisibility);
            }
            if (vScrollVisible)
            {
                clientWidth -= this.fVScrollBar.Width;
                // Only re-test horizontal when it was not already shown; otherwise its height was
                // already subtracted above.
                if (!hScrollVisible)
                {
                    hScrollVisible = this.GetScrollBarVisible(width, clientWidth, this.fHScrollBarVisibility);
                    if (hScrollVisible)
                    {
                        clientHeight -= this.fHScrollBar.Height;
                    }
                }
            }
        }

        /// <summary>
        /// Compares total visible rows height, frozen rows included, with control height less
        /// header and both borders. Unlike the two-pass check, it takes no account of a horizontal
        /// bar.
        /// </summary>
        internal bool GetVScrollBarVisible(int headerSize, int borderSize)
        {
            return this.GetScrollBarVisible(this.fVisibleRowsHeight, (this.Height - headerSize) - (2 * borderSize), this.fVScrollBarVisibility);
        }

        /// <summary>
        /// Hide always wins. Always shows the bar even when content fits. Otherwise the bar shows
        /// only when content is strictly larger than the visible size, so equal sizes give no bar.
        /// </summary>
        private bool GetScrollBarVisible(int size, int visibleSize, iGScrollBarVisibility visibility)
        {
            return (((size > visibleSize) || (visibility == iGScrollBarVisibility.Always)) && (visibility != iGScrollBarVisibility.Hide));
        }

        private int GetVScrollBarWidth()
        {
            return this.GetVScrollBarWidth(this.fVScrollBarVisible);
        }

        /// <summary>
        /// Returns 0 for a hidden bar so callers can subtract it unconditionally.
        /// </summary>
        private int GetVScrollBarWidth(bool vScrollBarVisible)
        {
            if (vScrollBarVisible)
            {
                return this.fVScrollBar.Width;
            }
            return 0;
        }

        private int GetHScrollBarHeight()
        {
            return this.GetHScrollBarHeight(this.fHScrollBarVisible);
        }

        private int GetHScrollBarHeight(bool hScrollBarVisible)
        {
            if (hScrollBarVisible)
            {
                return this.fHScrollBar.Height;
            }
            return 0;
        }

        /// <summary>
        /// Frozen rows and columns are the leading items. Only visible ones contribute. Columns are
        /// read in display order through fColsMap, which maps a display position to an index into
        /// fColDatas. The group-object extra width is added only when at least one frozen column is
        /// visible, so a grid whose frozen columns are all hidden gets width 0. These totals feed
        /// GetScrollableCellsAndClientAreaSize and must be computed first.
        /// </summary>
        private void SetFrozenAreaSizes()
        {
            this.fFrozenRowsHeight = 0;
            for (int i = 0; (i < this.fFrozenRowCount) && (i < this.fRowCount); i++)
            {
                iGRowData data = this.GetRowDataInternal(i);
                if (IsRowVisible(data.Visible, data.ParentExpanded))
                {
                    this.fFrozenRowsHeight += data.Height;
                }
            }
            this.fFrozenColsWidth = 0;
            this.fFrozenVisibleColCount = 0;
            for (int j = 0; (j < this.fFrozenColCount) && (j < this.fColCount); j++)
            {
                int index = this.fColsMap[j];
                iGColData data2 = this.fColDatas[index];
                if (IsColVisible(data2.Visible, data2.ShowWhenGrouped, index))
                {
                    this.fFrozenColsWidth += data2.Width;
                    this.fFrozenVisibleColCount++;
                }
            }
            if (this.fFrozenVisibleColCount > 0)
            {
                this.fFrozenColsWidth += this.GetGroupObjectExtraColWidth();
            }
        }

        /// <summary>
        /// Maximum is set to width - 1 and LargeChange to the viewport width, and Value is clamped
        /// explicitly to width - viewport. Example: columns 800 wide, area 300 gives Maximum 799,
        /// LargeChange 300, Value at most 500. If the columns fit, the bar is reset and hidden
        /// through HideHScrollBar, but it can still be shown below when visibility is Always.
        /// </summary>
        private void SetHScrollBarVisibility(bool hScrollBarVisible, bool vScrollBarVisible, int scrollableColsWidth, int scrollableAreaWidth, int borderSize)
        {
            if (scrollableColsWidth > scrollableAreaWidth)
            {
                this.fAreCellsSrollableHorz = true;
                this.fHScrollBar.Maximum = scrollableColsWidth - 1;
                this.fHScrollBar.LargeChange = scrollableAreaWidth;
                if (this.fHScrollBar.Value > (scrollableColsWidth - scrollableAreaWidth))
                {
                    this.SetHScrollBarValue(scrollableColsWidth - scrollableAreaWidth, true);
                }
            }
            else
            {
                this.HideHScrollBar();
            }
            if (hScrollBarVisible)
            {
                // In right-to-left layout the vertical bar sits on the left edge, so the
                // horizontal bar starts just past it.
                if ((this.RightToLeft == RightToLeft.Yes) && (vScrollBarVisible != false))
                {
                    this.fHScrollBar.Left = borderSize + this.fVScrollBar.Width;
                }
                else
                {
                    this.fHScrollBar.Left = borderSize;
                }
                this.LayoutHScrollBar(borderSize, vScrollBarVisible);
                // A bar that is shown (for example forced by Always) but has nothing to scroll, or
                // has a zero page size, is locked instead of hidden.
                if ((this.fHScrollBar.LargeChange == 0) || !this.fAreCellsSrollableHorz)
                {
                    this.fHScrollBar.Locked = true;
                }
                else
                {
                    this.fHScrollBar.Locked = false;
                }
                this.SetHScrollBarVisible(true);
            }
            else
            {
                this.SetHScrollBarVisible(false);
            }
        }

        /// <summary>
        /// Mirrors SetHScrollBarVisibility. The first on-screen row state is reset only on the
        /// transition from not scrollable to scrollable, so an existing scroll position survives
        /// repeated layout passes. The clamp can move the value down when rows shrink, which goes
        /// through fVScrollBar_ValueChanged and adjusts the first row.
        /// </summary>
        private void SetVScrollBarVisibility(bool vScrollBarVisible, bool hScrollBarVisible, int scrollableRowsHeight, int scrollableAreaHeight, int borderSize)
        {
            if (scrollableRowsHeight > scrollableAreaHeight)
            {
                if (!this.fAreCellsSrollableVert)
                {
                    this.NullFirstVisibleOnScreenRow();
                    this.fAreCellsSrollableVert = true;
                }
                this.fVScrollBar.Maximum = scrollableRowsHeight - 1;
                this.fVScrollBar.LargeChange = scrollableAreaHeight;
                if (this.fVScrollBar.Value > (scrollableRowsHeight - scrollableAreaHeight))
                {
                    this.SetVScrollBarValue(scrollableRowsHeight - scrollableAreaHeight, true);
                }
            }
            else
            {
                this.HideVScrollBar();
            }
            if (vScrollBarVisible)
            {
                this.fVScrollBar.Top = borderSize;
                this.LayoutVScrollBar(borderSize, hScrollBarVisible);
                if ((this.fVScrollBar.LargeChange == 0) || !this.fAreCellsSrollableVert)
                {
                    this.fVScrollBar.Locked = true;
                }
                else
                {
                    this.fVScrollBar.Locked = false;
                }
                this.SetVScrollBarVisible(true);
            }
            else
            {
                this.SetVScrollBarVisible(false);
            }
        }

        /// <summary>
        /// Scrollable sizes exclude frozen rows and columns. Client sizes exclude the header plus
        /// group box, both borders, the frozen area and, horizontally, the row header. Scroll bars
        /// are not yet subtracted, since GetScrollBarsVisible does that. Example: Height 400,
        /// header 40, border 1, frozen rows 20 gives client height 338.
        /// </summary>
        private void GetScrollableCellsAndClientAreaSize(int borderSize, out int scrollableWidth, out int scrollableHeight, out int clientWidth, out int clientHeight)
        {
            int headerWithGroupBoxAreaHeight = this.GetHeaderWithGroupBoxAreaHeight();
            scrollableHeight = this.fVisibleRowsHeight - this.fFrozenRowsHeight;
            scrollableWidth = this.fVisibleColsWidthPlusGroupObjectLevelArea - this.fFrozenColsWidth;
            clientHeight = (((this.Height - headerWithGroupBoxAreaHeight) - (2 * borderSize)) - this.fFrozenRowsHeight);
            clientWidth = ((this.Width - (2 * borderSize)) - this.fFrozenColsWidth) - this.fRowHeader.GetWidth();
        }

        /// <summary>
        /// Entry point for recomputing scroll bars after size or content changes. The vertical bar
        /// is configured first. The horizontal layout only uses the visibility flags passed in and
        /// the vertical bar's Width, so it does not depend on the vertical bar's new position.
        /// </summary>
        internal void AdjustScrollBars()
        {
            this.SetFrozenAreaSizes();
            int borderSize = this.GetBorderSize();
            int scrollableWidth;
            int scrollableHeight;
            int clientWidth;
            int clientHeight;
            this.GetScrollableCellsAndClientAreaSize(borderSize, out scrollableWidth, out scrollableHeight, out clientWidth, out clientHeight);
            bool hScrollVisible;
            bool vScrollVisible;
            this.GetScrollBarsVisible(out hScrollVisible, out vScrollVisible, ref clientWidth, ref clientHeight, scrollableWidth, scrollableHeight);
            this.SetVScrollBarVisibility(vScrollVisible, hScrollVisible, scrollableHeight, clientHeight, borderSize);
            this.SetHScrollBarVisibility(hScrollVisible, vScrollVisible, scrollableWidth, clientWidth, borderSize);
        }

        /// <summary>
        /// The bar is placed at the left border in right-to-left layout and at the right border
        /// otherwise. Its height runs from its Top to the bottom border, leaving room for the
        /// horizontal bar. Example: Height 200, border 1, Top 1 gives 198, or 181 with a 17-pixel
        /// horizontal bar.
        /// </summary>
        private void LayoutVScrollBar(int borderSize, bool hScrollVisible)
        {
            if (this.RightToLeft == RightToLeft.Yes)
            {
                this.fVScrollBar.Left = borderSize;
            }
            else
            {
                this.fVScrollBar.Left = (this.Width - borderSize) - this.fVScrollBar.Width;
            }
            int height = (this.Height - borderSize) - this.fVScrollBar.Top;
            if (hScrollVisible)
            {
                height -= this.fHScrollBar.Height;
            }
            this.fVScrollBar.Height = height;
        }

        /// <summary>
        /// The bar sits on the bottom border and spans the inner width, less the vertical bar when
        /// shown. Left is set separately by SetHScrollBarVisibility.
        /// </summary>
        private void LayoutHScrollBar(int borderSize, bool vScrollVisible)
        {
            this.fHScrollBar.Top = (this.Height - borderSize) - this.fHScrollBar.Height;
            int width = this.Width - (2 * borderSize);
            if (vScrollVisible)
            {
                width -= this.fVScrollBar.Width;
            }
            this.fHScrollBar.Width = width;
        }

        /// <summary>
        /// Any edit is cancelled first. When redrawing is off, only the remembered position is
        /// updated, so the next redraw-time change computes its delta from the right place.
        /// </summary>
        private void fHScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.CancelAnyEdit();
            if (!this.fRedraw)
            {
                this.fOldHScrollValue = this.fHScrollBar.Value;
                return;
            }
            // Pixels are shifted with ScrollWindowEx only when they can be trusted to be a correct
            // image after moving: the bar paints itself, no setter prohibited it, there is no
            // background image, the back color is fully opaque, visible group rows scroll with
            // cells, no update region is pending, and no custom background or unregistered-string
            // drawing is in use. In any other case the whole scrollable area is invalidated.
            if ((!this.fHScrollBar.SuppressOnPaint && !this.fProhibitScrollWindow) && (this.BackgroundImage == null)
                && (this.BackColor.A == 0xff)
                && (!this.fIsOneOfTheGroupRowsVisible || this.IsGroupRowContentScrollable())
                && this.IsValid() && (!this.fUnregisteredStringWasDrawn && !this.DrawCustomBackground))
            {
                Rectangle boundsOfScrollableHorzArea = this.GetBoundsOfScrollableHorzArea();
                // A positive delta means the bar moved left, so content shifts right. Example:
                // value 130 to 100 gives delta +30.
                int delta = this.fOldHScrollValue - this.fHScrollBar.Value;
                if (boundsOfScrollableHorzArea.Width > delta)
                {
                    if (this.RightToLeft == RightToLeft.Yes)
                    {
                        // Columns are mirrored in right-to-left layout, so the same bar movement
                        // shifts content the opposite way.
                        delta = -delta;
                    }
                    iGNativeMethods.iGRECT rScroll = new iGNativeMethods.iGRECT(boundsOfScrollableHorzArea);
                    iGNativeMethods.ScrollWindowEx(this.Handle, delta, 0, ref rScroll, ref rScroll, IntPtr.Zero, IntPtr.Zero, 2);
                    this.fScrollWindowVert = false;
                    // Update paints the strip exposed by the shift immediately, before further
                    // scroll messages arrive.
                    this.Update();
                }
                else
                {
                    this.InvalidateAfterScrollHorz();
                }
            }
            else
            {
                this.InvalidateAfterScrollHorz();
            }
            // The prohibit flag covers one value change only. Storing the new value here is what
            // the next delta is measured from.
            this.fProhibitScrollWindow = false;
            this.fOldHScrollValue = this.fHScrollBar.Value;
            this.MouseOnScroll();
            this.OnHScrollBarValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// The area covers cells and column headers below the group box, excluding borders, row
        /// header, frozen columns and both scroll bars. In right-to-left layout the row header and
        /// frozen columns sit on the right, so the left edge only skips the border and the vertical
        /// bar.
        /// </summary>
        private Rectangle GetBoundsOfScrollableHorzArea()
        {
            int borderSize = this.GetBorderSize();
            int width = this.fRowHeader.GetWidth();
            int groupBoxAreaHeight = this.GetGroupBoxAreaHeight();
            int vScrollBarWidth = this.GetVScrollBarWidth();
            if (this.RightToLeft == RightToLeft.Yes)
            {
                return new Rectangle(borderSize + vScrollBarWidth, borderSize + groupBoxAreaHeight, ((this.Width - (2 * borderSize)) - width) - vScrollBarWidth - this.fFrozenColsWidth, ((this.Height - (2 * borderSize)) - groupBoxAreaHeight) - this.GetHScrollBarHeight());
            }
            return new Rectangle(borderSize + width + this.fFrozenColsWidth, borderSize + groupBoxAreaHeight, ((this.Width - (2 * borderSize)) - width) - vScrollBarWidth - this.fFrozenColsWidth, ((this.Height - (2 * borderSize)) - groupBoxAreaHeight) - this.GetHScrollBarHeight());
        }

        /// <summary>
        /// Invalidates the full height from the top border down, including headers, for the columns
        /// right of the row header and frozen columns. In right-to-left layout it covers everything
        /// left of the row header.
        /// </summary>
        private void InvalidateAfterScrollHorz()
        {
            int borderSize = this.GetBorderSize();
            int width = this.fRowHeader.GetWidth();
            if (this.RightToLeft == RightToLeft.Yes)
            {
                this.Invalidate(Rectangle.FromLTRB(borderSize, borderSize, (this.Width - borderSize) - width, this.Height - borderSize));
            }
            else
            {
                this.Invalidate(Rectangle.FromLTRB(this.fFrozenColsWidth + borderSize + width, borderSize, this.Width - borderSize, this.Height - borderSize));
            }
        }

        /// <summary>
        /// Row bookkeeping runs before any drawing so paint code triggered by Update already sees
        /// the new first on-screen row. The argument passed in is the scroll position where the
        /// current first row starts, which is the old value minus the offset into that row.
        /// </summary>
        private void fVScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.CancelAnyEdit();
            if (!this.fRedraw)
            {
                return;
            }
            if (this.fVScrollBar.Value > this.fOldVScrollValue)
            {
                this.AdjustFirstVisibleOnScreenRow_Plus(this.fOldVScrollValue - this.fFirstVisibleOnScreenRowY);
            }
            else if (this.fVScrollBar.Value != this.fOldVScrollValue)
            {
                this.AdjustFirstVisibleOnScreenRow_Minus(this.fOldVScrollValue - this.fFirstVisibleOnScreenRowY);
            }
            // Same blit conditions as the horizontal handler, except that there is no group-row
            // test.
            if ((!this.fVScrollBar.SuppressOnPaint && !this.fProhibitScrollWindow) && (this.BackgroundImage == null)
                && (this.BackColor.A == 0xff)
                && this.IsValid() && (!this.fUnregisteredStringWasDrawn && !this.DrawCustomBackground))
            {
                Rectangle boundsOfScrollableVertArea = this.GetBoundsOfScrollableVertArea();
                // Pixels are moved only when some of the old content stays on screen. Example:
                // area height 300 with a jump from 45 to 15 shifts content down 30. A jump of 300
                // or more invalidates instead.
                if (boundsOfScrollableVertArea.Height > Math.Abs((int) (this.fOldVScrollValue - this.fVScrollBar.Value)))
                {
                    iGNativeMethods.iGRECT rScroll = new iGNativeMethods.iGRECT(boundsOfScrollableVertArea);
                    iGNativeMethods.ScrollWindowEx(this.Handle, 0, this.fOldVScrollValue - this.fVScrollBar.Value, ref rScroll, ref rScroll, IntPtr.Zero, IntPtr.Zero, 2);
                    this.fScrollWindowVert = true;
                    this.Update();
                }
                else
                {
                    this.InvalidateAfterScrollVert();
                }
            }
            else
            {
                this.InvalidateAfterScrollVert();
            }
            this.fProhibitScrollWindow = false;
            this.fOldVScrollValue = this.fVScrollBar.Value;
            this.MouseOnScroll();
            this.OnVScrollBarValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Cells plus row header area, moved down and shortened by the frozen rows so they stay put
        /// while the rest scrolls.
        /// </summary>
        private Rectangle GetBoundsOfScrollableVertArea()
        {
            Rectangle cellsAndRowHdrAreaBounds = this.GetCellsAndRowHdrAreaBounds(true);
            cellsAndRowHdrAreaBounds.Y += this.fFrozenRowsHeight;
            cellsAndRowHdrAreaBounds.Height -= this.fFrozenRowsHeight;
            return cellsAndRowHdrAreaBounds;
        }

        /// <summary>
        /// Invalidates everything below the header, group box and frozen rows, across the full
        /// inner width including the row header.
        /// </summary>
        private void InvalidateAfterScrollVert()
        {
            int borderSize = this.GetBorderSize();
            int headerWithGroupBoxAreaHeight = this.GetHeaderWithGroupBoxAreaHeight();
            this.Invalidate(Rectangle.FromLTRB(borderSize, (headerWithGroupBoxAreaHeight + borderSize) + this.fFrozenRowsHeight, this.Width - borderSize, this.Height - borderSize));
        }

        /// <summary>
        /// GetUpdateRect reports whether the window has a pending update region. Blitting while
        /// part of the window is awaiting repaint would move stale pixels, so the blit path
        /// requires this to return true.
        /// </summary>
        private bool IsValid()
        {
            return !iGNativeMethods.GetUpdateRect(this.Handle, IntPtr.Zero, false);
        }

        /// <summary>
        /// Walks backwards from the current first on-screen row until the new value is at or past
        /// the start of a row, subtracting each visible row's height and decrementing the
        /// visible-before count. It never steps into frozen rows. Example: rows 20 high, none
        /// frozen, first row 2 starting at 40, new value 15. The walk goes to row 1 (start 20),
        /// then row 0 (start 0), and the offset becomes 15.
        /// </summary>
        private void AdjustFirstVisibleOnScreenRow_Minus(int top)
        {
            int fVScrollValue = this.fVScrollBar.Value;
            while (fVScrollValue < top)
            {
                if (this.fFirstVisibleOnScreenRowIndex <= this.fFrozenRowCount)
                {
                    break;
                }
                iGRowData rowDataInternal = this.GetRowDataInternal(--this.fFirstVisibleOnScreenRowIndex);
                if (IsRowVisible(rowDataInternal.Visible, rowDataInternal.ParentExpanded))
                {
                    this.fVisibleRowCountBeforeFirstVisibleOnScreen--;
                    top -= rowDataInternal.Height;
                }
            }
            this.fFirstVisibleOnScreenRowY = fVScrollValue - top;
        }

        /// <summary>
        /// Turns top into the end of the current row, then advances while the new value reaches
        /// that end, counting each visible row passed and adding the next row's height. The index
        /// is capped at the last row. The offset is value minus the end plus the current row's
        /// height, which is value minus the row's start. Example: rows 20 high, from row 0 to value
        /// 47 stops at row 2 (ends 60), offset 47 - 60 + 20 = 7.
        /// </summary>
        private void AdjustFirstVisibleOnScreenRow_Plus(int top)
        {
            int fVScrollValue = this.fVScrollBar.Value;
            iGRowData rowDataInternal = this.GetRowDataInternal(this.fFirstVisibleOnScreenRowIndex);
            if (IsRowVisible(rowDataInternal.Visible, rowDataInternal.ParentExpanded))
            {
                top += rowDataInternal.Height;
            }
            while ((fVScrollValue >= top) && (this.fFirstVisibleOnScreenRowIndex < (this.fRowCount - 1)))
            {
                if (IsRowVisible(rowDataInternal.Visible, rowDataInternal.ParentExpanded))
                {
                    this.fVisibleRowCountBeforeFirstVisibleOnScreen++;
                }
                rowDataInternal = this.GetRowDataInternal(++this.fFirstVisibleOnScreenRowIndex);
                if (IsRowVisible(rowDataInternal.Visible, rowDataInternal.ParentExpanded))
                {
                    top += rowDataInternal.Height;
                }
            }
            this.fFirstVisibleOnScreenRowY = -top + fVScrollValue;
            if (IsRowVisible(rowDataInternal.Visible, rowDataInternal.ParentExpanded))
            {
                this.fFirstVisibleOnScreenRowY += rowDataInternal.Height;
            }
        }

        /// <summary>
        /// An exact opacity of 1.0 lets the bars paint themselves. Any other value suppresses their
        /// painting, which also disables the blit paths and routes their invalidation to the grid
        /// through the Invalidated handlers.
        /// </summary>
        internal void AdjustScrollsStyle()
        {
            if (this.fScrollBarOpacity == 1.0)
            {
                this.fVScrollBar.SuppressOnPaint = false;
                this.fHScrollBar.SuppressOnPaint = false;
            }
            else
            {
                this.fVScrollBar.SuppressOnPaint = true;
                this.fHScrollBar.SuppressOnPaint = true;
            }
        }

        /// <summary>
        /// Coordinates are grid client coordinates, the same space as the bar's Bounds. A hidden
        /// bar never matches.
        /// </summary>
        public bool IsPointOverVScrollBar(int x, int y)
        {
            if (this.fVScrollBar.Visible)
            {
                return this.fVScrollBar.Bounds.Contains(x, y);
            }
            return false;
        }

        public bool IsPointOverHScrollBar(int x, int y)
        {
            if (this.fHScrollBar.Visible)
            {
                return this.fHScrollBar.Bounds.Contains(x, y);
            }
            return false;
        }

        /// <summary>
        /// With checkDrawSizeBox, the decision whether the corner box exists is left to
        /// IsDrawSizeBox; otherwise both bars must be visible. The corner is then the region below
        /// the vertical bar's bottom and beyond the horizontal bar's end: to its right in
        /// left-to-right layout, to its left in right-to-left layout. Points outside the control on
        /// those sides are not excluded.
        /// </summary>
        public bool IsPointOverSizeBox(int x, int y, bool checkDrawSizeBox)
        {
            if (checkDrawSizeBox)
            {
                if (!this.IsDrawSizeBox())
                {
                    return false;
                }
            }
            else if (!this.fHScrollBar.Visible || !this.fVScrollBar.Visible)
            {
                return false;
            }
            if (this.RightToLeft == RightToLeft.Yes)
            {
                if ((x <= this.fHScrollBar.Left) && (y >= this.fVScrollBar.Bottom))
                {
                    return true;
                }
            }
            else if ((x >= this.fHScrollBar.Right) && (y >= this.fVScrollBar.Bottom))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each raiser below invokes its event only when a handler is attached. A subclass override
        /// that does not call base stops the event from being raised.
        /// </summary>
        protected virtual void OnVScrollBarWidthChanged(EventArgs e)
        {
            if (this.eVScrollBarWidthChanged != null)
            {
                this.eVScrollBarWidthChanged(this, e);
            }
        }

        protected virtual void OnHScrollBarHeightChanged(EventArgs e)
        {
            if (this.eHScrollBarHeightChanged != null)
            {
                this.eHScrollBarHeightChanged(this, e);
            }
        }

        protected virtual void OnVScrollBarVisibleChanged(EventArgs e)
        {
            if (this.eVScrollBarVisibleChanged != null)
            {
                this.eVScrollBarVisibleChanged(this, e);
            }
        }

        protected virtual void OnHScrollBarVisibleChanged(EventArgs e)
        {
            if (this.eHScrollBarVisibleChanged != null)
            {
                this.eHScrollBarVisibleChanged(this, e);
            }
        }

        protected virtual void OnVScrollBarScroll(iGScrollEventArgs e)
        {
            if (this.eVScrollBarScroll != null)
            {
                this.eVScrollBarScroll(this, e);
            }
        }

        protected virtual void OnHScrollBarScroll(iGScrollEventArgs e)
        {
            if (this.eHScrollBarScroll != null)
            {
                this.eHScrollBarScroll(this, e);
            }
        }

        protected virtual void OnVScrollBarValueChanged(EventArgs e)
        {
            if (this.eVScrollBarValueChanged != null)
            {
                this.eVScrollBarValueChanged(this, e);
            }
        }

        protected virtual void OnHScrollBarValueChanged(EventArgs e)
        {
            if (this.eHScrollBarValueChanged != null)
            {
                this.eHScrollBarValueChanged(this, e);
            }
        }

        protected virtual void OnVScrollBarCustomButtonClick(iGScrollBarCustomButtonClickEventArgs e)
        {
            if (this.eVScrollBarCustomButtonClick != null)
            {
                this.eVScrollBarCustomButtonClick(this, e);
            }
        }

        protected virtual void OnVScrollBarCustomButtonDrawBackground(iGScrollBarCustomButtonDrawEventArgs e)
        {
            if (this.eVScrollBarCustomButtonDrawBackground != null)
            {
                this.eVScrollBarCustomButtonDrawBackground(this, e);
            }
        }

        protected virtual void OnVScrollBarCustomButtonDrawForeground(iGScrollBarCustomButtonDrawEventArgs e)
        {
            if (this.eVScrollBarCustomButtonDrawForeground != null)
            {
                this.eVScrollBarCustomButtonDrawForeground(this, e);
            }
        }

        protected virtual void OnVScrollBarCustomButtonMouseDown(iGScrollBarCustomButtonMouseDownUpEventArgs e)
        {
            if (this.eVScrollBarCustomButtonMouseDown != null)
            {
                this.eVScrollBarCustomButtonMouseDown(this, e);
            }
        }

        protected virtual void OnVScrollBarCustomButtonMouseUp(iGScrollBarCustomButtonMouseDownUpEventArgs e)
        {
            if (this.eVScrollBarCustomButtonMouseUp != null)
            {
                this.eVScrollBarCustomButtonMouseUp(this, e);
            }
        }

        protected virtual void OnVScrollBarCustomButtonMouseEnter(iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
        {
            if (this.eVScrollBarCustomButtonMouseEnter != null)
            {
                this.eVScrollBarCustomButtonMouseEnter(this, e);
            }
        }

        protected virtual void OnVScrollBarCustomButtonMouseLeave(iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
        {
            if (this.eVScrollBarCustomButtonMouseLeave != null)
            {
                this.eVScrollBarCustomButtonMouseLeave(this, e);
            }
        }

        protected virtual void OnVScrollBarCustomButtonMouseMove(iGScrollBarCustomButtonMouseMoveEventArgs e)
        {
            if (this.eVScrollBarCustomButtonMouseMove != null)
            {
                this.eVScrollBarCustomButtonMouseMove(this, e);
            }
        }

        protected virtual void OnHScrollBarCustomButtonClick(iGScrollBarCustomButtonClickEventArgs e)
        {
            if (this.fm != null)
            {
                this.fm(this, e);
            }
        }

        protected virtual void OnHScrollBarCustomButtonDrawBackground(iGScrollBarCustomButtonDrawEventArgs e)
        {
            if (this.eHScrollBarCustomButtonDrawBackground != null)
            {
                this.eHScrollBarCustomButtonDrawBackground(this, e);
            }
        }

        protected virtual void OnHScrollBarCustomButtonDrawForeground(iGScrollBarCustomButtonDrawEventArgs e)
        {
            if (this.eHScrollBarCustomButtonDrawForeground != null)
            {
                this.eHScrollBarCustomButtonDrawForeground(this, e);
            }
        }

        protected virtual void OnHScrollBarCustomButtonMouseDown(iGScrollBarCustomButtonMouseDownUpEventArgs e)
        {
            if (this.eHScrollBarCustomButtonMouseDown != null)
            {
                this.eHScrollBarCustomButtonMouseDown(this, e);
            }
        }

        protected virtual void OnHScrollBarCustomButtonMouseUp(iGScrollBarCustomButtonMouseDownUpEventArgs e)
        {
            if (this.eHScrollBarCustomButtonMouseUp != null)
            {
                this.eHScrollBarCustomButtonMouseUp(this, e);
            }
        }

        protected virtual void OnHScrollBarCustomButtonMouseEnter(iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
        {
            if (this.eHScrollBarCustomButtonMouseEnter != null)
            {
                this.eHScrollBarCustomButtonMouseEnter(this, e);
            }
        }

        protected virtual void OnHScrollBarCustomButtonMouseLeave(iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
        {
            if (this.eHScrollBarCustomButtonMouseLeave != null)
            {
                this.eHScrollBarCustomButtonMouseLeave(this, e);
            }
        }

        protected virtual void OnHScrollBarCustomButtonMouseMove(iGScrollBarCustomButtonMouseMoveEventArgs e)
        {
            if (this.eHScrollBarCustomButtonMouseMove != null)
            {
                this.eHScrollBarCustomButtonMouseMove(this, e);
            }
        }

        /// <summary>
        /// Scrolling the vertical bar ends search-as-type input, unless search-as-type is currently
        /// filtering rows, in which case the search is left active.
        /// </summary>
        private void fVScrollBar_Scroll(object sender, iGScrollEventArgs e)
        {
            if (!this.IsSearchAsTypeFilteringActive())
            {
                this.CancelSearchAsType();
            }
            this.OnVScrollBarScroll(e);
        }

        private void fHScrollBar_Scroll(object sender, iGScrollEventArgs e)
        {
            this.OnHScrollBarScroll(e);
        }

        private void VScrollBar_CustBtnDrawBackground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
        {
            this.OnVScrollBarCustomButtonDrawBackground(e);
        }

        /// <summary>
        /// The user's handler runs first. If it did not set Handled and the button has no image
        /// (ImageIndex below 0), the built-in icon for the button's action is drawn, greyed when
        /// the button is disabled, provided that action has such an icon.
        /// </summary>
        private void VScrollBar_CustBtnDrawForeground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
        {
            this.OnVScrollBarCustomButtonDrawForeground(e);
            if (!e.Handled && (this.fVScrollBar.CustomButtons[e.Index].ImageIndex < 0))
            {
                iGActions action = this.fVScrollBar.CustomButtons[e.Index].Action;
                if (this.DrawActionIconSupported(action))
                {
                    this.DrawActionIcon(e.Graphics, e.Bounds, action, e.State != iGControlState.Disabled);
                }
            }
        }

        /// <summary>
        /// The button's assigned action is performed before user handlers are notified, so handlers
        /// observe the state after the action.
        /// </summary>
        private void VScrollBar_CustBtnClick(object sender, iGScrollBarCustomButtonClickEventArgs e)
        {
            this.PerformAction(this.fVScrollBar.CustomButtons[e.Index].Action);
            this.OnVScrollBarCustomButtonClick(e);
        }

        private void VScrollBar_CustBtnMouseDown(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
        {
            this.OnVScrollBarCustomButtonMouseDown(e);
        }

        private void VScrollBar_CustBtnMouseUp(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e)
        {
            this.OnVScrollBarCustomButtonMouseUp(e);
        }

        private void VScrollBar_CustBtnMouseEnter(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
        {
            this.OnVScrollBarCustomButtonMouseEnter(e);
        }

        private void VScrollBar_CustBtnMouseLeave(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e)
        {
            this.OnVScrollBarCustomButtonMouseLeave(e);
        }

        private void VScrollBar_CustBtnMouseMove(object sender, iGScrollBarCustomButtonMouseMoveEventArgs e)
        {
            this.OnVScrollBarCustomButtonMouseMove(e);
        }

        /// <summary>
        /// Same order as the vertical bar: the action is performed first, then the click is
        /// reported.
        /// </summary>
        private void HScrollBar_CustBtnClick(object sender, iGScrollBarCustomButtonClickEventArgs e)
        {
            this.PerformAction(this.fHScrollBar.CustomButtons[e.Index].Action);
            this.OnHScrollBarCustomButtonClick(e);
        }

        private void HScrollBar_CustBtnDrawBackground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
        {
            this.OnHScrollBarCustomButtonDrawBackground(e);
        }

        /// <summary>
        /// Same fallback as the vertical bar: the built-in action icon is drawn only if the user's
        /// handler left the event unhandled and the button has no image.
        /// </summary>
        private void HScrollBar_CustBtnDrawForeground(object sender, iGScrollBarCustomButtonDrawEventArgs e)
        {
            this.OnHScrollBarCustomButtonDrawForeground(e);
            if (!e.Handled && (this.fHScrollBar.CustomButtons[e.Index].ImageIndex < 0))
            {
                iGActions action = this.fHScrollBar.CustomButtons[e.Index].Action;
                if (this.DrawActionIconSupported(action))
                {
                    this.DrawActionIcon(e.Graphics, e.Bounds, action, e.State != iGControlState.Disabled);
                }
            }
        }
    }
}
