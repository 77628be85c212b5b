using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	#region Delegates

	/// <summary>Handles an event that takes iGAdjustTreeButtonLocationEventArgs.</summary>
	public delegate void iGAdjustTreeButtonLocationEventHandler(object sender, iGAdjustTreeButtonLocationEventArgs e);

	/// <summary>Handles an event that takes iGAfterAutoGroupRowCreatedEventArgs.</summary>
	public delegate void iGAfterAutoGroupRowCreatedEventHandler(object sender, iGAfterAutoGroupRowCreatedEventArgs e);

	/// <summary>Handles an event that takes iGAfterCommitEditEventArgs.</summary>
	public delegate void iGAfterCommitEditEventHandler(object sender, iGAfterCommitEditEventArgs e);

	/// <summary>Handles an event that takes iGAfterRowStateChangedEventArgs.</summary>
	public delegate void iGAfterRowStateChangedEventHandler(object sender, iGAfterRowStateChangedEventArgs e);

	/// <summary>Handles an event that takes iGBeforeCommitEditEventArgs.</summary>
	public delegate void iGBeforeCommitEditEventHandler(object sender, iGBeforeCommitEditEventArgs e);

	/// <summary>Handles an event that takes iGBeforeRowStateChangedEventArgs.</summary>
	public delegate void iGBeforeRowStateChangedEventHandler(object sender, iGBeforeRowStateChangedEventArgs e);

	/// <summary>Handles an event that takes iGCancelEditEventArgs.</summary>
	public delegate void iGCancelEditEventHandler(object sender, iGCancelEditEventArgs e);

	/// <summary>Handles an event that takes iGCellClickEventArgs.</summary>
	public delegate void iGCellClickEventHandler(object sender, iGCellClickEventArgs e);

	/// <summary>Handles an event that takes iGCellDoubleClickEventArgs.</summary>
	public delegate void iGCellDoubleClickEventHandler(object sender, iGCellDoubleClickEventArgs e);

	/// <summary>Handles an event that takes iGCellDynamicContentsEventArgs.</summary>
	public delegate void iGCellDynamicContentsEventHandler(object sender, iGCellDynamicContentsEventArgs e);

	/// <summary>Handles an event that takes iGCellDynamicFormattingEventArgs.</summary>
	public delegate void iGCellDynamicFormattingEventHandler(object sender, iGCellDynamicFormattingEventArgs e);

	/// <summary>Handles an event that takes iGCellDynamicStringFormatEventArgs.</summary>
	public delegate void iGCellDynamicStringFormatEventHandler(object sender, iGCellDynamicStringFormatEventArgs e);

	/// <summary>Handles an event that takes iGCellMouseDownEventArgs.</summary>
	public delegate void iGCellMouseDownEventHandler(object sender, iGCellMouseDownEventArgs e);

	/// <summary>Handles an event that takes iGCellMouseEnterLeaveEventArgs.</summary>
	public delegate void iGCellMouseEnterLeaveEventHandler(object sender, iGCellMouseEnterLeaveEventArgs e);

	/// <summary>Handles an event that takes iGCellMouseMoveEventArgs.</summary>
	public delegate void iGCellMouseMoveEventHandler(object sender, iGCellMouseMoveEventArgs e);

	/// <summary>Handles an event that takes iGCellMouseUpEventArgs.</summary>
	public delegate void iGCellMouseUpEventHandler(object sender, iGCellMouseUpEventArgs e);

	/// <summary>Handles an event that takes iGColDividerDoubleClickEventArgs.</summary>
	public delegate void iGColDividerDoubleClickEventHandler(object sender, iGColDividerDoubleClickEventArgs e);

	/// <summary>Handles an event that takes iGColHdrClickEventArgs.</summary>
	public delegate void iGColHdrClickEventHandler(object sender, iGColHdrClickEventArgs e);

	/// <summary>Handles an event that takes iGColHdrComboAfterCommitEventArgs.</summary>
	public delegate void iGColHdrComboAfterCommitEventHandler(object sender, iGColHdrComboAfterCommitEventArgs e);

	/// <summary>Handles an event that takes iGColHdrComboBeforeCommitEventArgs.</summary>
	public delegate void iGColHdrComboBeforeCommitEventHandler(object sender, iGColHdrComboBeforeCommitEventArgs e);

	/// <summary>Handles an event that takes iGColHdrComboCancelEventArgs.</summary>
	public delegate void iGColHdrComboCancelEventHandler(object sender, iGColHdrComboCancelEventArgs e);

	/// <summary>Handles an event that takes iGColHdrDoubleClickEventArgs.</summary>
	public delegate void iGColHdrDoubleClickEventHandler(object sender, iGColHdrDoubleClickEventArgs e);

	/// <summary>Handles an event that takes iGColHdrEndDragEventArgs.</summary>
	public delegate void iGColHdrEndDragEventHandler(object sender, iGColHdrEndDragEventArgs e);

	/// <summary>Handles an event that takes iGColHdrMouseDownEventArgs.</summary>
	public delegate void iGColHdrMouseDownEventHandler(object sender, iGColHdrMouseDownEventArgs e);

	/// <summary>Handles an event that takes iGColHdrMouseEnterLeaveEventArgs.</summary>
	public delegate void iGColHdrMouseEnterLeaveEventHandler(object sender, iGColHdrMouseEnterLeaveEventArgs e);

	/// <summary>Handles an event that takes iGColHdrMouseMoveEventArgs.</summary>
	public delegate void iGColHdrMouseMoveEventHandler(object sender, iGColHdrMouseMoveEventArgs e);

	/// <summary>Handles an event that takes iGColHdrMouseUpEventArgs.</summary>
	public delegate void iGColHdrMouseUpEventHandler(object sender, iGColHdrMouseUpEventArgs e);

	/// <summary>Handles an event that takes iGColHdrStartDragEventArgs.</summary>
	public delegate void iGColHdrStartDragEventHandler(object sender, iGColHdrStartDragEventArgs e);

	/// <summary>Handles an event that takes iGColOrderChangedEventArgs.</summary>
	public delegate void iGColOrderChangedEventHandler(object sender, iGColOrderChangedEventArgs e);

	/// <summary>Handles an event that takes iGColSetChangeEventArgs.</summary>
	public delegate void iGColSetChangeEventHandler(object sender, iGColSetChangeEventArgs e);

	/// <summary>Handles an event that takes iGColWidthEventArgs.</summary>
	public delegate void iGColWidthEventHandler(object sender, iGColWidthEventArgs e);

	/// <summary>Handles an event that takes iGCurCellChangeRequestEventArgs.</summary>
	public delegate void iGCurCellChangeRequestEventHandler(object sender, iGCurCellChangeRequestEventArgs e);

	/// <summary>Handles an event that takes iGCurRowChangeRequestEventArgs.</summary>
	public delegate void iGCurRowChangeRequestEventHandler(object sender, iGCurRowChangeRequestEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawBackgroundEventArgs.</summary>
	public delegate void iGCustomDrawBackgroundEventHandler(object sender, iGCustomDrawBackgroundEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawCellEventArgs.</summary>
	public delegate void iGCustomDrawCellEventHandler(object sender, iGCustomDrawCellEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawCellGetHeightEventArgs.</summary>
	public delegate void iGCustomDrawCellGetHeightEventHandler(object sender, iGCustomDrawCellGetHeightEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawCellGetWidthEventArgs.</summary>
	public delegate void iGCustomDrawCellGetWidthEventHandler(object sender, iGCustomDrawCellGetWidthEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawColHdrEventArgs.</summary>
	public delegate void iGCustomDrawColHdrEventHandler(object sender, iGCustomDrawColHdrEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawColHdrGetHeightEventArgs.</summary>
	public delegate void iGCustomDrawColHdrGetHeightEventHandler(object sender, iGCustomDrawColHdrGetHeightEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawColHdrGetWidthEventArgs.</summary>
	public delegate void iGCustomDrawColHdrGetWidthEventHandler(object sender, iGCustomDrawColHdrGetWidthEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawComboButtonEventArgs.</summary>
	public delegate void iGCustomDrawComboButtonEventHandler(object sender, iGCustomDrawComboButtonEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawEllipsisButtonEventArgs.</summary>
	public delegate void iGCustomDrawEllipsisButtonEventHandler(object sender, iGCustomDrawEllipsisButtonEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawLevelIndentPartEventArgs.</summary>
	public delegate void iGCustomDrawLevelIndentPartEventHandler(object sender, iGCustomDrawLevelIndentPartEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawRowHdrBackgroundEventArgs.</summary>
	public delegate void iGCustomDrawRowHdrBackgroundEventHandler(object sender, iGCustomDrawRowHdrBackgroundEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawRowHdrForegroundEventArgs.</summary>
	public delegate void iGCustomDrawRowHdrForegroundEventHandler(object sender, iGCustomDrawRowHdrForegroundEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawRowHdrGetHeightEventArgs.</summary>
	public delegate void iGCustomDrawRowHdrGetHeightEventHandler(object sender, iGCustomDrawRowHdrGetHeightEventArgs e);

	/// <summary>Handles an event that takes iGCustomDrawRowHdrGetWidthEventArgs.</summary>
	public delegate void iGCustomDrawRowHdrGetWidthEventHandler(object sender, iGCustomDrawRowHdrGetWidthEventArgs e);

	/// <summary>Handles an event that takes iGCustomGroupValueEventArgs.</summary>
	public delegate void iGCustomGroupValueEventHandler(object sender, iGCustomGroupValueEventArgs e);

	/// <summary>Handles an event that takes iGCustomSortEventArgs.</summary>
	public delegate void iGCustomSortEventHandler(object sender, iGCustomSortEventArgs e);

	/// <summary>Handles an event that takes iGEllipsisButtonClickEventArgs.</summary>
	public delegate void iGEllipsisButtonClickEventHandler(object sender, iGEllipsisButtonClickEventArgs e);

	/// <summary>Handles an event that takes iGFillWithDataRowAddedEventArgs.</summary>
	public delegate void iGFillWithDataRowAddedEventHandler(object sender, iGFillWithDataRowAddedEventArgs e);

	/// <summary>Handles an event that takes iGRequestAutoCompleteControlEventArgs.</summary>
	public delegate void iGRequestAutoCompleteControlEventHandler(object sender, iGRequestAutoCompleteControlEventArgs e);

	/// <summary>Handles an event that takes iGRequestCellToolTipTextEventArgs.</summary>
	public delegate void iGRequestCellToolTipTextEventHandler(object sender, iGRequestCellToolTipTextEventArgs e);

	/// <summary>Handles an event that takes iGRequestColHdrToolTipTextEventArgs.</summary>
	public delegate void iGRequestColHdrToolTipTextEventHandler(object sender, iGRequestColHdrToolTipTextEventArgs e);

	/// <summary>Handles an event that takes iGRequestDropDownControlEventArgs.</summary>
	public delegate void iGRequestDropDownControlEventHandler(object sender, iGRequestDropDownControlEventArgs e);

	/// <summary>Handles an event that takes iGRequestEditEventArgs.</summary>
	public delegate void iGRequestEditEventHandler(object sender, iGRequestEditEventArgs e);

	/// <summary>Handles an event that takes iGRequestElemControlToolTipTextEventArgs.</summary>
	public delegate void iGRequestElemControlToolTipTextEventHandler(object sender, iGRequestElemControlToolTipTextEventArgs e);

	/// <summary>Handles an event that takes iGRequestRowResizeEventArgs.</summary>
	public delegate void iGRequestRowResizeEventHandler(object sender, iGRequestRowResizeEventArgs e);

	/// <summary>Handles an event that takes iGRequestSearchAsTypeMatchRuleEventArgs.</summary>
	public delegate void iGRequestSearchAsTypeMatchRuleEventHandler(object sender, iGRequestSearchAsTypeMatchRuleEventArgs e);

	/// <summary>Handles an event that takes iGRowDividerDoubleClickEventArgs.</summary>
	public delegate void iGRowDividerDoubleClickEventHandler(object sender, iGRowDividerDoubleClickEventArgs e);

	/// <summary>Handles an event that takes iGRowHdrClickEventArgs.</summary>
	public delegate void iGRowHdrClickEventHandler(object sender, iGRowHdrClickEventArgs e);

	/// <summary>Handles an event that takes iGRowHdrDoubleClickEventArgs.</summary>
	public delegate void iGRowHdrDoubleClickEventHandler(object sender, iGRowHdrDoubleClickEventArgs e);

	/// <summary>Handles an event that takes iGRowHdrDynamicColorEventArgs.</summary>
	public delegate void iGRowHdrDynamicColorEventHandler(object sender, iGRowHdrDynamicColorEventArgs e);

	/// <summary>Handles an event that takes iGRowHdrMouseDownEventArgs.</summary>
	public delegate void iGRowHdrMouseDownEventHandler(object sender, iGRowHdrMouseDownEventArgs e);

	/// <summary>Handles an event that takes iGRowHdrMouseEnterLeaveEventArgs.</summary>
	public delegate void iGRowHdrMouseEnterLeaveEventHandler(object sender, iGRowHdrMouseEnterLeaveEventArgs e);

	/// <summary>Handles an event that takes iGRowHdrMouseMoveEventArgs.</summary>
	public delegate void iGRowHdrMouseMoveEventHandler(object sender, iGRowHdrMouseMoveEventArgs e);

	/// <summary>Handles an event that takes iGRowHdrMouseUpEventArgs.</summary>
	public delegate void iGRowHdrMouseUpEventHandler(object sender, iGRowHdrMouseUpEventArgs e);

	/// <summary>Handles an event that takes iGRowHeightEventArgs.</summary>
	public delegate void iGRowHeightEventHandler(object sender, iGRowHeightEventArgs e);

	/// <summary>Handles an event that takes iGRowSetChangeEventArgs.</summary>
	public delegate void iGRowSetChangeEventHandler(object sender, iGRowSetChangeEventArgs e);

	/// <summary>Handles an event that takes iGRowVisibleChangedEventArgs.</summary>
	public delegate void iGRowVisibleChangedEventHandler(object sender, iGRowVisibleChangedEventArgs e);

	/// <summary>Handles an event that takes iGScrollEventArgs.</summary>
	public delegate void iGScrollEventHandler(object sender, iGScrollEventArgs e);

	/// <summary>Handles an event that takes iGScrollBarCustomButtonClickEventArgs.</summary>
	public delegate void iGScrollBarCustomButtonClickEventHandler(object sender, iGScrollBarCustomButtonClickEventArgs e);

	/// <summary>Handles an event that takes iGScrollBarCustomButtonDrawEventArgs.</summary>
	public delegate void iGScrollBarCustomButtonDrawEventHandler(object sender, iGScrollBarCustomButtonDrawEventArgs e);

	/// <summary>Handles an event that takes iGScrollBarCustomButtonMouseDownUpEventArgs.</summary>
	public delegate void iGScrollBarCustomButtonMouseDownUpEventHandler(object sender, iGScrollBarCustomButtonMouseDownUpEventArgs e);

	/// <summary>Handles an event that takes iGScrollBarCustomButtonMouseEnterLeaveEventArgs.</summary>
	public delegate void iGScrollBarCustomButtonMouseEnterLeaveEventHandler(object sender, iGScrollBarCustomButtonMouseEnterLeaveEventArgs e);

	/// <summary>Handles an event that takes iGScrollBarCustomButtonMouseMoveEventArgs.</summary>
	public delegate void iGScrollBarCustomButtonMouseMoveEventHandler(object sender, iGScrollBarCustomButtonMouseMoveEventArgs e);

	/// <summary>Handles an event that takes iGSearchAsTypeCustomCompareEventArgs.</summary>
	public delegate void iGSearchAsTypeCustomCompareEventHandler(object sender, iGSearchAsTypeCustomCompareEventArgs e);

	/// <summary>Handles an event that takes iGSelectionChangingEventArgs.</summary>
	public delegate void iGSelectionChangingEventHandler(object sender, iGSelectionChangingEventArgs e);

	/// <summary>Handles an event that takes iGSelectionStartEndChangeEventArgs.</summary>
	public delegate void iGSelectionStartEndChangeEventHandler(object sender, iGSelectionStartEndChangeEventArgs e);

	/// <summary>Handles an event that takes iGStartDragCellEventArgs.</summary>
	public delegate void iGStartDragCellEventHandler(object sender, iGStartDragCellEventArgs e);

	/// <summary>Handles an event that takes iGTextBoxFilterCharEventArgs.</summary>
	public delegate void iGTextBoxFilterCharEventHandler(object sender, iGTextBoxFilterCharEventArgs e);

	/// <summary>Handles an event that takes iGTextBoxKeyDownEventArgs.</summary>
	public delegate void iGTextBoxKeyDownEventHandler(object sender, iGTextBoxKeyDownEventArgs e);

	/// <summary>Handles an event that takes iGTextBoxKeyPressEventArgs.</summary>
	public delegate void iGTextBoxKeyPressEventHandler(object sender, iGTextBoxKeyPressEventArgs e);

	/// <summary>Handles an event that takes iGTextBoxKeyUpEventArgs.</summary>
	public delegate void iGTextBoxKeyUpEventHandler(object sender, iGTextBoxKeyUpEventArgs e);

	/// <summary>Handles an event that takes iGTextBoxTextChangedEventArgs.</summary>
	public delegate void iGTextBoxTextChangedEventHandler(object sender, iGTextBoxTextChangedEventArgs e);

	/// <summary>
	/// Tells whether a row counts as visible while tree branches are computed.
	/// </summary>
	public delegate bool iGIsRowVisibleDelegate(int rowIndex);

	#endregion

	#region Event Arg Classes

	/// <summary>
	/// Provides data for the AdjustTreeButtonLocation event.
	/// </summary>
	public class iGAdjustTreeButtonLocationEventArgs : EventArgs
	{
		private int fButtonY;
		private readonly int fButtonHeight;
		private readonly int fPlaceY;
		private readonly int fPlaceHeight;

		/// <summary>Initializes a new instance of the iGAdjustTreeButtonLocationEventArgs class.</summary>
		public iGAdjustTreeButtonLocationEventArgs(int buttonY, int buttonHeight, int placeY, int placeHeight)
		{
			fButtonY = buttonY;
			fButtonHeight = buttonHeight;
			fPlaceY = placeY;
			fPlaceHeight = placeHeight;
		}

		/// <summary>Gets or sets the y-coordinate of the tree button.</summary>
		public int ButtonY
		{
			get { return fButtonY; }
			set { fButtonY = value; }
		}

		/// <summary>Gets the height of the tree button.</summary>
		public int ButtonHeight
		{
			get { return fButtonHeight; }
		}

		/// <summary>Gets the y-coordinate of the place available for the tree button.</summary>
		public int PlaceY
		{
			get { return fPlaceY; }
		}

		/// <summary>Gets the height of the place available for the tree button.</summary>
		public int PlaceHeight
		{
			get { return fPlaceHeight; }
		}
	}

	/// <summary>
	/// Provides data for the AfterAutoGroupRowCreated event.
	/// </summary>
	public class iGAfterAutoGroupRowCreatedEventArgs : EventArgs
	{
		private readonly int fAutoGroupRowIndex;
		private readonly int fGroupedRowIndex;
		private readonly int fGroupedColIndex;

		/// <summary>Initializes a new instance of the iGAfterAutoGroupRowCreatedEventArgs class.</summary>
		public iGAfterAutoGroupRowCreatedEventArgs(int autoGroupRowIndex, int groupedRowIndex, int groupedColIndex)
		{
			fAutoGroupRowIndex = autoGroupRowIndex;
			fGroupedRowIndex = groupedRowIndex;
			fGroupedColIndex = groupedColIndex;
		}

		/// <summary>Gets the index of the group row that was created.</summary>
		public int AutoGroupRowIndex
		{
			get { return fAutoGroupRowIndex; }
		}

		/// <summary>Gets the index of the first row of the group.</summary>
		public int GroupedRowIndex
		{
			get { return fGroupedRowIndex; }
		}

		/// <summary>Gets the index of the column the rows are grouped by.</summary>
		public int GroupedColIndex
		{
			get { return fGroupedColIndex; }
		}
	}

	/// <summary>
	/// Provides data for the AfterCommitEdit event.
	/// </summary>
	public class iGAfterCommitEditEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;

		/// <summary>Initializes a new instance of the iGAfterCommitEditEventArgs class.</summary>
		public iGAfterCommitEditEventArgs(int rowIndex, int colIndex)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}
	}

	/// <summary>
	/// Provides data for the AfterRowStateChanged event.
	/// </summary>
	public class iGAfterRowStateChangedEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly bool fExpanded;

		/// <summary>Initializes a new instance of the iGAfterRowStateChangedEventArgs class.</summary>
		public iGAfterRowStateChangedEventArgs(int rowIndex, bool expanded)
		{
			fRowIndex = rowIndex;
			fExpanded = expanded;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets whether the row is expanded.</summary>
		public bool Expanded
		{
			get { return fExpanded; }
		}
	}

	/// <summary>
	/// Provides data for the BeforeCommitEdit event.
	/// </summary>
	public class iGBeforeCommitEditEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly string fNewText;
		private readonly object fNewValue;
		private iGEditResult fResult = iGEditResult.Default;

		/// <summary>Initializes a new instance of the iGBeforeCommitEditEventArgs class.</summary>
		public iGBeforeCommitEditEventArgs(int rowIndex, int colIndex, string newText, object newValue)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fNewText = newText;
			fNewValue = newValue;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the text to commit.</summary>
		public string NewText
		{
			get { return fNewText; }
		}

		/// <summary>Gets the value to commit.</summary>
		public object NewValue
		{
			get { return fNewValue; }
		}

		/// <summary>Gets or sets whether the grid commits the changes.</summary>
		public iGEditResult Result
		{
			get { return fResult; }
			set { fResult = value; }
		}
	}

	/// <summary>
	/// Provides data for the BeforeRowStateChanged event.
	/// </summary>
	public class iGBeforeRowStateChangedEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly bool fExpanded;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGBeforeRowStateChangedEventArgs class.</summary>
		public iGBeforeRowStateChangedEventArgs(int rowIndex, bool expanded)
		{
			fRowIndex = rowIndex;
			fExpanded = expanded;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets whether the row is to be expanded.</summary>
		public bool Expanded
		{
			get { return fExpanded; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the CancelEdit event.
	/// </summary>
	public class iGCancelEditEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;

		/// <summary>Initializes a new instance of the iGCancelEditEventArgs class.</summary>
		public iGCancelEditEventArgs(int rowIndex, int colIndex)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}
	}

	/// <summary>
	/// Provides data for the CellClick event.
	/// </summary>
	public class iGCellClickEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly Rectangle fBounds;
		private readonly Keys fModifierKeys;
		private readonly iGElemControl fElemControl;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGCellClickEventArgs class.</summary>
		public iGCellClickEventArgs(int rowIndex, int colIndex, Rectangle bounds, Keys modifierKeys, iGElemControl elemControl)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fBounds = bounds;
			fModifierKeys = modifierKeys;
			fElemControl = elemControl;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the modifier keys that were pressed.</summary>
		public Keys ModifierKeys
		{
			get { return fModifierKeys; }
		}

		/// <summary>Gets the element control that was clicked.</summary>
		public iGElemControl ElemControl
		{
			get { return fElemControl; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the CellDoubleClick event.
	/// </summary>
	public class iGCellDoubleClickEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly Rectangle fBounds;
		private readonly iGElemControl fElemControl;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGCellDoubleClickEventArgs class.</summary>
		public iGCellDoubleClickEventArgs(int rowIndex, int colIndex, Rectangle bounds, iGElemControl elemControl)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fBounds = bounds;
			fElemControl = elemControl;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the element control that was double-clicked.</summary>
		public iGElemControl ElemControl
		{
			get { return fElemControl; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the CellDynamicContents event.
	/// </summary>
	public class iGCellDynamicContentsEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private string fText;
		private int fImageIndex;

		/// <summary>Initializes a new instance of the iGCellDynamicContentsEventArgs class.</summary>
		public iGCellDynamicContentsEventArgs(int rowIndex, int colIndex, string text, int imageIndex)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fText = text;
			fImageIndex = imageIndex;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets the text displayed in the cell.</summary>
		public string Text
		{
			get { return fText; }
			set { fText = value; }
		}

		/// <summary>Gets or sets the index of the image.</summary>
		public int ImageIndex
		{
			get { return fImageIndex; }
			set { fImageIndex = value; }
		}
	}

	/// <summary>
	/// Provides data for the CellDynamicFormatting event.
	/// </summary>
	public class iGCellDynamicFormattingEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly bool fCellSelected;
		private readonly bool fRowSelected;
		private Color fBackColor;
		private Color fForeColor;
		private Font fFont;

		/// <summary>Initializes a new instance of the iGCellDynamicFormattingEventArgs class.</summary>
		public iGCellDynamicFormattingEventArgs(int rowIndex, int colIndex, bool cellSelected, bool rowSelected, Color backColor, Color foreColor, Font font)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fCellSelected = cellSelected;
			fRowSelected = rowSelected;
			fBackColor = backColor;
			fForeColor = foreColor;
			fFont = font;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets whether the cell is selected.</summary>
		public bool CellSelected
		{
			get { return fCellSelected; }
		}

		/// <summary>Gets whether the row is selected.</summary>
		public bool RowSelected
		{
			get { return fRowSelected; }
		}

		/// <summary>Gets or sets the background colour.</summary>
		public Color BackColor
		{
			get { return fBackColor; }
			set { fBackColor = value; }
		}

		/// <summary>Gets or sets the foreground colour.</summary>
		public Color ForeColor
		{
			get { return fForeColor; }
			set { fForeColor = value; }
		}

		/// <summary>Gets or sets the font.</summary>
		public Font Font
		{
			get { return fFont; }
			set { fFont = value; }
		}
	}

	/// <summary>
	/// Provides data for the CellDynamicStringFormat event.
	/// </summary>
	public class iGCellDynamicStringFormatEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private StringFormat fStringFormat;

		/// <summary>Initializes a new instance of the iGCellDynamicStringFormatEventArgs class.</summary>
		public iGCellDynamicStringFormatEventArgs(int rowIndex, int colIndex, StringFormat stringFormat)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fStringFormat = stringFormat;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets the StringFormat used to draw the text.</summary>
		public StringFormat StringFormat
		{
			get { return fStringFormat; }
			set { fStringFormat = value; }
		}
	}

	/// <summary>
	/// Provides data for the CellMouseDown event.
	/// </summary>
	public class iGCellMouseDownEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly MouseButtons fButton;
		private readonly Rectangle fBounds;
		private readonly Point fMousePos;
		private readonly Keys fModifierKeys;
		private readonly iGElemControl fElemControl;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGCellMouseDownEventArgs class.</summary>
		public iGCellMouseDownEventArgs(int rowIndex, int colIndex, MouseButtons button, Rectangle bounds, Point mousePos, Keys modifierKeys, iGElemControl elemControl)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fButton = button;
			fBounds = bounds;
			fMousePos = mousePos;
			fModifierKeys = modifierKeys;
			fElemControl = elemControl;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the mouse button that was pressed.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}

		/// <summary>Gets the modifier keys that were pressed.</summary>
		public Keys ModifierKeys
		{
			get { return fModifierKeys; }
		}

		/// <summary>Gets the element control under the mouse pointer.</summary>
		public iGElemControl ElemControl
		{
			get { return fElemControl; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the CellMouseEnter and CellMouseLeave events.
	/// </summary>
	public class iGCellMouseEnterLeaveEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly Rectangle fBounds;

		/// <summary>Initializes a new instance of the iGCellMouseEnterLeaveEventArgs class.</summary>
		public iGCellMouseEnterLeaveEventArgs(int rowIndex, int colIndex, Rectangle bounds)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fBounds = bounds;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}
	}

	/// <summary>
	/// Provides data for the CellMouseMove event.
	/// </summary>
	public class iGCellMouseMoveEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly MouseButtons fButton;
		private readonly Rectangle fBounds;
		private readonly Point fMousePos;
		private readonly iGElemControl fElemControl;

		/// <summary>Initializes a new instance of the iGCellMouseMoveEventArgs class.</summary>
		public iGCellMouseMoveEventArgs(int rowIndex, int colIndex, MouseButtons button, Rectangle bounds, Point mousePos, iGElemControl elemControl)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fButton = button;
			fBounds = bounds;
			fMousePos = mousePos;
			fElemControl = elemControl;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the mouse buttons that are pressed.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}

		/// <summary>Gets the element control under the mouse pointer.</summary>
		public iGElemControl ElemControl
		{
			get { return fElemControl; }
		}
	}

	/// <summary>
	/// Provides data for the CellMouseUp event.
	/// </summary>
	public class iGCellMouseUpEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly MouseButtons fButton;
		private readonly Rectangle fBounds;
		private readonly Point fMousePos;
		private readonly Keys fModifierKeys;
		private readonly iGElemControl fElemControl;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGCellMouseUpEventArgs class.</summary>
		public iGCellMouseUpEventArgs(int rowIndex, int colIndex, MouseButtons button, Rectangle bounds, Point mousePos, Keys modifierKeys, iGElemControl elemControl)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fButton = button;
			fBounds = bounds;
			fMousePos = mousePos;
			fModifierKeys = modifierKeys;
			fElemControl = elemControl;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the mouse button that was released.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}

		/// <summary>Gets the modifier keys that were pressed.</summary>
		public Keys ModifierKeys
		{
			get { return fModifierKeys; }
		}

		/// <summary>Gets the element control under the mouse pointer.</summary>
		public iGElemControl ElemControl
		{
			get { return fElemControl; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the ColDividerDoubleClick event.
	/// </summary>
	public class iGColDividerDoubleClickEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGColDividerDoubleClickEventArgs class.</summary>
		public iGColDividerDoubleClickEventArgs(int rowIndex, int colIndex)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the ColHdrClick event.
	/// </summary>
	public class iGColHdrClickEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly iGColHdrKind fKind;
		private readonly Rectangle fBounds;
		private readonly Keys fModifierKeys;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGColHdrClickEventArgs class.</summary>
		public iGColHdrClickEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, Rectangle bounds, Keys modifierKeys)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fKind = kind;
			fBounds = bounds;
			fModifierKeys = modifierKeys;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the kind of the column header.</summary>
		public iGColHdrKind Kind
		{
			get { return fKind; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the modifier keys that were pressed.</summary>
		public Keys ModifierKeys
		{
			get { return fModifierKeys; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the ColHdrComboBeforeCommit event.
	/// </summary>
	public class iGColHdrComboBeforeCommitEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly object fNewValue;
		private readonly int fNewImageIndex;
		private readonly object fNewDropDownControlItem;
		private iGEditResult fResult = iGEditResult.Default;

		/// <summary>Initializes a new instance of the iGColHdrComboBeforeCommitEventArgs class.</summary>
		public iGColHdrComboBeforeCommitEventArgs(int rowIndex, int colIndex, object newValue, int newImageIndex, object newDropDownControlItem)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fNewValue = newValue;
			fNewImageIndex = newImageIndex;
			fNewDropDownControlItem = newDropDownControlItem;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the value to commit.</summary>
		public object NewValue
		{
			get { return fNewValue; }
		}

		/// <summary>Gets the index of the image to commit.</summary>
		public int NewImageIndex
		{
			get { return fNewImageIndex; }
		}

		/// <summary>Gets the drop-down list item to commit.</summary>
		public object NewDropDownControlItem
		{
			get { return fNewDropDownControlItem; }
		}

		/// <summary>Gets or sets whether the grid commits the selection.</summary>
		public iGEditResult Result
		{
			get { return fResult; }
			set { fResult = value; }
		}
	}

	/// <summary>
	/// Provides data for the ColHdrDoubleClick event.
	/// </summary>
	public class iGColHdrDoubleClickEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly iGColHdrKind fKind;
		private readonly Rectangle fBounds;

		/// <summary>Initializes a new instance of the iGColHdrDoubleClickEventArgs class.</summary>
		public iGColHdrDoubleClickEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, Rectangle bounds)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fKind = kind;
			fBounds = bounds;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the kind of the column header.</summary>
		public iGColHdrKind Kind
		{
			get { return fKind; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}
	}

	/// <summary>
	/// Provides data for the ColHdrDragging and ColHdrEndDrag events.
	/// </summary>
	public class iGColHdrEndDragEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly int fNewOrder;
		private readonly bool fToGroupBox;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGColHdrEndDragEventArgs class.</summary>
		public iGColHdrEndDragEventArgs(int rowIndex, int colIndex, int newOrder, bool toGroupBox)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fNewOrder = newOrder;
			fToGroupBox = toGroupBox;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the new order of the column.</summary>
		public int NewOrder
		{
			get { return fNewOrder; }
		}

		/// <summary>Gets whether the column header is dropped on the group box.</summary>
		public bool ToGroupBox
		{
			get { return fToGroupBox; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the ColHdrMouseDown event.
	/// </summary>
	public class iGColHdrMouseDownEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly iGColHdrKind fKind;
		private readonly MouseButtons fButton;
		private readonly Rectangle fBounds;
		private readonly Point fMousePos;
		private readonly Keys fModifierKeys;
		private readonly iGElemControl fElemControl;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGColHdrMouseDownEventArgs class.</summary>
		public iGColHdrMouseDownEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, MouseButtons button, Rectangle bounds, Point mousePos, Keys modifierKeys, iGElemControl elemControl)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fKind = kind;
			fButton = button;
			fBounds = bounds;
			fMousePos = mousePos;
			fModifierKeys = modifierKeys;
			fElemControl = elemControl;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the kind of the column header.</summary>
		public iGColHdrKind Kind
		{
			get { return fKind; }
		}

		/// <summary>Gets the mouse button that was pressed.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}

		/// <summary>Gets the modifier keys that were pressed.</summary>
		public Keys ModifierKeys
		{
			get { return fModifierKeys; }
		}

		/// <summary>Gets the element control under the mouse pointer.</summary>
		public iGElemControl ElemControl
		{
			get { return fElemControl; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the ColHdrMouseEnter and ColHdrMouseLeave events.
	/// </summary>
	public class iGColHdrMouseEnterLeaveEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly iGColHdrKind fKind;
		private readonly Rectangle fBounds;

		/// <summary>Initializes a new instance of the iGColHdrMouseEnterLeaveEventArgs class.</summary>
		public iGColHdrMouseEnterLeaveEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, Rectangle bounds)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fKind = kind;
			fBounds = bounds;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the kind of the column header.</summary>
		public iGColHdrKind Kind
		{
			get { return fKind; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}
	}

	/// <summary>
	/// Provides data for the ColHdrMouseMove event.
	/// </summary>
	public class iGColHdrMouseMoveEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly iGColHdrKind fKind;
		private readonly MouseButtons fButton;
		private readonly Rectangle fBounds;
		private readonly Point fMousePos;

		/// <summary>Initializes a new instance of the iGColHdrMouseMoveEventArgs class.</summary>
		public iGColHdrMouseMoveEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, MouseButtons button, Rectangle bounds, Point mousePos)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fKind = kind;
			fButton = button;
			fBounds = bounds;
			fMousePos = mousePos;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the kind of the column header.</summary>
		public iGColHdrKind Kind
		{
			get { return fKind; }
		}

		/// <summary>Gets the mouse buttons that are pressed.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}
	}

	/// <summary>
	/// Provides data for the ColHdrMouseUp event.
	/// </summary>
	public class iGColHdrMouseUpEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly iGColHdrKind fKind;
		private readonly MouseButtons fButton;
		private readonly Rectangle fBounds;
		private readonly Point fMousePos;
		private readonly Keys fModifierKeys;

		/// <summary>Initializes a new instance of the iGColHdrMouseUpEventArgs class.</summary>
		public iGColHdrMouseUpEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, MouseButtons button, Rectangle bounds, Point mousePos, Keys modifierKeys)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fKind = kind;
			fButton = button;
			fBounds = bounds;
			fMousePos = mousePos;
			fModifierKeys = modifierKeys;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the kind of the column header.</summary>
		public iGColHdrKind Kind
		{
			get { return fKind; }
		}

		/// <summary>Gets the mouse button that was released.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}

		/// <summary>Gets the modifier keys that were pressed.</summary>
		public Keys ModifierKeys
		{
			get { return fModifierKeys; }
		}
	}

	/// <summary>
	/// Provides data for the ColHdrStartDrag event.
	/// </summary>
	public class iGColHdrStartDragEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGColHdrStartDragEventArgs class.</summary>
		public iGColHdrStartDragEventArgs(int rowIndex, int colIndex)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the ColOrderChanged event.
	/// </summary>
	public class iGColOrderChangedEventArgs : EventArgs
	{
		private readonly int fSrcOrder;
		private readonly int fDstOrder;
		private readonly int fCount;

		/// <summary>Initializes a new instance of the iGColOrderChangedEventArgs class.</summary>
		public iGColOrderChangedEventArgs(int srcOrder, int dstOrder, int count)
		{
			fSrcOrder = srcOrder;
			fDstOrder = dstOrder;
			fCount = count;
		}

		/// <summary>Gets the order of the first moved column before the move.</summary>
		public int SrcOrder
		{
			get { return fSrcOrder; }
		}

		/// <summary>Gets the order of the first moved column after the move.</summary>
		public int DstOrder
		{
			get { return fDstOrder; }
		}

		/// <summary>Gets the number of moved columns.</summary>
		public int Count
		{
			get { return fCount; }
		}
	}

	/// <summary>
	/// Provides data for the ColsAdded, ColsRemoving and ColsRemoved events.
	/// </summary>
	public class iGColSetChangeEventArgs : EventArgs
	{
		private readonly int fColIndex;
		private readonly int fColCount;

		/// <summary>Initializes a new instance of the iGColSetChangeEventArgs class.</summary>
		public iGColSetChangeEventArgs(int colIndex, int colCount)
		{
			fColIndex = colIndex;
			fColCount = colCount;
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the number of columns.</summary>
		public int ColCount
		{
			get { return fColCount; }
		}
	}

	/// <summary>
	/// Provides data for the ColWidthStartChange, ColWidthChanging and ColWidthEndChange events.
	/// </summary>
	public class iGColWidthEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly int fWidth;

		/// <summary>Initializes a new instance of the iGColWidthEventArgs class.</summary>
		public iGColWidthEventArgs(int rowIndex, int colIndex, int width)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fWidth = width;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the width of the column.</summary>
		public int Width
		{
			get { return fWidth; }
		}
	}

	/// <summary>
	/// Provides data for the CurCellChangeRequest event.
	/// </summary>
	public class iGCurCellChangeRequestEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private bool fDoDefault;

		/// <summary>Initializes a new instance of the iGCurCellChangeRequestEventArgs class.</summary>
		public iGCurCellChangeRequestEventArgs(int rowIndex, int colIndex, bool doDefault)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fDoDefault = doDefault;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets whether the current cell changes.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the CurRowChangeRequest event.
	/// </summary>
	public class iGCurRowChangeRequestEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private bool fDoDefault;

		/// <summary>Initializes a new instance of the iGCurRowChangeRequestEventArgs class.</summary>
		public iGCurRowChangeRequestEventArgs(int rowIndex, bool doDefault)
		{
			fRowIndex = rowIndex;
			fDoDefault = doDefault;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets or sets whether the current row changes.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawBackground event.
	/// </summary>
	public class iGCustomDrawBackgroundEventArgs : EventArgs
	{
		private readonly Graphics fGraphics;
		private readonly Rectangle fBounds;
		private readonly Rectangle fClipRectangle;

		/// <summary>Initializes a new instance of the iGCustomDrawBackgroundEventArgs class.</summary>
		public iGCustomDrawBackgroundEventArgs(Graphics graphics, Rectangle bounds, Rectangle clipRectangle)
		{
			fGraphics = graphics;
			fBounds = bounds;
			fClipRectangle = clipRectangle;
		}

		/// <summary>Gets the Graphics object to draw with.</summary>
		public Graphics Graphics
		{
			get { return fGraphics; }
		}

		/// <summary>Gets the client area of the grid.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the rectangle to redraw.</summary>
		public Rectangle ClipRectangle
		{
			get { return fClipRectangle; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawCellBackground and CustomDrawCellForeground events.
	/// </summary>
	public class iGCustomDrawCellEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly Graphics fGraphics;
		private readonly Rectangle fBounds;
		private readonly iGControlState fState;
		private readonly bool fCellSelected;
		private readonly bool fRowSelected;

		/// <summary>Initializes a new instance of the iGCustomDrawCellEventArgs class.</summary>
		public iGCustomDrawCellEventArgs(int rowIndex, int colIndex, Graphics graphics, Rectangle bounds, iGControlState state, bool cellSelected, bool rowSelected)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fGraphics = graphics;
			fBounds = bounds;
			fState = state;
			fCellSelected = cellSelected;
			fRowSelected = rowSelected;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the Graphics object to draw with.</summary>
		public Graphics Graphics
		{
			get { return fGraphics; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the visual state of the drawn item.</summary>
		public iGControlState State
		{
			get { return fState; }
		}

		/// <summary>Gets whether the cell is selected.</summary>
		public bool CellSelected
		{
			get { return fCellSelected; }
		}

		/// <summary>Gets whether the row is selected.</summary>
		public bool RowSelected
		{
			get { return fRowSelected; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawCellGetHeight event.
	/// </summary>
	public class iGCustomDrawCellGetHeightEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly int fWidth;
		private int fHeight = 0;

		/// <summary>Initializes a new instance of the iGCustomDrawCellGetHeightEventArgs class.</summary>
		public iGCustomDrawCellGetHeightEventArgs(int rowIndex, int colIndex, int width)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fWidth = width;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the width of the cell contents.</summary>
		public int Width
		{
			get { return fWidth; }
		}

		/// <summary>Gets or sets the height the cell contents need.</summary>
		public int Height
		{
			get { return fHeight; }
			set { fHeight = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawCellGetWidth event.
	/// </summary>
	public class iGCustomDrawCellGetWidthEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly int fHeight;
		private int fWidth = 0;

		/// <summary>Initializes a new instance of the iGCustomDrawCellGetWidthEventArgs class.</summary>
		public iGCustomDrawCellGetWidthEventArgs(int rowIndex, int colIndex, int height)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fHeight = height;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the height of the cell contents.</summary>
		public int Height
		{
			get { return fHeight; }
		}

		/// <summary>Gets or sets the width the cell contents need.</summary>
		public int Width
		{
			get { return fWidth; }
			set { fWidth = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawColHdrBackground and CustomDrawColHdrForeground events.
	/// </summary>
	public class iGCustomDrawColHdrEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly Graphics fGraphics;
		private readonly Rectangle fBounds;
		private readonly iGControlState fState;

		/// <summary>Initializes a new instance of the iGCustomDrawColHdrEventArgs class.</summary>
		public iGCustomDrawColHdrEventArgs(int rowIndex, int colIndex, Graphics graphics, Rectangle bounds, iGControlState state)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fGraphics = graphics;
			fBounds = bounds;
			fState = state;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the Graphics object to draw with.</summary>
		public Graphics Graphics
		{
			get { return fGraphics; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the visual state of the drawn item.</summary>
		public iGControlState State
		{
			get { return fState; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawColHdrGetHeight event.
	/// </summary>
	public class iGCustomDrawColHdrGetHeightEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly int fWidth;
		private int fHeight = 0;

		/// <summary>Initializes a new instance of the iGCustomDrawColHdrGetHeightEventArgs class.</summary>
		public iGCustomDrawColHdrGetHeightEventArgs(int rowIndex, int colIndex, int width)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fWidth = width;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the width of the header contents.</summary>
		public int Width
		{
			get { return fWidth; }
		}

		/// <summary>Gets or sets the height the header contents need.</summary>
		public int Height
		{
			get { return fHeight; }
			set { fHeight = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawColHdrGetWidth event.
	/// </summary>
	public class iGCustomDrawColHdrGetWidthEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly int fHeight;
		private int fWidth = 0;

		/// <summary>Initializes a new instance of the iGCustomDrawColHdrGetWidthEventArgs class.</summary>
		public iGCustomDrawColHdrGetWidthEventArgs(int rowIndex, int colIndex, int height)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fHeight = height;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the height of the header contents.</summary>
		public int Height
		{
			get { return fHeight; }
		}

		/// <summary>Gets or sets the width the header contents need.</summary>
		public int Width
		{
			get { return fWidth; }
			set { fWidth = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawCellComboButton and CustomDrawColHdrComboButton events.
	/// </summary>
	public class iGCustomDrawComboButtonEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly Graphics fGraphics;
		private readonly Rectangle fBounds;
		private readonly iGControlState fState;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGCustomDrawComboButtonEventArgs class.</summary>
		public iGCustomDrawComboButtonEventArgs(int rowIndex, int colIndex, Graphics graphics, Rectangle bounds, iGControlState state)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fGraphics = graphics;
			fBounds = bounds;
			fState = state;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the Graphics object to draw with.</summary>
		public Graphics Graphics
		{
			get { return fGraphics; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the visual state of the drawn item.</summary>
		public iGControlState State
		{
			get { return fState; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawCellEllipsisButtonBackground and CustomDrawCellEllipsisButtonForeground events.
	/// </summary>
	public class iGCustomDrawEllipsisButtonEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly Graphics fGraphics;
		private readonly Rectangle fBounds;
		private readonly iGControlState fState;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGCustomDrawEllipsisButtonEventArgs class.</summary>
		public iGCustomDrawEllipsisButtonEventArgs(int rowIndex, int colIndex, Graphics graphics, Rectangle bounds, iGControlState state)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fGraphics = graphics;
			fBounds = bounds;
			fState = state;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the Graphics object to draw with.</summary>
		public Graphics Graphics
		{
			get { return fGraphics; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the visual state of the drawn item.</summary>
		public iGControlState State
		{
			get { return fState; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawLevelIndentPart event.
	/// </summary>
	public class iGCustomDrawLevelIndentPartEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fPartIndex;
		private readonly Graphics fGraphics;
		private readonly Rectangle fBounds;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGCustomDrawLevelIndentPartEventArgs class.</summary>
		public iGCustomDrawLevelIndentPartEventArgs(int rowIndex, int partIndex, Graphics graphics, Rectangle bounds)
		{
			fRowIndex = rowIndex;
			fPartIndex = partIndex;
			fGraphics = graphics;
			fBounds = bounds;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the level indent part.</summary>
		public int PartIndex
		{
			get { return fPartIndex; }
		}

		/// <summary>Gets the Graphics object to draw with.</summary>
		public Graphics Graphics
		{
			get { return fGraphics; }
		}

		/// <summary>Gets the bounds of the part.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawRowHdrBackground event.
	/// </summary>
	public class iGCustomDrawRowHdrBackgroundEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly Graphics fGraphics;
		private readonly Rectangle fBounds;
		private readonly iGControlState fState;
		private readonly bool fSelected;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGCustomDrawRowHdrBackgroundEventArgs class.</summary>
		public iGCustomDrawRowHdrBackgroundEventArgs(int rowIndex, Graphics graphics, Rectangle bounds, iGControlState state, bool selected)
		{
			fRowIndex = rowIndex;
			fGraphics = graphics;
			fBounds = bounds;
			fState = state;
			fSelected = selected;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the Graphics object to draw with.</summary>
		public Graphics Graphics
		{
			get { return fGraphics; }
		}

		/// <summary>Gets the bounds of the row header.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the visual state of the drawn item.</summary>
		public iGControlState State
		{
			get { return fState; }
		}

		/// <summary>Gets whether the row is selected.</summary>
		public bool Selected
		{
			get { return fSelected; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawRowHdrForeground event.
	/// </summary>
	public class iGCustomDrawRowHdrForegroundEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly Graphics fGraphics;
		private readonly Rectangle fGlyphAreaBounds;
		private readonly Rectangle fCustomAreaBounds;
		private readonly iGControlState fState;
		private readonly bool fSelected;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGCustomDrawRowHdrForegroundEventArgs class.</summary>
		public iGCustomDrawRowHdrForegroundEventArgs(int rowIndex, Graphics graphics, Rectangle glyphAreaBounds, Rectangle customAreaBounds, iGControlState state, bool selected)
		{
			fRowIndex = rowIndex;
			fGraphics = graphics;
			fGlyphAreaBounds = glyphAreaBounds;
			fCustomAreaBounds = customAreaBounds;
			fState = state;
			fSelected = selected;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the Graphics object to draw with.</summary>
		public Graphics Graphics
		{
			get { return fGraphics; }
		}

		/// <summary>Gets the bounds of the glyph area.</summary>
		public Rectangle GlyphAreaBounds
		{
			get { return fGlyphAreaBounds; }
		}

		/// <summary>Gets the bounds of the custom area.</summary>
		public Rectangle CustomAreaBounds
		{
			get { return fCustomAreaBounds; }
		}

		/// <summary>Gets the visual state of the drawn item.</summary>
		public iGControlState State
		{
			get { return fState; }
		}

		/// <summary>Gets whether the row is selected.</summary>
		public bool Selected
		{
			get { return fSelected; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawRowHdrGetHeight event.
	/// </summary>
	public class iGCustomDrawRowHdrGetHeightEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly Graphics fGraphics;
		private int fGlyphAreaHeight;
		private int fCustomAreaHeight = 0;
		private bool fIncludeIndents = false;

		/// <summary>Initializes a new instance of the iGCustomDrawRowHdrGetHeightEventArgs class.</summary>
		public iGCustomDrawRowHdrGetHeightEventArgs(int rowIndex, Graphics graphics, int glyphAreaHeight)
		{
			fRowIndex = rowIndex;
			fGraphics = graphics;
			fGlyphAreaHeight = glyphAreaHeight;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the Graphics object to draw with.</summary>
		public Graphics Graphics
		{
			get { return fGraphics; }
		}

		/// <summary>Gets or sets the height of the glyph area.</summary>
		public int GlyphAreaHeight
		{
			get { return fGlyphAreaHeight; }
			set { fGlyphAreaHeight = value; }
		}

		/// <summary>Gets or sets the height of the custom area.</summary>
		public int CustomAreaHeight
		{
			get { return fCustomAreaHeight; }
			set { fCustomAreaHeight = value; }
		}

		/// <summary>Gets or sets whether the returned sizes already include the indents.</summary>
		public bool IncludeIndents
		{
			get { return fIncludeIndents; }
			set { fIncludeIndents = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomDrawRowHdrGetWidth event.
	/// </summary>
	public class iGCustomDrawRowHdrGetWidthEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly Graphics fGraphics;
		private int fGlyphAreaWidth;
		private int fCustomAreaWidth = 0;
		private bool fIncludeIndents = false;

		/// <summary>Initializes a new instance of the iGCustomDrawRowHdrGetWidthEventArgs class.</summary>
		public iGCustomDrawRowHdrGetWidthEventArgs(int rowIndex, Graphics graphics, int glyphAreaWidth)
		{
			fRowIndex = rowIndex;
			fGraphics = graphics;
			fGlyphAreaWidth = glyphAreaWidth;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the Graphics object to draw with.</summary>
		public Graphics Graphics
		{
			get { return fGraphics; }
		}

		/// <summary>Gets or sets the width of the glyph area.</summary>
		public int GlyphAreaWidth
		{
			get { return fGlyphAreaWidth; }
			set { fGlyphAreaWidth = value; }
		}

		/// <summary>Gets or sets the width of the custom area.</summary>
		public int CustomAreaWidth
		{
			get { return fCustomAreaWidth; }
			set { fCustomAreaWidth = value; }
		}

		/// <summary>Gets or sets whether the returned sizes already include the indents.</summary>
		public bool IncludeIndents
		{
			get { return fIncludeIndents; }
			set { fIncludeIndents = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomGroupValue event.
	/// </summary>
	public class iGCustomGroupValueEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private object fValue = null;

		/// <summary>Initializes a new instance of the iGCustomGroupValueEventArgs class.</summary>
		public iGCustomGroupValueEventArgs(int rowIndex, int colIndex)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets the custom group value of the cell.</summary>
		public object Value
		{
			get { return fValue; }
			set { fValue = value; }
		}
	}

	/// <summary>
	/// Provides data for the CustomSort event.
	/// </summary>
	public class iGCustomSortEventArgs : EventArgs
	{
		private readonly int fRowIndex1;
		private readonly int fRowIndex2;
		private readonly int fColIndex;
		private int fResult = 0;

		/// <summary>Initializes a new instance of the iGCustomSortEventArgs class.</summary>
		public iGCustomSortEventArgs(int rowIndex1, int rowIndex2, int colIndex)
		{
			fRowIndex1 = rowIndex1;
			fRowIndex2 = rowIndex2;
			fColIndex = colIndex;
		}

		/// <summary>Gets the index of the first row compared.</summary>
		public int RowIndex1
		{
			get { return fRowIndex1; }
		}

		/// <summary>Gets the index of the second row compared.</summary>
		public int RowIndex2
		{
			get { return fRowIndex2; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets the result of the comparison: negative, zero or positive.</summary>
		public int Result
		{
			get { return fResult; }
			set { fResult = value; }
		}
	}

	/// <summary>
	/// Provides data for the CellEllipsisButtonClick event.
	/// </summary>
	public class iGEllipsisButtonClickEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;

		/// <summary>Initializes a new instance of the iGEllipsisButtonClickEventArgs class.</summary>
		public iGEllipsisButtonClickEventArgs(int rowIndex, int colIndex)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}
	}

	/// <summary>
	/// Provides data for the RequestAutoCompleteControl event.
	/// </summary>
	public class iGRequestAutoCompleteControlEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private IiGAutoCompleteControl fControl;

		/// <summary>Initializes a new instance of the iGRequestAutoCompleteControlEventArgs class.</summary>
		public iGRequestAutoCompleteControlEventArgs(int rowIndex, int colIndex, IiGAutoCompleteControl control)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fControl = control;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets the control attached to the cell.</summary>
		public IiGAutoCompleteControl Control
		{
			get { return fControl; }
			set { fControl = value; }
		}
	}

	/// <summary>
	/// Provides data for the RequestCellToolTipText event.
	/// </summary>
	public class iGRequestCellToolTipTextEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private string fText;

		/// <summary>Initializes a new instance of the iGRequestCellToolTipTextEventArgs class.</summary>
		public iGRequestCellToolTipTextEventArgs(int rowIndex, int colIndex, string text)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fText = text;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets the tool tip text.</summary>
		public string Text
		{
			get { return fText; }
			set { fText = value; }
		}
	}

	/// <summary>
	/// Provides data for the RequestColHdrToolTipText event.
	/// </summary>
	public class iGRequestColHdrToolTipTextEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly iGColHdrKind fKind;
		private string fText;

		/// <summary>Initializes a new instance of the iGRequestColHdrToolTipTextEventArgs class.</summary>
		public iGRequestColHdrToolTipTextEventArgs(int rowIndex, int colIndex, iGColHdrKind kind, string text)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fKind = kind;
			fText = text;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the kind of the column header.</summary>
		public iGColHdrKind Kind
		{
			get { return fKind; }
		}

		/// <summary>Gets or sets the tool tip text.</summary>
		public string Text
		{
			get { return fText; }
			set { fText = value; }
		}
	}

	/// <summary>
	/// Provides data for the RequestDropDownControl event.
	/// </summary>
	public class iGRequestDropDownControlEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private IiGDropDownControl fControl;

		/// <summary>Initializes a new instance of the iGRequestDropDownControlEventArgs class.</summary>
		public iGRequestDropDownControlEventArgs(int rowIndex, int colIndex, IiGDropDownControl control)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fControl = control;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets the control attached to the cell.</summary>
		public IiGDropDownControl Control
		{
			get { return fControl; }
			set { fControl = value; }
		}
	}

	/// <summary>
	/// Provides data for the RequestEdit event.
	/// </summary>
	public class iGRequestEditEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly char fKeyChar;
		private string fText;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGRequestEditEventArgs class.</summary>
		public iGRequestEditEventArgs(int rowIndex, int colIndex, char keyChar, string text)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fKeyChar = keyChar;
			fText = text;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the character typed to start editing, or the null character.</summary>
		public char KeyChar
		{
			get { return fKeyChar; }
		}

		/// <summary>Gets or sets the text the editor starts with.</summary>
		public string Text
		{
			get { return fText; }
			set { fText = value; }
		}

		/// <summary>Gets or sets whether editing starts.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the RequestCellElemControlToolTipText and RequestColHdrElemControlToolTipText events.
	/// </summary>
	public class iGRequestElemControlToolTipTextEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly iGElemControl fElemControl;
		private string fText;

		/// <summary>Initializes a new instance of the iGRequestElemControlToolTipTextEventArgs class.</summary>
		public iGRequestElemControlToolTipTextEventArgs(int rowIndex, int colIndex, iGElemControl elemControl, string text)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fElemControl = elemControl;
			fText = text;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the element control the tool tip is for.</summary>
		public iGElemControl ElemControl
		{
			get { return fElemControl; }
		}

		/// <summary>Gets or sets the tool tip text.</summary>
		public string Text
		{
			get { return fText; }
			set { fText = value; }
		}
	}

	/// <summary>
	/// Provides data for the RequestRowResize event.
	/// </summary>
	public class iGRequestRowResizeEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private int fMinHeight;
		private int fMaxHeight;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGRequestRowResizeEventArgs class.</summary>
		public iGRequestRowResizeEventArgs(int rowIndex, int minHeight, int maxHeight)
		{
			fRowIndex = rowIndex;
			fMinHeight = minHeight;
			fMaxHeight = maxHeight;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets or sets the minimal height of the row.</summary>
		public int MinHeight
		{
			get { return fMinHeight; }
			set { fMinHeight = value; }
		}

		/// <summary>Gets or sets the maximal height of the row.</summary>
		public int MaxHeight
		{
			get { return fMaxHeight; }
			set { fMaxHeight = value; }
		}

		/// <summary>Gets or sets whether the user can resize the row.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the RequestSearchAsTypeMatchRule event.
	/// </summary>
	public class iGRequestSearchAsTypeMatchRuleEventArgs : EventArgs
	{
		private readonly int fColIndex;
		private iGMatchRule fMatchRule;

		/// <summary>Initializes a new instance of the iGRequestSearchAsTypeMatchRuleEventArgs class.</summary>
		public iGRequestSearchAsTypeMatchRuleEventArgs(int colIndex, iGMatchRule matchRule)
		{
			fColIndex = colIndex;
			fMatchRule = matchRule;
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets the match rule of the column.</summary>
		public iGMatchRule MatchRule
		{
			get { return fMatchRule; }
			set { fMatchRule = value; }
		}
	}

	/// <summary>
	/// Provides data for the RowDividerDoubleClick event.
	/// </summary>
	public class iGRowDividerDoubleClickEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGRowDividerDoubleClickEventArgs class.</summary>
		public iGRowDividerDoubleClickEventArgs(int rowIndex)
		{
			fRowIndex = rowIndex;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the RowHdrClick event.
	/// </summary>
	public class iGRowHdrClickEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly Rectangle fBounds;
		private readonly Keys fModifierKeys;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGRowHdrClickEventArgs class.</summary>
		public iGRowHdrClickEventArgs(int rowIndex, Rectangle bounds, Keys modifierKeys)
		{
			fRowIndex = rowIndex;
			fBounds = bounds;
			fModifierKeys = modifierKeys;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the modifier keys that were pressed.</summary>
		public Keys ModifierKeys
		{
			get { return fModifierKeys; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the RowHdrDoubleClick event.
	/// </summary>
	public class iGRowHdrDoubleClickEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly Rectangle fBounds;

		/// <summary>Initializes a new instance of the iGRowHdrDoubleClickEventArgs class.</summary>
		public iGRowHdrDoubleClickEventArgs(int rowIndex, Rectangle bounds)
		{
			fRowIndex = rowIndex;
			fBounds = bounds;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}
	}

	/// <summary>
	/// Provides data for the RowHdrDynamicBackColor event.
	/// </summary>
	public class iGRowHdrDynamicColorEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private Color fColor;

		/// <summary>Initializes a new instance of the iGRowHdrDynamicColorEventArgs class.</summary>
		public iGRowHdrDynamicColorEventArgs(int rowIndex, Color color)
		{
			fRowIndex = rowIndex;
			fColor = color;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets or sets the background colour of the row header.</summary>
		public Color Color
		{
			get { return fColor; }
			set { fColor = value; }
		}
	}

	/// <summary>
	/// Provides data for the RowHdrMouseDown event.
	/// </summary>
	public class iGRowHdrMouseDownEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly MouseButtons fButton;
		private readonly Rectangle fBounds;
		private readonly Point fMousePos;
		private readonly Keys fModifierKeys;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGRowHdrMouseDownEventArgs class.</summary>
		public iGRowHdrMouseDownEventArgs(int rowIndex, MouseButtons button, Rectangle bounds, Point mousePos, Keys modifierKeys)
		{
			fRowIndex = rowIndex;
			fButton = button;
			fBounds = bounds;
			fMousePos = mousePos;
			fModifierKeys = modifierKeys;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the mouse button that was pressed.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}

		/// <summary>Gets the modifier keys that were pressed.</summary>
		public Keys ModifierKeys
		{
			get { return fModifierKeys; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the RowHdrMouseEnter and RowHdrMouseLeave events.
	/// </summary>
	public class iGRowHdrMouseEnterLeaveEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly Rectangle fBounds;

		/// <summary>Initializes a new instance of the iGRowHdrMouseEnterLeaveEventArgs class.</summary>
		public iGRowHdrMouseEnterLeaveEventArgs(int rowIndex, Rectangle bounds)
		{
			fRowIndex = rowIndex;
			fBounds = bounds;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}
	}

	/// <summary>
	/// Provides data for the RowHdrMouseMove event.
	/// </summary>
	public class iGRowHdrMouseMoveEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly MouseButtons fButton;
		private readonly Rectangle fBounds;
		private readonly Point fMousePos;

		/// <summary>Initializes a new instance of the iGRowHdrMouseMoveEventArgs class.</summary>
		public iGRowHdrMouseMoveEventArgs(int rowIndex, MouseButtons button, Rectangle bounds, Point mousePos)
		{
			fRowIndex = rowIndex;
			fButton = button;
			fBounds = bounds;
			fMousePos = mousePos;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the mouse buttons that are pressed.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}
	}

	/// <summary>
	/// Provides data for the RowHdrMouseUp event.
	/// </summary>
	public class iGRowHdrMouseUpEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly MouseButtons fButton;
		private readonly Rectangle fBounds;
		private readonly Point fMousePos;
		private readonly Keys fModifierKeys;

		/// <summary>Initializes a new instance of the iGRowHdrMouseUpEventArgs class.</summary>
		public iGRowHdrMouseUpEventArgs(int rowIndex, MouseButtons button, Rectangle bounds, Point mousePos, Keys modifierKeys)
		{
			fRowIndex = rowIndex;
			fButton = button;
			fBounds = bounds;
			fMousePos = mousePos;
			fModifierKeys = modifierKeys;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the mouse button that was released.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}

		/// <summary>Gets the modifier keys that were pressed.</summary>
		public Keys ModifierKeys
		{
			get { return fModifierKeys; }
		}
	}

	/// <summary>
	/// Provides data for the RowHeightStartChange, RowHeightChanging and RowHeightEndChange events.
	/// </summary>
	public class iGRowHeightEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fHeight;

		/// <summary>Initializes a new instance of the iGRowHeightEventArgs class.</summary>
		public iGRowHeightEventArgs(int rowIndex, int height)
		{
			fRowIndex = rowIndex;
			fHeight = height;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the height of the row.</summary>
		public int Height
		{
			get { return fHeight; }
		}
	}

	/// <summary>
	/// Provides data for the RowsAdded, RowsRemoving and RowsRemoved events.
	/// </summary>
	public class iGRowSetChangeEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fRowCount;

		/// <summary>Initializes a new instance of the iGRowSetChangeEventArgs class.</summary>
		public iGRowSetChangeEventArgs(int rowIndex, int rowCount)
		{
			fRowIndex = rowIndex;
			fRowCount = rowCount;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the number of rows.</summary>
		public int RowCount
		{
			get { return fRowCount; }
		}
	}

	/// <summary>
	/// Provides data for the RowVisibleChanged event.
	/// </summary>
	public class iGRowVisibleChangedEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly bool fVisible;

		/// <summary>Initializes a new instance of the iGRowVisibleChangedEventArgs class.</summary>
		public iGRowVisibleChangedEventArgs(int rowIndex, bool visible)
		{
			fRowIndex = rowIndex;
			fVisible = visible;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets whether the row is now visible.</summary>
		public bool Visible
		{
			get { return fVisible; }
		}
	}

	/// <summary>
	/// Provides data for the scroll bar custom button click events.
	/// </summary>
	public class iGScrollBarCustomButtonClickEventArgs : EventArgs
	{
		private readonly int fIndex;

		/// <summary>Initializes a new instance of the iGScrollBarCustomButtonClickEventArgs class.</summary>
		public iGScrollBarCustomButtonClickEventArgs(int index)
		{
			fIndex = index;
		}

		/// <summary>Gets the index of the custom button.</summary>
		public int Index
		{
			get { return fIndex; }
		}
	}

	/// <summary>
	/// Provides data for the scroll bar custom button draw events.
	/// </summary>
	public class iGScrollBarCustomButtonDrawEventArgs : EventArgs
	{
		private readonly int fIndex;
		private readonly Graphics fGraphics;
		private readonly Rectangle fBounds;
		private readonly iGControlState fState;
		private bool fHandled = false;

		/// <summary>Initializes a new instance of the iGScrollBarCustomButtonDrawEventArgs class.</summary>
		public iGScrollBarCustomButtonDrawEventArgs(int index, Graphics graphics, Rectangle bounds, iGControlState state)
		{
			fIndex = index;
			fGraphics = graphics;
			fBounds = bounds;
			fState = state;
		}

		/// <summary>Gets the index of the custom button.</summary>
		public int Index
		{
			get { return fIndex; }
		}

		/// <summary>Gets the Graphics object to draw with.</summary>
		public Graphics Graphics
		{
			get { return fGraphics; }
		}

		/// <summary>Gets the bounds of the area, in client coordinates.</summary>
		public Rectangle Bounds
		{
			get { return fBounds; }
		}

		/// <summary>Gets the visual state of the drawn item.</summary>
		public iGControlState State
		{
			get { return fState; }
		}

		/// <summary>Gets or sets whether a handler has drawn the item, so the grid draws nothing.</summary>
		public bool Handled
		{
			get { return fHandled; }
			set { fHandled = value; }
		}
	}

	/// <summary>
	/// Provides data for the scroll bar custom button mouse down and up events.
	/// </summary>
	public class iGScrollBarCustomButtonMouseDownUpEventArgs : EventArgs
	{
		private readonly int fIndex;
		private readonly MouseButtons fButton;
		private readonly Point fMousePos;

		/// <summary>Initializes a new instance of the iGScrollBarCustomButtonMouseDownUpEventArgs class.</summary>
		public iGScrollBarCustomButtonMouseDownUpEventArgs(int index, MouseButtons button, Point mousePos)
		{
			fIndex = index;
			fButton = button;
			fMousePos = mousePos;
		}

		/// <summary>Gets the index of the custom button.</summary>
		public int Index
		{
			get { return fIndex; }
		}

		/// <summary>Gets the mouse button that was pressed or released.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}
	}

	/// <summary>
	/// Provides data for the scroll bar custom button mouse enter and leave events.
	/// </summary>
	public class iGScrollBarCustomButtonMouseEnterLeaveEventArgs : EventArgs
	{
		private readonly int fIndex;

		/// <summary>Initializes a new instance of the iGScrollBarCustomButtonMouseEnterLeaveEventArgs class.</summary>
		public iGScrollBarCustomButtonMouseEnterLeaveEventArgs(int index)
		{
			fIndex = index;
		}

		/// <summary>Gets the index of the custom button.</summary>
		public int Index
		{
			get { return fIndex; }
		}
	}

	/// <summary>
	/// Provides data for the scroll bar custom button mouse move events.
	/// </summary>
	public class iGScrollBarCustomButtonMouseMoveEventArgs : EventArgs
	{
		private readonly int fIndex;
		private readonly MouseButtons fButton;
		private readonly Point fMousePos;

		/// <summary>Initializes a new instance of the iGScrollBarCustomButtonMouseMoveEventArgs class.</summary>
		public iGScrollBarCustomButtonMouseMoveEventArgs(int index, MouseButtons button, Point mousePos)
		{
			fIndex = index;
			fButton = button;
			fMousePos = mousePos;
		}

		/// <summary>Gets the index of the custom button.</summary>
		public int Index
		{
			get { return fIndex; }
		}

		/// <summary>Gets the mouse buttons that are pressed.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}
	}

	/// <summary>
	/// Provides data for the VScrollBarScroll and HScrollBarScroll events.
	/// </summary>
	public class iGScrollEventArgs : ScrollEventArgs
	{
		/// <summary>Initializes a new instance of the iGScrollEventArgs class.</summary>
		public iGScrollEventArgs(ScrollEventType type, int oldValue, int newValue)
			: base(type, oldValue, newValue)
		{
		}
	}

	/// <summary>
	/// Provides data for the SearchAsTypeCustomCompare event.
	/// </summary>
	public class iGSearchAsTypeCustomCompareEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly string fSearchText;
		private bool fMatch = false;

		/// <summary>Initializes a new instance of the iGSearchAsTypeCustomCompareEventArgs class.</summary>
		public iGSearchAsTypeCustomCompareEventArgs(int rowIndex, int colIndex, string searchText)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fSearchText = searchText;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the text typed so far.</summary>
		public string SearchText
		{
			get { return fSearchText; }
		}

		/// <summary>Gets or sets whether the cell matches the text.</summary>
		public bool Match
		{
			get { return fMatch; }
			set { fMatch = value; }
		}
	}

	/// <summary>
	/// Provides data for the SelectionChanging event.
	/// </summary>
	public class iGSelectionChangingEventArgs : EventArgs
	{
		private readonly int fStartRowIndex;
		private readonly int fStartColIndex;
		private readonly int fEndRowIndex;
		private readonly int fEndColIndex;

		/// <summary>Initializes a new instance of the iGSelectionChangingEventArgs class.</summary>
		public iGSelectionChangingEventArgs(int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
		{
			fStartRowIndex = startRowIndex;
			fStartColIndex = startColIndex;
			fEndRowIndex = endRowIndex;
			fEndColIndex = endColIndex;
		}

		/// <summary>Gets the row index of the cell where the selection starts.</summary>
		public int StartRowIndex
		{
			get { return fStartRowIndex; }
		}

		/// <summary>Gets the column index of the cell where the selection starts.</summary>
		public int StartColIndex
		{
			get { return fStartColIndex; }
		}

		/// <summary>Gets the row index of the cell where the selection ends.</summary>
		public int EndRowIndex
		{
			get { return fEndRowIndex; }
		}

		/// <summary>Gets the column index of the cell where the selection ends.</summary>
		public int EndColIndex
		{
			get { return fEndColIndex; }
		}
	}

	/// <summary>
	/// Provides data for the SelectionStartChange and SelectionEndChange events.
	/// </summary>
	public class iGSelectionStartEndChangeEventArgs : EventArgs
	{
		private readonly int fStartRowIndex;
		private readonly int fStartColIndex;
		private readonly int fEndRowIndex;
		private readonly int fEndColIndex;
		private bool fDoDefault = true;

		/// <summary>Initializes a new instance of the iGSelectionStartEndChangeEventArgs class.</summary>
		public iGSelectionStartEndChangeEventArgs(int startRowIndex, int startColIndex, int endRowIndex, int endColIndex)
		{
			fStartRowIndex = startRowIndex;
			fStartColIndex = startColIndex;
			fEndRowIndex = endRowIndex;
			fEndColIndex = endColIndex;
		}

		/// <summary>Gets the row index of the cell where the selection starts.</summary>
		public int StartRowIndex
		{
			get { return fStartRowIndex; }
		}

		/// <summary>Gets the column index of the cell where the selection starts.</summary>
		public int StartColIndex
		{
			get { return fStartColIndex; }
		}

		/// <summary>Gets the row index of the cell where the selection ends.</summary>
		public int EndRowIndex
		{
			get { return fEndRowIndex; }
		}

		/// <summary>Gets the column index of the cell where the selection ends.</summary>
		public int EndColIndex
		{
			get { return fEndColIndex; }
		}

		/// <summary>Gets or sets whether the grid performs its default action.</summary>
		public bool DoDefault
		{
			get { return fDoDefault; }
			set { fDoDefault = value; }
		}
	}

	/// <summary>
	/// Provides data for the StartDragCell event.
	/// </summary>
	public class iGStartDragCellEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly MouseButtons fButton;
		private readonly Point fMousePos;
		private readonly Keys fModifierKeys;

		/// <summary>Initializes a new instance of the iGStartDragCellEventArgs class.</summary>
		public iGStartDragCellEventArgs(int rowIndex, int colIndex, MouseButtons button, Point mousePos, Keys modifierKeys)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fButton = button;
			fMousePos = mousePos;
			fModifierKeys = modifierKeys;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the mouse button that was pressed.</summary>
		public MouseButtons Button
		{
			get { return fButton; }
		}

		/// <summary>Gets the position of the mouse pointer, in client coordinates.</summary>
		public Point MousePos
		{
			get { return fMousePos; }
		}

		/// <summary>Gets the modifier keys that were pressed.</summary>
		public Keys ModifierKeys
		{
			get { return fModifierKeys; }
		}
	}

	/// <summary>
	/// Provides data for the TextBoxFilterChar event.
	/// </summary>
	public class iGTextBoxFilterCharEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private char fChar;

		/// <summary>Initializes a new instance of the iGTextBoxFilterCharEventArgs class.</summary>
		public iGTextBoxFilterCharEventArgs(int rowIndex, int colIndex, char @char)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fChar = @char;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets or sets the character; the null character rejects it.</summary>
		public char Char
		{
			get { return fChar; }
			set { fChar = value; }
		}
	}

	/// <summary>
	/// Provides data for the TextBoxKeyDown event.
	/// </summary>
	public class iGTextBoxKeyDownEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly Keys fKeyData;

		/// <summary>Initializes a new instance of the iGTextBoxKeyDownEventArgs class.</summary>
		public iGTextBoxKeyDownEventArgs(int rowIndex, int colIndex, Keys keyData)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fKeyData = keyData;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the key and the modifier keys.</summary>
		public Keys KeyData
		{
			get { return fKeyData; }
		}
	}

	/// <summary>
	/// Provides data for the TextBoxKeyPress event.
	/// </summary>
	public class iGTextBoxKeyPressEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly char fKeyChar;

		/// <summary>Initializes a new instance of the iGTextBoxKeyPressEventArgs class.</summary>
		public iGTextBoxKeyPressEventArgs(int rowIndex, int colIndex, char keyChar)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fKeyChar = keyChar;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the character of the pressed key.</summary>
		public char KeyChar
		{
			get { return fKeyChar; }
		}
	}

	/// <summary>
	/// Provides data for the TextBoxKeyUp event.
	/// </summary>
	public class iGTextBoxKeyUpEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;
		private readonly Keys fKeyData;

		/// <summary>Initializes a new instance of the iGTextBoxKeyUpEventArgs class.</summary>
		public iGTextBoxKeyUpEventArgs(int rowIndex, int colIndex, Keys keyData)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
			fKeyData = keyData;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}

		/// <summary>Gets the key and the modifier keys.</summary>
		public Keys KeyData
		{
			get { return fKeyData; }
		}
	}

	/// <summary>
	/// Provides data for the TextBoxTextChanged event.
	/// </summary>
	public class iGTextBoxTextChangedEventArgs : EventArgs
	{
		private readonly int fRowIndex;
		private readonly int fColIndex;

		/// <summary>Initializes a new instance of the iGTextBoxTextChangedEventArgs class.</summary>
		public iGTextBoxTextChangedEventArgs(int rowIndex, int colIndex)
		{
			fRowIndex = rowIndex;
			fColIndex = colIndex;
		}

		/// <summary>Gets the index of the row.</summary>
		public int RowIndex
		{
			get { return fRowIndex; }
		}

		/// <summary>Gets the index of the column.</summary>
		public int ColIndex
		{
			get { return fColIndex; }
		}
	}

	#endregion
}
