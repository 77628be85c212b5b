using System;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using iGInternalInfrastructure = EvteRio.Windows.iGridLib.iGInternalInfrastructure;
using System.Drawing;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Represents the EvteRio.Windows.iGridLib.iGrid control.
	/// This control allows you to display and edit tabular data.
	/// </summary>
	public partial class iGrid : Control, ISupportInitialize
	{
		#region - Serialization -

		// these methods are used by the design-time code serializer (an ECMA linker can get rid of them)

		private bool ShouldSerializeRows()
		{
			// A null collection and an empty collection are both treated as "nothing to save".
			return fRowCollection != null && fRowCollection.Count > 0;
		}

		private bool ShouldSerializeDefaultRow()
		{
			return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(fDefaultRow);
		}

		private bool ShouldSerializeDefaultCol()
		{
			return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(DefaultCol);
		}

		private bool ShouldSerializeHScrollBar()
		{
			return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(HScrollBar);
		}

		private bool ShouldSerializeVScrollBar()
		{
			return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(VScrollBar);
		}

		private bool ShouldSerializeHeader()
		{
			return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(Header);
		}

		private bool ShouldSerializeScrollBarSettings()
		{
			return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(ScrollBarSettings);
		}

		private bool ShouldSerializeCellCtrlBackColor()
		{
			return CellCtrlBackColor != iGControlPaintStyle.cDefaultBackColor;
		}

		private bool ShouldSerializeCellCtrlForeColor()
		{
			return CellCtrlForeColor != iGControlPaintStyle.cDefaultForeColor;
		}

		private bool ShouldSerializeRowTextStartColNear()
		{
			// The default value is FrozenColCount, so row text starts right after the frozen
			// columns unless it was set otherwise.
			return RowTextStartColNear != FrozenColCount;
		}

		private bool ShouldSerializeRowTextCol()
		{
			return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(fRowTextColObject);
		}

		private bool ShouldSerializeGroupBox()
		{
			return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(GroupBox);
		}

		private bool ShouldSerializeDefaultAutoGroupRow()
		{
			return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(DefaultAutoGroupRow);
		}

		internal bool ShouldSerializeGroupRowLevelStyles()
		{
			// The default state is exactly one level style equal to the default group row style.
			// Any other count, including zero, is saved.
			if (GroupRowLevelStyles.Length != 1)
				return true;

			if (!GroupRowLevelStyles[0].EqualsTo(iGInternalInfrastructure.GetDefaultGroupRowStyle()))
				return true;

			return false;
		}

		private bool ShouldSerializeGridLines()
		{
			return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(GridLines);
		}

		private bool ShouldSerializeUIStrings()
		{
			return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize(UIStrings);
		}

		private bool ShouldSerializeTreeCol()
		{
			// -1 means no tree column is set. The tree button then goes to the first visible
			// column.
			return fTreeColIndex != -1;
		}

		/// <summary>
		/// Starts a transaction if the designer is being used and raises the OnComponentChanging event for the specified property name. All properties that are changing style values should have a transaction blocking to improve or enable serialization and Undo capability for the Designer.
		/// </summary>
		/// <param name="propName">The name of the property that is currently changing.</param>
		/// <param name="rootPropName">The name of the root property that is currently changing. This is used when properties are changing internal style objects.  For example:  root property "Header" with style property "BackColor".</param>
		/// <returns>Null if transitions were cancelled (designer only), otherwise a DesignerTransaction is returned if the designer is being used, null otherwise.</returns>
		internal DesignerTransaction BeforeChangePropWithStyle(string propName, string rootPropName)
		{
			DesignerTransaction transitions = null;

			IDesignerHost dh = (IDesignerHost)GetService(typeof(IDesignerHost));

			try
			{
				// Outside the designer there is no IDesignerHost, so no transaction is created and
				// null is returned. Callers must accept null here.
				if (dh != null)
					transitions = dh.CreateTransaction("Change " + Name + "." + propName);
			}
			catch (CheckoutException ce)
			{
				// Comparing by reference against CheckoutException.Canceled singles out a
				// user-cancelled checkout. In that case null is returned, so the caller gets no
				// transaction to commit.
				if (ce == CheckoutException.Canceled)
					return null;
				throw ce;
			}

			IComponentChangeService cs = (IComponentChangeService)GetService(typeof(IComponentChangeService));

			// The change notification is raised for the root property (for example "Header"), not
			// the nested style property. That way the designer serializes and undoes the whole
			// root object.
			PropertyDescriptor pd = TypeDescriptor.GetProperties(this)[rootPropName];

			if (cs != null)
			{
				try
				{
					cs.OnComponentChanging(this, pd);
				}
				catch (CheckoutException ce)
				{
					// If the user cancels the change notification, null is returned as well. Any
					// transaction already created above is not committed here.
					if (ce == CheckoutException.Canceled)
						return null;
					throw ce;
				}
			}

			return transitions;
		}


		/// <summary>
		/// Raises the OnComponentChanged event for the changed property, clears non-used design time styles and then commits the transaction.
		/// </summary>
		/// <param name="rootPropName">The name of the root property that is currently changing. This is used when properties are changing internal style objects.  For example:  root property "Header" with style property "BackColor".</param>
		/// <param name="transaction">The DesignerTransaction.</param>
		internal void AfterChangePropWithStyle(string rootPropName, DesignerTransaction transaction)
		{
			IReferenceService irs = (IReferenceService)GetService(typeof(IReferenceService));
			// Unused design-time styles are cleared before OnComponentChanged is raised, so the
			// serializer sees the cleaned-up state.
			iGInternalInfrastructure.ClearNonUsedDesignCellStyles(irs);
			iGInternalInfrastructure.ClearNonUsedDesignColHdrStyles(irs);

			// to support Undo, just change the any property and this system will be notified
			IComponentChangeService cs = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			PropertyDescriptor pd = TypeDescriptor.GetProperties(this)[rootPropName];
			// Passing null old and new values still makes the change service record the change for
			// Undo.
			if (cs != null)
				cs.OnComponentChanged(this, pd, null, null);

			// The transaction may be null, either outside the designer or after a cancelled
			// checkout.
			if (transaction != null)
				transaction.Commit();
		}

		#region - Designer 'ResetProperty' handling -

		// these methods are used by the designer (an ECMA linker can get rid of them)

		/// <summary>
		/// Resets the BackColor property to its default value.
		/// </summary>
		public override void ResetBackColor()
		{
			BackColor = cDefaultBackColor;
		}

		/// <summary>
		/// Resets the ForeColor property to its default value.
		/// </summary>
		public override void ResetForeColor()
		{
			ForeColor = cDefaultForeColor;
		}

		private void ResetCurCellBackColor()
		{
			CurCellBackColor = cDefaultCurCellBackColor;
		}

		private void ResetBackColorEvenRows()
		{
			BackColorEvenRows = cDefaultBackColorEvenRows;
		}

		private void ResetBackColorOddRows()
		{
			BackColorOddRows = cDefaultBackColorOddRows;
		}

		private void ResetBorderColor()
		{
			BorderColor = cDefaultBorderColor;
		}

		private void ResetCellCtrlBackColor()
		{
			CellCtrlBackColor = iGControlPaintStyle.cDefaultBackColor;
		}

		private void ResetCellCtrlForeColor()
		{
			CellCtrlForeColor = iGControlPaintStyle.cDefaultForeColor;
		}

		private void ResetForeColorDisabled()
		{
			fForeColorDisabled = cDefaultForeColorDisabled;
		}

		private void ResetCols()
		{
			// Clearing columns is wrapped in a designer transaction so the designer can undo it as
			// a single step.
			DesignerTransaction transitions = BeforeChangePropWithStyle("Cols", "Cols");
			try
			{
				Cols.Clear();
			}
			finally
			{
				AfterChangePropWithStyle("Cols", transitions);
			}
		}

		private void ResetDefaultCol()
		{
			DesignerTransaction transitions = BeforeChangePropWithStyle("DefaultCol", "DefaultCol");
			try
			{
				// In design mode a design-time pattern type is created. At run time the plain
				// pattern is used.
				if (DesignMode)
					fDefaultCol = new iGDesignTimeDefaultColPattern(this);
				else
					fDefaultCol = new iGColPattern(this);
			}
			finally
			{
				AfterChangePropWithStyle("DefaultCol", transitions);
			}
		}

		private void ResetDefaultRow()
		{
			DesignerTransaction transitions = BeforeChangePropWithStyle("DefaultRow", "DefaultRow");
			try
			{
				if (DesignMode)
					fDefaultRow = new iGDesignTimeDefaultRowPattern(this);
				else
					fDefaultRow = new iGRowPattern();
			}
			finally
			{
				AfterChangePropWithStyle("DefaultRow", transitions);
			}
		}

		private void ResetRows()
		{
			DesignerTransaction transitions = BeforeChangePropWithStyle("Rows", "Rows");
			try
			{
				Rows.Clear();
			}
			finally
			{
				AfterChangePropWithStyle("Rows", transitions);
			}
		}

		private void ResetFrozenArea()
		{
			FrozenArea.ColCount = 0;
			// The default line styles are cloned so the frozen area does not hold the shared
			// default instance.
			FrozenArea.ColsEdge = iGGridLines.cDefaultFrColsSeparatingLineStyle.Clone();
			FrozenArea.RowCount = 0;
			FrozenArea.RowsEdge = iGGridLines.cDefaultFrRowsSeparatingLineStyle.Clone();
			FrozenArea.SortFrozenRows = false;
		}

		private void ResetHeader()
		{
			Header.Appearance = iGControlPaintAppearance.Style3D;
			Header.BackColor = Color.Empty;
			Header.SolidSortIconColor = Color.Empty;
			Header.DrawSystem = true;
			Header.Font = null;
			Header.ForeColor = Color.Empty;
			Header.Height = cDefaultLevelIndent;
			Header.HGridLinesStyle = iGHeader.cDefaultGridLinesStyle;
			Header.HotTrackFlags = iGHdrHotTrackFlags.Text;
			Header.HotTrackForeColor = iGHeader.cDefaultHotTrackForeColor;
			Header.HotTrackIconDegree = -5;
			Header.ImageList = null;
			Header.SeparatingLine = iGHeader.cDefaultSeparatingLine;
			Header.UseXPStyles = true;
			Header.VGridLinesStyle = iGHeader.cDefaultGridLinesStyle;
			Header.Visible = true;
			Header.AutoHeightFlags = iGHdrAutoHeightFlags.OnAddCol | iGHdrAutoHeightFlags.OnContentsChange | iGHdrAutoHeightFlags.OnThemeChange;
		}

		private void ResetHScrollBar()
		{
			HScrollBar.CustomButtons.Clear();
			HScrollBar.Enabled = true;
			HScrollBar.SmallChange = 10;
			HScrollBar.Visibility = iGScrollBarVisibility.OnDemand;
		}

        private void ResetVScrollBar()
        {
            VScrollBar.CustomButtons.Clear();
            VScrollBar.Enabled = true;
			VScrollBar.SmallChange = cDefaultVScrollSmallChange;
            VScrollBar.Visibility = iGScrollBarVisibility.OnDemand;
        }

        private void ResetScrollBarSettings()
        {
            this.ScrollBarSettings.Appearance = iGControlPaintAppearance.Style3D;
            this.ScrollBarSettings.BackColor = iGControlPaintStyle.cDefaultBackColor;
            this.ScrollBarSettings.ForeColor = iGControlPaintStyle.cDefaultForeColor;
            this.ScrollBarSettings.ImageList = null;
            this.ScrollBarSettings.Opacity = 1d;
            this.ScrollBarSettings.UseXPStyles = true;
        }

		private void ResetCurCellForeColor()
		{
			CurCellForeColor = cDefaultCurCellForeColor;
		}

		private void ResetRowTextCol()
		{
			DesignerTransaction transitions = BeforeChangePropWithStyle("RowTextCol", "RowTextCol");
			try
			{
				RowTextCol.Pattern = new iGColPattern();
			}
			finally
			{
				AfterChangePropWithStyle("RowTextCol", transitions);
			}
		}

		private void ResetGroupBox()
		{
			GroupBox.Visible = false;
			GroupBox.HintBackColor = iGGroupBox.cDefaultHintBackColor;
			GroupBox.HintForeColor = iGGroupBox.cDefaultHintForeColor;
			GroupBox.BackColor = iGGroupBox.cDefaultBackColor;
			GroupBox.ColHdrBorderColor = iGGroupBox.cDefaultColHdrBorderColor;
		}

		private void ResetDefaultAutoGroupRow()
		{
			DefaultAutoGroupRow.Height = 17;
			DefaultAutoGroupRow.Expanded = true;
			DefaultAutoGroupRow.TreeButton = iGTreeButtonState.Visible;
		}

		private void ResetGroupRowLevelStyles()
		{
			DesignerTransaction transitions = BeforeChangePropWithStyle("GroupRowLevelStyles", "GroupRowLevelStyles");
			try
			{
				// The default is cloned so that later edits to level 0 do not change the shared
				// default group row style.
				GroupRowLevelStyles = new iGCellStyle[] {iGInternalInfrastructure.GetDefaultGroupRowStyle().Clone()};
			}
			finally
			{
				AfterChangePropWithStyle("GroupRowLevelStyles", transitions);
			}
		}

		private void ResetGridLines()
		{
			iGInternalInfrastructure.iGSerializeManager.Reset(GridLines);
		}

		private void ResetUIStrings()
		{
			iGInternalInfrastructure.iGSerializeManager.Reset(UIStrings);
		}
		
		private void ResetTreeCol()
		{
			fTreeColIndex = -1;
			// The repaint only happens while redrawing is enabled.
			if (fRedraw)
				Invalidate();
		}

		#endregion
		#endregion

		#region - Internal Functions -

		/// <summary>
		/// Indicates whether a cell's tree button is hit by a point.
		/// </summary>
		/// <param name="x">The x-coordinate of the point.</param>
		/// <param name="y">The y-coordinate of the point.</param>
		/// <param name="rowIndex">The cell's row index.</param>
		/// <param name="colOrder">The cell's column order.</param>
		/// <param name="rowDataType">The value of the cell's row type.</param>
		/// <param name="rowDataLevel">The cell's row level.</param>
		/// <param name="cellX">The x-coordinate of the cell.</param>
		/// <param name="cellY">The y-coordinate of the cell.</param>
		/// <param name="cellWidth">The cell's width.</param>
		/// <param name="cellHeight">The cell's height.</param>
		private bool IsPointOverTreeButton(int x, int y, int rowIndex, int colOrder, iGRowType rowDataType, int rowDataLevel, int cellX, int cellY, int cellWidth, int cellHeight)
		{
			// For normal rows, the button sits in the tree column if one is set, otherwise in the
			// first visible column. Group rows always count as having a tree button in the tested
			// cell.
			bool rowHasTreeButton;
			
			if(rowDataType == iGRowType.Normal)
			{
				if(IsTreeColSpecified())
					rowHasTreeButton = IsTreeCol(GetColIndex(colOrder));
				else
					rowHasTreeButton = (GetFirstVisibleColOrder() == colOrder);
			}
			else
				rowHasTreeButton = true;

			if(!rowHasTreeButton)
				return false;
			
			bool rightToLeft = (RightToLeft == RightToLeft.Yes);
			
			int cellsX, cellsWidth;
			
			bool isAnyGroupRow = ( (rowDataType == iGRowType.AutoGroupRow) || (rowDataType == iGRowType.ManualGroupRow) );
			
			// Non-scrollable group row content is laid out against the cells area, not the cell
			// bounds passed in. It starts after one level indent per row level.
			if(isAnyGroupRow && !IsGroupRowContentScrollable())
			{
				Rectangle cellsArea = GetCellsAreaBounds(rightToLeft);
				
				// The width is clipped to the visible cells area. For example, with a visible
				// width of 300, a cells area of 250, level 2 and an indent of 16, the result is
				// 250 - 32 = 218.
				cellsWidth = Math.Min(fVisibleColsWidthPlusGroupObjectLevelArea, cellsArea.Width) - rowDataLevel * fLevelIndent;

				if(rightToLeft)
					cellsX = cellsArea.Right - rowDataLevel * fLevelIndent - cellsWidth;
				else
					cellsX = cellsArea.X + rowDataLevel * fLevelIndent;
			}
			else
			{
				cellsX = cellX;
				cellsWidth = cellWidth;
			}

			int cellsY = cellY;

			int cellsHeight = cellHeight;
			
			iGDisposition cellDisposition = GetColDisposition(colOrder);

			bool belowRowText = cellDisposition == iGDisposition.AboveRowText;

			
			// grid lines must be subtracted
			
			int vGridLinewidth = GetVGridLineWidth(colOrder, cellDisposition, !(rowDataType == iGRowType.Normal));
			// The vertical grid line is removed from the width. In right-to-left layout it lies on
			// the left side, so x moves right by the same amount.
			cellsWidth -= vGridLinewidth;
			
			if(rightToLeft)
				cellsX += vGridLinewidth;

			// The horizontal grid line is only taken off the height, because it is at the bottom
			// and y does not change.
			int hGridLinewidth = GetHGridLineWidth(rowIndex, belowRowText, !(rowDataType == iGRowType.Normal));
			cellsHeight -= hGridLinewidth;
			
			return(GetTreeButtonBounds(cellsX, cellsY, cellsWidth, cellsHeight, rightToLeft).Contains(x, y));
		}

		/// <summary>
		/// Returns a cell tree button's bounds.
		/// </summary>
		/// <param name="cellXWithoutGridLines">The x-coordinate of the cell's position without grid lines.</param>
		/// <param name="cellYWithoutGridLines">The y-coordinate of the cell's position without grid lines.</param>
		/// <param name="cellWidthWithoutGridLines">The cell's width without grid lines.</param>
		/// <param name="cellHeightWithoutGridLines">The cell's height without grid lines.</param>
		/// <param name="rightToLeft"><b>true</b> if the control's RightToLeft layout mode setting is RightToLeft.Yes, otherwise <b>false</b>.</param>
		private Rectangle GetTreeButtonBounds(int cellXWithoutGridLines, int cellYWithoutGridLines, int cellWidthWithoutGridLines, int cellHeightWithoutGridLines, bool rightToLeft)
		{
			Size fullSize = GetTreeButtonFullSize();
			
			int w, x;
			GetTreeButtonXCoordinates(fullSize.Width, cellXWithoutGridLines, cellWidthWithoutGridLines, rightToLeft, out x, out w);
			
			int h, y;
			GetTreeButtonYCoordinates(fullSize.Height, cellYWithoutGridLines, cellHeightWithoutGridLines, out y, out h);		

			return new Rectangle(x, y, w, h);
		}
		
		private void GetTreeButtonXCoordinates(int buttonFullWidth, int cellXWithoutGridLines, int cellWidthWithoutGridLines, bool rightToLeft,
			out int x, out int width)
		{
			// The button is inset 3 pixels and never wider than the cell remainder. In a cell
			// narrower than 3 pixels the width goes negative, and the hit test then fails.
			width = Math.Min(cellWidthWithoutGridLines - 3, buttonFullWidth);
			
			x = cellXWithoutGridLines + 3;
			
			// This mirrors the left-to-right position inside the cell. For example, with cellX
			// 100, cell width 50 and button width 9, left-to-right gives x = 103. Right-to-left
			// gives 200 - 103 + 50 - 9 = 138, leaving the same 3-pixel gap on the right.
			if(rightToLeft)
				x = 2 * cellXWithoutGridLines - x + cellWidthWithoutGridLines - width;
		}
		
		private void GetTreeButtonYCoordinates(int buttonFullHeight, int cellYWithoutGridLines, int cellHeightWithoutGridLines, out int y, out int height)
		{
			height = Math.Min(cellHeightWithoutGridLines, buttonFullHeight);
			// The button is centred vertically, and integer division rounds the top gap down. For
			// example, a cell height of 20 with a button height of 9 gives y = cellY + 5.
			y = cellYWithoutGridLines + (cellHeightWithoutGridLines - height)/2;

			DoAdjustTreeButtonLocation(ref y, height, cellYWithoutGridLines, cellHeightWithoutGridLines);
		}

		/// <summary>
		/// Returns a cell's text area bounds excluding the tree button, checkbox and image.
		/// </summary>
		/// <param name="rowIndex">The cell's row index.</param>
		/// <param name="colIndex">The cell's column index.</param>
		internal Rectangle GetCellTextAreaBounds(int rowIndex, int colIndex)
		{
			return this.GetCellImageAndTextAreaBounds(rowIndex, colIndex, true);
		}

		private Rectangle GetCellCheckBoxAreaBounds(int rowIndex, int colIndex)
		{
			return this.GetCellImageAndTextAreaBounds(rowIndex, colIndex, false);
		}

		private Rectangle GetCellImageAndTextAreaBounds(int rowIndex, int colIndex, bool excludeImageArea)
		{
			CheckCellIndex(rowIndex, colIndex);

			bool isRightToLeft = (RightToLeft == RightToLeft.Yes);

			int colOrder = GetColOrder(colIndex);

			bool isFVisibleIncGrouping;
			// isFVisibleIncGrouping reports whether this is the first visible column. That decides
			// if the tree button area is taken out when no tree column is set.
			Rectangle cellBounds = GetCellBounds(rowIndex, colOrder, false, out isFVisibleIncGrouping);
			int cellX = cellBounds.X;
			int cellY = cellBounds.Y;
			int cellWidth = cellBounds.Width;
			int cellHeight = cellBounds.Height;
			
			iGRowData rowData = GetRowData(rowIndex);
			iGCellData cellData = GetCellDataInternal(rowIndex, colIndex);
			iGColData colData = GetColData(colIndex);

			iGCellStyle cellStyle = cellData.Style;
			iGCellDrawType cellDrawType = GetCellDrawType(cellStyle, rowData.CellStyle, colData.CellStyle);
			iGCellDrawTypeFlags cellDrawTypeFlags = GetCellDrawTypeFlags(cellStyle, rowData.CellStyle, colData.CellStyle);
			iGCellDrawFlags cellDrawFlags = GetCellDrawFlags(cellStyle, rowData.CellStyle, colData.CellStyle);
			iGCustomDrawFlags cellCustomDrawFlags = GetCellCustomDrawFlags(cellStyle, rowData.CellStyle, colData.CellStyle);
			IiGDropDownControl cellDropDownControl = GetCellDropDownControl(rowIndex, colIndex, false, cellStyle, rowData.CellStyle, colData.CellStyle, false);

			// The order matters. The tree button comes out first, then grid lines, then group
			// clipping, then the ellipsis and combo buttons, and the text indent comes last. Each
			// step works on the bounds left by the one before.
			ExcludeTreeButtonFromCellBounds(rowData.TreeButton, isFVisibleIncGrouping, colIndex, isRightToLeft, ref cellX, ref cellY, ref cellWidth, ref cellHeight);
			ExcludeGridLinesFromCellBounds(rowIndex, colOrder, ref cellX, ref cellY, ref cellWidth, ref cellHeight, isRightToLeft);

			int byIndentRTL;
			iGIndent cellTextIndent;
			Size imageSize;
			bool drawImage;
			int imageIndex;
			ImageList images;

			// Auto group rows always, and manual group rows when not scrollable, are clipped to
			// the cells area so that their text never extends outside it.
			if((rowData.Type == iGRowType.AutoGroupRow) || ((rowData.Type == iGRowType.ManualGroupRow) && !IsGroupRowContentScrollable()))
			{
			    if(isRightToLeft) 
				{
				    Rectangle cellsArea = GetCellsAreaBounds();
					// In right-to-left layout, the part of the cell left of the cells area is cut
					// off. The cut is capped at the cell width, so the width stays at 0 or more.
					byIndentRTL = cellsArea.Left - cellX;

					if(byIndentRTL > 0)
					{
					    if(byIndentRTL > cellWidth)
							byIndentRTL = cellWidth;
					    
					    cellX += byIndentRTL;
						cellWidth -= byIndentRTL;
                    }
                }
				else
				{
				    // In left-to-right layout, whatever runs past the right edge of the cells area
				    // is cut off. If the whole cell is past that edge, the width becomes 0.
				    byIndentRTL = cellX + cellWidth - GetCellsAreaBounds().Right;

					if(byIndentRTL > 0)
					{
					    if(byIndentRTL > cellWidth)
							cellWidth = 0;
					    else
							cellWidth -= byIndentRTL;
				    }
				}
			}
			
			ExcludeEllipsisButtonFromCellBounds(cellDrawTypeFlags, isRightToLeft, ref cellX, ref cellY, ref cellWidth, ref cellHeight);
			ExcludeComboButtonFromCellBounds(cellDrawType, cellDrawTypeFlags, cellDropDownControl, isRightToLeft, ref cellX, ref cellY, ref cellWidth, ref cellHeight);
			
			iGIndent cellContentIndent = GetCellContentIndent(cellStyle, rowData.CellStyle, colData.CellStyle);

			if(excludeImageArea)
			{
			    // Check cells never reserve image space here.
			    if(cellDrawType != iGCellDrawType.Check)
				{
					GetCellImageParamsInternal(rowIndex, colIndex, false, cellData.Value, cellData.AuxValue, cellData.ImageIndex, cellStyle, rowData.CellStyle, colData.CellStyle, cellDrawType, cellDrawTypeFlags, cellDrawFlags, cellDropDownControl, out drawImage, out imageIndex, out images);
					// An image only takes space when its index is valid for the image list. An
					// out-of-range index behaves like having no image.
					if(drawImage && (images != null) && (imageIndex >= 0) && (imageIndex < images.Images.Count))
					{
						imageSize = images.ImageSize;
					}
					else
						imageSize = Size.Empty;
				}
				else
					imageSize = Size.Empty;
				
				
				iGIndent textInd = GetCellTextIndent_NoRightToLeft(cellStyle, rowData.CellStyle, colData.CellStyle, imageSize, cellContentIndent, GetCellImageAlign(cellStyle, rowData.CellStyle, colData.CellStyle));

				cellTextIndent = textInd;
			}
			else
			{
			    cellTextIndent = cellContentIndent;
			}

			// The indent is computed without regard to direction and then mirrored, so the left
			// and right parts swap in right-to-left layout.
			if(isRightToLeft) 
                cellTextIndent = iGAligner.RtlTranslateIndent(cellTextIndent);

            cellX += cellTextIndent.fLeft;
            cellWidth -= (cellTextIndent.fLeft + cellTextIndent.fRight);
            cellY += cellTextIndent.fTop;
            cellHeight -= (cellTextIndent.fTop + cellTextIndent.fBottom);

			return new Rectangle(cellX, cellY, cellWidth, cellHeight);
		}

		private void ExcludeTreeButtonFromCellBounds(iGTreeButtonState rowDataTreeButton, bool isFirstVisibleCol, int colIndex, bool rightToLeft,
			ref int x, ref int y, ref int width, ref int height)
		{
			bool colHasTreeButton;
			
			if(IsTreeColSpecified())
				colHasTreeButton = IsTreeCol(colIndex);
			else
				colHasTreeButton = isFirstVisibleCol;
			
			// Only the Visible flag of the row's tree button state counts. Any other state bits
			// are ignored.
			bool rowHasTreeButton = ((rowDataTreeButton & iGTreeButtonState.Visible) > 0);
			
			if(rowHasTreeButton)
			{
				if(colHasTreeButton)
				{
					int treeButtonAreaWidth = GetTreeButtonAreaWidth();

					// In right-to-left layout the tree button is at the right end of the cell, so
					// only the width shrinks. In left-to-right layout the text starts after it.
					if(!rightToLeft)
						x = x + treeButtonAreaWidth;

					width = width - treeButtonAreaWidth;
				}
			}
		}
		
		private void ExcludeEllipsisButtonFromCellBounds(iGCellDrawTypeFlags cellDrawTypeFlags, bool rightToLeft,
			ref int x, ref int y, ref int width, ref int height)
		{
			if((cellDrawTypeFlags & iGCellDrawTypeFlags.HasEllipsisButton) != 0)
			{
				int ellipsisButtonWidth = GetComboSize(width, height).Width + cComboIndent;
				
				// The ellipsis button sits on the left in right-to-left layout, so x moves past
				// it. In left-to-right layout it is at the right end and only the width shrinks.
				if(rightToLeft)
					x = x + ellipsisButtonWidth;

				width = width - ellipsisButtonWidth;
			}
		}

		private void ExcludeComboButtonFromCellBounds(iGCellDrawType cellDrawType, iGCellDrawTypeFlags cellDrawTypeFlags, IiGDropDownControl cellDropDownControl, bool rightToLeft,
			ref int x, ref int y, ref int width, ref int height)
		{
			if(ShouldDrawComboButton(cellDrawType, cellDrawTypeFlags, cellDropDownControl))
			{
				int comboButtonWidth = GetComboSize(width, height).Width + cComboIndent;
				
				// The combo button follows the same rule as the ellipsis button: it is on the left
				// in right-to-left layout and on the right otherwise.
				if(rightToLeft)
					x = x + comboButtonWidth;

				width = width - comboButtonWidth;
			}
		}

		internal void ExcludeGridLinesFromCellBounds(int rowIndex, int colOrder, ref int x, ref int y, ref int width, ref int height, bool rightToLeft)
		{
			iGDisposition cellDisposition = GetColDisposition(colOrder, IsRowTextVisible());
			bool belowRowText = cellDisposition == iGDisposition.AboveRowText;
			iGRowType rowType = GetRowDataInternal(rowIndex).Type;
			bool isGroupRow = (rowType == iGRowType.AutoGroupRow) || (rowType == iGRowType.ManualGroupRow);
			
			int vGridLinewidth = GetVGridLineWidth(colOrder, cellDisposition, isGroupRow);
			int hGridLinewidth = GetHGridLineWidth(rowIndex, belowRowText, isGroupRow);
			
			// In right-to-left layout the vertical grid line is on the left edge of the cell.
			if(rightToLeft)
				x = x + vGridLinewidth;
			
			width = width - vGridLinewidth;
			height = height - hGridLinewidth;
		}

		/// <summary>
		/// Returns the x, width, position of a wanted column order.
		/// </summary>
		/// <param name="colOrder">The col order.</param>
		/// <param name="firstColIncludesGroupObjectLevelsIndents">Indicates whether the first visible column will have its x, width position including the group object level indents.</param>
		internal int ColToX(int colOrder, bool firstColIncludesGroupObjectLevelsIndents, out bool isFirstVisibleCol)
		{
			return this.ColToX(colOrder, (RightToLeft == RightToLeft.Yes), firstColIncludesGroupObjectLevelsIndents, out isFirstVisibleCol);
		}

		/// <summary>
		/// Returns the x-position of a wanted column order.
		/// </summary>
		/// <param name="colOrder">The col order.</param>
		/// <param name="rightToLeft"><b>true</b> to return the x-position in the right to left case, <b>false</b> not to.</param>
		/// <param name="firstColIncludesGroupObjectLevelsIndents">Indicates whether the x-position of the first visible column includes the group object level indents.</param>
		private int ColToX(int colOrder, bool rightToLeft, bool firstColIncludesGroupObjectLevelsIndents, out bool isFirstVisible)
		{
			CheckColIndex(colOrder);
			
			int cx = GetFirstColX(rightToLeft);
			
			// The group object indent is added once: either up front, or inside the loop at the
			// first visible column, depending on firstColIncludesGroupObjectLevelsIndents.
			int indentWidth = GetGroupObjectExtraColWidth();
			
			if(!firstColIncludesGroupObjectLevelsIndents)
			{
				if(rightToLeft)
					cx -= indentWidth;
				else
					cx += indentWidth;
			}
			
			int colIndex = fColsMap[colOrder];
			iGColData co = fColDatas[colIndex];

			int j = 0;
			
			iGDisposition disposition = GetColDisposition(colOrder, IsRowTextVisible());
			
			// For a row-text column, the loop stops at the start of the row-text span. In
			// right-to-left layout it stops at the end of the span, because the x is then the left
			// edge of that last column.
			if(disposition == iGDisposition.RowText)
			{
				if(rightToLeft)
					colOrder = GetRowTextEndColOrder();
				else
					colOrder = fRowTextStartColNear;
			}

			isFirstVisible = true;
			
			bool visible = true;
			bool visitedRowText = false;

			for (; j < fColCount; j++)
			{
				// Frozen columns do not scroll. The scroll offset is applied once, at the first
				// non-frozen column.
				if(j == fFrozenColCount)
					cx = GetScrolledX(cx, rightToLeft);
				

				colIndex = fColsMap[j];

				co = fColDatas[colIndex];

				if(IsColVisible(co.Visible, co.ShowWhenGrouped, colIndex))
				{
					if(rightToLeft)
					{
						// Right-to-left layout walks leftward and subtracts the width before
						// checking for the target, so cx ends up at the column's left edge.
						// Left-to-right layout checks first, so cx is the left edge without its
						// own width.
						cx -= co.Width;
						
						if(firstColIncludesGroupObjectLevelsIndents)
						{
							if(isFirstVisible)
								cx -= indentWidth;
						}

						if(j == colOrder)
							break;
					}
					else
					{
						if(j == colOrder)
						{
							break;
						}
						
						if(firstColIncludesGroupObjectLevelsIndents)
						{
							if(isFirstVisible)
								cx += indentWidth;
						}

						cx += co.Width;
					}

					if(!visitedRowText && disposition == iGDisposition.RowText)
					{
						if(!rightToLeft)
							visible = false;
						else
							visible = (j >= fRowTextStartColNear);

						visitedRowText = true;
					}
				
					isFirstVisible = false;
				}
				else
				{
					// Reaching a hidden target column stops the walk with cx at the position it
					// would start at, and isFirstVisible set to false.
					if(j == colOrder)
					{
						isFirstVisible = false;
						break;
					}
				}
			}
			
			if(disposition == iGDisposition.RowText)
				isFirstVisible = visible;

			return cx;
		}

		/// <summary>
		/// Returns the column-index, x and width of the column that contains the specified x position with level indents excluded if the row is a Group Row and excluding the last offset.
		/// </summary>
		/// <param name="x">The x position.</param>
		/// <param name="colIndex">The column index.</param>
		/// <param name="colX">The column x position.</param>
		/// <param name="colWidth">The column width.</param>
		internal bool GetColFromX(int x, out int colIndex, out int colX, out int colWidth)
		{
			int colOrder;
			
			bool ret = GetColFromXInternal(x, GetGroupObjectColCount(), false, out colOrder, out colX, out colWidth);

			// On a miss, colOrder is 0, so colIndex is also returned as 0 together with false.
			if(ret)
				colIndex = fColsMap[colOrder];
			else
				colIndex = colOrder;
			
			return ret;
		}

		private bool GetColFromXInternal(int x, int rowDataLevel, bool includeLevelIndents, out int colOrder, out int colX, out int colWidth)
		{
			bool isLastVisibleCol;
			return this.GetColFromXInternal(x, rowDataLevel, includeLevelIndents, out colOrder, out colX, out colWidth, 0, (RightToLeft == RightToLeft.Yes), out isLastVisibleCol);
		}

		private bool GetColFromXInternal(int x, int rowDataLevel, bool includeLevelIndents, out int colOrder, out int colX, out int colWidth, int lastOffset, bool rightToLeft, out bool isLastVisibleCol)
		{
			// Right-to-left layout is handled by mirroring x and running the left-to-right walk.
			// For example, with Width 200, x = 0 becomes 199.
			if(rightToLeft)
				x = Width - x - 1;
			
			isLastVisibleCol = false;

			iGColData colData;
			int sumOfColWiths;

			int borderSize = GetBorderSize();
			int rowHeaderWidth = fRowHeader.GetWidth();
			
			sumOfColWiths = borderSize + rowHeaderWidth;
			
			int visibleColsIndex = 0;
			
			for(int i = 0; i < fColCount; i++)
			{
				// The scroll offset is applied at the first non-frozen column, as in ColToX.
				if(i == fFrozenColCount)
					sumOfColWiths = GetScrolledX(sumOfColWiths, false);
				
				int colIndex = fColsMap[i];

				colData = fColDatas[colIndex];
				
				if(IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
				{
				    bool isTreeCol;

					if(IsTreeColSpecified())
						isTreeCol = IsTreeCol(colIndex);
					else
						isTreeCol = (visibleColsIndex == 0);
					
					// When level indents are excluded, the tree column's start moves right by the
					// row's level indent before the hit test. A point inside that indent then ends
					// the walk with no column found.
					if(isTreeCol && !includeLevelIndents)
						sumOfColWiths += (rowDataLevel * fLevelIndent);

				    if(x < sumOfColWiths)
				    {
						break;
				    }
				    else
				    {
						visibleColsIndex++;

					    int currentColWidth = colData.Width;
					    
					    if(isTreeCol)
						{
							int rowDataLevelGroupObject = GetGroupObjectColCount();

							// With indents included, the tree column grows by the group object
							// levels. Otherwise it loses the indent of the row's extra levels
							// beyond those.
							if(includeLevelIndents)
								currentColWidth += rowDataLevelGroupObject * fLevelIndent;
							else
								currentColWidth -= (rowDataLevel - rowDataLevelGroupObject) * fLevelIndent;
						}
						
						sumOfColWiths += currentColWidth;
						
						// lastOffset extends only the last visible column's hit area. colX is then
						// moved back so that the returned x does not include it.
						if(visibleColsIndex == fVisibleColCount)
							sumOfColWiths += lastOffset;
						
					    if(sumOfColWiths > x)
					    {
							colX = sumOfColWiths - currentColWidth;

							if(visibleColsIndex == fVisibleColCount)
							{
								isLastVisibleCol = true;
								colX = colX - lastOffset;
							}
							
							// This maps the found column back into right-to-left client
							// coordinates. For example, with Width 200, colX 10 and a width of 50,
							// the result is 140.
							if(rightToLeft) 
								colX = Width - colX - currentColWidth;

							colOrder = i;
							colWidth = currentColWidth;

						    return true;
					    }
				    }
				}
			}

			colOrder = colX = colWidth = 0;
		    
		    return false;
		}

		/// <summary>
		/// Returns the y position of a row, without level border and without header area.
		/// </summary>
		/// <param name="rowIndex">The index of the row.</param>
		internal int RowToY(int rowIndex)
		{
			return RowToY(rowIndex, this.GetHeaderWithGroupBoxAreaHeight(), GetBorderSize());
		}

		/// <summary>
		/// Returns the y position of a row, without level border and without header area.
		/// </summary>
		/// <param name="rowIndex">The index of the row.</param>
		/// <param name="headerSize">The size of the header.</param>
		/// <param name="borderSize">The size of the border.</param>
		private int RowToY(int rowIndex, int headerSize, int borderSize)
		{
			CheckRowIndex(rowIndex);

			iGRowData rowData;
			iGRowNavigator rowNavigator;

			int indexFirstVisibleOnScreen, orientation;
			int orientationAux = 0;
		
			int sumOfRowHeights = borderSize + headerSize;
		
		    // Rows at or after the first row on screen are counted forward from it. The sum starts
		    // below the frozen rows, minus the part of that row scrolled off the top.
		    if(rowIndex >= fFirstVisibleOnScreenRowIndex)
		    {
				sumOfRowHeights += fFrozenRowsHeight;

				if(fFirstVisibleOnScreenRowIndex != fFrozenRowCount)
					sumOfRowHeights -= fFirstVisibleOnScreenRowY;

		        indexFirstVisibleOnScreen = fFirstVisibleOnScreenRowIndex;
		        orientation = 1;
		    }
		    else 
		    {
			    // Rows before the first on-screen row are walked from whichever end is nearer:
			    // from row 0 for frozen rows or the first half, otherwise backward from the first
			    // on-screen row.
			    if(rowIndex < fFrozenRowCount || rowIndex <= fFirstVisibleOnScreenRowIndex / 2)
			    {
			        indexFirstVisibleOnScreen = 0;
			        orientation = 1;
			    }
			    else
			    {
				    if(fFirstVisibleOnScreenRowIndex != fFrozenRowCount)
						sumOfRowHeights -= fFirstVisibleOnScreenRowY;
					sumOfRowHeights += fFrozenRowsHeight;

			        indexFirstVisibleOnScreen = fFirstVisibleOnScreenRowIndex;
			        orientation = -1;
			        // When walking backward, orientationAux -1 makes each step subtract the height
			        // of the row just above the current index.
			        orientationAux = -1;
			    }
		    }

            for (; ; )
            {
                // Crossing from the frozen rows into the scrollable rows applies the scroll
                // offset. Off-screen rows take it from the scroll bar value. For later rows, the
                // walk jumps straight to the first on-screen row.
                if (indexFirstVisibleOnScreen == fFrozenRowCount)
                {
                    if (rowIndex < fFirstVisibleOnScreenRowIndex)
                    {
                        if (IsScrollableVert())
                            sumOfRowHeights -= fVScrollBar.Value;
                    }
                    else
                    {
                        sumOfRowHeights -= fFirstVisibleOnScreenRowY;
                        indexFirstVisibleOnScreen = fFirstVisibleOnScreenRowIndex;
                    }
                }


                // The loop relies on rowIndex being reachable from the start index in the chosen
                // direction; CheckRowIndex has already validated it.
                if (indexFirstVisibleOnScreen == rowIndex)
                    break;

                rowNavigator = fRowsMap[indexFirstVisibleOnScreen + orientationAux];

                rowData = fPages[rowNavigator.PageIndex].GetRowData(rowNavigator.RowIndex);

                // Hidden rows and rows under collapsed parents take up no height.
                if (IsRowVisible(rowData.Visible, rowData.ParentExpanded))
                    sumOfRowHeights += orientation * rowData.Height;

                indexFirstVisibleOnScreen += orientation;
            }
			
			return sumOfRowHeights;
		}
		
		/// <summary>
		/// Indicates whether the row that contains the specified y position, without level border and without header area.
		/// </summary>
		/// <param name="y">The y position.</param>
		/// <param name="rowIndex">The index of the row.</param>
		/// <param name="rowY">The row y position.</param>
		/// <param name="rowHeight">The row height.</param>
		internal bool GetRowFromY(int y, out int rowIndex, out int rowY, out int rowHeight)
		{
			return this.GetRowFromY(y, this.GetHeaderWithGroupBoxAreaHeight(), this.GetBorderSize(), out rowIndex, out rowY, out rowHeight);
		}

		/// <summary>
		/// Indicates whether the row that contains the specified y position, without level border and without header area.
		/// </summary>
		/// <param name="y">The y position.</param>
		/// <param name="headerSize">The size of the header.</param>
		/// <param name="borderSize">The size of the border.</param>
		/// <param name="rowIndex">The index of the row.</param>
		/// <param name="rowY">The row y position.</param>
		/// <param name="rowHeight">The row height.</param>
		private bool GetRowFromY(int y, int headerSize, int borderSize, out int rowIndex, out int rowY, out int rowHeight)
		{
			iGRowData rowData;
			iGRowNavigator rowNavigator;
			
			int sumOfRowHeights = borderSize + headerSize;

			// A y above the grid body, in the border, header or group box, never hits a row.
			if (y >= sumOfRowHeights)
			{
				for (int i = 0; i < fRowCount; i++)
				{
					if (i == fFrozenRowCount)
					{
						sumOfRowHeights -= fFirstVisibleOnScreenRowY;
						// After the frozen rows, the walk skips straight to the first row on
						// screen, because rows scrolled above it cannot be hit.
						i = fFirstVisibleOnScreenRowIndex;
					}

					rowNavigator = fRowsMap[i];

					rowData = fPages[rowNavigator.PageIndex].GetRowData(rowNavigator.RowIndex);

					if (IsRowVisible(rowData.Visible, rowData.ParentExpanded))
					{
						sumOfRowHeights += rowData.Height;

						if (sumOfRowHeights > y)
						{
							rowY = sumOfRowHeights - rowData.Height;

							rowIndex = i;

							rowHeight = rowData.Height;
						
							return true;
						}
					}
				}
			}

			// On a miss all outputs are 0, so callers must check the return value before using
			// them.
			rowIndex = rowY = rowHeight = 0;
			
			return false;
		}

		/// <summary>
		/// Returns the sum of the width of the columns between the first visible column in the rowtext area and the end col order.
		/// </summary>
		private int GetSumOfColWidthsAboveRowText()
		{
			int aux;
			return GetSumOfColWidthsAboveRowText(out aux);
		}

		/// <summary>
		/// Returns the sum of the width of the columns between the first visible column in the rowtext area and the end col order.
		/// </summary>
		/// <param name="firstVisibleAboveRowTextColOrder">The order of the first column in the rowtext area that is visible.</param>
		private int GetSumOfColWidthsAboveRowText(out int firstVisibleAboveRowTextColOrder)
		{
			// Int32.MinValue marks that no visible column was found in the row-text span. The sum
			// is then 0.
			firstVisibleAboveRowTextColOrder = Int32.MinValue;
			
			int sumWidth = 0;
			
			int endColOrder = GetRowTextEndColOrder();
			
			for(int colOrder = fRowTextStartColNear; colOrder <= endColOrder; colOrder++)
			{
				int colIndex = fColsMap[colOrder];
				iGColData colData = GetColData(colIndex);
				if(IsColVisible(colData.Visible, colData.ShowWhenGrouped, colIndex))
				{
					sumWidth += colData.Width;
					
					if(firstVisibleAboveRowTextColOrder == Int32.MinValue)
						firstVisibleAboveRowTextColOrder = colOrder;
				}
			}
		
			return sumWidth;
		}
		
		#endregion
	}
}
