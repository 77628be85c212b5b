using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing;
using EvteRio.Windows.iGridLib;

namespace EvteRio.Windows.iGridLib {
	/// <summary>
	/// Represents the iGrid grid control. Allows you to display and edit tabular data.
	/// </summary>
	public partial class iGrid : Control, ISupportInitialize {
		/// <summary>
		/// Gets the bounding Rectangle of the cells area.
		/// </summary>
		[Browsable(false)]
		public System.Drawing.Rectangle CellsAreaBounds {
			get { return GetCellsAreaBounds(); }
		}

		/// <summary>
		/// Determines the grid's behavior when the user moves the mouse pointer and the left mouse button is pressed.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(iGPressedMouseMoveMode.Selection)]
		[Description("Determines the grid's behavior when the user moves the mouse pointer and the left mouse button is pressed.")]
		public iGPressedMouseMoveMode PressedMouseMoveMode {
			get { return fPressedMouseMoveMode; }
			set { fPressedMouseMoveMode = value; }
		}

		/// <summary>
		/// Determines whether the row text cells are visible. The row text cells can be visible only in row mode.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Determines whether the row text cells are visible. The row text cells can be visible only in row mode.")]
		public bool RowTextVisible {
			get { return fRowTextVisible; }
			set {
				// The grid repaints only when the effective visibility changes. IsRowTextVisible
				// also depends on other state, so toggling this property can leave the screen
				// unchanged.
				if(fRowTextVisible == value) return;
				bool wasvisible = IsRowTextVisible();
				fRowTextVisible = value;
				if(IsRowTextVisible() != wasvisible && fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// Specifies the column the row text cell starts at. Its value specifies how many columns should be omitted from the left (or right in right-to-left mode).
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(0)]
		[Description("Specifies the column the row text cell starts at. Its value specifies how many columns should be omitted from the left (or right in right-to-left mode).")]
		public int RowTextStartColNear {
			// The field is stored one greater than the public value, so a stored 1 reads back as 0
			// omitted columns. FrozenColCount uses the same offset, which lets the two fields be
			// compared directly.
			get { return fRowTextStartColNear-1; }
			set {
				if(value < 0) throw new ArgumentOutOfRangeException();
				// the stored value is one greater than the public one
				++value;
				if(value == fRowTextStartColNear) return;
				fRowTextStartColNear = value;
				// The row text cell may not start inside the frozen columns, so the frozen area is
				// shrunk to match. For example, public 2 is stored as 3. If the stored frozen
				// count is 5 (public 4), FrozenColCount becomes 2, which stores 3. That setter
				// invalidates on its own when redraw is on.
				if(value < fFrozenColCount) {
					FrozenColCount = value-1;
				}
				else if(fRedraw && fRowMode && fRowTextVisible) Invalidate();
			}
		}

		/// <summary>
		/// Specifies the column the row text cell ends at. Its value specifies how many columns should be omitted from the right (or left in right-to-left mode).
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(0)]
		[Description("Specifies the column the row text cell ends at. Its value specifies how many columns should be omitted from the right (or left in right-to-left mode).")]
		public int RowTextEndColFar {
			get { return fRowTextEndColFar; }
			set {
				if(value == fRowTextEndColFar) return;
				fRowTextEndColFar = value;
				if(fRedraw && fRowMode && fRowTextVisible) Invalidate();
			}
		}

		/// <summary>
		/// The background color of the controls in the cells (the combo buttons and check boxes).
		/// If not set, the BackColor property of the parent control is used.
		/// </summary>
		[Category("Appearance")]
		[Description("The background color of the controls in the cells (the combo buttons and check boxes). If not set, the BackColor property of the parent control is used.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		public Color CellCtrlBackColor {
			// Empty is returned unless the colour was explicitly specified. The setter compares
			// against the stored paint colour, not this flag.
			get { return (fSpecifiedColors & iGSpecifiedColors.CellsBackColor) == 0 ? Color.Empty : fCellControlPaintStyle.BackColor; }
			set {
				if(fCellControlPaintStyle.BackColor == value) return;
				SetCellCtrlBackColorDirect(value);
			}
		}

		/// <summary>
		/// The foreground color of the controls in the cells (the arrows in the combo buttons
		/// and the ticks in the check boxes). If not set, the ForeColor property is used.
		/// </summary>
		[Category("Appearance")]
		[Description("The foreground color of the controls in the cells (the arrows in the combo buttons and the ticks in the check boxes). If not set, the ForeColor property is used.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		public Color CellCtrlForeColor {
			get { return (fSpecifiedColors & iGSpecifiedColors.CellsForeColor) == 0 ? Color.Empty : fCellControlPaintStyle.ForeColor; }
			set {
				if(fCellControlPaintStyle.ForeColor == value) return;
				SetCellCtrlForeColorDirect(value);
			}
		}

		/// <summary>
		/// Determines whether to use the WindowsXP visual styles if they are available to dispalay
		/// the controls in the cells (the combo buttons and check boxes).
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Determines whether to use the WindowsXP visual styles if they are available to dispalay the controls in the cells (the combo buttons and check boxes).")]
		public bool UseXPStyles {
			get { return fCellControlPaintStyle.UseXP; }
			set {
				if(fCellControlPaintStyle.UseXP == value) return;
				fCellControlPaintStyle.UseXP = value;
				if(fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// The style of the controls in the cells (the combo buttons and check boxes).
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(iGControlPaintAppearance.Style3D)]
		[Description("The style of the controls in the cells (the combo buttons and check boxes).")]
		public iGControlPaintAppearance Appearance {
			get { return fCellControlPaintStyle.Appearance; }
			set {
				if(fCellControlPaintStyle.Appearance == value) return;
				fCellControlPaintStyle.Appearance = value;
				if(fRedraw) Invalidate();
			}
		}

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public string Text {
			get { return base.Text; }
			set { base.Text = value; }
		}

		/// <exclude/>
		public override Color BackColor {
			get { return base.BackColor; }
			// The transparency style must be set before base.BackColor is assigned, because
			// Windows Forms rejects a colour with alpha below 255 unless
			// SupportsTransparentBackColor is already on. Setting an opaque colour turns the style
			// off again.
			set { SetStyle(ControlStyles.SupportsTransparentBackColor, value.A != 255); base.BackColor = value; }
		}

		/// <exclude/>
		public override Color ForeColor {
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}

		/// <summary>
		/// The color of the Flat and Standard border.
		/// </summary>
		[Category("Appearance")]
		[Description("The color of the Flat and Standard border.")]
		public Color BorderColor {
			get { return fBorderColor; }
			set {
				if(fBorderColor == value) return;
				fBorderColor = value;
				if(fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// The style of the border.
		/// </summary>
		[Category("Appearance")]
		[Description("The style of the border.")]
		[DefaultValue(iGBorderStyle.System)]
		public iGBorderStyle BorderStyle {
			get { return fBorderStyle; }
			set {
				if(fBorderStyle == value) return;
				// The border size is taken before the style changes so the difference can shift
				// the scroll bars when no full relayout is done.
				int bs = GetBorderSize();
				fBorderStyle = value;
				if(fRedraw) {
					AdjustScrollBars(); Invalidate();
				}
				else {
					int bs2 = GetBorderSize();
					if(bs2 != bs) {
						fVScrollBar.Top += (bs2-bs);
						LayoutVScrollBar(bs2, fHScrollBar.Visible);
						LayoutHScrollBar(bs2, fVScrollBar.Visible);
					}
				}
			}
		}

		/// <summary>
		/// The width of the Flat border.
		/// </summary>
		[Category("Appearance")]
		[Description("The width of the Flat border.")]
		[DefaultValue(1)]
		public int BorderWidth {
			get { return fBorderWidth; }
			set {
				// Zero or negative widths are rejected; the same check is not done for
				// BorderStyle.
				if(value <= 0) throw new ArgumentOutOfRangeException();
				if(fBorderWidth == value) return;
				int bs = GetBorderSize();
				fBorderWidth = value;
				if(fRedraw) AdjustScrollBars();
				else {
					int bs2 = GetBorderSize();
					if(bs2 != bs) {
						fVScrollBar.Top += (bs2-bs);
						LayoutVScrollBar(GetBorderSize(), fHScrollBar.Visible);
						LayoutHScrollBar(GetBorderSize(), fVScrollBar.Visible);
					}
				}
				if(fRedraw) Invalidate();
			}
		}

		/// <exclude/>
		protected override System.Drawing.Size DefaultSize {
			get { return cDefaultSize; }
		}

		/// <summary>
		/// The images to display in the cells.
		/// </summary>
		[Category("Appearance")]
		[Description("The images to display in the cells.")]
		[DefaultValue(null)]
		public ImageList ImageList {
			get { return fImageList; }
			set {
				if(fImageList == value) return;
				fImageList = value;
				if(fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// The color of the text displayed in the disabled cells.
		/// </summary>
		[Category("Appearance")]
		[Description("The color of the text displayed in the disabled cells.")]
		public Color ForeColorDisabled {
			get { return fForeColorDisabled; }
			set {
				if(fForeColorDisabled == value) return;
				fForeColorDisabled = value;
				if(fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// The background color of the cells in the even rows.
		/// </summary>
		[Category("Appearance")]
		[Description("The background color of the cells in the even rows.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		public Color BackColorEvenRows {
			get { return fBackColorEvenRows; }
			set {
				if(fBackColorEvenRows == value) return;
				fBackColorEvenRows = value;
				if(fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// The background color of the cells in the odd rows.
		/// </summary>
		[Category("Appearance")]
		[Description("The background color of the cells in the odd rows.")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColorEmptyAsNotSetConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		public Color BackColorOddRows {
			get { return fBackColorOddRows; }
			set {
				if(fBackColorOddRows == value) return;
				fBackColorOddRows = value;
				if(fRedraw) Invalidate();
			}
		}

		/// <exclude/>
		public override Cursor Cursor {
			// A non-null fCursor overrides the base cursor for reading. Setting the property
			// changes only the base cursor.
			get { return fCursor == null ? base.Cursor : fCursor; }
			set { base.Cursor = value; }
		}

		/// <summary>
		/// Determines whether a column should be resized immediately as the user is dragging the edge
		/// of the column's header.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Determines whether a column should be resized immediately as the user is dragging the edge of the column's header.")]
		public bool ImmediateColResizing {
			get { return fImmediateColResizing; }
			set { fImmediateColResizing = value; }
		}

		bool RedrawInternal {
			get { return fRedraw; }
			set {
				if(fRedraw == value) return;
				fRedraw = value;
				// Turning redraw back on rebuilds the cached first on-screen row from the current
				// vertical scroll value. A pending header auto-height runs now, and only if the
				// window handle exists.
				if(value) {
					NullFirstVisibleOnScreenRow();
					fOldVScrollValue = fVScrollBar.Value;
					if(fVisibleRowCount != 0) AdjustFirstVisibleOnScreenRow_Plus(0);
					if(fAutoHeightHeaderWhenSetRedrawToTrue && IsHandleCreated) AutoHeightHeader(false);
					AdjustScrollBars(); Invalidate();
				}
				else fAutoHeightHeaderWhenSetRedrawToTrue = false;
			}
		}

		/// <summary>
		/// Determines whether the combo button is displayed only in the current cell or in all the cells
		/// with the Combo style.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Determines whether the combo button is displayed only in the current cell or in all the cells with the Combo style.")]
		public bool ShowControlsInAllCells {
			get { return fShowControlsInAllCells; }
			set {
				if(value == fShowControlsInAllCells) return;
				fShowControlsInAllCells = value;
				if(fRedraw) Invalidate();
			}
		}

		internal iGPenStyle FrRowsSeparatingLine {
			get { return fFrRowsSeparatingLineStyle; }
			set {
				if(value == null) throw new ArgumentNullException();
				fFrRowsSeparatingLineStyle = value;
				if(fRedraw) Invalidate();
			}
		}

		internal iGPenStyle FrColsSeparatingLine {
			get { return fFrColsSeparatingLineStyle; }
			set {
				if(value == null) throw new ArgumentNullException();
				fFrColsSeparatingLineStyle = value;
				if(fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// Determines whether the cells, column headers, and scroll bar elements indicate hot state.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Determines whether the cells, column headers, and scroll bar elements indicate hot state.")]
		public bool HotTracking {
			get { return fHotTracking; }
			// Hot tracking is pushed to both scroll bars so their state always matches the grid's.
			set { fHotTracking = value; fHScrollBar.HotTracking = value; fVScrollBar.HotTracking = value; }
		}

		/// <summary>
		/// Determines the image to be drawn on the ellipsis buttons. If not specified an ellipsis will be drawn.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(null)]
		[Description("Determines the image to be drawn on the ellipsis buttons. If not specified an ellipsis will be drawn.")]
		public Image EllipsisButtonGlyph {
			get { return fEllipsisButtonGlyph; }
			set { fEllipsisButtonGlyph = value; if(fRedraw) Invalidate(); }
		}

		internal bool DoNotFocusOnMouseDown {
			get { return fDoNotFocusOnMouseDown; }
			set {
				// The flag is mirrored to both scroll bars so clicking them follows the same focus
				// rule.
				fDoNotFocusOnMouseDown = value;
				fVScrollBar.DoNotFocusOnMouseDown = value;
				fHScrollBar.DoNotFocusOnMouseDown = value;
			}
		}

		/// <summary>
		/// Determines the distance the mouse pointer should be moved to start the drag-and-drop operation.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(4)]
		[Description("Determines the distance the mouse pointer should be moved to start the drag-and-drop operation.")]
		public int StartDragCellDelta {
			get { return fStartDragCellDelta; }
			set { fStartDragCellDelta = value; }
		}

		/// <summary>
		/// Allows you to specify standard strings used in iGrid user interface.
		/// </summary>
		[Category("Misc")]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("Allows you to specify standard strings used in iGrid user interface.")]
		[Localizable(true)]
		public iGUIStrings UIStrings {
			get { return fUIStrings; }
		}

		/// <summary>
		/// The set of properties which allow you to set up the header.
		/// </summary>
		[Category("iGrid Areas")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The set of properties which allow you to set up the header.")]
		[Localizable(true)]
		public iGHeader Header {
			get {
				// Created lazily on first access; the same instance is returned afterwards.
				if(fHeader == null) fHeader = new iGHeader(this);
				return fHeader;
			}
		}

		internal int HeaderWithoutGroupBoxHeight {
			get {
				int tmp = 0;
				for(int i = 0; i < fHeaderRowCount; ++i) if(fHeaderRows[i].Visible) tmp += fHeaderRows[i].Height;
				return tmp;
			}
			set {
				// Only positive heights are accepted. The current total counts visible header rows
				// only.
				if(value <= 0) throw new ArgumentException("Cannot set value less or equal to zero");
				int tmp = HeaderWithoutGroupBoxHeight;
				if(value == tmp) return;
				int vn = 0;
				for(int i = 0; i < fHeaderRowCount; ++i) if(fHeaderRows[i].Visible) ++vn;
				if(vn == 0) return;
				// The height change is divided evenly by the number of visible header rows, and
				// the remainder goes to row 0. For example, going from 40 to 47 with 2 visible
				// rows gives change 3 and remainder 1, so row 0 gains 4 and row 1 gains 3.
				int change = (value - tmp) / vn;
				fHeaderRows[0].Height += (value - tmp) % vn;
				for(int i = 0; i < fHeaderRowCount; ++i) fHeaderRows[i].Height += change;
				if(fRedraw) {
					AdjustScrollBars(); Invalidate();
				}
			}
		}

		internal bool HeaderVisible {
			get { return fHeaderVisible; }
			set {
				if(fHeaderVisible == value) return;
				fHeaderVisible = value;
				// A header visibility change alters the available area, so auto-sized columns are
				// recomputed before the scroll bars.
				if(fAutoResizeCols) DoAutoResizeCols(0, 0, false, value);
				if(fRedraw) {
					AdjustScrollBars(); Invalidate();
				}
			}
		}

		internal iGPenStyle HeaderVGridLinesStyle {
			get { return fHeaderVGridLinesStyle; }
			set {
				if(value == null) throw new ArgumentNullException();
				// The equality check comes before the width check, so an equal style with a
				// negative width is accepted silently.
				if(object.Equals(fHeaderVGridLinesStyle, value)) return;
				if(value.Width < 0) throw new ArgumentOutOfRangeException();
				fHeaderVGridLinesStyle = value;
				if(fRedraw) Invalidate();
			}
		}

		internal iGPenStyle HeaderHGridLinesStyle {
			get { return fHeaderHGridLinesStyle; }
			set {
				if(value == null) throw new ArgumentNullException();
				if(object.Equals(fHeaderHGridLinesStyle, value)) return;
				if(value.Width < 0) throw new ArgumentOutOfRangeException();
				fHeaderHGridLinesStyle = value;
				if(fRedraw) Invalidate();
			}
		}

		internal bool HeaderDrawSystem {
			get { return fHeaderDrawSystem; }
			set {
				if(fHeaderDrawSystem == value) return;
				fHeaderDrawSystem = value;
				if(fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// The set of properties which allow you to set up the frozen rows and columns.
		/// </summary>
		[Category("iGrid Areas")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The set of properties which allow you to set up the frozen rows and columns.")]
		public iGFrozenArea FrozenArea {
			get {
				if(fFrozenArea == null) fFrozenArea = new iGFrozenArea(this);
				return fFrozenArea;
			}
		}

		internal int FrozenRowCount {
			get { return fFrozenRowCount; }
			set {
				if(value < 0) throw new ArgumentOutOfRangeException();
				if(fFrozenRowCount == value) return;
				// A positive diff means rows move into the frozen area; a negative diff means rows
				// leave it.
				int diff = value - fFrozenRowCount;
				fFrozenRowCount = value;
				if(fRedraw) {
					if(IsScrollableVert()) {
						// If the first on-screen row is now inside the frozen rows, the cached
						// position and the vertical scroll bar are reset rather than adjusted.
						if(fFirstVisibleOnScreenRowIndex < fFrozenRowCount) {
							NullFirstVisibleOnScreenRow();
							NullVScrollBar();
						}
						else {
							iGRowData row;
							// The newly frozen rows are walked from the new last frozen index
							// downward, and each visible one adds its height to the Y of the first
							// on-screen row. For example, freezing 2 more rows of height 20 raises
							// the Y by 40, and the cache is then moved toward the scroll value.
							if(diff > 0) {
								int i = fFrozenRowCount-1;
								for(; diff > 0; --diff) {
									row = GetRowDataInternal(i);
									if(IsRowVisible(row.Visible, row.ParentExpanded)) fFirstVisibleOnScreenRowY += row.Height;
									--i;
								}
								AdjustFirstVisibleOnScreenRow_Plus(fVScrollBar.Value-fFirstVisibleOnScreenRowY);
							}
							else {
								// Rows that left the frozen area are walked upward from the new
								// frozen count, and each visible one subtracts its height from the
								// Y.
								int stop = diff;
								int i = fFrozenRowCount;
								for(; stop < 0; ++stop) {
									row = GetRowDataInternal(i);
									if(IsRowVisible(row.Visible, row.ParentExpanded)) fFirstVisibleOnScreenRowY -= row.Height;
									++i;
								}
								AdjustFirstVisibleOnScreenRow_Minus(fVScrollBar.Value-fFirstVisibleOnScreenRowY);
							}
						}
					}
					// In stay-sorted mode without frozen-row sorting, rows released from the
					// frozen area were unsorted. Each one is moved to its sorted position. The
					// loop runs from the old last frozen index down to the new count, so indexes
					// not yet processed are not shifted by the moves. This happens only while
					// redraw is on.
					if(diff < 0 && fStaySorted && !fSortFrozenRows && fRowCount > fFrozenRowCount) {
						var cs = new iGCellData[fColCount];
						for(int i = fFrozenRowCount-diff-1; i >= fFrozenRowCount; --i) {
							GetRowCells(i, cs);
							iGRowData row = GetRowDataInternal(i);
							int insertafter = GetRowBeforeToInsert(row.Type, row.CellStyle, cs, i, i+1, false);
							// GetRowBeforeToInsert returns the row to insert after, and the
							// subtraction converts that into the target index MoveRowsInternal
							// expects.
							MoveRowsInternal(i, 1, insertafter-1, false);
						}
					}
					AdjustScrollBars();
					Invalidate();
				}
			}
		}

		internal int FrozenColCount {
			get { return fFrozenColCount-1; }
			set {
				// Negative counts are rejected. Zero is stored as 1 because of the one-greater
				// offset.
				if(value < 0) throw new ArgumentOutOfRangeException();
				++value;
				if(fFrozenColCount == value) return;
				// The boundary between the last frozen column and the first scrolled column is
				// checked in display order (fColsMap). The check runs only when a column exists on
				// both sides of the boundary.
				if(value < fColCount && value > 0 && !CanSeparateCols(fColsMap[value-1], fColsMap[value], null)) throw new ArgumentException("Invalid span cols value");
				fFrozenColCount = value;
				// This keeps the row text start at or beyond the frozen columns, the mirror of the
				// rule in RowTextStartColNear. Raising the frozen count can silently move the row
				// text start.
				if(fRowTextStartColNear < value) fRowTextStartColNear = value;
				if(fRedraw) {
					AdjustScrollBars();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// The common parameters for the both vertical and horizontal scroll bars.
		/// </summary>
		[Category("iGrid Areas")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The common parameters for the both vertical and horizontal scroll bars.")]
		public iGScrollBarSettings ScrollBarSettings {
			get {
				if(fScrollBarSettings == null) fScrollBarSettings = new iGScrollBarSettings(this);
				return fScrollBarSettings;
			}
		}

		/// <summary>
		/// The set of the properties which allow you to set up the vertical scroll bar.
		/// </summary>
		[Category("iGrid Areas")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The set of the properties which allow you to set up the vertical scroll bar.")]
		public iGScrollBar VScrollBar {
			get {
				if(fVScrollObject == null) fVScrollObject = new iGScrollBar(this, true);
				return fVScrollObject;
			}
		}

		/// <summary>
		/// The set of the properties which allow you to set up the horizontal scroll bar.
		/// </summary>
		[Category("iGrid Areas")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The set of the properties which allow you to set up the horizontal scroll bar.")]
		public iGScrollBar HScrollBar {
			get {
				if(fHScrollObject == null) fHScrollObject = new iGScrollBar(this, false);
				return fHScrollObject;
			}
		}

		internal bool SortFrozenRows {
			get { return fSortFrozenRows; }
			set {
				if(fSortFrozenRows == value) return;
				fSortFrozenRows = value;
				// When frozen rows become sortable in stay-sorted mode, each frozen row is moved
				// into sorted position, last to first. If there are no non-frozen rows, a full
				// Sort is done instead.
				if(fStaySorted && fSortFrozenRows) {
					if(fRowCount > fFrozenRowCount) {
						var cs = new iGCellData[fColCount];
						for(int i = fFrozenRowCount-1; i >= 0; --i) {
							GetRowCells(i, cs);
							iGRowData row = GetRowDataInternal(i);
							int insertafter = GetRowBeforeToInsert(row.Type, row.CellStyle, cs, i, i+1, false);
							MoveRowsInternal(i, 1, insertafter-1, false);
						}
						if(fRedraw) {
							AdjustScrollBars();
							Invalidate();
						}
					}
					else Sort();
				}
			}
		}

		/// <summary>
		/// Determines whether a row changes its index according to the SortObject when the Value or
		/// other meaningful property of a cell in this row is changed.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Determines whether a row changes its index according to the SortObject when the Value or other meaningful property of a cell in this row is changed.")]
		public bool StaySorted {
			get { return fStaySorted; }
			set {
				if(fStaySorted == value) return;
				// Stay-sorted mode refuses to start while group rows exist or hierarchical sorting
				// is on. Enabling it sorts at once; disabling leaves the row order unchanged.
				if(value) {
					if(GetGroupRowCount() > 0) throw new Exception("Group row count is greater than zero");
					if(fSortByLevels) throw new Exception("StaySorted is not compatible with SortHierarchically");
				}
				fStaySorted = value;
				if(value) Sort();
			}
		}

		/// <summary>
		/// The column which the tree buttons and branches are displayed in.
		/// </summary>
		[Category("Behavior")]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGColListConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The column which the tree buttons and branches are displayed in.")]
		public iGCol TreeCol {
			// Each read returns a new iGCol wrapper around the stored index, so compare columns by
			// index rather than by reference. The index -1 means no tree column.
			get { return IsTreeColSpecified() ? new iGCol(this, fTreeColIndex) : null; }
			set {
				int colind;
				if(value == null) colind = -1;
				else {
					colind = value.fIndex;
					// Extra columns are refused before the same-value check, so assigning one
					// throws even if nothing would change.
					if(IsExtraCol(colind)) throw new ArgumentException("Only the normal columns can contain the tree");
				}
				if(fTreeColIndex == colind) return;
				// Assigning a tree column is refused while group rows exist; clearing it to null
				// is always allowed.
				if(colind != -1) {
					if(GetGroupRowCount() > 0) throw new Exception("Group row count is greater than zero");
				}
				fTreeColIndex = colind;
				if(fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// When this property is set the grid sorts its rows according to the properties of this object.
		/// When set to null, the rows are not sorted.
		/// </summary>
		[Browsable(false)]
		public iGSortObject SortObject {
			get {
				// The sort object is brought up to date on every read before it is returned.
				AdjustSortObject();
				return fSortObject;
			}
		}

		/// <summary>
		/// When this property is set, the group rows are placed appropriately
		/// for the grouping defined by this object.
		/// </summary>
		[Browsable(false)]
		public iGSortObject GroupObject {
			get {
				// The group object is created lazily, sized to the column count at the time of the
				// first read.
				if(fGroupObject == null) fGroupObject = new iGSortObject(fColCount, this, true);
				return fGroupObject;
			}
		}

		internal bool GroupBoxVisible {
			get { return fGroupBoxVisible; }
			set {
				if(fGroupBoxVisible == value) return;
				fGroupBoxVisible = value;
				if(fAutoResizeCols) DoAutoResizeCols(0, 0, false, true);
				if(fRedraw) {
					AdjustScrollBars(); Invalidate();
				}
			}
		}

		/// <summary>
		/// The set of properties which allow you to set up the group box.
		/// </summary>
		[Category("iGrid Areas")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0")]
		[Description("The set of properties which allow you to set up the group box.")]
		public iGGroupBox GroupBox {
			get {
				if(fGroupBoxObject == null) fGroupBoxObject = new iGGroupBox(this);
				return fGroupBoxObject;
			}
		}

		/// <summary>
		/// Determines whether to scroll the group rows horizontally.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Determines whether to scroll the group rows horizontally.")]
		public bool ScrollGroupRows {
			get { return fScrollGroupRows; }
			set {
				if(fScrollGroupRows == value) return;
				fScrollGroupRows = value;
				if(fRedraw) Invalidate();
			}
		}

		/// <summary>
		/// Determines whether to take into account row levels when sorting.
		/// </summary>
		[DefaultValue(false)]
		[Category("Behavior")]
		[Description("Determines whether to take into account row levels when sorting.")]
		public bool SortByLevels {
			get { return fSortByLevels; }
			set {
				// This throws in stay-sorted mode even when setting false, and it has no
				// unchanged-value shortcut.
				if(fStaySorted) throw new Exception("Cannot sort hierarchically in stay sorted mode");
				fSortByLevels = value;
			}
		}

		/// <summary>
		/// Determines whether to include a column name in the text of the automatically created
		/// group rows if possible.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Determines whether to include a column name in the text of the automatically created group rows if possible.")]
		public bool PrefixGroupValues {
			get { return fPrefixGroupValues; }
			set { fPrefixGroupValues = value; }
		}

		/// <summary>
		/// Determines whether to take into account the header and/or cells of the column
		/// when adjusting its width.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(iGAutoWidthColMode.HeaderAndCells)]
		[Description("Determines whether to take into account the header and/or cells of the column when adjusting its width.")]
		public iGAutoWidthColMode AutoWidthColMode {
			get { return fAutoWidthColMode; }
			set { fAutoWidthColMode = value; }
		}

		/// <summary>
		/// Determines whether to keep the width of all the columns equal to the width
		/// of the grid's client area.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Determines whether to keep the width of all the columns equal to the width of the grid's client area.")]
		public bool AutoResizeCols {
			get { return fAutoResizeCols; }
			set {
				if(fAutoResizeCols == value) return;
				fAutoResizeCols = value;
				if(fAutoResizeCols) {
					// Old column widths are cleared before auto-resizing starts; turning the mode
					// off does not restore them.
					NullOldColWidths();
					DoAutoResizeCols(true, true);
				}
			}
		}

		/// <summary>
		/// Determines whether to take into account the row header and/or cells of a row
		/// when adjusting its height.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(iGAutoHeightRowMode.RowHdrAndCells)]
		[Description("Determines whether to take into account the row header and/or cells of a row when adjusting its height.")]
		public iGAutoHeightRowMode AutoHeightRowMode {
			get { return fAutoHeightRowMode; }
			set { fAutoHeightRowMode = value; }
		}
	}
}
