/*
 * Holds the grid control's working state and the first of its public events. The internal fields
 * are the shared store that the grid's code reads and writes, so changing what one field means
 * affects every method that touches it. No public event has storage of its own. Its add and remove
 * accessors pass one private delegate field by reference to CombineEventHandler or
 * RemoveEventHandler, and that field is the only place its subscriber list is kept. The class
 * implements ISupportInitialize, so designer-generated code can wrap its property settings between
 * BeginInit and EndInit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	public partial class iGrid : Control, ISupportInitialize
	{
		#region Constants

		// the default header height and level indent
		internal const int cDefaultLevelIndent = 19;
		// the default number of rows a page holds (see PageCapacity)
		internal const int cDefaultPageCapacity = 100;
		// the default vertical scroll step in pixels, about one default row
		internal const int cDefaultVScrollSmallChange = 17;
		// the longest cell tool tip text shown; longer text is cut
		internal const int cTipTextCharLimitOSWorkaround = 1024;

		#endregion

		#region Fields

		// disposing
		bool fDisposed;
		internal int fRedrawCounter;

		// object model
		internal iGColCollection fColCollection;
		internal iGRowCollection fRowCollection;
		internal iGCellCollection fCellCollection;
		internal iGColHdrCollection fColHdrCollection;
		internal iGHdrRowCollection fHeaderRowCollection;
		internal iGColPattern fDefaultCol;
		internal iGRowPattern fDefaultRow;
		internal iGDefaultAutoGroupRow fDefaultAutoGroupRow;
		internal iGCol fRowTextColObject;
		internal iGCellStyle[] fAutoGroupRowLevelStyles;
		internal iGLayout fLayout;
		internal iGUIStrings fUIStrings;

		// columns
		internal int fColCount;
		internal int fVisibleColCount;
		internal int fVisibleColsWidthPlusGroupObjectLevelArea;
		/// <summary>
		/// The array exists before any constructor body runs and has a fixed length of five, so
		/// code that indexes it must stay within 0 to 4.
		/// </summary>
		internal iGCellData[] fDefaultCells = new iGCellData[5];
		internal bool fAutoResizeCols;
		internal int[] fOldColsWidths;
		internal int fOldColsWidth;
		internal int fVisibleAllowSizeCount;
		internal bool fIsColResizing;

		// rows and pages
		internal int fRowCount;
		internal int fPageCount;
		internal int fVisibleRowCount;
		internal int fVisibleRowsHeight;
		internal int fGroupRowCount;
		internal int fNotSortableRowCount;
		internal int fFirstVisibleOnScreenRowIndex;
		internal int fFirstVisibleOnScreenRowY;
		internal int fVisibleRowCountBeforeFirstVisibleOnScreen;
		internal bool fIsOneOfTheGroupRowsVisible;
		internal bool fIsRowResizing;

		// frozen area
		internal iGFrozenArea fFrozenArea;
		internal int fFrozenRowCount;
		internal int fFrozenRowsHeight;
		internal int fFrozenColsWidth;
		internal int fFrozenVisibleColCount;
		internal bool fSortFrozenRows;

		// row mode and row text
		internal bool fRowMode;
		internal bool fRowModeHasCurCell;
		internal bool fRowTextVisible;
		internal int fRowTextEndColFar;

		// selection
		internal iGSelectedCellsInternalCollection fSelectedCells;
		internal iGSelectedRowsInternalCollection fSelectedRows;
		internal iGSelectedCellsCollection fSelectedCellsPublicCollection;
		internal iGSelectedRowsCollection fSelectedRowsPublicCollection;
		/// <summary>
		/// This field and the few others below with initializers start at a named default before
		/// any constructor body runs. Every other field starts at zero, false or null until code
		/// assigns it.
		/// </summary>
		internal iGRowSelectionInCellModeTypes fRowSelectionInCellMode = iGRowSelectionInCellModeTypes.None;
		internal bool fSelectInvisibleCells;
		internal iGHighlightSelCellItems fHighlightSelCellItems = iGHighlightSelCellItems.None;
		internal bool fChangeSelectionOnMouseUp;
		internal bool fCtrlWasPressedWhenMouseDown;

		// header
		internal iGHeader fHeader;
		internal iGColHdrData[] fColHdrs;
		internal int[] fHeaderMap;
		internal iGHdrRowData[] fHeaderRows;
		internal iGControlPaintStyle fHeaderControlPaintStyle;
		internal Font fHeaderFont;
		internal ImageList fHeaderImageList;
		internal bool fAutoHeightHeaderWhenSetRedrawToTrue;
		internal bool fColHdrDropDownActive;
		internal bool fCurColHeaderAllowPress;

		// row header
		internal iGRowHeader fRowHeader;

		// group box, sorting and grouping
		internal iGGroupBox fGroupBoxObject;
		internal bool fGroupBoxVisible;
		internal int[] fGroupColsWidths;
		internal iGSortObject fSortObject;
		internal iGSortObject fGroupObject;
		internal iGSortObject fLastGroupObject;
		internal bool fStaySorted;
		internal bool fSortByLevels;
		internal bool fScrollGroupRows;

		// cells appearance
		internal iGControlPaintStyle fCellControlPaintStyle;
		internal IiGControlPaint fCustomControlPaint;
		internal iGGridLines fGridLines;
		internal iGExtendGridLinesMode fExtendGridLinesMode = iGExtendGridLinesMode.Default;
		internal iGTreeLines fTreeLines;
		/// <summary>
		/// Tree lines start shown. Without the initializer this flag would start false, like the
		/// other bools here.
		/// </summary>
		internal bool fTreeLinesVisible = true;
		/// <summary>
		/// Pen and ImageAttributes wrap unmanaged GDI+ objects. Assigning a new one to the field
		/// does not release the old one, which waits for finalization unless it is disposed first.
		/// </summary>
		internal Pen fTreeBranchPen;
		internal ImageList fImageList;
		internal Image fEllipsisButtonGlyph;
		internal ImageAttributes fHighlightIconAttributes;
		internal bool fStretchComboButton;
		internal bool fDrawCustomBackground;
		internal bool fDrawAsFocused;
		internal bool fAdjustDrawingForPrinter;
		internal bool fUnregisteredStringWasDrawn;
		internal char fPasswordChar;
		internal char fPasswordCharEffective;

		// scroll bars
		internal iGVScrollBar fVScrollBar;
		internal iGHScrollBar fHScrollBar;
		internal iGScrollBar fVScrollObject;
		internal iGScrollBar fHScrollObject;
		internal iGScrollBarSettings fScrollBarSettings;
		internal iGScrollBarVisibility fVScrollBarVisibility = iGScrollBarVisibility.OnDemand;
		internal iGScrollBarVisibility fHScrollBarVisibility = iGScrollBarVisibility.OnDemand;
		internal bool fAreCellsSrollableHorz;
		internal bool fAreCellsSrollableVert;
		internal bool fProhibitScrollWindow;
		internal bool fScrollWindowVert;
		internal int fOldHScrollValue;
		internal int fOldVScrollValue;

		// editing
		internal bool fReadOnly;
		internal bool fSingleClickEdit;
		internal bool fSilentValidation;
		internal bool fCurCellComboPressed;
		internal iGTextBox fTextBoxObject;
		internal iGDropDownManager fManagerDropDown;
		internal iGSearchAsType fSearchAsTypeObject;

		// mouse
		internal Cursor fCursor;
		internal bool fDoNotFocusOnMouseDown;
		internal bool fMouseDownLocked;
		internal bool fLockFirstMouseDown;
		internal bool fStartDragCellWasRaised;
		/// <summary>
		/// Both are Windows Forms timers, so their Tick handlers run on the thread that owns the
		/// grid's window and can change these fields without locking.
		/// </summary>
		internal Timer fRefreshMouseDataTimer;
		internal Timer fAutoScrollTimer;

		// column moving icons, loaded from the resources when first needed
		static Icon fArrowUpIcon;
		static Icon fArrowsIcon;

		// tool tips
		internal ToolTip fGridToolTip;
		internal string fToolTipTextForCell;
		internal bool fToolTipTextForCellControlDiffers;

		#endregion

		#region Event fields

		// cells
		iGCustomDrawCellEventHandler bc;
		iGCustomDrawCellEventHandler bd;
		iGCellDynamicFormattingEventHandler be;
		iGCellDynamicStringFormatEventHandler bf;
		iGCustomDrawEllipsisButtonEventHandler bg;
		iGCustomDrawEllipsisButtonEventHandler bh;
		iGCustomDrawComboButtonEventHandler bi;
		iGCustomDrawComboButtonEventHandler bj;
		iGCustomDrawLevelIndentPartEventHandler bk;
		iGCustomDrawBackgroundEventHandler bl;
		iGFillWithDataRowAddedEventHandler bb;

		// editing
		iGRequestEditEventHandler bm;
		EventHandler bn;
		iGBeforeCommitEditEventHandler bo;
		iGAfterCommitEditEventHandler bp;
		iGCancelEditEventHandler bq;
		iGRequestDropDownControlEventHandler br;
		iGRequestAutoCompleteControlEventHandler bs;
		iGTextBoxKeyDownEventHandler bt;
		iGTextBoxKeyPressEventHandler bu;
		iGTextBoxKeyUpEventHandler bv;
		iGTextBoxTextChangedEventHandler bw;
		iGTextBoxFilterCharEventHandler bx;
		EventHandler bz;
		EventHandler ca;
		EventHandler cb;
		EventHandler cc;
		EventHandler cd;
		EventHandler ce;
		EventHandler cf;
		EventHandler cg;
		iGColHdrComboBeforeCommitEventHandler ch;
		iGColHdrComboAfterCommitEventHandler ci;
		iGColHdrComboCancelEventHandler cj;

		// column headers
		iGColHdrClickEventHandler cn;
		iGColHdrDoubleClickEventHandler co;
		iGColHdrMouseDownEventHandler cp;
		iGColHdrMouseUpEventHandler cq;
		iGColHdrMouseEnterLeaveEventHandler cr;
		iGColHdrMouseEnterLeaveEventHandler cs;
		iGColHdrMouseMoveEventHandler ct;
		iGColDividerDoubleClickEventHandler cu;
		iGColWidthEventHandler cv;
		iGColWidthEventHandler cw;
		iGColWidthEventHandler cz;
		iGColHdrStartDragEventHandler da;
		iGColHdrEndDragEventHandler db;
		iGColHdrEndDragEventHandler dc;

		// cell mouse
		iGCellMouseDownEventHandler dd;
		iGCellMouseUpEventHandler de;
		iGCellMouseEnterLeaveEventHandler df;
		iGCellMouseEnterLeaveEventHandler dg;
		iGCellDoubleClickEventHandler dh;
		iGCellClickEventHandler di;
		iGCellMouseMoveEventHandler dj;
		iGEllipsisButtonClickEventHandler dk;

		// row headers and row heights
		iGRowHdrMouseDownEventHandler dl;
		iGRowHdrMouseUpEventHandler dm;
		iGRowHdrMouseEnterLeaveEventHandler dn;
		iGRowHdrMouseEnterLeaveEventHandler dp;
		iGRowHdrDoubleClickEventHandler dq;
		iGRowHdrClickEventHandler dr;
		iGRowHdrMouseMoveEventHandler ds;
		iGRequestRowResizeEventHandler dt;
		iGRowHeightEventHandler du;
		iGRowHeightEventHandler dv;
		iGRowHeightEventHandler dw;
		iGRowDividerDoubleClickEventHandler dz;
		iGRowHdrDynamicColorEventHandler ea;
		iGCustomDrawRowHdrBackgroundEventHandler eb;
		iGCustomDrawRowHdrForegroundEventHandler ec;
		iGCustomDrawRowHdrGetWidthEventHandler ed;
		iGCustomDrawRowHdrGetHeightEventHandler ee;

		// selection and current cell
		iGCurCellChangeRequestEventHandler ej;
		EventHandler ek;
		iGCurRowChangeRequestEventHandler el;
		EventHandler em;
		iGColOrderChangedEventHandler en;

		// scroll bars
		EventHandler eVScrollBarWidthChanged;
		EventHandler eHScrollBarHeightChanged;
		EventHandler eVScrollBarVisibleChanged;
		EventHandler eHScrollBarVisibleChanged;
		iGScrollEventHandler eVScrollBarScroll;
		iGScrollEventHandler eHScrollBarScroll;
		EventHandler eVScrollBarValueChanged;
		EventHandler eHScrollBarValueChanged;
		iGScrollBarCustomButtonDrawEventHandler eVScrollBarCustomButtonDrawForeground;
		iGScrollBarCustomButtonDrawEventHandler eVScrollBarCustomButtonDrawBackground;
		iGScrollBarCustomButtonMouseDownUpEventHandler eVScrollBarCustomButtonMouseDown;
		iGScrollBarCustomButtonMouseDownUpEventHandler eVScrollBarCustomButtonMouseUp;
		iGScrollBarCustomButtonMouseEnterLeaveEventHandler eVScrollBarCustomButtonMouseEnter;
		iGScrollBarCustomButtonMouseEnterLeaveEventHandler eVScrollBarCustomButtonMouseLeave;
		iGScrollBarCustomButtonMouseMoveEventHandler eVScrollBarCustomButtonMouseMove;
		iGScrollBarCustomButtonClickEventHandler eVScrollBarCustomButtonClick;
		iGScrollBarCustomButtonDrawEventHandler eHScrollBarCustomButtonDrawForeground;
		iGScrollBarCustomButtonDrawEventHandler eHScrollBarCustomButtonDrawBackground;
		iGScrollBarCustomButtonMouseDownUpEventHandler eHScrollBarCustomButtonMouseDown;
		iGScrollBarCustomButtonMouseDownUpEventHandler eHScrollBarCustomButtonMouseUp;
		iGScrollBarCustomButtonMouseEnterLeaveEventHandler eHScrollBarCustomButtonMouseEnter;
		iGScrollBarCustomButtonMouseEnterLeaveEventHandler eHScrollBarCustomButtonMouseLeave;
		iGScrollBarCustomButtonMouseMoveEventHandler eHScrollBarCustomButtonMouseMove;
		iGScrollBarCustomButtonClickEventHandler fm;

		// contents, tool tips, custom draw
		iGCellDynamicContentsEventHandler fn;
		iGCustomDrawCellGetWidthEventHandler fo;
		iGCustomDrawCellGetHeightEventHandler fp;
		iGRequestCellToolTipTextEventHandler fq;
		iGRequestColHdrToolTipTextEventHandler fr;
		iGRequestElemControlToolTipTextEventHandler fs;
		iGRequestElemControlToolTipTextEventHandler ft;
		iGCustomDrawColHdrEventHandler fu;
		iGCustomDrawColHdrEventHandler fv;
		iGCustomDrawColHdrGetWidthEventHandler fw;
		iGCustomDrawColHdrGetHeightEventHandler fx;

		// sorting, grouping, rows and columns
		iGCustomGroupValueEventHandler fy;
		iGCustomSortEventHandler fz;
		EventHandler ga;
		EventHandler gb;
		EventHandler gc;
		EventHandler gd;
		iGBeforeRowStateChangedEventHandler ge;
		iGAfterRowStateChangedEventHandler gf;
		iGAfterAutoGroupRowCreatedEventHandler gg;
		iGStartDragCellEventHandler gh;
		iGColSetChangeEventHandler gi;
		iGColSetChangeEventHandler gj;
		iGColSetChangeEventHandler gk;

		#endregion

		#region Events

		/// <summary>
		/// Occurs when the combo button of a cell is redrawn. Set DoDefault to false to draw it yourself.
		/// </summary>
		[Category("Cell Appearance")]
		[Description("Occurs when the combo button of a cell is redrawn.")]
		public event iGCustomDrawComboButtonEventHandler CustomDrawCellComboButton
		{
			// Passing bi by reference lets the helper write the updated delegate back into the
			// field itself, which a by-value copy could not do. The Windows Forms designer reads
			// the Category and Description attributes above: it lists the event under that
			// category in the Properties window and shows the text as its help.
			add { CombineEventHandler(ref bi, value); }
			remove { RemoveEventHandler(ref bi, value); }
		}

		/// <summary>
		/// Occurs when the combo button of a column header is redrawn. Set DoDefault to false to draw it yourself.
		/// </summary>
		[Category("Column Header Appearance")]
		[Description("Occurs when the combo button of a column header is redrawn.")]
		public event iGCustomDrawComboButtonEventHandler CustomDrawColHdrComboButton
		{
			// This has the same delegate type as CustomDrawCellComboButton but a separate field,
			// bj. Handlers added here are therefore kept apart from those for cell combo buttons.
			add { CombineEventHandler(ref bj, value); }
			remove { RemoveEventHandler(ref bj, value); }
		}

		/// <summary>
		/// Occurs when a part of the level indent area of a row is redrawn.
		/// </summary>
		[Category("Appearance")]
		[Description("Occurs when a part of the level indent area of a row is redrawn.")]
		public event iGCustomDrawLevelIndentPartEventHandler CustomDrawLevelIndentPart
		{
			add { CombineEventHandler(ref bk, value); }
			remove { RemoveEventHandler(ref bk, value); }
		}

		/// <summary>
		/// Occurs when the background of the control's client area is redrawn and DrawCustomBackground is true.
		/// </summary>
		[Category("Appearance")]
		[Description("Occurs when the background of the control's client area is redrawn and DrawCustomBackground is true.")]
		public event iGCustomDrawBackgroundEventHandler CustomDrawBackground
		{
			add { CombineEventHandler(ref bl, value); }
			remove { RemoveEventHandler(ref bl, value); }
		}

		/// <summary>
		/// Occurs when a column header is clicked. The default action is sorting.
		/// </summary>
		[Category("Column Header Action")]
		[Description("Occurs when a column header is clicked. The default action is sorting.")]
		public event iGColHdrClickEventHandler ColHdrClick
		{
			// Events with the same Category string, as this one and ColHdrDoubleClick have, are
			// grouped together in the designer's event list.
			add { CombineEventHandler(ref cn, value); }
			remove { RemoveEventHandler(ref cn, value); }
		}

		/// <summary>
		/// Occurs when a column header is double-clicked.
		/// </summary>
		[Category("Column Header Action")]
		[Description("Occurs when a column header is double-clicked.")]
		public event iGColHdrDoubleClickEventHandler ColHdrDoubleClick
		{
			add { CombineEventHandler(ref co, value); }
			remove { RemoveEventHandler(ref co, value); }
		}

		/// <summary>
		/// Occurs when the mouse pointer is over a column header and a mouse button is pressed.
		/// </summary>
		[Category("Column Header Mouse")]
		[Description("Occurs when the mouse pointer is over a column header and a mouse button is pressed.")]
		public event iGColHdrMouseDownEventHandler ColHdrMouseDown
		{
			add { CombineEventHandler(ref cp, value); }
			remove { RemoveEventHandler(ref cp, value); }
		}

		/// <summary>
		/// Occurs when the mouse pointer is over a column header and a mouse button is released.
		/// </summary>
		[Category("Column Header Mouse")]
		[Description("Occurs when the mouse pointer is over a column header and a mouse button is released.")]
		public event iGColHdrMouseUpEventHandler ColHdrMouseUp
		{
			add { CombineEventHandler(ref cq, value); }
			remove { RemoveEventHandler(ref cq, value); }
		}

		/// <summary>
		/// Occurs when the mouse pointer enters a column header.
		/// </summary>
		[Category("Column Header Mouse")]
		[Description("Occurs when the mouse pointer enters a column header.")]
		public event iGColHdrMouseEnterLeaveEventHandler ColHdrMouseEnter
		{
			// Enter and leave share iGColHdrMouseEnterLeaveEventHandler but keep separate fields,
			// cr and cs. Swapping those fields between these two accessors would still compile and
			// would run enter handlers on leave.
			add { CombineEventHandler(ref cr, value); }
			remove { RemoveEventHandler(ref cr, value); }
		}

		/// <summary>
		/// Occurs when the mouse pointer leaves a column header.
		/// </summary>
		[Category("Column Header Mouse")]
		[Description("Occurs when the mouse pointer leaves a column header.")]
		public event iGColHdrMouseEnterLeaveEventHandler ColHdrMouseLeave
		{
			add { CombineEventHandler(ref cs, value); }
			remove { RemoveEventHandler(ref cs, value); }
		}

		#endregion
	}
}
