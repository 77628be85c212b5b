using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	public partial class iGrid : Control, ISupportInitialize
	{
		#region Fields

		// the control a cell is edited in as text (the text box or a custom editor's control)
		Control fEditControl;
		// the drop-down control shown for a cell or a column header
		IiGDropDownControl fActiveDropDownControl;

		#endregion

		#region Public methods

		/// <summary>
		/// Commits the changes made in the cell being edited. Returns false if the entered text
		/// cannot be converted to the cell's value type.
		/// </summary>
		public bool CommitEditCurCell()
		{
			return CommitEditCellInternal(true);
		}

		/// <summary>
		/// Starts editing the current cell. Returns whether the editing has been started.
		/// </summary>
		public bool RequestEditCurCell()
		{
			if (fCurCell.IsEmpty)
				return false;
			return RequestEditCellInternal(fCurCell.RowIndex, fCurCell.ColIndex, '\0', false, true);
		}

		/// <summary>
		/// Opens the drop-down control attached to the specified column header.
		/// </summary>
		public void RequestEditColHdr(int rowIndex, int colIndex)
		{
			CheckColHdrIndex(rowIndex, colIndex + 1);
			RequestEditColHdrInternal(rowIndex, colIndex + 1);
		}

		/// <summary>
		/// Closes the drop-down control of a column header without committing.
		/// </summary>
		public void CancelEditColHdr()
		{
			if (fColHdrDropDownActive)
				CloseDropDown(false);
		}

		#endregion

		#region Edit state

		private bool IsTextBoxVisible()
		{
			return fEditControl != null && fEditControl.Visible;
		}

		private bool IsGridInTextEdit()
		{
			return !fEditCell.IsEmpty && fEditControl != null;
		}

		private bool IsCellInTextEdit(int rowIndex, int colIndex)
		{
			return fEditControl != null && fEditCell.RowIndex == rowIndex && fEditCell.ColIndex == colIndex;
		}

		private bool IsCellDropDownActive()
		{
			return fActiveDropDownControl != null && !fColHdrDropDownActive;
		}

		/// <summary>
		/// The grid shows no auto-complete lists of its own, so none is ever active.
		/// </summary>
		private bool IsAutoCompleteActive()
		{
			return false;
		}

		private bool IsAnyDropDownActive()
		{
			return fActiveDropDownControl != null;
		}

		/// <summary>
		/// Ends any editing without committing: the text editor, a cell drop-down and a column
		/// header drop-down.
		/// </summary>
		private void CancelAnyEdit()
		{
			CancelEditCellInternal();
			if (fColHdrDropDownActive)
				CloseDropDown(false);
		}

		#endregion

		#region Starting editing

		internal bool CanEditCellWithDropDown(iGCellDrawType cellDrawType, IiGDropDownControl dropDownControl)
		{
			return cellDrawType != iGCellDrawType.Check && dropDownControl != null;
		}

		internal bool CanEditCellWithDropDown(int rowIndex, int colIndex)
		{
			return CanEditCellWithDropDown(rowIndex, colIndex, GetCellDataInternal(rowIndex, colIndex).Style,
				GetRowDataInternal(rowIndex).CellStyle, GetColDataInternal(colIndex).CellStyle);
		}

		internal bool CanEditCellWithDropDown(int rowIndex, int colIndex, iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle)
		{
			return CanEditCellWithDropDown(GetCellDrawType(cellStyle, rowStyle, colStyle),
				GetCellDropDownControl(rowIndex, colIndex, false, cellStyle, rowStyle, colStyle, false));
		}

		/// <summary>
		/// A cell edited with a drop-down control shows a combo button.
		/// </summary>
		internal bool ShouldDrawComboButton(iGCellDrawType cellDrawType, iGCellDrawTypeFlags cellDrawTypeFlags, IiGDropDownControl dropDownControl)
		{
			return CanEditCellWithDropDown(cellDrawType, dropDownControl);
		}

		internal bool ShouldDrawComboButton(int rowIndex, int colIndex, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
		{
			return ShouldDrawComboButton(GetCellDrawType(cellStyle, rowStyle, colStyle), GetCellDrawTypeFlags(cellStyle, rowStyle, colStyle),
				GetCellDropDownControl(cellStyle, rowStyle, colStyle));
		}

		/// <summary>
		/// Starts editing the current cell from the keyboard: a typed character, Enter ('\r'), F2
		/// or F4 (no character). A check box cell changes its state on Space only.
		/// </summary>
		private bool StartEditCellOnKeyPress(char keyChar, Keys keyCode, iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle, bool canEdit)
		{
			if (fCurCell.IsEmpty || !canEdit)
				return false;
			if (GetCellDrawType(cellStyle, rowStyle, colStyle) == iGCellDrawType.Check && keyChar != ' ')
				return false;
			return RequestEditCellInternal(fCurCell.RowIndex, fCurCell.ColIndex, keyChar, keyCode == Keys.F4, canEdit);
		}

		/// <summary>
		/// Starts editing the pressed cell when the press made it current and it is edited with a
		/// single click, was current already, or its combo button was pressed. Check box cells
		/// change on mouse up.
		/// </summary>
		private void StartEditCellOnMouseDown(Keys modifierKeys, bool canEdit)
		{
			if (!canEdit)
				return;
			int rowIndex = fMouseData.RowIndex;
			int colIndex = GetColIndex(fMouseData.ColOrder);
			if (fCurCell.RowIndex != rowIndex || fCurCell.ColIndex != colIndex)
				return;
			if (fSelectionMode == iGSelectionMode.MultiSimple ||
				(fSelectionMode == iGSelectionMode.MultiExtended && modifierKeys != Keys.None))
				return;
			iGCellStyle cellStyle = GetCellDataInternal(rowIndex, colIndex).Style;
			iGCellStyle rowCellStyle = GetRowDataInternal(rowIndex).CellStyle;
			iGCellStyle colCellStyle = GetColDataInternal(colIndex).CellStyle;
			if (GetCellDrawType(cellStyle, rowCellStyle, colCellStyle) == iGCellDrawType.Check)
				return;
			bool comboPressed = fMouseData.ElemControl == iGElemControl.ComboButton;
			if (comboPressed || fMouseData.MouseDownOnTheCurCell || GetCellSingleClickEdit(cellStyle, rowCellStyle, colCellStyle))
				RequestEditCellInternal(rowIndex, colIndex, '\0', comboPressed, true);
		}

		/// <summary>
		/// Starts editing a cell: raises RequestEdit, then changes a check box, opens the
		/// drop-down control or shows the text editor. A typed keyChar replaces the text; '\0' or
		/// '\r' keeps it. Returns whether editing has been started.
		/// </summary>
		internal bool RequestEditCellInternal(int rowIndex, int colIndex, char keyChar, bool showDropDown, bool canEdit)
		{
			if (!canEdit)
				return false;
			iGCellNavigator cell = new iGCellNavigator(rowIndex, colIndex);
			if (!fEditCell.IsEmpty)
			{
				if (fEditCell == cell || !CommitEditCellInternal(true))
					return false;
			}

			iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
			iGCellStyle cellStyle = cellData.Style;
			iGCellStyle rowCellStyle = GetRowDataInternal(rowIndex).CellStyle;
			iGCellStyle colCellStyle = GetColDataInternal(colIndex).CellStyle;
			if (fReadOnly || GetCellReadOnly(cellStyle, rowCellStyle, colCellStyle) || !GetCellEnabled(cellStyle, rowCellStyle, colCellStyle))
				return false;

			iGCellDrawType cellDrawType = GetCellDrawType(cellStyle, rowCellStyle, colCellStyle);
			iGCellDrawTypeFlags cellDrawTypeFlags = GetCellDrawTypeFlags(cellStyle, rowCellStyle, colCellStyle);
			IiGDropDownControl dropDownControl = GetCellDropDownControl(rowIndex, colIndex, false, cellStyle, rowCellStyle, colCellStyle, false);

			string text = null;
			if (cellDrawType != iGCellDrawType.Check)
			{
				if (keyChar >= ' ')
					text = keyChar.ToString();
				else if (cellData.Value != null)
					text = Convert.ToString(cellData.Value, GetCellFormatProvider(cellStyle, rowCellStyle, colCellStyle));
			}
			iGRequestEditEventArgs e = new iGRequestEditEventArgs(rowIndex, colIndex - 1, keyChar, text);
			OnRequestEdit(e);
			// DoDefault set to false means the handler edits the cell itself.
			if (!e.DoDefault)
				return false;

			if (cellDrawType == iGCellDrawType.Check)
			{
				ChangeCheckCellValue(rowIndex, colIndex, cellData.Value, GetCellValueType(cellStyle, rowCellStyle, colCellStyle), cellDrawTypeFlags);
				return true;
			}

			if (fRedraw)
				EnsureVisibleCell(rowIndex, colIndex);

			if (CanEditCellWithDropDown(cellDrawType, dropDownControl) &&
				(showDropDown || (cellDrawTypeFlags & iGCellDrawTypeFlags.NoTextEdit) != 0))
			{
				fEditCell = cell;
				Font font = GetCellFont(rowIndex, colIndex, false, cellStyle, rowCellStyle, colCellStyle, iGControlState.Normal, false, false, false, false);
				ShowDropDown(dropDownControl, GetCellBounds(rowIndex, GetColOrder(colIndex), false), font);
				InvalidateCell(rowIndex, colIndex);
				Invalidate(GetRowHdrBounds(rowIndex));
				return true;
			}
			if ((cellDrawTypeFlags & iGCellDrawTypeFlags.NoTextEdit) != 0)
				return false;

			StartTextEdit(rowIndex, colIndex, e.Text, keyChar >= ' ', cellStyle, rowCellStyle, colCellStyle, cellDrawTypeFlags);
			return true;
		}

		/// <summary>
		/// Turns a check box cell to its next state (unchecked, checked, then indeterminate for
		/// three-state cells) and stores it in the type the cell holds.
		/// </summary>
		private void ChangeCheckCellValue(int rowIndex, int colIndex, object oldValue, Type valueType, iGCellDrawTypeFlags cellDrawTypeFlags)
		{
			if (valueType == null)
				valueType = oldValue != null ? oldValue.GetType() : typeof(bool);
			bool threeState = (cellDrawTypeFlags & iGCellDrawTypeFlags.CheckThreeState) != 0 && valueType != typeof(bool);
			CheckState state = GetCheckStateFromObjectValue(oldValue, cellDrawTypeFlags);
			CheckState newState;
			if (state == CheckState.Unchecked)
				newState = CheckState.Checked;
			else if (state == CheckState.Checked && threeState)
				newState = CheckState.Indeterminate;
			else
				newState = CheckState.Unchecked;

			object newValue;
			if (valueType == typeof(CheckState))
				newValue = newState;
			else if (IsNumericType(valueType))
				newValue = Convert.ChangeType((int)newState, valueType, CultureInfo.InvariantCulture);
			else
				newValue = newState != CheckState.Unchecked;

			iGBeforeCommitEditEventArgs e = new iGBeforeCommitEditEventArgs(rowIndex, colIndex - 1, null, newValue);
			OnBeforeCommitEdit(e);
			if (e.Result == iGEditResult.Cancel)
				return;
			rowIndex = SetCellValue(rowIndex, colIndex, newValue, false, true);
			OnAfterCommitEdit(new iGAfterCommitEditEventArgs(rowIndex, colIndex - 1));
		}

		/// <summary>
		/// Shows the text editor over the cell: the cell's custom editor control, or the text box.
		/// </summary>
		private void StartTextEdit(int rowIndex, int colIndex, string text, bool caretAtEnd, iGCellStyle cellStyle, iGCellStyle rowCellStyle, iGCellStyle colCellStyle, iGCellDrawTypeFlags cellDrawTypeFlags)
		{
			if (text == null)
				text = string.Empty;
			Rectangle cellBounds = GetCellBounds(rowIndex, GetColOrder(colIndex), false);
			Rectangle textBounds = GetCellTextAreaBounds(rowIndex, colIndex);
			Font font = GetCellFont(rowIndex, colIndex, false, cellStyle, rowCellStyle, colCellStyle, iGControlState.Normal, false, false, false, false);
			iGCellEditorBase customEditor = GetCellCustomEditor(cellStyle, rowCellStyle, colCellStyle);
			Control control;
			TextBox textBox = null;
			if (customEditor != null)
			{
				control = customEditor.EditControl;
				control.Font = font;
				customEditor.SetBounds(textBounds, cellBounds);
			}
			else
			{
				textBox = TextBox;
				textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
				textBox.Font = font;
				textBox.ForeColor = GetCellForeColorNoDynamicNoSelected(false, cellStyle, rowCellStyle, colCellStyle, iGControlState.Normal);
				Color backColor = GetCellBackColorNoDynamicNoSelected(false, cellStyle, rowCellStyle, colCellStyle, iGControlState.Normal, false, false);
				textBox.BackColor = backColor.IsEmpty || backColor.A < 255 ? BackColor : backColor;
				textBox.PasswordChar = (cellDrawTypeFlags & iGCellDrawTypeFlags.Password) != 0 ? fPasswordCharEffective : '\0';
				int maxInputLength = GetCellMaxInputLength(cellStyle, rowCellStyle, colCellStyle);
				textBox.MaxLength = maxInputLength > 0 ? maxInputLength : 32767;
				StringAlignment align = GetCellTextHAlign(cellStyle, rowCellStyle, colCellStyle);
				textBox.TextAlign = align == StringAlignment.Center ? HorizontalAlignment.Center :
					(align == StringAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left);
				// The single-line text box is centred vertically in the text area.
				int height = Math.Min(textBounds.Height, textBox.PreferredHeight);
				textBox.Bounds = new Rectangle(textBounds.X, textBounds.Y + (textBounds.Height - height) / 2, textBounds.Width, height);
				control = textBox;
			}
			if (control.Parent != this)
			{
				Controls.Add(control);
				HookEditControl(control);
			}
			fEditCell = new iGCellNavigator(rowIndex, colIndex);
			fEditControl = control;
			control.Text = text;
			control.Visible = true;
			control.BringToFront();
			control.Focus();
			if (textBox != null)
			{
				if (caretAtEnd)
					textBox.Select(text.Length, 0);
				else
					textBox.SelectAll();
			}
			else
			{
				customEditor.SelectionStart = caretAtEnd ? text.Length : 0;
				customEditor.SelectionLength = caretAtEnd ? 0 : text.Length;
			}
			InvalidateCell(rowIndex, colIndex);
			Invalidate(GetRowHdrBounds(rowIndex));
		}

		private void HookEditControl(Control control)
		{
			control.KeyDown += new KeyEventHandler(EditControl_KeyDown);
			control.KeyPress += new KeyPressEventHandler(EditControl_KeyPress);
			control.KeyUp += new KeyEventHandler(EditControl_KeyUp);
			control.TextChanged += new EventHandler(EditControl_TextChanged);
			control.Leave += new EventHandler(EditControl_Leave);
			control.MouseHover += new EventHandler(EditControl_MouseHover);
			control.MouseLeave += new EventHandler(EditControl_MouseLeave);
			control.MouseEnter += new EventHandler(EditControl_MouseEnter);
			control.MouseDoubleClick += new MouseEventHandler(EditControl_MouseDoubleClick);
			control.MouseClick += new MouseEventHandler(EditControl_MouseClick);
			control.MouseMove += new MouseEventHandler(EditControl_MouseMove);
			control.MouseUp += new MouseEventHandler(EditControl_MouseUp);
			control.MouseDown += new MouseEventHandler(EditControl_MouseDown);
		}

		#endregion

		#region Editor events

		private void EditControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (sender != fEditControl || fEditCell.IsEmpty)
				return;
			OnTextBoxKeyDown(new iGTextBoxKeyDownEventArgs(fEditCell.RowIndex, fEditCell.ColIndex - 1, e.KeyData));
			if (e.KeyData == Keys.Return)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				CommitEditCellInternal(true);
			}
			else if (e.KeyData == Keys.Escape)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				CancelEditCellInternal();
			}
		}

		private void EditControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (sender != fEditControl || fEditCell.IsEmpty)
				return;
			char keyChar = e.KeyChar;
			if (!DoTextBoxFilterChar(fEditCell.RowIndex, fEditCell.ColIndex, ref keyChar, true))
			{
				e.Handled = true;
				return;
			}
			e.KeyChar = keyChar;
			OnTextBoxKeyPress(new iGTextBoxKeyPressEventArgs(fEditCell.RowIndex, fEditCell.ColIndex - 1, keyChar));
		}

		private void EditControl_KeyUp(object sender, KeyEventArgs e)
		{
			if (sender == fEditControl)
				DoTextBoxKeyUp(e.KeyData);
		}

		private void EditControl_TextChanged(object sender, EventArgs e)
		{
			if (sender == fEditControl)
				DoTextBoxTextChanged(e);
		}

		/// <summary>
		/// Leaving the editor commits the text; text that cannot be converted is dropped.
		/// </summary>
		private void EditControl_Leave(object sender, EventArgs e)
		{
			if (sender != fEditControl || fEditCell.IsEmpty)
				return;
			if (!CommitEditCellInternal(false))
				CancelEditCellInternal();
		}

		private void EditControl_MouseHover(object sender, EventArgs e)
		{
			DoTextBoxMouseHover(e);
		}

		private void EditControl_MouseLeave(object sender, EventArgs e)
		{
			DoTextBoxMouseLeave(e);
		}

		private void EditControl_MouseEnter(object sender, EventArgs e)
		{
			DoTextBoxMouseEnter(e);
		}

		private void EditControl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			DoTextBoxMouseDoubleClick(e);
		}

		private void EditControl_MouseClick(object sender, MouseEventArgs e)
		{
			DoTextBoxMouseClick(e);
		}

		private void EditControl_MouseMove(object sender, MouseEventArgs e)
		{
			DoTextBoxMouseMove(e);
		}

		private void EditControl_MouseUp(object sender, MouseEventArgs e)
		{
			DoTextBoxMouseUp(e);
		}

		private void EditControl_MouseDown(object sender, MouseEventArgs e)
		{
			DoTextBoxMouseDown(e);
		}

		#endregion

		#region Committing and cancelling

		/// <summary>
		/// Commits the cell being edited: the text of the editor converted to the cell's value
		/// type, or the item chosen in its drop-down control. Returns false when the text cannot
		/// be converted (the editor stays open) or a BeforeCommitEdit handler cancels.
		/// </summary>
		private bool CommitEditCellInternal(bool showErrorMessage)
		{
			if (fEditCell.IsEmpty)
				return true;
			if (IsCellDropDownActive())
			{
				CloseDropDown(true);
				return true;
			}
			if (fEditControl == null)
				return true;

			int rowIndex = fEditCell.RowIndex;
			int colIndex = fEditCell.ColIndex;
			string text = fEditControl.Text;
			iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
			iGCellStyle cellStyle = cellData.Style;
			iGCellStyle rowCellStyle = GetRowDataInternal(rowIndex).CellStyle;
			iGCellStyle colCellStyle = GetColDataInternal(colIndex).CellStyle;
			Type valueType = GetCellValueType(cellStyle, rowCellStyle, colCellStyle);
			if (valueType == null && cellData.Value != null)
				valueType = cellData.Value.GetType();

			object value;
			string errorMessage;
			if (!ConvertEditText(text, valueType, GetCellFormatProvider(cellStyle, rowCellStyle, colCellStyle),
				GetCellEmptyStringAs(cellStyle, rowCellStyle, colCellStyle), out value, out errorMessage))
			{
				if (showErrorMessage && !fSilentValidation)
					MessageBox.Show(this, errorMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			iGBeforeCommitEditEventArgs e = new iGBeforeCommitEditEventArgs(rowIndex, colIndex - 1, text, value);
			OnBeforeCommitEdit(e);
			if (e.Result == iGEditResult.Cancel)
			{
				CancelEditCellInternal();
				return false;
			}
			// The editor is closed first: a new value may move the row when the grid stays sorted.
			QuitTextEdit();
			rowIndex = SetCellValue(rowIndex, colIndex, value, true, true);
			OnAfterCommitEdit(new iGAfterCommitEditEventArgs(rowIndex, colIndex - 1));
			return true;
		}

		/// <summary>
		/// Converts edited text to a value of the given type. An empty text gives null; with no
		/// value type the text is kept as a string.
		/// </summary>
		private static bool ConvertEditText(string text, Type valueType, IFormatProvider formatProvider, iGEmptyStringAs emptyStringAs, out object value, out string errorMessage)
		{
			errorMessage = null;
			if (text.Length == 0 && emptyStringAs == iGEmptyStringAs.Null)
			{
				value = null;
				return true;
			}
			if (valueType == null || valueType == typeof(string) || valueType == typeof(object))
			{
				value = text;
				return true;
			}
			Type type = Nullable.GetUnderlyingType(valueType) ?? valueType;
			try
			{
				if (type.IsEnum)
					value = Enum.Parse(type, text, true);
				else
					value = Convert.ChangeType(text, type, formatProvider ?? CultureInfo.CurrentCulture);
				return true;
			}
			catch (Exception ex)
			{
				if (!(ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException))
					throw;
				value = null;
				errorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Ends the editing of a cell without committing and raises CancelEdit.
		/// </summary>
		private void CancelEditCellInternal()
		{
			if (fEditCell.IsEmpty)
				return;
			if (IsCellDropDownActive())
			{
				CloseDropDown(false);
				return;
			}
			int rowIndex = fEditCell.RowIndex;
			int colIndex = fEditCell.ColIndex;
			QuitTextEdit();
			OnCancelEdit(new iGCancelEditEventArgs(rowIndex, colIndex - 1));
		}

		/// <summary>
		/// Hides the editor and gives the focus back to the grid if the editor had it.
		/// </summary>
		private void QuitTextEdit()
		{
			Control control = fEditControl;
			iGCellNavigator cell = fEditCell;
			fEditCell = iGCellNavigator.Empty;
			fEditControl = null;
			if (control != null)
			{
				bool focused = control.ContainsFocus;
				control.Visible = false;
				if (focused)
					Focus();
			}
			InvalidateEditedCell(cell);
		}

		private void InvalidateEditedCell(iGCellNavigator cell)
		{
			if (cell.IsEmpty || cell.RowIndex >= fRowCount || cell.ColIndex >= fColCount || !fRedraw)
				return;
			InvalidateCell(cell.RowIndex, cell.ColIndex);
			Invalidate(GetRowHdrBounds(cell.RowIndex));
		}

		#endregion

		#region Drop-down controls

		/// <summary>
		/// Opens the drop-down control of a column header (colIndex is the internal index).
		/// </summary>
		private void RequestEditColHdrInternal(int rowIndex, int colIndex)
		{
			CancelAnyEdit();
			IiGDropDownControl dropDownControl = GetCellDropDownControl(GetColHdrDataInternal(rowIndex, colIndex).Style, null, GetColDataInternal(colIndex).ColHdrStyle);
			if (dropDownControl == null)
				return;
			Rectangle bounds = GetColHdrBounds(rowIndex, GetColOrder(colIndex));
			// The header stays drawn hot with a pressed combo button while its drop-down is open.
			fColHdrDrawnHot = new iGColHdrNavigator(rowIndex, colIndex, bounds);
			fColHdrDropDownActive = true;
			ShowDropDown(dropDownControl, bounds, GetHeaderFont());
			InvalidateHeaderIfRedraw();
		}

		/// <summary>
		/// Shows a drop-down control under the bounds of a cell or column header.
		/// </summary>
		private void ShowDropDown(IiGDropDownControl dropDownControl, Rectangle bounds, Font font)
		{
			if (fManagerDropDown == null)
			{
				fManagerDropDown = new iGDropDownManager();
				fManagerDropDown.Hidden += new EventHandler(ManagerDropDown_Hidden);
			}
			fManagerDropDown.DoNotHideWhenDeactivate = !fHideDropDownOnDeactivate;
			fActiveDropDownControl = dropDownControl;
			dropDownControl.OnShowing();
			Control control = dropDownControl.GetDropDownControl(this, font, typeof(IiGDropDownControl));
			int width = Math.Max(dropDownControl.Width, bounds.Width);
			int x = RightToLeft == RightToLeft.Yes ? bounds.Right - width : bounds.Left;
			Rectangle screenBounds = new Rectangle(PointToScreen(new Point(x, bounds.Bottom)), new Size(width, dropDownControl.Height));
			fManagerDropDown.Show(dropDownControl, control, screenBounds);
			dropDownControl.OnShow();
		}

		/// <summary>
		/// The drop-down form has been hidden, also when it hid itself on deactivation.
		/// </summary>
		private void ManagerDropDown_Hidden(object sender, EventArgs e)
		{
			IiGDropDownControl dropDownControl = fActiveDropDownControl;
			if (dropDownControl != null)
				CloseDropDown(dropDownControl.CommitOnHide);
		}

		/// <summary>
		/// Closes the open drop-down control and commits its selected item or cancels.
		/// </summary>
		private void CloseDropDown(bool commit)
		{
			IiGDropDownControl dropDownControl = fActiveDropDownControl;
			if (dropDownControl == null)
				return;
			fActiveDropDownControl = null;
			if (fManagerDropDown.IsDropDownFormVisible)
				fManagerDropDown.Hide();
			dropDownControl.OnHide();

			object item = commit ? dropDownControl.SelectedItem : null;
			object value = item != null ? dropDownControl.GetItemValue(item) : null;
			if (fColHdrDropDownActive)
			{
				fColHdrDropDownActive = false;
				int rowIndex = fColHdrDrawnHot.RowIndex;
				int colIndex = fColHdrDrawnHot.ColIndex;
				SetColHdrDrawnHotFromMouseData();
				InvalidateHeaderIfRedraw();
				if (item != null && DoColHdrComboBeforeCommit(rowIndex, colIndex, value, dropDownControl.GetItemImageIndex(item), item) != iGEditResult.Cancel)
					DoColHdrComboAfterCommit(rowIndex, colIndex);
				else
					DoColHdrComboCancel(rowIndex, colIndex);
				return;
			}

			iGCellNavigator cell = fEditCell;
			fEditCell = iGCellNavigator.Empty;
			InvalidateEditedCell(cell);
			if (cell.IsEmpty || cell.RowIndex >= fRowCount)
				return;
			if (item != null)
			{
				iGBeforeCommitEditEventArgs e = new iGBeforeCommitEditEventArgs(cell.RowIndex, cell.ColIndex - 1, item.ToString(), value);
				OnBeforeCommitEdit(e);
				if (e.Result != iGEditResult.Cancel)
				{
					int rowIndex = SetCellValue(cell.RowIndex, cell.ColIndex, value, true, true);
					OnAfterCommitEdit(new iGAfterCommitEditEventArgs(rowIndex, cell.ColIndex - 1));
					return;
				}
			}
			OnCancelEdit(new iGCancelEditEventArgs(cell.RowIndex, cell.ColIndex - 1));
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Returns whether the type is one of the numeric value types.
		/// </summary>
		internal static bool IsNumericType(Type type)
		{
			return type != null && (type.IsPrimitive && type != typeof(bool) && type != typeof(char) &&
				type != typeof(IntPtr) && type != typeof(UIntPtr) || type == typeof(decimal));
		}

		/// <summary>
		/// Keeps the current cell on its row after rowIndex and the following map.Length rows
		/// have been sorted.
		/// </summary>
		private void CurCellOnSort(iGRowNavigatorMapItem[] map, int rowIndex)
		{
			if (!fCurCell.IsEmpty && fCurCell.RowIndex >= rowIndex && fCurCell.RowIndex < rowIndex + map.Length)
			{
				for (int i = 0; i < map.Length; i++)
				{
					if (map[i].InitialRowIndex == fCurCell.RowIndex)
					{
						SetCurCellCore(new iGCellNavigator(rowIndex + i, fCurCell.ColIndex));
						break;
					}
				}
			}
			fBeginSelectWithShiftCell = iGCellNavigator.Empty;
		}

		private void FillWithData_SetColCount(int colCount)
		{
			ClearCols();
			if (colCount > 0)
				AddColRange(fColCount, null, colCount, true);
		}

		private void FillWithData_SetRowCount(int rowCount)
		{
			ClearRows();
			if (rowCount > 0)
				AddRowRange(fRowCount, rowCount);
		}

		/// <summary>
		/// Sets up a column for a data field: its key, header text, value type and whether it is
		/// read-only; a format string is set only when one is given.
		/// </summary>
		private void FillWithData_SetColumnParams(iGCol col, Type valueType, string key, string text, bool readOnly, string formatString)
		{
			col.Key = key;
			col.Text = text;
			col.CellStyle.ValueType = valueType;
			col.CellStyle.ReadOnly = readOnly ? iGBool.True : iGBool.NotSet;
			if (formatString != null)
				col.CellStyle.FormatString = formatString;
		}

		#endregion
	}
}
