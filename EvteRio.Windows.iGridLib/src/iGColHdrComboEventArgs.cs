/*
 * Defines two event-argument types, each carrying a row and column index fixed at construction,
 * and a holder of constant English exception messages. The event-argument classes keep their
 * indexes in public readonly fields, so a handler can read but not change which cell the event
 * concerns. The message class has no access modifier, so it is internal to the assembly. Its
 * members are compile-time constants, so each value is embedded wherever it is referenced.
 */
using System;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	#region Event Arg Classes
	
	/// <summary>
	/// Carries only the cell position; this class declares no cancel flag beyond what
	/// System.EventArgs provides.
	/// </summary>
	public class iGColHdrComboCancelEventArgs : System.EventArgs
	{
		/// <summary>
		/// Both indexes are assigned once in the constructor and are never range-checked, so any
		/// int, including a negative one, is stored as given.
		/// </summary>
		public readonly int RowIndex;
		public readonly int ColIndex;
		public iGColHdrComboCancelEventArgs(int rowIndex, int colIndex)
		{
			this.RowIndex = rowIndex;
			this.ColIndex = colIndex;
		}
	}
	
	/// <summary>
	/// Has the same shape as the cancel arguments, but as a distinct type it gives the after-commit
	/// event its own handler signature.
	/// </summary>
	public class iGColHdrComboAfterCommitEventArgs : System.EventArgs
	{
		public readonly int RowIndex;
		public readonly int ColIndex;
		public iGColHdrComboAfterCommitEventArgs(int rowIndex, int colIndex)
		{
			this.RowIndex = rowIndex;
			this.ColIndex = colIndex;
		}
	}
	#endregion
	
	#region iGExeptionStrings
	
	/// <summary>
	/// None of the messages contains a format placeholder, so nothing has to be substituted into
	/// them before use.
	/// </summary>
	class iGExceptionStrings
	{
		#region SingleException
		
		/// <summary>
		/// Messages from here through the height checks describe rejected numeric inputs, for
		/// example a row header width of -1.
		/// </summary>
		public const string cRowHdrWidthLessThanZero =
		"The row header width cannot be less than zero";
		
		public const string cStyleCannotBeNull =
		"Style cannot be null";
		
		public const string cCreateColumnsFirst =
		"Create columns first";
		
		public const string cCannotSetSpanRowsOrCols =
		"Cannot set span rows or cols";
		
		public const string cTextParseFailed =
		"Failed to parse Text";
		
		public const string cNormalHeightIsMoreThanHeight =
		"NormalCellHeight cannot be more than Height";
		
		public const string cInvalidSortType =
		"Invalid sort type";
		
		public const string cWidthIsOutOfRanges =
		"Width is out of ranges";
		
		public const string cHeightCannotBeLessThanZero =
		"Height cannot be less than zero";

		public const string cArrayElementCannotBeNull =
		"Array element cannot be null";
		
		public const string cIncorrectArrayLength =
		"Incorrect array length";

		public const string cInvalidKey =
		"Invalid key";
		
		public const string cCannotAddRowsBeforeCols = 
		"Cannot add rows to grid without columns";
		
		public const string cInvalidFillWithDataSource =
		"The specified data source isn't supported";
		
		public const string cInvalidRowIndexOrCount =
		"Invalid row index or count";
		
		public const string cInvalidSpanColsValue = 
		"Invalid span cols value";
		
		public const string cInvalidColIndexOrCount =
		"Invalid col index or count";
		
		public const string cInvalidSrcOrderOrDstOrder = 
		"Invalid source or destination order";
		
		/// <summary>
		/// Describes an ordering rule: page capacity must be set before the first row is added.
		/// </summary>
		public const string cCannotSetPageCapacityAfterRowsAdded =
		"Cannot set page capacity after rows are added";

		public const string cCannotSetZeroOrNegativeValue =
		"Cannot set value less or equal to zero";
		
		public const string cCannotSetValueLessOrEqualToOne =
		"Cannot set value less or equal to one";
		
		public const string cCannotAddOneButtonToManyScrollBars = 
		"Cannot add one button to many ScrollBars";
		
		/// <summary>
		/// This message and the next two describe the RowText column rules: at most one such
		/// column, it must be the last column, and its header cannot be spanned.
		/// </summary>
		public const string cCannotAddMoreThanOnRowTextCol = 
		"Cannot add more than one RowText column";
		
		public const string cRowTextColMustBeLast = 
		"Only last column can be set as row text";
		
		public const string cRowTextColHdrCannotBeSpanned = 
		"Header of row text column cannot be spanned";
		
		public const string cCannotRemoveExtraCols = 
		"Cannot remove extra columns";
		
		public const string cCannotAddColsBeforeExtraCols = 
		"Cannnot add columns before extra column";
		
		public const string cLevelCannotBeLessThanZero = 
		"Level cannot be less than zero";
		
		public const string cCannotMoveRowsInStaySortedMode = 
		"Cannot move rows in stay sorted mode";

		public const string cGroupRowCountIsGreaterThanZero = 
		"Group row count is greater than zero";

		public const string cCannotCreateGroupRowsInStaySortedMode = 
		"Cannot create group rows in stay sorted mode";
		
		/// <summary>
		/// The message text says group rows require the tree column to be the first column.
		/// </summary>
		public const string cCannotCreateGroupRowsWhenTreeColSpecifiedMode =
		"Cannot create group rows when the tree column is different from the first";
		
		public const string cCannotSortHierarchicallyInStaySortedMode = 
		"Cannot sort hierarchically in stay sorted mode";

		public const string cStaySortedIsNotCompatibleWithSortHierarchically =
		"StaySorted is not compatible with SortHierarchically";

		public const string cKeyAlreadyExists =
		"Key already exists";

		public const string cWidthOrHeightIsLessThanZero =
		"The width and height cannot be less than zero";

		public const string cBackgroundWidthIsLessThanZero =
		"The background width cannot be less than zero";

		public const string cBackgroundHeightIsLessThanZero =
		"The background height cannot be less than zero";

		/// <summary>
		/// Rejects placing the tree in any column that is not a normal column.
		/// </summary>
		public const string cOnlyNormalColsCanContainTree =
		"Only the normal columns can contain the tree";
		#endregion
	}
	#endregion
}
