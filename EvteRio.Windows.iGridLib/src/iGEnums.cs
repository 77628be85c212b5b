using System;

namespace EvteRio.Windows.iGridLib
{
	// NotSet is -1 in every enum that has it: it is neither a flag combination nor a value of the
	// System enums that some of these are cast to, and a style resolves it before any cast.

	/// <summary>
	/// Tasks that iGrid.PerformAction and the scroll bar custom buttons carry out.
	/// </summary>
	public enum iGActions
	{
		GoNextRow,
		GoNextCol,
		GoNextPage,
		GoPrevRow,
		GoPrevCol,
		GoPrevPage,
		GoFirstRow,
		GoFirstCol,
		GoLastRow,
		GoLastCol,
		GoFirstCell,
		GoLastCell,
		SelectAllCells,
		DeselectAllCells,
		SelectAllRows,
		DeselectAllRows,
		ExpandAll,
		CollapseAll,
		ShowColumnChooser,
		// Names callers use for the same tasks.
		ScrollTop = GoFirstRow,
		ScrollBottom = GoLastRow,
		PopupMenu = ShowColumnChooser
	}

	/// <summary>
	/// Direction of a drawn arrow; the values are those of System.Windows.Forms.ArrowDirection.
	/// </summary>
	public enum iGArrowDirection
	{
		Left = 0,
		Up = 1,
		Right = 16,
		Down = 17
	}

	/// <summary>
	/// Parts of a row that automatic row height measures.
	/// </summary>
	[Flags]
	public enum iGAutoHeightRowMode
	{
		Cells = 1,
		RowHdr = 2,
		RowHdrAndCells = Cells | RowHdr
	}

	/// <summary>
	/// Direction in which auto-scroll moves while a mouse button is held near an edge.
	/// </summary>
	[Flags]
	public enum iGAutoScrollMoveDirection
	{
		None = 0,
		Up = 1,
		Down = 2,
		Left = 4,
		Right = 8
	}

	/// <summary>
	/// Parts of a column that automatic column width measures.
	/// </summary>
	[Flags]
	public enum iGAutoWidthColMode
	{
		Header = 1,
		Cells = 2,
		HeaderAndCells = Header | Cells
	}

	/// <summary>
	/// A Boolean style setting that may be left unset, so that the next level decides.
	/// </summary>
	public enum iGBool
	{
		NotSet = -1,
		False = 0,
		True = 1
	}

	/// <summary>
	/// Style of the border drawn around the grid.
	/// </summary>
	public enum iGBorderStyle
	{
		None = 0,
		Flat = 1,
		Standard = 2,
		System = 3,
		// A thick 3D border in BorderColor: drawn as Standard.
		RaisedThick = Standard
	}

	/// <summary>
	/// How a cell is drawn and edited. iGCellType holds the same values under the callers' names.
	/// </summary>
	public enum iGCellDrawType
	{
		NotSet = -1,
		Text = 0,
		Check = 1
	}

	/// <summary>
	/// Cell type as callers name it (iGCellStyle.Type); the values are those of iGCellDrawType.
	/// </summary>
	public enum iGCellType
	{
		Text = (int)iGCellDrawType.Text,
		Check = (int)iGCellDrawType.Check,
		Bool = Check
	}

	/// <summary>
	/// Options of a cell's type. iGCellTypeFlags holds the same values under the callers' names.
	/// </summary>
	[Flags]
	public enum iGCellDrawTypeFlags
	{
		NotSet = -1,
		None = 0,
		HasEllipsisButton = 1,
		NoTextEdit = 2,
		ComboPreferValue = 4,
		CheckThreeState = 8,
		Password = 16
	}

	/// <summary>
	/// Cell type options as callers name them (iGCellStyle.TypeFlags); the values are those of
	/// iGCellDrawTypeFlags.
	/// </summary>
	[Flags]
	public enum iGCellTypeFlags
	{
		ThreeState = (int)iGCellDrawTypeFlags.CheckThreeState,
		ThreeStateCheckBox = ThreeState
	}

	/// <summary>
	/// Parts of a cell tested for being clipped.
	/// </summary>
	[Flags]
	public enum iGClippedCellParts
	{
		Text = 1,
		Image = 2,
		CheckBox = 4
	}

	/// <summary>
	/// Kind of a column header cell.
	/// </summary>
	public enum iGColHdrKind
	{
		Normal,
		// the header above the row headers
		RowHdrHdr,
		// the empty header part after the last column
		HeaderExtraCell
	}

	/// <summary>
	/// Alignment of cell text and images. The set values are those of
	/// System.Drawing.ContentAlignment, which the grid casts them to.
	/// </summary>
	public enum iGContentAlignment
	{
		NotSet = -1,
		TopLeft = 1,
		TopRight = 4,
		MiddleLeft = 16,
		MiddleCenter = 32,
		MiddleRight = 64,
		// Short names callers use: the other axis is centred (Bottom is BottomCenter).
		Right = MiddleRight,
		Middle = MiddleCenter,
		Bottom = 512
	}

	/// <summary>
	/// Look of the grid's controls (header, buttons, scroll bars).
	/// </summary>
	public enum iGControlPaintAppearance
	{
		Style3D = 0,
		BorderOnly3D = 1,
		StyleFlat = 2
	}

	/// <summary>
	/// Drawing functions a custom IiGControlPaint supports.
	/// </summary>
	[Flags]
	public enum iGControlPaintFunctions
	{
		CheckBox = 1,
		ComboButton = 2,
		EllipsisButton = 4,
		TreeButton = 8,
		Header = 16,
		SizeBox = 32,
		GroupBoxBackground = 64,
		ControlsColors = 128
	}

	/// <summary>
	/// Visual state of a cell, header or button.
	/// </summary>
	public enum iGControlState
	{
		Normal = 0,
		Hot = 1,
		Pressed = 2,
		HotPressed = 3,
		Disabled = 4,
		// A cell that is not enabled is drawn as Disabled.
		Unavailable = Disabled,
		// A combo button whose drop-down is open.
		Focused = HotPressed
	}

	/// <summary>
	/// Parts of a cell drawn by custom draw events instead of the grid.
	/// </summary>
	[Flags]
	public enum iGCustomDrawFlags
	{
		NotSet = -1,
		None = 0,
		Background = 1,
		Foreground = 2
	}

	/// <summary>
	/// Where a column stands relative to the row text.
	/// </summary>
	public enum iGDisposition
	{
		Normal,
		Auxiliary,
		RowText,
		AboveRowText,
		InRow = Normal
	}

	/// <summary>
	/// Result a BeforeCommit handler returns: Default lets the grid commit, Cancel stops it.
	/// </summary>
	public enum iGEditResult
	{
		Default,
		Cancel
	}

	/// <summary>
	/// Element control of a cell (button, check box) under the mouse.
	/// </summary>
	public enum iGElemControl
	{
		None,
		CheckBox,
		ComboButton,
		EllipsisButton,
		TreeButton
	}

	/// <summary>
	/// What an empty string typed into a cell becomes.
	/// </summary>
	public enum iGEmptyStringAs
	{
		NotSet = -1,
		Null = 0
	}

	/// <summary>
	/// Grid lines drawn past the last row and column.
	/// </summary>
	[Flags]
	public enum iGExtendGridLinesMode
	{
		Default = 0,
		Horz = 1,
		Vert = 2
	}

	/// <summary>
	/// Grid lines drawn between cells.
	/// </summary>
	[Flags]
	public enum iGGridLinesMode
	{
		None = 0,
		Horizontal = 1,
		Vertical = 2,
		Both = Horizontal | Vertical,
		Grid = Both
	}

	/// <summary>
	/// Events on which the header adjusts its height.
	/// </summary>
	[Flags]
	public enum iGHdrAutoHeightFlags
	{
		None = 0,
		OnAddCol = 1,
		OnRemoveCol = 2,
		OnShowCol = 4,
		OnHideCol = 8,
		OnResizeCol = 16,
		OnContentsChange = 32,
		OnThemeChange = 64
	}

	/// <summary>
	/// Parts of a column header highlighted under the mouse.
	/// </summary>
	[Flags]
	public enum iGHdrHotTrackFlags
	{
		Text = 1,
		Background = 2,
		Icon = 4
	}

	/// <summary>
	/// Part of a column header that IiGControlPaint draws.
	/// </summary>
	public enum iGHeaderPart
	{
		Item,
		ItemRight,
		SortArrowUp,
		SortArrowDown
	}

	/// <summary>
	/// Cell items covered by the selection colour.
	/// </summary>
	[Flags]
	public enum iGHighlightSelCellItems
	{
		None = 0,
		Controls = 1,
		Images = 2
	}

	/// <summary>
	/// Drawing style of an IiGControlPaint.
	/// </summary>
	public enum iGInternalControlPaintStyle
	{
		Style3D
	}

	/// <summary>
	/// Area of the grid where a mouse action started.
	/// </summary>
	public enum iGMouseArea
	{
		Cells,
		Header,
		RowHdr,
		ResizeRow,
		PressedSelection
	}

	/// <summary>
	/// What moving the mouse with a pressed button does.
	/// </summary>
	public enum iGPressedMouseMoveMode
	{
		Selection
	}

	/// <summary>
	/// Glyph drawn in a row header.
	/// </summary>
	public enum iGRowHdrGlyph
	{
		None,
		CurRow,
		Editing
	}

	/// <summary>
	/// Where the user can resize rows.
	/// </summary>
	public enum iGRowResizeMode
	{
		RowHdr
	}

	/// <summary>
	/// How rows are selected while the grid is in cell mode.
	/// </summary>
	public enum iGRowSelectionInCellModeTypes
	{
		None = 0,
		SingleRow = 1,
		MultipleRows = 2,
		// Names callers use for the same behaviour.
		SelectCell = None,
		MarkCommonCellsOnly = SingleRow
	}

	/// <summary>
	/// Type of a row. Group and Total are the names the printing add-on uses.
	/// </summary>
	public enum iGRowType
	{
		Normal = 0,
		AutoGroupRow = 1,
		ManualGroupRow = 2,
		Group = AutoGroupRow,
		Total = ManualGroupRow
	}

	/// <summary>
	/// Position of a scroll bar custom button.
	/// </summary>
	public enum iGScrollBarCustomButtonAlign
	{
		ButtonBefore,
		SplitBoxTopLeft
	}

	/// <summary>
	/// When a scroll bar is shown.
	/// </summary>
	public enum iGScrollBarVisibility
	{
		OnDemand = 0,
		Always = 1,
		Hide = 2,
		Never = Hide,
		Hidden = Hide,
		// The space stays taken whether or not scrolling is needed: shown as Always.
		ReserveSpace = Always
	}

	/// <summary>
	/// What typing in the grid does.
	/// </summary>
	public enum iGSearchAsTypeMode
	{
		Off,
		NextMatch,
		Filter
	}

	/// <summary>
	/// How many cells or rows can be selected; the values are those of
	/// System.Windows.Forms.SelectionMode.
	/// </summary>
	public enum iGSelectionMode
	{
		None = 0,
		One = 1,
		MultiSimple = 2,
		MultiExtended = 3
	}

	/// <summary>
	/// Side on which the size box is drawn.
	/// </summary>
	public enum iGSizeBoxAlign
	{
		Right
	}

	/// <summary>
	/// Sort order of a column; the values are those of System.Windows.Forms.SortOrder.
	/// </summary>
	public enum iGSortOrder
	{
		None = 0,
		Ascending = 1,
		Descending = 2
	}

	/// <summary>
	/// What the cells of a column are compared by when sorting.
	/// </summary>
	[Flags]
	public enum iGSortType
	{
		None = 0,
		ByValue = 1,
		ByText = 2,
		ByTextNoCase = 4,
		ByDisplayText = 8,
		ByAuxValue = 16,
		ByImageIndex = 32,
		ByFormatString = 64,
		ByFormatProvider = 128,
		ByDropDownControl = 256,
		ByForeColor = 512,
		ByBackColor = 1024,
		ByFont = 2048,
		BySelected = 4096,
		Custom = 8192
	}

	/// <summary>
	/// Colours set by the user rather than taken from the system.
	/// </summary>
	[Flags]
	public enum iGSpecifiedColors
	{
		CellsBackColor = 1,
		CellsForeColor = 2,
		HeaderBackColor = 4,
		HeaderSolidSortIconColor = 8,
		ScrollBackColor = 16,
		ScrollForeColor = 32
	}

	/// <summary>
	/// Text format flags of a style. The bits are those of System.Drawing.StringFormatFlags, but
	/// the NoWrap bit means WordWrap: the grid flips it when converting.
	/// </summary>
	[Flags]
	public enum iGStringFormatFlags
	{
		NotSet = -1,
		None = 0,
		WordWrap = 0x1000
	}

	/// <summary>
	/// Text trimming of a style; set values are those of System.Drawing.StringTrimming.
	/// </summary>
	public enum iGStringTrimming
	{
		NotSet = -1
	}

	/// <summary>
	/// Where cell text stands relative to the cell image.
	/// </summary>
	public enum iGTextPosToImage
	{
		NotSet = -1,
		Horizontally = 0,
		Vertically = 1,
		Over = 2
	}

	/// <summary>
	/// Tree line drawn at one level of a row: up, down or both (Full).
	/// </summary>
	public enum iGTreeBranchState
	{
		NotSpecified = -1,
		None = 0,
		Up = 1,
		Down = 2,
		Full = Up | Down,
		// The printing add-on's name for a line through the whole row.
		Middle = Full
	}

	/// <summary>
	/// Tree button of a row. Hidden keeps the button's place without drawing it, so both Hidden
	/// and Visible have the TreeCol bit of iGTreeButtonFlags.
	/// </summary>
	[Flags]
	public enum iGTreeButtonState
	{
		Absent = 0,
		Hidden = 1,
		Visible = 3
	}

	/// <summary>
	/// Bits of iGTreeButtonState: TreeCol is set when the row takes the tree button place.
	/// </summary>
	[Flags]
	public enum iGTreeButtonFlags
	{
		TreeCol = 1
	}
}
