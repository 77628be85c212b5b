using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	//
	//=====================================================
	//
	// Main iGrid control class.
	//
	//=====================================================
	//
	public partial class iGrid : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
	{
		#region Cell Drawing

		/// <summary>
		/// Paints one cell or column header. The steps run in this order: background, selection
		/// shading (for controls and images when the colour is opaque), tree lines and button,
		/// ellipsis and combo buttons, check box or image, semitransparent selection over the
		/// contents, text, sort info, and finally the focus rectangle. Later steps rely on cx and
		/// cw having been narrowed by the earlier ones.
		/// </summary>
		private void DoDrawCellContents(System.Drawing.Graphics g,
			int rowIndex, int colIndex, bool isHeader,
			IiGControlPaint controlPaint, int x, int y, int width, int height, int fillX, int fillWidth, int fillHeight, bool rightToLeft, bool fillBackground, object cellDataValue, object cellDataAuxValue, int cellDataImageIndex, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, bool isCurCell, bool drawWithCurCellColors, bool isCellSelected, bool isRowSelected, iGControlState cellState, iGControlState cellButtonState, bool isReadOnly, bool singleClickEdit, bool drawAsFocused, iGRowType rowType, iGTreeButtonState treeButtonState, bool isTreeButtonExpanded, System.Drawing.Size fullTreeButtonSize, int treeButtonAreaWidth, iGTreeBranchState treeBranchState, bool drawComboButton, bool drawEllipsisButton, bool plainCheckBox, System.Drawing.Color cellBackColor, System.Drawing.Color cellForeColor, System.Drawing.Font cellFont, iGSortOrder headerSortOrder, int headerSortIndex, bool headerForceDrawSortInfo, bool headerPlainSortInfo, bool headerForceSortAreaRightAlign)
		{
			// Nothing is drawn for an empty fill area, not even the focus rectangle.
			if (fillWidth <= 0 || fillHeight <= 0)
			{
				return;
			}
			//
			// Calculate the logical cell contents area borders if bounded with a reserved one specified by
			// the from x and width parameters. Note that the contents area borders are not adjusted in any way
			// for the case of right-to-left drawing - this is deferred for drawing some parts until actually needed.
			int fx;
			// int.MinValue means no reserved fill start was given. In that case the fill is
			// right-aligned for right-to-left and left-aligned otherwise; for example, with x =
			// 100, width = 80 and fillWidth = 60, fx is 120.
			if (fillX != int.MinValue)
				fx = fillX;
			else
			{
				if (rightToLeft)
					fx = x + (width - fillWidth);
				else
					fx = x;
			}
			// Fill the whole cell rectangle with either GridBackColor or custom color(s).
			System.Drawing.Color selCellsBackColor;
			if (drawAsFocused)
				selCellsBackColor = fSelCellsBackColor;
			else
				selCellsBackColor = fSelCellsBackColorNoFocus;
			System.Drawing.Color selRowsBackColor = GetSelRowsBackColor(drawAsFocused);
			iGCellDrawType drawType = GetCellDrawType(cellStyle, rowStyle, colStyle);
			iGCellDrawTypeFlags drawTypeFlags = GetCellDrawTypeFlags(cellStyle, rowStyle, colStyle);
			iGCellDrawFlags drawFlags = GetCellDrawFlags(cellStyle, rowStyle, colStyle);
			iGCustomDrawFlags customDrawFlags = GetCellCustomDrawFlags(cellStyle, rowStyle, colStyle);
			if (fillBackground)
			{
				if ((customDrawFlags & iGCustomDrawFlags.Background) != 0)
				{
					if (isHeader)
					{
						// Event args carry colIndex - 1, so the column index given to event
						// handlers is one less than the index used here.
						iGCustomDrawColHdrEventArgs e = new iGCustomDrawColHdrEventArgs(rowIndex, colIndex - 1, g, new System.Drawing.Rectangle(fx, y, fillWidth, fillHeight), cellState);
						OnCustomDrawColHdrBackground(e);
					}
					else
					{
						iGCustomDrawCellEventArgs e = new iGCustomDrawCellEventArgs(rowIndex, colIndex - 1, g, new System.Drawing.Rectangle(fx, y, fillWidth, fillHeight), cellState, isCellSelected, isRowSelected);
						OnCustomDrawCellBackground(e);
					}
				}
				else
				{
					FillCell(g, fx, y, fillWidth, fillHeight, cellBackColor);
				}
			}
			//	
			// Now draw the conents, i.e text, images, buttons, etc.
			if (width > 0 && height > 0)
			{
				iGIndent indent = new iGIndent();
				System.Drawing.ContentAlignment imageAlign = GetCellImageAlign(cellStyle, rowStyle, colStyle);
				System.Drawing.StringFormat stringFormat = GetCellStringFormat(rowIndex, colIndex, isHeader, cellStyle, rowStyle, colStyle);
				//
				// First, calculate all needed rectangles...
				// At the beginning, the contents area borders are equal to the client rectangle borders.
				// Later, if a tree button, combo/ellipse buttons are in use, adjust the contents area
				// for these drawing purposes, by making it narrower from the corresponding side(s).
				// Similarly, if the drawing style is the simple checkbox, then make the contents area
				// width equals to zero.
				int cx = x;
				int cw = width;
				//
				// If a cell or header is not in the read-only grid mode,
				// and if it's either an active current cell, or header, or singleClickEdit-enabled,
				// then we should show a control (combo or ellipse button) even if the cell is
				// not hot tracked (therefore warranting a better contrast) ...
				bool showControl = ((isCurCell || fShowControlsInAllCells) &&
					(isHeader || !isReadOnly));
				//
				// calculate dropdown control parameters for this cell...
				IiGDropDownControl dropDownControl = GetCellDropDownControl(rowIndex, colIndex, isHeader, cellStyle, rowStyle, colStyle, false);
				// A pressed header shifts the contents down and right by 1 pixel. y stays shifted
				// for everything drawn after this, including the focus rectangle.
				if (isHeader && cellState == iGControlState.Pressed)
				{
					// move text and image 1px on header hit
					++cx;
					++y;
				}
				System.Drawing.Rectangle treeButtonRect = System.Drawing.Rectangle.Empty;
				if (treeButtonState == iGTreeButtonState.Visible || treeButtonState == iGTreeButtonState.Hidden)
				{
					treeButtonRect = GetTreeButtonBounds(x, y, width, height, rightToLeft);
					if (rightToLeft)
					{
						// When the tree area is wider than the cell, no content width is left and
						// the content start is placed 3 pixels past the button.
						if (treeButtonAreaWidth > cw)
						{
							cx = treeButtonRect.X + 3;
							cw = 0;
						}
						else
							cw -= treeButtonAreaWidth;
					}
					else
					{
						if (treeButtonAreaWidth > cw)
						{
							cx = treeButtonRect.Right + 3;
							cw = 0;
						}
						else
						{
							cx += treeButtonAreaWidth;
							cw -= treeButtonAreaWidth;
						}
					}
				}
				bool drawEllipsis = ((drawTypeFlags & iGCellDrawTypeFlags.HasEllipsisButton) != 0) && showControl && drawEllipsisButton;
				System.Drawing.Rectangle ellipsisRect;
				if (drawEllipsis)
				{
					ellipsisRect = GetEllipsisRectangle(cx, y, cw, height, rightToLeft);
					if (rightToLeft)
					{
						// In right-to-left layout the button sits at the left, so the content
						// start moves past it. In left-to-right layout the width is cut so the
						// content ends at the button's X.
						cw -= ellipsisRect.X - cx + ellipsisRect.Width;
						cx = ellipsisRect.X + ellipsisRect.Width;
					}
					else
						cw -= cx + cw - ellipsisRect.X;
				}
				else
				{
					ellipsisRect = System.Drawing.Rectangle.Empty;
				}
				System.Drawing.Rectangle comboRect;
				// The combo button is laid out after the ellipsis, using the area the ellipsis
				// left, so when both are shown the combo button sits inside the ellipsis button.
				bool drawCombo = showControl && drawComboButton != false && ShouldDrawComboButton(drawType, drawTypeFlags, dropDownControl);
				if (drawCombo)
				{
					comboRect = GetComboRectangle(cx, y, cw, height, rightToLeft);
					if (rightToLeft)
					{
						cw -= comboRect.X - cx + comboRect.Width;
						cx = comboRect.X + comboRect.Width;
					}
					else
						cw -= cx + cw - comboRect.X;
				}
				else
				{
					comboRect = System.Drawing.Rectangle.Empty;
				}
				//
				// Calculate actual area for the header text contents as well as
				// the sort arrow and sort index strings.
				string sortIndexString = null;
				System.Drawing.Size sortIndexStringSize = System.Drawing.Size.Empty;
				int sortIndexStringWidth, sortIndexStringHeight;
				sortIndexStringWidth = sortIndexStringHeight = 0;
				// 
				// The following four vars store an unadjusted for drawing (and unclipped)
				// sort arrow and sort index string locations, valid only if the hosting
				// column is a part of the sorted col set...
				//
				int colHitSortIX = int.MinValue;
				int htsx, htix, htay, htiy;
				htix = htay = htiy = colHitSortIX;
				htsx = colHitSortIX;
				System.Drawing.StringAlignment sfa;
				int headerTextWidth;
				bool drawText;
				if (isHeader)
				{
					int totSortAreaWidth = GetSortAreaWidth(g, headerSortIndex, controlPaint, cellFont, cellStyle as iGColHdrStyle, colStyle as iGColHdrStyle, headerForceDrawSortInfo, headerPlainSortInfo, out sortIndexStringWidth, out sortIndexStringHeight, out sortIndexStringSize, out sortIndexString);
					if (totSortAreaWidth > 0)
					{
						sfa = GetCellTextHAlign(cellStyle, rowStyle, colStyle);
						// Now, calculate the header text width - this depends, if the header text alignment
						// is left, and if justquestion if we want to make sure that the text uses
						// the entire header width even if space for the sort info is needed.
						switch (imageAlign)
						{
							case System.Drawing.ContentAlignment.TopLeft:
							case System.Drawing.ContentAlignment.MiddleLeft:
							case System.Drawing.ContentAlignment.BottomLeft:
								// Text is measured only for left-aligned, left-to-right header
								// text that has a left-aligned image. In every other case the text
								// is treated as taking the full width, which pushes the sort info
								// to the far edge.
								if (sfa == System.Drawing.StringAlignment.Near && !headerForceSortAreaRightAlign)
									drawText = ((stringFormat.FormatFlags & System.Drawing.StringFormatFlags.DirectionRightToLeft) == 0);
								else
									drawText = false;
								break;
							default:
								drawText = false;
								break;
						}
						if (drawText)
						{
							// calculate the unclipped version of the header text...
							// -- this includes constraining the header text in any way, but computes
							// the original width...
							headerTextWidth = GetContentsWidth(g, cellFont, height, cw - totSortAreaWidth, cellDataValue, cellDataAuxValue, cellDataImageIndex, rowIndex, colIndex, isHeader, cellStyle, rowStyle, colStyle, false);
						}
						else
						{
							headerTextWidth = width;
						}
						if (!rightToLeft)
						{
							// calculate the part of header visible to the left of the sortarea...
							if (totSortAreaWidth + headerTextWidth >= cw)
							{
								// part of the sortarea is about to be clipped - position of the text must change...
								htix = cx + cw - 3 - sortIndexStringSize.Width - sortIndexStringWidth;
							}
							else
							{
								// sortarea complete...
								htix = cx + headerTextWidth + 3;
							}
							htay = htix + sortIndexStringWidth;
						}
						else
						{
							// calculate the part of header visible to the right of the sortarea...
							if (totSortAreaWidth + headerTextWidth >= cw)
							{
								// part of the sortarea is about to be clipped - position of the text must change...
								htay = cx;
								htix = htay + sortIndexStringSize.Width;
							}
							else
							{
								// sortarea complete...
								htix = cx + cw - headerTextWidth - 3 - sortIndexStringWidth;
								htay = htix - sortIndexStringSize.Width;
							}
							// adjust the ContentsArea so it ends before the sortarea
							cx += totSortAreaWidth;
						}
						// htiy and htsx vertically centre the arrow and the index string in the
						// cell. They stay int.MinValue, and the sort info is skipped, when no sort
						// area is reserved.
						htiy = y + (height - sortIndexStringHeight) / 2;
						htsx = y + (height - sortIndexStringSize.Height) / 2;
						cw -= totSortAreaWidth;
					}
				}
				//
				// Calculate the cell content borders from the remaining (but adjusted) variables...
				System.Drawing.Rectangle cellContentsRect;
				bool drawCheckBox = (drawType == iGCellDrawType.Check);
				if (drawCheckBox)
				{
					// A check box uses the remaining content rectangle, while cx and cw collapse
					// to zero width so the selection fill and any text treat the cell as having no
					// content area.
					cellContentsRect = new System.Drawing.Rectangle(cx, y, cw, height);
					cx = x;
					cw = 0;
				}
				else
					cellContentsRect = System.Drawing.Rectangle.Empty;
				//
				// Do some miscellaneous drawings first...
				if (fillBackground)
				{
					// Back color of the selected rows...
					//
					// Draw cell selection (in case of the full group rows or just single row or cell selection).
					if (isRowSelected)
					{
						// The first selection pass fills controls and images only when the colour
						// is opaque or their highlighting is turned off; the other cases get the
						// semitransparent pass after the contents are drawn.
						FillCellPartsWithSemitransparentSelColor(g, selRowsBackColor, fx, y, fillWidth, fillHeight, cx, cw, (selRowsBackColor.A == 255) || !((fHighlightSelCellItems & iGHighlightSelCellItems.Controls) == iGHighlightSelCellItems.Controls), (selRowsBackColor.A == 255) || !((fHighlightSelCellItems & iGHighlightSelCellItems.Images) == iGHighlightSelCellItems.Images), false);
					}
					// Draw cell selection...
					if (isCellSelected)
					{
						FillCellPartsWithSemitransparentSelColor(g, selCellsBackColor, fx, y, fillWidth, fillHeight, cx, cw, (selCellsBackColor.A == 255) || !((fHighlightSelCellItems & iGHighlightSelCellItems.Controls) == iGHighlightSelCellItems.Controls), (selCellsBackColor.A == 255) || !((fHighlightSelCellItems & iGHighlightSelCellItems.Images) == iGHighlightSelCellItems.Images), false);
					}
					// Draw the current cell with the cell custom color...
					if (drawWithCurCellColors)
					{
						FillCellPartsWithSemitransparentSelColor(g, fCurCellBackColor, fx, y, fillWidth, fillHeight, cx, cw, (fCurCellBackColor.A == 255) || !((fHighlightSelCellItems & iGHighlightSelCellItems.Controls) == iGHighlightSelCellItems.Controls), (fCurCellBackColor.A == 255) || !((fHighlightSelCellItems & iGHighlightSelCellItems.Images) == iGHighlightSelCellItems.Images), false);
					}
				}
				// 
				// Draw the tree-structure-related stuff...
				if (treeButtonState == iGTreeButtonState.Visible || treeButtonState == iGTreeButtonState.Hidden)
				{
					// Now handle the tree structure-related drawing...
					if (treeBranchState != iGTreeBranchState.None && treeBranchState != iGTreeBranchState.NotSpecified)
					{
						// Calculate the initial tree branch coordinates...
						int tbx, tbcx;
						bool clip;
						if (rightToLeft)
						{
							tbx = treeButtonRect.X + treeButtonRect.Width - fullTreeButtonSize.Width / 2 - 1;
							tbcx = treeButtonRect.X - 3;
							// Branch end points are clamped to the cell, and branches are skipped
							// once the vertical line falls outside the cell.
							if (tbcx < x)
								tbcx = x;
							clip = tbx >= x;
						}
						else
						{
							tbx = treeButtonRect.X + fullTreeButtonSize.Width / 2;
							tbcx = treeButtonRect.X + fullTreeButtonSize.Width + 3;
							if (tbcx >= (x + width))
								tbcx = x + width - 1;
							clip = tbx < (x + width);
						}
						if (clip)
						{
							{
								if (treeBranchState == iGTreeBranchState.Up || treeBranchState == iGTreeBranchState.Full)
								{
									DrawTreeBranch(g, tbx, y, tbx, treeButtonRect.Y + treeButtonRect.Height / 2);
								}
								if (treeBranchState == iGTreeBranchState.Down || treeBranchState == iGTreeBranchState.Full)
								{
									DrawTreeBranch(g, tbx, treeButtonRect.Y + treeButtonRect.Height / 2, tbx, y + height);
								}
								DrawTreeBranch(g, tbx, treeButtonRect.Y + treeButtonRect.Height / 2, tbcx, treeButtonRect.Y + treeButtonRect.Height / 2);
							}
						}
					}
				}
				if (treeButtonState == iGTreeButtonState.Visible)
				{
					// A custom painter that supports tree buttons takes priority over the painter
					// passed in.
					if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.TreeButton) == iGControlPaintFunctions.TreeButton)
					{
						fCustomControlPaint.DrawTreeButton(g, treeButtonRect.X, treeButtonRect.Y, treeButtonRect.Width, treeButtonRect.Height, isTreeButtonExpanded);
					}
					else
					{
						controlPaint.DrawTreeButton(g, treeButtonRect.X, treeButtonRect.Y, treeButtonRect.Width, treeButtonRect.Height, isTreeButtonExpanded);
					}
				}
				if (drawEllipsis)
				{
					DrawEllipsis(g, controlPaint, rowIndex, colIndex, cellButtonState, isReadOnly, singleClickEdit, ellipsisRect, rightToLeft);
				}
				if (drawCombo)
				{
					DrawCombo(g, controlPaint, rowIndex, colIndex, isCurCell, (drawTypeFlags & iGCellDrawTypeFlags.NoTextEdit) != iGCellDrawTypeFlags.NoTextEdit, singleClickEdit, cellButtonState, isReadOnly, comboRect, isHeader);
				}
				//
				// Draw the custom drawn cell contents, if requested by the programmer...
				if ((customDrawFlags & iGCustomDrawFlags.Foreground) == 0)
				{
					indent = GetCellContentIndent(cellStyle, rowStyle, colStyle);
					System.Drawing.Size imageSize = System.Drawing.Size.Empty;
					//
					// The following bool variables decide which contents should be drawn.
					bool showText, showImage;
					string cellContentsString;
					int contentsImageIndex;
					System.Windows.Forms.ImageList cellContentsImageList;
					GetCellContentsInternal(rowIndex, colIndex, isHeader, cellDataValue, cellDataAuxValue, cellDataImageIndex, cellStyle, rowStyle, colStyle, drawType, drawTypeFlags, drawFlags, dropDownControl, out showText, out cellContentsString, out showImage, out contentsImageIndex, out cellContentsImageList);

					if ((drawTypeFlags & iGCellDrawTypeFlags.Password) != 0)
					{
						// The masked text has the same length as the real value, so only the
						// length of the value is shown.
						cellContentsString = new string(fPasswordCharEffective, cellContentsString.Length);
					}
					//
					// And finally do the actual drawing here...
					if (drawCheckBox)
					{
						DrawCheck(g, controlPaint, cellDataValue, GetCellDrawTypeFlags(cellStyle, rowStyle, colStyle), cellState, isReadOnly, singleClickEdit, isCurCell, cellContentsRect.X, cellContentsRect.Y, cellContentsRect.Width, cellContentsRect.Height, imageAlign, indent, plainCheckBox, rightToLeft);
					}
					else if (showImage && cellContentsImageList != null && contentsImageIndex >= 0 && contentsImageIndex < cellContentsImageList.Images.Count)
					{
						imageSize = cellContentsImageList.ImageSize;
						DrawImage(g, cellContentsImageList, contentsImageIndex, cx, y, cw, height, imageAlign, indent, rightToLeft, (isHeader && ((cellState == iGControlState.Hot) || (cellState == iGControlState.Pressed))));
					}
					// This is the second selection pass, drawn over images and controls so they
					// look tinted and not hidden.
					if (fillBackground && fHighlightSelCellItems != 0)
					{
						bool selectControls = ((fHighlightSelCellItems & iGHighlightSelCellItems.Controls) == iGHighlightSelCellItems.Controls);
						bool selectContents = ((fHighlightSelCellItems & iGHighlightSelCellItems.Images) == iGHighlightSelCellItems.Images);
						if (isRowSelected)
							FillCellPartsWithSemitransparentSelColor(g, selRowsBackColor, fx, y, fillWidth, fillHeight, cx, cw, selectControls, selectContents, true);
						if (isCellSelected)
							FillCellPartsWithSemitransparentSelColor(g, selCellsBackColor, fx, y, fillWidth, fillHeight, cx, cw, selectControls, selectContents, true);
						if (drawWithCurCellColors)
							FillCellPartsWithSemitransparentSelColor(g, fCurCellBackColor, fx, y, fillWidth, fillHeight, cx, cw, selectControls, selectContents, true);
					}
					if (!drawCheckBox)
					{
						if (showText && cellContentsString != null && cellContentsString.Length > 0)
						{
							iGIndent imageIndent = GetCellTextIndent_NoRightToLeft(cellStyle, rowStyle, colStyle, imageSize, indent, imageAlign);
							using (System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(cellForeColor))
							{
								DrawText(g, cellContentsString, cellFont, drawBrush, stringFormat, cx, y, cw, height, imageIndent, rightToLeft);
							}
						}
					}
					if (isHeader)
					{
						// Both values start at int.MinValue, so these checks also skip drawing
						// when no sort area was calculated.
						if (htay >= x && cellFont != null)
						{
							// Draw the sort index string, in this case...
							using (System.Drawing.Brush sib = new System.Drawing.SolidBrush(cellForeColor))
							{
								g.DrawString(sortIndexString, cellFont, sib, htay, htsx);
							}
						}
						if (htix >= x)
						{
							// The simple arrow is used when plain sort info is requested or system
							// header drawing is off; otherwise the themed sort-arrow part is
							// drawn.
							if (headerPlainSortInfo || !fHeaderDrawSystem)
							{
								iGArrowDirection direction;
								if (headerSortOrder == iGSortOrder.Ascending)
								{
									direction = iGArrowDirection.Up;
								}
								else
								{
									direction = iGArrowDirection.Down;
								}
								System.Drawing.Color ctrlFgColor;
								if (fCustomControlPaint != null && (fCustomControlPaint.SupportedFunctions & iGControlPaintFunctions.ControlsColors) == iGControlPaintFunctions.ControlsColors)
								{
									ctrlFgColor = fCustomControlPaint.ControlsForeColor;
								}
								else
								{
									ctrlFgColor = controlPaint.ControlsForeColor;
								}
								iGDrawGridItem.DrawArrow(g, ctrlFgColor, htix, htiy, 5, direction);
							}
							else
							{
								// Draw the sort direction arrow, in this case, using the themed arrow definition
								iGHeaderPart headerPart;
								if (headerSortOrder == iGSortOrder.Ascending)
								{
									headerPart = iGHeaderPart.SortArrowUp;
								}
								else
								{
									headerPart = iGHeaderPart.SortArrowDown;
								}
								controlPaint.DrawHeader(g, htix, htiy, sortIndexStringWidth, sortIndexStringHeight, headerPart, iGControlState.Normal, rightToLeft);
							}
						}
					}
				}
				else
				{
					// Do this if custom-drawn, i.e fire the appropriate events to the programmer...
					System.Drawing.Rectangle clippingBounds = new System.Drawing.Rectangle(cx, y, cw, height);
					if (isHeader)
					{
						iGCustomDrawColHdrEventArgs e = new iGCustomDrawColHdrEventArgs(rowIndex, colIndex - 1, g, clippingBounds, cellState);
						OnCustomDrawColHdrForeground(e);
					}
					else
					{
						iGCustomDrawCellEventArgs e = new iGCustomDrawCellEventArgs(rowIndex, colIndex - 1, g, clippingBounds, cellState, isCellSelected, isRowSelected);
						OnCustomDrawCellForeground(e);
					}
				}
			}
			//
			// Draw a focus rectangle in end, if cell is current...
			if (isCurCell)
			{
				if (drawAsFocused && fFocusRect)
				{
					// In row mode the focus rectangle is drawn only on group rows; ordinary rows
					// leave it out.
					if (!fRowMode || rowType == iGRowType.AutoGroupRow || rowType ==  iGRowType.ManualGroupRow)
					{
						DrawFocusRect(g, fx, y, fillWidth, fillHeight);
					}
				}
			}
		}

		private System.Drawing.Color GetSelRowsBackColor(bool drawAsFocused)
		{
			if (drawAsFocused)
			{
				// An empty row selection colour falls back to the cell selection colour for the
				// same focus state.
				if (fSelRowsBackColor.IsEmpty)
				{
					return fSelCellsBackColor;
				}
				else
				{
					return fSelRowsBackColor;
				}
			}
			else
			{
				if (fSelRowsBackColorNoFocus.IsEmpty)
				{
					return fSelCellsBackColorNoFocus;
				}
				else
				{
					return fSelRowsBackColorNoFocus;
				}
			}
		}

		/// <summary>
		/// Creates semitransparent selection color in case of non-255 alpha values
		/// </summary>
		/// <param name="g">iGrid graphic</param>
		/// <param name="color">Base color of selection</param>
		/// <param name="fillX">Fill rectangle start from x coordinate</param>
		/// <param name="fillY">Fill rectangle start from y coordinate</param>
		/// <param name="fillWidth">Fill rectangle width</param>
		/// <param name="fillHeight">Fill rectangle height</param>
		private void FillCellPartsWithSemitransparentSelColor(System.Drawing.Graphics g, System.Drawing.Color color, int fillX, int fillY, int fillWidth, int fillHeight, int withoutControlsX, int withoutControlsWidth, bool highlightControlsArea, bool highlightContentsArea, bool makeOpaqueColorSemitransparent)
		{
			// Only the second selection pass sets this flag. An opaque colour is reduced to alpha
			// 90 so the images and text drawn underneath stay visible through the highlight.
			if (makeOpaqueColorSemitransparent)
			{
				if (color.A == 255)
				{
					color = System.Drawing.Color.FromArgb(90, color);
				}
			}
			using (System.Drawing.Brush br = new System.Drawing.SolidBrush(color))
			{
				// The controls area is the part of the fill rectangle outside [withoutControlsX,
				// withoutControlsX + withoutControlsWidth); the parts on the left and right are
				// filled separately.
				if (highlightControlsArea)
				{
					if (fillX < withoutControlsX)
					{
						g.FillRectangle(br, fillX, fillY, withoutControlsX - fillX, fillHeight);
					}
					if ((fillX + fillWidth) > (withoutControlsX + withoutControlsWidth))
					{
						g.FillRectangle(br, withoutControlsX + withoutControlsWidth, fillY, (fillX + fillWidth) - (withoutControlsX + withoutControlsWidth), fillHeight);
					}
				}
				if (highlightContentsArea)
				{
					if (withoutControlsWidth > 0)
					{
						g.FillRectangle(br, withoutControlsX, fillY, withoutControlsWidth, fillHeight);
					}
				}
			}
		}

		private void DrawFocusRect(System.Drawing.Graphics g, int x, int y, int width, int height)
		{
			System.Drawing.Drawing2D.HatchBrush hb;
			int m;
			if (fScrollWindowVert)
			{
				// The hatch phase follows the parity of the scroll position, so that after a
				// one-pixel scroll the dotted pattern stays aligned with the pixels already on
				// screen.
				m = fVScrollBar.Value % 2;
			}
			else
			{
				m = fHScrollBar.Value % 2;
			}
			if (m == 0)
			{
				hb = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, fFocusRectColor1, fFocusRectColor2);
			}
			else
			{
				hb = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, fFocusRectColor2, fFocusRectColor1);
			}
			iGDrawGridItem.DrawRectangleWithBrush(g, hb, x, y, width, height);
			hb.Dispose();
		}

		private void DrawImage(System.Drawing.Graphics g, System.Windows.Forms.ImageList imageList, int imageIndex, int x, int y, int width, int height, System.Drawing.ContentAlignment align, iGIndent indent, bool rightToLeft, bool hot)
		{
			if (imageList == null)
			{
				return;
			}
			// Only an index that is too large is rejected here; the caller already filters out
			// negative indexes.
			if (imageIndex >= imageList.Images.Count)
			{
				return;
			}
			// the following values preserves the location of the border
			// between the current cell and the next cell...
			int lxl = x + indent.fLeft;
			int lxy = y + indent.fTop;
			System.Drawing.Size imageSize = imageList.ImageSize;
			iGAligner.AdjustImageLocation(ref x, ref y, width, height, imageSize.Width, imageSize.Height, align, indent, rightToLeft);
			// clip the image , i.e if the image displayed exceeds the cell borders...
			width -= (indent.fLeft + indent.fRight);
			height -= (indent.fTop + indent.fBottom);
			// The clip is set up only when the aligned image spills past the indented cell area;
			// otherwise the image is drawn directly and the cost is avoided.
			if (x < lxl || y < lxy || ((x + imageSize.Width) > (lxl + width)) || ((y + imageSize.Height) > (lxy + height)))
			{
				// The image is clipped to the indented cell area, and the old clip is put back after
				// it is drawn, so the next cell is not clipped to this one.
				System.Drawing.Region oldClip = g.Clip;
				g.SetClip(new System.Drawing.Rectangle(lxl, lxy, width, height), System.Drawing.Drawing2D.CombineMode.Intersect);
				DrawImage(g, x, y, imageList, imageIndex, hot);
				g.Clip = oldClip;
			}
			else
			{
				DrawImage(g, x, y, imageList, imageIndex, hot);
			}
		}

		private void DrawImage(System.Drawing.Graphics g, int x, int y, System.Windows.Forms.ImageList imageList, int imageIndex, bool hot)
		{
			if (hot && ((GetHotTrackFlags() & iGHdrHotTrackFlags.Icon) != 0))
			{
				if (fHighlightIconAttributes == null)
				{
					fHighlightIconAttributes = new System.Drawing.Imaging.ImageAttributes();
					System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();
					cm.Matrix00 = 1.0F;
					cm.Matrix11 = 1.0F;
					cm.Matrix22 = 1.0F;
					cm.Matrix33 = 1.0F;
					cm.Matrix44 = 1.0F;
					// Adding this offset to row 4 (the translation row) brightens every RGB
					// channel by fHotTrackIconDegree percent; for example, 30 adds 0.3. The
					// attributes are built once and cached in fHighlightIconAttributes.
					cm.Matrix40 = cm.Matrix41 = cm.Matrix42 = (((float) fHotTrackIconDegree) / 100);
					fHighlightIconAttributes.SetColorMatrix(cm);
				}
				System.Drawing.Rectangle destRect = new System.Drawing.Rectangle(new System.Drawing.Point(x, y), imageList.ImageSize);
				g.DrawImage(imageList.Images[imageIndex], destRect, 0, 0, imageList.ImageSize.Width, imageList.ImageSize.Height, System.Drawing.GraphicsUnit.Pixel, fHighlightIconAttributes);
				return;
			}
			// When drawing for a printer, the Graphics DrawImage call is used instead of
			// ImageList.Draw, which draws through the device context.
			if (fAdjustDrawingForPrinter)
			{
				g.DrawImage(imageList.Images[imageIndex], new System.Drawing.Rectangle(x, y, imageList.ImageSize.Width, imageList.ImageSize.Height));
				return;
			}
			imageList.Draw(g, x, y, imageIndex);
		}

		private void DrawText(System.Drawing.Graphics g, string text, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.StringFormat stringFormat, int x, int y, int width, int height, iGIndent indent, bool rightToLeft)
		{
			// take indents into account
			height -= (indent.fTop + indent.fBottom);
			width -= (indent.fLeft + indent.fRight);
			// After the indents are taken off, no text is drawn if nothing is left, so the format
			// is never changed in that case.
			if (height <= 0 || width <= 0)
			{
				return;
			}
			// The StringFormat is shared with the caller, so every flag and alignment changed here
			// is restored at the end; if this is skipped, later cells pick up the wrong direction
			// or alignment.
			System.Drawing.StringFormatFlags saveFormatFlags = stringFormat.FormatFlags;
			if (rightToLeft)
			{
				stringFormat.FormatFlags |= System.Drawing.StringFormatFlags.DirectionRightToLeft;
				indent = iGAligner.RtlTranslateIndent(indent);
			}
			x += indent.fLeft;
			y += indent.fTop;
			// if the strings are vertical - swap alignment params...
			System.Drawing.StringAlignment saveLineAlignment = stringFormat.LineAlignment;
			System.Drawing.StringAlignment saveAlignment = stringFormat.Alignment;
			// Vertical text swaps line and character alignment so that the style's horizontal and
			// vertical alignment still apply on screen.
			if ((saveFormatFlags & System.Drawing.StringFormatFlags.DirectionVertical) != 0)
			{
				// 270 deg cw rotation needed...
				stringFormat.LineAlignment = saveAlignment;
				stringFormat.Alignment = saveLineAlignment;
			}
			// Bit 0x00010000 of the format flags asks for text rotated 180 degrees: the origin is
			// moved to the text-area centre and the rectangle is centred on it, so near and far
			// alignments are swapped below to keep the text on the same visual side.
			if ((saveFormatFlags & (System.Drawing.StringFormatFlags) 0x00010000) != 0)
			{
				// Half sizes are floored so that a width of 7 gives hw = 3 and the rectangle spans
				// -3 to 4 around the centre 3.5 pixels in.
				int hw = (int)System.Math.Floor((float) (width / (float) 2));
				int hh = (int)System.Math.Floor((float) (height / (float) 2));
				g.TranslateTransform(x + width / (float) 2, y + height / (float) 2);
				g.RotateTransform(180);
				if (stringFormat.LineAlignment == 0)
				{
					// Near = 0
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
				}
				else if (stringFormat.LineAlignment == System.Drawing.StringAlignment.Far)
				{
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
				}
				if (stringFormat.Alignment == 0)
				{
					stringFormat.Alignment = System.Drawing.StringAlignment.Far;
				}
				else if (stringFormat.Alignment == System.Drawing.StringAlignment.Far)
				{
					stringFormat.Alignment = System.Drawing.StringAlignment.Near;
				}
				g.DrawString(text, font, brush, new System.Drawing.RectangleF((float) -hw, (float) -hh, (float) width, (float) height), stringFormat);
				// ResetTransform drops any transform the caller had set on g, not just the
				// rotation added here.
				g.ResetTransform();
			}
			else
			{
				g.DrawString(text, font, brush, (System.Drawing.RectangleF) new System.Drawing.Rectangle(x, y, width, height), stringFormat);
			}
			// restore
			stringFormat.LineAlignment = saveLineAlignment;
			stringFormat.Alignment = saveAlignment;
			if (rightToLeft)
			{
				stringFormat.FormatFlags = saveFormatFlags;
			}
		}

		internal bool IsCellPartClippedInternal(iGClippedCellParts parts, bool checkIfPartiallyHidden, int rowIndex, int colIndex, bool isHeader, object cellDataValue, object cellDataAuxValue, int cellDataImageIndex, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle)
		{
			bool showText, showImage;
			string cellContentsString;
			int contentsImageIndex;
			System.Windows.Forms.ImageList cellContentsImageList;
			GetCellContentsInternal(rowIndex, colIndex, isHeader, cellDataValue, cellDataAuxValue, cellDataImageIndex, cellStyle, rowStyle, colStyle, out showText, out cellContentsString, out showImage, out contentsImageIndex, out cellContentsImageList);
			return IsCellPartClippedInternal(parts, checkIfPartiallyHidden, rowIndex, colIndex, isHeader, showText, cellContentsString, showImage, contentsImageIndex, cellContentsImageList, cellStyle, rowStyle, colStyle);
		}

		#endregion
	}
}
