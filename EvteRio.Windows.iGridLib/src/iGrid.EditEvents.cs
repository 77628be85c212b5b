using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Security;
using System.Security.Permissions;

namespace EvteRio.Windows.iGridLib
{
	#region iGrid declaration

	/// <summary>
	/// Represents the iGrid grid control. Allows you to display and edit tabular data.
	/// </summary>
	public partial class iGrid : Control, ISupportInitialize
	{

	#endregion

		#region Editing & TextBox

		#region raise events

		#region DoTextBox

		private void DoTextBoxKeyUp( Keys keyData )
		{
			// Key-up events are raised only while a cell is being edited. With no edit cell there
			// is no row or column to report.
			if( fEditCell.IsEmpty )
				return;

			// The column is shifted down by one to the public index, as in every event raised
			// here.
			OnTextBoxKeyUp( new iGTextBoxKeyUpEventArgs( fEditCell.RowIndex, fEditCell.ColIndex - 1, keyData ) );
		}

		private void DoTextBoxTextChanged( EventArgs e )
		{
			// TextChanged is suppressed when no cell is in edit mode, so handlers always get a
			// valid row and column.
			if( fEditCell.IsEmpty )
				return;

			OnTextBoxTextChanged( new iGTextBoxTextChangedEventArgs( fEditCell.RowIndex, fEditCell.ColIndex - 1 ) );
		}

		/// <summary>
		/// Raises TextBoxFilterChar for one typed character and says whether the text box should
		/// accept it. When checkIsInEdit is true and the grid is not in text edit, it returns false
		/// without raising the event. Characters that IsInputSymbol rejects are accepted as they
		/// are, and handlers never see them.
		/// </summary>
		private bool DoTextBoxFilterChar( int rowIndex, int colIndex, ref char @char, bool checkIsInEdit )
		{
			if(( !checkIsInEdit )
				|| IsGridInTextEdit() )
			{
				if( IsInputSymbol( @char ) )
				{
					// colIndex is internal and one greater than the public index, so internal
					// column 3 reaches handlers as column 2. Every event in this part applies the
					// same minus-one shift.
					iGTextBoxFilterCharEventArgs ea = new iGTextBoxFilterCharEventArgs( rowIndex, colIndex - 1, @char );
					OnTextBoxFilterChar( ea );
					// A handler may replace the character. The replacement goes back to the caller
					// through the ref parameter, even when it is '\0'.
					@char = ea.Char;
					// A '\0' from the handler means the character is rejected. Any other value,
					// including a changed one, is accepted.
					return ea.Char != '\0';
				}

				// Non-input characters pass through unfiltered and are always accepted.
				return true;
			}

			// Reached only when checkIsInEdit is true and no text edit is active.
			return false;
		}

		private void DoTextBoxMouseHover( EventArgs e )
		{
			// All text box mouse events below share this guard. They reach handlers only while
			// IsEditing is true.
			if( fEditCell.IsEmpty )
				return;

			OnTextBoxMouseHover( e );
		}

		private void DoTextBoxMouseLeave( EventArgs e )
		{
			if( fEditCell.IsEmpty )
				return;

			OnTextBoxMouseLeave( e );
		}

		private void DoTextBoxMouseEnter( EventArgs e )
		{
			if( fEditCell.IsEmpty )
				return;

			OnTextBoxMouseEnter( e );
		}

		private void DoTextBoxMouseDoubleClick( MouseEventArgs e )
		{
			if( fEditCell.IsEmpty )
				return;

			OnTextBoxMouseDoubleClick( e );
		}

		private void DoTextBoxMouseClick( MouseEventArgs e )
		{
			if( fEditCell.IsEmpty )
				return;

			OnTextBoxMouseClick( e );
		}

		private void DoTextBoxMouseMove( MouseEventArgs e )
		{
			if( fEditCell.IsEmpty )
				return;

			OnTextBoxMouseMove( e );
		}

		private void DoTextBoxMouseUp( MouseEventArgs e )
		{
			if( fEditCell.IsEmpty )
				return;

			OnTextBoxMouseUp( e );
		}

		private void DoTextBoxMouseDown( MouseEventArgs e )
		{
			if( fEditCell.IsEmpty )
				return;

			OnTextBoxMouseDown( e );
		}
		#endregion

		#region DoRequest*

		/// <summary>
		/// The control passed in is what handlers see first. Whatever ea.Control holds after the
		/// event is returned, so a handler can keep it, swap it or clear it. With no handlers the
		/// passed control comes back unchanged.
		/// </summary>
		private IiGDropDownControl DoRequestDropDownControl( int rowIndex, int colIndex, IiGDropDownControl control )
		{
			iGRequestDropDownControlEventArgs ea = new iGRequestDropDownControlEventArgs( rowIndex, colIndex - 1, control );
			OnRequestDropDownControl( ea );
			return ea.Control;
		}

		/// <summary>
		/// Same contract as DoRequestDropDownControl. The returned auto-complete control is
		/// whatever the last handler left in ea.Control, which starts as the passed control.
		/// </summary>
		private IiGAutoCompleteControl DoRequestAutoCompleteContorol( int rowIndex, int colIndex, IiGAutoCompleteControl control )
		{
			iGRequestAutoCompleteControlEventArgs ea = new iGRequestAutoCompleteControlEventArgs( rowIndex, colIndex - 1, control );
			OnRequestAutoCompleteControl( ea );
			return ea.Control;
		}

		#endregion

		#region DoColHdrCombo*

		/// <summary>
		/// Returns the Result that handlers left in the event args. The caller decides from it
		/// whether to commit the header combo selection. With no handlers, the result is whatever
		/// the event args hold by default.
		/// </summary>
		private iGEditResult DoColHdrComboBeforeCommit( int rowIndex, int colIndex, object newValue,
					int newImageIndex, object newDropDownControlItem )
		{
			iGColHdrComboBeforeCommitEventArgs ea = new iGColHdrComboBeforeCommitEventArgs( rowIndex, colIndex - 1,
						newValue, newImageIndex, newDropDownControlItem );
			OnColHdrComboBeforeCommit( ea );
			return ea.Result;
		}

		private void DoColHdrComboAfterCommit( int rowIndex, int colIndex )
		{
			// Column index is shifted to the public numbering before handlers see it.
			OnColHdrComboAfterCommit( new iGColHdrComboAfterCommitEventArgs( rowIndex, colIndex - 1 ) );
		}

		private void DoColHdrComboCancel( int rowIndex, int colIndex )
		{
			// Column index is shifted to the public numbering before handlers see it.
			OnColHdrComboCancel( new iGColHdrComboCancelEventArgs( rowIndex, colIndex - 1 ) );
		}

		#endregion

		#region On*

		/// <summary>
		/// Raises the <see cref="iGrid.RequestEdit"/> event.
		/// </summary>
		/// <param name="e">A <see cref="iGRequestEditEventArgs"/> that contains the event data.</param>
		protected virtual void OnRequestEdit( iGRequestEditEventArgs e )
		{
			// Handlers for each event are kept in a single multicast delegate field. The null
			// check covers the case where nothing is subscribed.
			if( bm != null )
				bm( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.QuitCustomEdit"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected virtual void OnQuitCustomEdit( EventArgs e )
		{
			if( bn != null )
				bn( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.BeforeCommitEdit"/> event.
		/// </summary>
		/// <param name="e">A <see cref="iGBeforeCommitEditEventArgs"/> that contains the event data.</param>
		protected virtual void OnBeforeCommitEdit( iGBeforeCommitEditEventArgs e )
		{
			if( bo != null )
				bo( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.AfterCommitEdit"/> event.
		/// </summary>
		/// <param name="e">An <see cref="iGAfterCommitEditEventArgs"/> that contains the event data.</param>
		protected virtual void OnAfterCommitEdit( iGAfterCommitEditEventArgs e )
		{
			if( bp != null )
				bp( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.CancelEdit"/> event.
		/// </summary>
		/// <param name="e">An <see cref="iGCancelEditEventArgs"/> that contains the event data.</param>
		protected virtual void OnCancelEdit( iGCancelEditEventArgs e )
		{
			if( bq != null )
				bq( this, e );
		}

		#region *TextBox*

		/// <summary>
		/// Raises the <see cref="iGrid.TextBoxKeyDown"/> event.
		/// </summary>
		/// <param name="e">A <see cref="iGTextBoxKeyDownEventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxKeyDown( iGTextBoxKeyDownEventArgs e )
		{
			if( bt != null )
				bt( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.TextBoxKeyPress"/> event.
		/// </summary>
		/// <param name="e">A <see cref="iGTextBoxKeyPressEventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxKeyPress( iGTextBoxKeyPressEventArgs e )
		{
			if( bu != null )
				bu( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.TextBoxKeyUp"/> event.
		/// </summary>
		/// <param name="e">A <see cref="iGTextBoxKeyUpEventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxKeyUp( iGTextBoxKeyUpEventArgs e )
		{
			if( bv != null )
				bv( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.TextBoxTextChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="iGTextBoxTextChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxTextChanged( iGTextBoxTextChangedEventArgs e )
		{
			if( bw != null )
				bw( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.TextBoxFilterChar"/> event.
		/// </summary>
		/// <param name="e">A <see cref="iGTextBoxFilterCharEventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxFilterChar( iGTextBoxFilterCharEventArgs e )
		{
			if( bx != null )
				bx( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.TextBoxMouseHover"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxMouseHover( EventArgs e )
		{
			if( bz != null )
				bz( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.TextBoxMouseLeave"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxMouseLeave( EventArgs e )
		{
			if( ca != null )
				ca( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.TextBoxMouseEnter"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxMouseEnter( EventArgs e )
		{
			if( cb != null )
				cb( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.TextBoxMouseDoubleClick"/> event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxMouseDoubleClick( MouseEventArgs e )
		{
			if( cc != null )
				cc( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.TextBoxMouseClick"/> event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxMouseClick( MouseEventArgs e )
		{
			if( cd != null )
				cd( this, e );
		}

		/// <summary>
		/// Raises the <see cref="iGrid.TextBoxMouseMove"/> event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxMouseMove( MouseEventArgs e )
		{
			if( ce != null )
				ce( this, e );
		}

		/// <summary>
		/// Raises the TextBoxMouseUp event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxMouseUp( MouseEventArgs e )
		{
			if( cf != null )
				cf( this, e );
		}

		/// <summary>
		/// Raises the TextBoxMouseDown event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected virtual void OnTextBoxMouseDown( MouseEventArgs e )
		{
			if( cg != null )
				cg( this, e );
		}

		#endregion

		#region *DropDownControl

		/// <summary>
		/// Raises the <see cref="iGrid.RequestDropDownControl"/> event.
		/// </summary>
		/// <param name="e">A <see cref="iGRequestDropDownControlEventArgs"/> that contains the event data.</param>
		protected virtual void OnRequestDropDownControl( iGRequestDropDownControlEventArgs e )
		{
			if( br != null )
				br( this, e );
		}

		#endregion

		#region *AutoCompleteControl

		/// <summary>
		/// Raises the <see cref="iGrid.RequestAutoCompleteControl"/> event.
		/// </summary>
		/// <param name="e">A <see cref="iGRequestAutoCompleteControlEventArgs"/> that contains the event data.</param>
		protected virtual void OnRequestAutoCompleteControl( iGRequestAutoCompleteControlEventArgs e )
		{
			if( bs != null )
				bs( this, e );
		}

		#endregion

		#region *ColHdrCombo*

		/// <summary>
		/// Raises the ColHdrComboBeforeCommit event.
		/// </summary>
		/// <param name="e">A <see cref="iGColHdrComboBeforeCommitEventArgs"/> that contains the event data.</param>
		protected virtual void OnColHdrComboBeforeCommit( iGColHdrComboBeforeCommitEventArgs e )
		{
			if( ch != null )
				ch( this, e );
		}

		/// <summary>
		/// Raises the ColHdrComboAfterCommit event.
		/// </summary>
		/// <param name="e">A <see cref="iGColHdrComboAfterCommitEventArgs"/> that contains the event data.</param>
		protected virtual void OnColHdrComboAfterCommit( iGColHdrComboAfterCommitEventArgs e )
		{
			if( ci != null )
				ci( this, e );
		}

		/// <summary>
		/// Raises the ColHdrComboCancel event.
		/// </summary>
		/// <param name="e">A <see cref="iGColHdrComboCancelEventArgs"/> that contains the event data.</param>
		protected virtual void OnColHdrComboCancel( iGColHdrComboCancelEventArgs e )
		{
			if( cj != null )
				cj( this, e );
		}

		#endregion

		#endregion

		#endregion

		#region properties

		/// <summary>
		/// Determines whether the cells can be edited.
		/// </summary>
		[Description( "Determines whether the cells can be edited." ),
		DefaultValue( false ), Category( "Behavior" )]
		public bool ReadOnly
		{
			get { return fReadOnly; }
			// Setting the current value again returns early and does not repaint.
			set
			{
				if( value == fReadOnly )
					return;

				fReadOnly = value;

				// The repaint is skipped while fRedraw is false. The new value still takes effect
				// when drawing resumes.
				if( fRedraw )
					Invalidate();
			}
		}

		/// <summary>
		/// Determines whether vertical and horizontal scrollbars are locked for mouse dragging operations.
		/// </summary>
		[DefaultValue( false ),
		Browsable( false )]
		public bool MouseDownLocked
		{
			get { return fMouseDownLocked; }
			// The value is pushed to both scrollbars on every set, with no equality check, so they
			// always end up matching the grid.
			set
			{
				fMouseDownLocked = value;
				fHScrollBar.MouseDownLocked = value;
				fVScrollBar.MouseDownLocked = value;
			}
		}

		/// <summary>
		/// Gets a value that indicates whether a cell is currently in edit mode.
		/// </summary>
		[Browsable( false )]
		public bool IsEditing
		{
			// Editing state comes only from fEditCell. An empty edit cell means no cell is in edit
			// mode.
			get { return !fEditCell.IsEmpty; }
		}

		/// <summary>
		/// Determines whether to draw the selection as the grid has focus.
		/// </summary>
		[DefaultValue( false ),
		Browsable( false )]
		public bool DrawAsFocused
		{
			get { return fDrawAsFocused; }
			set { fDrawAsFocused = value; }
		}

		/// <summary>
		/// Determines whether to show the drop-down control associated with the current cell as pressed.
		/// </summary>
		[Browsable( false ),
		DefaultValue( false )]
		public bool CurCellComboPressed
		{
			get { return fCurCellComboPressed; }
			set
			{
				// The pressed state is always stored. Only a true value repaints the current cell
				// or row here; setting false triggers no repaint in this setter.
				fCurCellComboPressed = value;

				if( value )
					InvalidateCurrentCellOrRowIfNecessary();
			}
		}

		/// <summary>
		/// Gets an iGTextBox object contanining information about the currently edited text cell.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		Browsable( false )]
		public iGTextBox TextBox
		{
			// Created lazily on first access and then reused, so every caller gets the same
			// iGTextBox instance for this grid.
			get
			{
				if( fTextBoxObject == null )
					fTextBoxObject = new iGTextBox( this );
				return fTextBoxObject;
			}
		}

		/// <summary>
		/// Determines whether to display a standard error message for a text box cell while converting an entered text to the cell's value.
		/// </summary>
		[DefaultValue( false ),
		Description( "Determines whether to display a standard error message for a text box cell while converting an entered text to the cell's value." ),
		Category( "Behavior" )]
		public bool SilentValidation
		{
			// This only stores the flag. Whether a conversion error message is shown is decided
			// where text is converted to a cell value.
			get { return fSilentValidation; }
			set { fSilentValidation = value; }
		}

		/// <summary>
		/// Determines whether the single mouse click starts editing a not current cell.
		/// </summary>
		/// <remarks>
		/// If False, only the current cell can be edited with the single mouse click;
		/// otherwise, the single click on any of the cells starts its editing.
		/// </remarks>
		[DefaultValue( false ),
		Description( "Determines whether the single mouse click starts editing a not current cell. "
					+ @"If False, only the current cell can be edited with the single mouse click; "
					+ @"otherwise, the single click on any of the cells starts its editing." ),
		Category( "Behavior" )]
		public bool SingleClickEdit
		{
			// This only stores the flag. When it is false, only the current cell starts editing on
			// a single click.
			get { return fSingleClickEdit; }
			set { fSingleClickEdit = value; }
		}

		/// <summary>
		/// Determines whether to hide the drop-down control when the grid is out of focus.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		Browsable( false )]
		public bool HideDropDownOnDeactivate
		{
			get { return fHideDropDownOnDeactivate; }
			// The flag is always stored. It is pushed to the drop-down manager only when a
			// drop-down form is visible right now. Otherwise it is only the stored value.
			set
			{
				fHideDropDownOnDeactivate = value;

				if( fManagerDropDown != null
					&& fManagerDropDown.IsDropDownFormVisible )
				{
					// The manager's flag is the inverse: true there means keep the drop-down shown
					// when the grid is deactivated.
					fManagerDropDown.DoNotHideWhenDeactivate = !fHideDropDownOnDeactivate;
				}
			}
		}

		#endregion

		#region events

		/// <summary>
		/// Occurs before the user starts cell editing.
		/// </summary>
		[Description( "Occurs before the user starts cell editing." ),
		Category( "Editing" )]
		public event iGRequestEditEventHandler RequestEdit
		{
			// Delegate.Combine appends to the invocation list. Adding the same handler twice makes
			// it run twice.
			add { bm = (iGRequestEditEventHandler)Delegate.Combine( bm, value ); }
			// Delegate.Remove drops the last matching occurrence. Removing a handler that was
			// never added leaves the list unchanged.
			remove { bm = (iGRequestEditEventHandler)Delegate.Remove( bm, value ); }
		}

		/// <summary>
		/// Occurs when the grid demands to quit custom editing immediately.
		/// </summary>
		[Description( "Occurs when the grid demands to quit custom editing immediately." ),
		Category( "Editing" )]
		public event EventHandler QuitCustomEdit
		{
			add { bn = (EventHandler)Delegate.Combine( bn, value ); }
			remove { bn = (EventHandler)Delegate.Remove( bn, value ); }
		}

		/// <summary>
		/// Occurs when the user tries to commit cell changes.
		/// </summary>
		[Description( "Occurs when the user tries to commit cell changes." ),
		Category( "Editing" )]
		public event iGBeforeCommitEditEventHandler BeforeCommitEdit
		{
			add { bo = (iGBeforeCommitEditEventHandler)Delegate.Combine( bo, value ); }
			remove { bo = (iGBeforeCommitEditEventHandler)Delegate.Remove( bo, value ); }
		}

		/// <summary>
		/// Occurs when the user has finished cell editing and the changes have been committed.
		/// </summary>
		[Description( "Occurs when the user has finished cell editing and the changes have been committed." ),
		Category( "Editing" )]
		public event iGAfterCommitEditEventHandler AfterCommitEdit
		{
			add { bp = (iGAfterCommitEditEventHandler)Delegate.Combine( bp, value ); }
			remove { bp = (iGAfterCommitEditEventHandler)Delegate.Remove( bp, value ); }
		}

		/// <summary>
		/// Occurs when the user has finished cell editing and the changes have been aborted.
		/// </summary>
		[Description( "Occurs when the user has finished cell editing and the changes have been aborted." ),
		Category( "Editing" )]
		public event iGCancelEditEventHandler CancelEdit
		{
			add { bq = (iGCancelEditEventHandler)Delegate.Combine( bq, value ); }
			remove { bq = (iGCancelEditEventHandler)Delegate.Remove( bq, value ); }
		}

		#region TextBox

		/// <summary>
		/// Occurs when the grid requests a drop-down control for a cell. This event allows you to dynamically attach a drop-down control to the cell.
		/// </summary>
		[Description( "Occurs when the grid requests a drop-down control for a cell. "
					+ @"This event allows you to dynamically attach a drop-down control to the cell." ),
		Category( "Editing" )]
		public event iGRequestDropDownControlEventHandler RequestDropDownControl
		{
			add { br = (iGRequestDropDownControlEventHandler)Delegate.Combine( br, value ); }
			remove { br = (iGRequestDropDownControlEventHandler)Delegate.Remove( br, value ); }
		}

		/// <summary>
		/// Occurs when the grid requests an auto-complete control for a cell.
		/// This event allows you to dynamically attach an auto-complete control to the cell.
		/// </summary>
		[Description( "Occurs when the grid requests an auto-complete control for a cell. "
					+ @"This event allows you to dynamically attach an auto-complete control to the cell." ),
		Category( "Editing" )]
		public event iGRequestAutoCompleteControlEventHandler RequestAutoCompleteControl
		{
			add { bs = (iGRequestAutoCompleteControlEventHandler)Delegate.Combine( bs, value ); }
			remove { bs = (iGRequestAutoCompleteControlEventHandler)Delegate.Remove( bs, value ); }
		}

		#region TextBox

		/// <summary>
		/// Occurs when a key is pressed while editing a text box cell.
		/// </summary>
		[Description( "Occurs when a key is pressed while editing a text box cell." ),
		Category( "Editing" )]
		public event iGTextBoxKeyDownEventHandler TextBoxKeyDown
		{
			add { bt = (iGTextBoxKeyDownEventHandler)Delegate.Combine( bt, value ); }
			remove { bt = (iGTextBoxKeyDownEventHandler)Delegate.Remove( bt, value ); }
		}

		/// <summary>
		/// Occurs when a key is pressed while editing a text box cell.
		/// </summary>
		[Description( "Occurs when a key is pressed while editing a text box cell." ),
		Category( "Editing" )]
		public event iGTextBoxKeyPressEventHandler TextBoxKeyPress
		{
			add { bu = (iGTextBoxKeyPressEventHandler)Delegate.Combine( bu, value ); }
			remove { bu = (iGTextBoxKeyPressEventHandler)Delegate.Remove( bu, value ); }
		}

		/// <summary>
		/// Occurs when a key is released while editing a text box cell.
		/// </summary>
		[Description( "Occurs when a key is released while editing a text box cell." ),
		Category( "Editing" )]
		public event iGTextBoxKeyUpEventHandler TextBoxKeyUp
		{
			add { bv = (iGTextBoxKeyUpEventHandler)Delegate.Combine( bv, value ); }
			remove { bv = (iGTextBoxKeyUpEventHandler)Delegate.Remove( bv, value ); }
		}

		/// <summary>
		/// Occurs when the value of the text box in a text cell has been changed.
		/// </summary>
		[Description( "Occurs when the value of the text box in a text cell has been changed." ),
		Category( "Editing" )]
		public event iGTextBoxTextChangedEventHandler TextBoxTextChanged
		{
			add { bw = (iGTextBoxTextChangedEventHandler)Delegate.Combine( bw, value ); }
			remove { bw = (iGTextBoxTextChangedEventHandler)Delegate.Remove( bw, value ); }
		}

		/// <summary>
		/// Occurs before a key char is processed by the text box in a text cell. Allows you to filter the input chars.
		/// </summary>
		[Description( "Occurs before a key char is processed by the text box in a text cell. Allows you to filter the input chars." ),
		Category( "Editing" )]
		public event iGTextBoxFilterCharEventHandler TextBoxFilterChar
		{
			add { bx = (iGTextBoxFilterCharEventHandler)Delegate.Combine( bx, value ); }
			remove { bx = (iGTextBoxFilterCharEventHandler)Delegate.Remove( bx, value ); }
		}

		/// <summary>
		/// Occurs when the mouse pointer rests on the text box used to edit text cells.
		/// </summary>
		[Description( "Occurs when the mouse pointer rests on the text box used to edit text cells." ),
		Category( "Editing" )]
		public event EventHandler TextBoxMouseHover
		{
			add { bz = (EventHandler)Delegate.Combine( bz, value ); }
			remove { bz = (EventHandler)Delegate.Remove( bz, value ); }
		}

		/// <summary>
		/// Occurs when the mouse pointer leaves the text box used to edit text cells.
		/// </summary>
		[Description( "Occurs when the mouse pointer leaves the text box used to edit text cells." ),
		Category( "Editing" )]
		public event EventHandler TextBoxMouseLeave
		{
			add { ca = (EventHandler)Delegate.Combine( ca, value ); }
			remove { ca = (EventHandler)Delegate.Remove( ca, value ); }
		}

		/// <summary>
		/// Occurs when the mouse pointer enters the text box used to edit text cells.
		/// </summary>
		[Description( "Occurs when the mouse pointer enters the text box used to edit text cells." ),
		Category( "Editing" )]
		public event EventHandler TextBoxMouseEnter
		{
			add { cb = (EventHandler)Delegate.Combine( cb, value ); }
			remove { cb = (EventHandler)Delegate.Remove( cb, value ); }
		}

		/// <summary>
		/// Occurs when the text box used to edit text cells is double-clicked.
		/// </summary>
		[Description( "Occurs when the text box used to edit text cells is double-clicked." ),
		Category( "Editing" )]
		public event EventHandler TextBoxMouseDoubleClick
		{
			// Declared as EventHandler, but OnTextBoxMouseDoubleClick passes MouseEventArgs.
			// Handlers must cast e to read the buttons or coordinates.
			add { cc = (EventHandler)Delegate.Combine( cc, value ); }
			remove { cc = (EventHandler)Delegate.Remove( cc, value ); }
		}

		/// <summary>
		/// Occurs when the text box used to edit text cells is clicked by the mouse.
		/// </summary>
		[Description( "Occurs when the text box used to edit text cells is clicked by the mouse." ),
		Category( "Editing" )]
		public event EventHandler TextBoxMouseClick
		{
			// Declared as EventHandler, while the raiser passes MouseEventArgs. A cast is needed
			// to read mouse details.
			add { cd = (EventHandler)Delegate.Combine( cd, value ); }
			remove { cd = (EventHandler)Delegate.Remove( cd, value ); }
		}

		/// <summary>
		/// Occurs when the mouse pointer is moved over the text box used to edit text cells.
		/// </summary>
		[Description( "Occurs when the mouse pointer is moved over the text box used to edit text cells." ),
		Category( "Editing" )]
		public event EventHandler TextBoxMouseMove
		{
			// Declared as EventHandler, while the raiser passes MouseEventArgs. A cast is needed
			// to read the pointer position.
			add { ce = (EventHandler)Delegate.Combine( ce, value ); }
			remove { ce = (EventHandler)Delegate.Remove( ce, value ); }
		}

		#endregion

		#endregion

		#endregion

		#endregion
	}
}
