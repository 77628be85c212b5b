/*
 * Resolves how a grid cell looks and behaves by checking three style layers in a fixed priority:
 * cell style, then row style, then column style, then a grid-wide field or a fixed default. Cell
 * and row styles may be null, but most resolvers read the column style without a null check, so
 * callers must supply one. The drawing helpers layer more on top of the resolved values: header
 * hot and pressed states, even and odd row colors, dynamic formatting hooks for data rows, and a
 * printer font adjustment. The text and image wrappers all run through one content routine. That
 * routine first resolves the draw type, draw type flags, draw flags and drop-down control, and the
 * wrappers keep only the output they need.
 */
using System;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace EvteRio.Windows.iGridLib {
	//------------------ Drawing --------------------

	public partial class iGrid {

		// Returns styles that make cell contents look like not selected.
		void GetCellFormattingNoSelected(int rowIndex, int colIndex, bool isHeader, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, iGControlState state, bool isEven, bool isOdd, bool cellSelected, bool rowSelected, out Color backColor, out Color foreColor, out Font font) {
			// Static resolution runs first. Its results go to the dynamic formatting hook by ref,
			// so a handler sees the style-derived values and can override any of them.
			backColor = GetCellBackColorNoDynamicNoSelected(isHeader, cellStyle, rowStyle, colStyle, state, isEven, isOdd);
			foreColor = GetCellForeColorNoDynamicNoSelected(isHeader, cellStyle, rowStyle, colStyle, state);
			font = GetCellFontNoDynamic(isHeader, cellStyle, rowStyle, colStyle);
			// Header cells and a rowIndex of -1 skip the dynamic hook, so only data cells can be
			// restyled per row.
			if (!isHeader && rowIndex != -1)
				DoCellDynamicFormatting(rowIndex, colIndex, cellSelected, rowSelected, ref backColor, ref foreColor, ref font);
			// The printer adjustment runs last, so it also applies to a font that the dynamic
			// handler supplied.
			if (fAdjustDrawingForPrinter)
				font = AdjustFontForPrinting(font);
		}

		/// <summary>
		/// A header with no style color falls back to the header back color, unless
		/// fHeaderDrawSystem is set; in that case it stays empty. A data cell with no style color
		/// falls back to the even or odd row color. If all of these are empty, the result is
		/// Color.Empty, which callers must handle.
		/// </summary>
		internal Color GetCellBackColorNoDynamicNoSelected(bool isHeader, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, iGControlState state, bool isEven, bool isOdd) {
			Color color = GetCellBackColorFromStyles(cellStyle, rowStyle, colStyle);
			if (isHeader) {
				if (color.IsEmpty && !fHeaderDrawSystem) color = GetHeaderBackColor();
				// Hot and pressed tweaks apply only to a non-empty color. A Hot header is
				// lightened by 10 only when the hot-track flags include Background, and a Pressed
				// header is darkened.
				if (!color.IsEmpty)
					if (state == iGControlState.Hot) {
						if ((GetHotTrackFlags() & iGHdrHotTrackFlags.Background) != 0)
							color = iGColorManager.Lighten(color, 10);
					}
					else if (state == iGControlState.Pressed)
						color = iGColorManager.GetColorControlDark(color);
			}
			else if (color.IsEmpty) {
				// isEven is tested first. When isEven is true and fBackColorEvenRows is empty, the
				// odd color is not consulted, even if isOdd is also true. When both flags are
				// false, the color stays empty.
				if (isEven) {
					if (!fBackColorEvenRows.IsEmpty) color = fBackColorEvenRows;
				}
				else if (isOdd && !fBackColorOddRows.IsEmpty) color = fBackColorOddRows;
			}
			return color;
		}

		/// <summary>
		/// A cell or row style counts only when it is non-null and its BackColor is non-empty. The
		/// column style's color is returned even when empty. This resolver tolerates a null column
		/// style, unlike the fore color and font resolvers.
		/// </summary>
		Color GetCellBackColorFromStyles(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			return (cellStyle != null && !cellStyle.BackColor.IsEmpty) ? cellStyle.BackColor : ((rowStyle != null && !rowStyle.BackColor.IsEmpty) ? rowStyle.BackColor : ((colStyle != null) ? colStyle.BackColor : Color.Empty));
		}

		// cellForeColor needs to be initialized to the base foreColor
		void AdjustCellForeColorWithSelColors(ref Color cellForeColor, bool isCurCell, bool isCellSelected, bool isRowSelected, bool isEnabled, bool drawAsFocused) {
			// A disabled cell keeps the incoming color untouched. Otherwise the precedence is:
			// current-cell color, then the selected-cell color for the focus mode, then the
			// selected-row color, which falls back to the selected-cell color of the same focus
			// mode. Only non-empty colors are applied. For example, a focused selected row with an
			// empty fSelRowsForeColor and a red fSelCellsForeColor gets red.
			if (isEnabled) {
				if (isCurCell && !fCurCellForeColor.IsEmpty) {
					cellForeColor = fCurCellForeColor;
					return;
				}
				// If the cell is selected but the matching cell color is empty, control falls
				// through to the row-selection checks instead of returning.
				if (isCellSelected) {
					if (drawAsFocused) {
						if (!fSelCellsForeColor.IsEmpty) {
							cellForeColor = fSelCellsForeColor;
							return;
						}
					}
					else if (!fSelCellsForeColorNoFocus.IsEmpty) {
						cellForeColor = fSelCellsForeColorNoFocus;
						return;
					}
				}
				if (isRowSelected) {
					if (drawAsFocused) {
						if (!fSelRowsForeColor.IsEmpty) {
							cellForeColor = fSelRowsForeColor;
							return;
						}
						else if (!fSelCellsForeColor.IsEmpty) {
							cellForeColor = fSelCellsForeColor;
							return;
						}
					}
					else if (!fSelRowsForeColorNoFocus.IsEmpty) {
						cellForeColor = fSelRowsForeColorNoFocus;
						return;
					}
					else if (!fSelCellsForeColorNoFocus.IsEmpty) {
						cellForeColor = fSelCellsForeColorNoFocus;
						return;
					}
				}
			}
		}

		/// <summary>
		/// A Disabled state returns fForeColorDisabled before any style is read, so style colors
		/// never override it. A Hot or Pressed header returns fHotTrackForeColor only when the
		/// hot-track flags include Text; otherwise it falls through to the style chain, then to the
		/// header fore color or the control's ForeColor.
		/// </summary>
		Color GetCellForeColorNoDynamicNoSelected(bool isHeader, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, iGControlState state) {
			if (state == iGControlState.Disabled)
				return fForeColorDisabled;
			if (isHeader)
				if (state == iGControlState.Hot || state == iGControlState.Pressed) {
					if ((GetHotTrackFlags() & iGHdrHotTrackFlags.Text) != 0) return fHotTrackForeColor;
				}
			Color color = GetCellForeColorFromStyles(cellStyle, rowStyle, colStyle);
			if (color.IsEmpty)
				color = isHeader ? GetHeaderForeColor() : ForeColor;
			return color;
		}

		/// <summary>
		/// The column style is dereferenced without a null check, and its ForeColor is returned
		/// even when empty. The empty case is handled by the caller's fallback.
		/// </summary>
		Color GetCellForeColorFromStyles(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			return (cellStyle != null && !cellStyle.ForeColor.IsEmpty) ? cellStyle.ForeColor : ((rowStyle != null && !rowStyle.ForeColor.IsEmpty) ? rowStyle.ForeColor : colStyle.ForeColor);
		}

		/// <summary>
		/// A null Font means "not set" at each layer. A null column font is passed through, and
		/// GetCellFontNoDynamic replaces it with the header font or the control Font.
		/// </summary>
		Font GetCellFontFromStyles(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			return (cellStyle != null && cellStyle.Font != null) ? cellStyle.Font : ((rowStyle != null && rowStyle.Font != null) ? rowStyle.Font : colStyle.Font);
		}

		Font GetCellFontNoDynamic(bool isHeader, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			Font font = GetCellFontFromStyles(cellStyle, rowStyle, colStyle);
			if (font == null) font = isHeader ? GetHeaderFont() : Font;
			return font;
		}

		/// <summary>
		/// A null FormatString means "not set". The column's value is returned as is, so the result
		/// can be null.
		/// </summary>
		string GetCellFormatString(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			return (cellStyle != null && cellStyle.FormatString != null) ? cellStyle.FormatString : ((rowStyle != null && rowStyle.FormatString != null) ? rowStyle.FormatString : colStyle.FormatString);
		}

		IFormatProvider GetCellFormatProvider(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			return (cellStyle != null && cellStyle.FormatProvider != null) ? cellStyle.FormatProvider : ((rowStyle != null && rowStyle.FormatProvider != null) ? rowStyle.FormatProvider : colStyle.FormatProvider);
		}

		/// <summary>
		/// The value type follows the same null-means-unset chain and can return null when no layer
		/// sets it.
		/// </summary>
		Type GetCellValueType(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle) {
			return (cellStyle != null && cellStyle.ValueType != null) ? cellStyle.ValueType : ((rowStyle != null && rowStyle.ValueType != null) ? rowStyle.ValueType : colStyle.ValueType);
		}

		/// <summary>
		/// If no layer sets EmptyStringAs (every layer is NotSet), the result is
		/// iGEmptyStringAs.Null.
		/// </summary>
		iGEmptyStringAs GetCellEmptyStringAs(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle) {
			return (cellStyle != null && cellStyle.EmptyStringAs != iGEmptyStringAs.NotSet) ? cellStyle.EmptyStringAs : ((rowStyle != null && rowStyle.EmptyStringAs != iGEmptyStringAs.NotSet) ? rowStyle.EmptyStringAs : (colStyle.EmptyStringAs != iGEmptyStringAs.NotSet ? colStyle.EmptyStringAs : iGEmptyStringAs.Null));
		}

		internal iGContentAlignment GetCellTextAlign(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// Alignment uses the fNotSetTextAlignment flag instead of a sentinel value. A column
			// with the flag set yields TopLeft.
			return (cellStyle != null && !cellStyle.fNotSetTextAlignment) ? cellStyle.TextAlign : ((rowStyle != null && !rowStyle.fNotSetTextAlignment) ? rowStyle.TextAlign : (colStyle.fNotSetTextAlignment ? iGContentAlignment.TopLeft : colStyle.TextAlign));
		}

		StringAlignment GetCellTextHAlign(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// The horizontal and vertical resolvers test the same flag as GetCellTextAlign, so all
			// three pick the same layer. The Near/Near default matches TopLeft.
			return (cellStyle != null && !cellStyle.fNotSetTextAlignment) ? cellStyle.fTextHAlign : ((rowStyle != null && !rowStyle.fNotSetTextAlignment) ? rowStyle.fTextHAlign : (colStyle.fNotSetTextAlignment ? StringAlignment.Near : colStyle.fTextHAlign));
		}

		StringAlignment GetCellTextVAlign(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			return (cellStyle != null && !cellStyle.fNotSetTextAlignment) ? cellStyle.fTextVAlign : ((rowStyle != null && !rowStyle.fNotSetTextAlignment) ? rowStyle.fTextVAlign : (colStyle.fNotSetTextAlignment ? StringAlignment.Near : colStyle.fTextVAlign));
		}

		iGCellEditorBase GetCellCustomEditor(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle) {
			// If no layer sets a custom editor, the result is null.
			return (cellStyle != null && cellStyle.CustomEditor != null) ? cellStyle.CustomEditor : ((rowStyle != null && rowStyle.CustomEditor != null) ? rowStyle.CustomEditor : colStyle.CustomEditor);
		}

		int GetCellMaxInputLength(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle) {
			// No not-set check is made here. Any non-null cell style wins with whatever
			// MaxInputLength it holds, which hides a row or column limit.
			return (cellStyle != null) ? cellStyle.MaxInputLength : ((rowStyle != null) ? rowStyle.MaxInputLength : colStyle.MaxInputLength);
		}

		static StringFormatFlags ToStringFormatFlags(iGStringFormatFlags value) {
			// Bits other than NoWrap pass through the cast unchanged, and the NoWrap bit is
			// flipped. An iG value with that bit clear yields a StringFormatFlags with NoWrap set,
			// and the reverse.
			return ((StringFormatFlags)value) ^ StringFormatFlags.NoWrap;
		}

		StringFormat GetCellStringFormat(int rowIndex, int colIndex, bool isHeader, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// A new StringFormat is created on each call. The caller owns it; it is IDisposable.
			StringFormat pic = new StringFormat();
			// Alignment, format flags and trimming are resolved independently, so each can come
			// from a different layer. The alignment choice mirrors GetCellTextHAlign and
			// GetCellTextVAlign.
			if (cellStyle != null && !cellStyle.fNotSetTextAlignment) {
				pic.Alignment = cellStyle.fTextHAlign;
				pic.LineAlignment = cellStyle.fTextVAlign;
			}
			else if (rowStyle != null && !rowStyle.fNotSetTextAlignment) {
				pic.Alignment = rowStyle.fTextHAlign;
				pic.LineAlignment = rowStyle.fTextVAlign;
			}
			else if (colStyle.fNotSetTextAlignment) {
				pic.Alignment = StringAlignment.Near;
				pic.LineAlignment = StringAlignment.Near;
			}
			else {
				pic.Alignment = colStyle.fTextHAlign;
				pic.LineAlignment = colStyle.fTextVAlign;
			}
			// When no layer sets the flags, None is still passed through ToStringFormatFlags, so
			// the NoWrap flip applies to the default too.
			if (cellStyle != null && cellStyle.TextFormatFlags != iGStringFormatFlags.NotSet)
				pic.FormatFlags = ToStringFormatFlags(cellStyle.TextFormatFlags);
			else if (rowStyle != null && rowStyle.TextFormatFlags != iGStringFormatFlags.NotSet)
				pic.FormatFlags = ToStringFormatFlags(rowStyle.TextFormatFlags);
			else if (colStyle.TextFormatFlags == iGStringFormatFlags.NotSet)
				pic.FormatFlags = ToStringFormatFlags(iGStringFormatFlags.None);
			else
				pic.FormatFlags = ToStringFormatFlags(colStyle.TextFormatFlags);
			// When no layer sets trimming, the default is EllipsisCharacter. Set values are cast
			// directly to StringTrimming.
			if (cellStyle != null && cellStyle.TextTrimming != iGStringTrimming.NotSet)
				pic.Trimming = (StringTrimming)cellStyle.TextTrimming;
			else if (rowStyle != null && rowStyle.TextTrimming != iGStringTrimming.NotSet)
				pic.Trimming = (StringTrimming)rowStyle.TextTrimming;
			else if (colStyle.TextTrimming == iGStringTrimming.NotSet)
				pic.Trimming = StringTrimming.EllipsisCharacter;
			else
				pic.Trimming = (StringTrimming)colStyle.TextTrimming;
			// The dynamic hook receives the StringFormat by ref and may replace it. It uses the
			// same data-cell condition as the formatting hook.
			if (!isHeader && rowIndex != -1)
				DoCellDynamicStringFormat(rowIndex, colIndex, ref pic);
			return pic;
		}

		iGIndent GetCellContentIndent(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// Each side is compared with the matching side of fNotSetIndent and resolved
			// independently. For example, a cell with left set to 5 and a row with right set to 3
			// give left 5, right 3, and top and bottom from cSuperIndent.
			iGIndent indent = new iGIndent();
			if (cellStyle != null && cellStyle.ContentIndent.fLeft != iGIndent.fNotSetIndent.fLeft)
				indent.fLeft = cellStyle.ContentIndent.fLeft;
			else if (rowStyle != null && rowStyle.ContentIndent.fLeft != iGIndent.fNotSetIndent.fLeft)
				indent.fLeft = rowStyle.ContentIndent.fLeft;
			else if (colStyle.ContentIndent.fLeft == iGIndent.fNotSetIndent.fLeft)
				indent.fLeft = iGStyleBase.cSuperIndent.fLeft;
			else
				indent.fLeft = colStyle.ContentIndent.fLeft;
			if (cellStyle != null && cellStyle.ContentIndent.fRight != iGIndent.fNotSetIndent.fRight)
				indent.fRight = cellStyle.ContentIndent.fRight;
			else if (rowStyle != null && rowStyle.ContentIndent.fRight != iGIndent.fNotSetIndent.fRight)
				indent.fRight = rowStyle.ContentIndent.fRight;
			else if (colStyle.ContentIndent.fRight == iGIndent.fNotSetIndent.fRight)
				indent.fRight = iGStyleBase.cSuperIndent.fRight;
			else
				indent.fRight = colStyle.ContentIndent.fRight;
			if (cellStyle != null && cellStyle.ContentIndent.fTop != iGIndent.fNotSetIndent.fTop)
				indent.fTop = cellStyle.ContentIndent.fTop;
			else if (rowStyle != null && rowStyle.ContentIndent.fTop != iGIndent.fNotSetIndent.fTop)
				indent.fTop = rowStyle.ContentIndent.fTop;
			else if (colStyle.ContentIndent.fTop == iGIndent.fNotSetIndent.fTop)
				indent.fTop = iGStyleBase.cSuperIndent.fTop;
			else
				indent.fTop = colStyle.ContentIndent.fTop;
			if (cellStyle != null && cellStyle.ContentIndent.fBottom != iGIndent.fNotSetIndent.fBottom)
				indent.fBottom = cellStyle.ContentIndent.fBottom;
			else if (rowStyle != null && rowStyle.ContentIndent.fBottom != iGIndent.fNotSetIndent.fBottom)
				indent.fBottom = rowStyle.ContentIndent.fBottom;
			else if (colStyle.ContentIndent.fBottom == iGIndent.fNotSetIndent.fBottom)
				indent.fBottom = iGStyleBase.cSuperIndent.fBottom;
			else
				indent.fBottom = colStyle.ContentIndent.fBottom;
			return indent;
		}

		internal iGTextPosToImage GetCellTextPosToImage(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// If no layer sets the text position, it defaults to Horizontally.
			return (cellStyle != null && cellStyle.TextPosToImage != iGTextPosToImage.NotSet) ? cellStyle.TextPosToImage : ((rowStyle != null && rowStyle.TextPosToImage != iGTextPosToImage.NotSet) ? rowStyle.TextPosToImage : (colStyle.TextPosToImage == iGTextPosToImage.NotSet ? iGTextPosToImage.Horizontally : colStyle.TextPosToImage));
		}

		iGIndent GetCellTextIndent_NoRightToLeft(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, Size imageSize, iGIndent contentIndent, ContentAlignment imageAlign) {
			iGIndent result = contentIndent;
			// With an empty image size, the content indent is returned unchanged.
			if (!imageSize.IsEmpty) {
				iGTextPosToImage textPosToImage = GetCellTextPosToImage(cellStyle, rowStyle, colStyle);
				// In horizontal layout, a left-aligned image adds its width plus 2 to the left
				// indent, and a right-aligned image adds it to the right. A center-aligned image
				// changes nothing. For example, a 16x16 MiddleLeft image with a left indent of 2
				// gives 20.
				if (textPosToImage == iGTextPosToImage.Horizontally) {
					switch (imageAlign) {
						case ContentAlignment.TopLeft : 
						case ContentAlignment.MiddleLeft : 
						case ContentAlignment.BottomLeft : result.fLeft += imageSize.Width + 2; break;
						case ContentAlignment.TopRight : 
						case ContentAlignment.MiddleRight : 
						case ContentAlignment.BottomRight : result.fRight += imageSize.Width + 2; break;
					}
				}
				else if (textPosToImage == iGTextPosToImage.Vertically)
					switch (imageAlign) {
						case ContentAlignment.TopLeft : 
						case ContentAlignment.TopCenter : 
						case ContentAlignment.TopRight : result.fTop += imageSize.Height + 2; break;
						case ContentAlignment.BottomLeft : 
						case ContentAlignment.BottomCenter : 
						case ContentAlignment.BottomRight : result.fBottom += imageSize.Height + 2; break;
					}
			}
			return result;
		}

		internal iGContentAlignment GetCellImageAlignNative(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// If no layer sets the image alignment, it defaults to TopLeft.
			return (cellStyle != null && cellStyle.ImageAlign != iGContentAlignment.NotSet) ? cellStyle.ImageAlign : ((rowStyle != null && rowStyle.ImageAlign != iGContentAlignment.NotSet) ? rowStyle.ImageAlign : (colStyle.ImageAlign != iGContentAlignment.NotSet ? colStyle.ImageAlign : iGContentAlignment.TopLeft));
		}

		ContentAlignment GetCellImageAlign(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// The native value is cast without any mapping, so its numeric value is used as a
			// ContentAlignment.
			return (ContentAlignment)GetCellImageAlignNative(cellStyle, rowStyle, colStyle);
		}

		internal iGCellDrawType GetCellDrawType(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// If no layer sets the draw type, it defaults to Text.
			return (cellStyle != null && cellStyle.DrawType != iGCellDrawType.NotSet) ? cellStyle.DrawType : ((rowStyle != null && rowStyle.DrawType != iGCellDrawType.NotSet) ? rowStyle.DrawType : (colStyle.DrawType != iGCellDrawType.NotSet ? colStyle.DrawType : iGCellDrawType.Text));
		}

		iGCustomDrawFlags GetCellCustomDrawFlags(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// If no layer sets custom draw flags, the result is None.
			return (cellStyle != null && cellStyle.CustomDrawFlags != iGCustomDrawFlags.NotSet) ? cellStyle.CustomDrawFlags : ((rowStyle != null && rowStyle.CustomDrawFlags != iGCustomDrawFlags.NotSet) ? rowStyle.CustomDrawFlags : (colStyle.CustomDrawFlags != iGCustomDrawFlags.NotSet ? colStyle.CustomDrawFlags : iGCustomDrawFlags.None));
		}

		internal iGCellDrawTypeFlags GetCellDrawTypeFlags(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// If no layer sets draw type flags, the result is None.
			return (cellStyle != null && cellStyle.DrawTypeFlags != iGCellDrawTypeFlags.NotSet) ? cellStyle.DrawTypeFlags : ((rowStyle != null && rowStyle.DrawTypeFlags != iGCellDrawTypeFlags.NotSet) ? rowStyle.DrawTypeFlags : (colStyle.DrawTypeFlags != iGCellDrawTypeFlags.NotSet ? colStyle.DrawTypeFlags : iGCellDrawTypeFlags.None));
		}

		iGCellDrawFlags GetCellDrawFlags(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// If no layer sets draw flags, the cell displays both text and image.
			return (cellStyle != null && cellStyle.DrawFlags != iGCellDrawFlags.NotSet) ? cellStyle.DrawFlags : ((rowStyle != null && rowStyle.DrawFlags != iGCellDrawFlags.NotSet) ? rowStyle.DrawFlags : (colStyle.DrawFlags != iGCellDrawFlags.NotSet ? colStyle.DrawFlags : iGCellDrawFlags.DisplayText | iGCellDrawFlags.DisplayImage));
		}

		internal bool GetCellEnabled(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle) {
			// The enabled setting is tri-state. If no layer sets it (all NotSet), the cell is
			// enabled.
			return (cellStyle != null && cellStyle.Enabled != iGBool.NotSet) ? cellStyle.Enabled == iGBool.True : ((rowStyle != null && rowStyle.Enabled != iGBool.NotSet) ? rowStyle.Enabled == iGBool.True : (colStyle.Enabled == iGBool.NotSet || colStyle.Enabled == iGBool.True));
		}

		bool GetCellReadOnly(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle) {
			// If no layer sets ReadOnly, the grid-wide fReadOnly decides.
			return (cellStyle != null && cellStyle.ReadOnly != iGBool.NotSet) ? cellStyle.ReadOnly == iGBool.True : ((rowStyle != null && rowStyle.ReadOnly != iGBool.NotSet) ? rowStyle.ReadOnly == iGBool.True : (colStyle.ReadOnly != iGBool.NotSet ? colStyle.ReadOnly == iGBool.True : fReadOnly));
		}

		bool GetCellSingleClickEdit(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle) {
			// If no layer sets SingleClickEdit, the grid-wide fSingleClickEdit decides.
			return (cellStyle != null && cellStyle.SingleClickEdit != iGBool.NotSet) ? cellStyle.SingleClickEdit == iGBool.True : ((rowStyle != null && rowStyle.SingleClickEdit != iGBool.NotSet) ? rowStyle.SingleClickEdit == iGBool.True : (colStyle.SingleClickEdit != iGBool.NotSet ? colStyle.SingleClickEdit == iGBool.True : fSingleClickEdit));
		}

		bool GetCellSelectable(iGCellStyle cellStyle, iGCellStyle rowStyle, iGCellStyle colStyle) {
			// If no layer sets Selectable, the cell is selectable.
			return (cellStyle != null && cellStyle.Selectable != iGBool.NotSet) ? cellStyle.Selectable == iGBool.True : ((rowStyle != null && rowStyle.Selectable != iGBool.NotSet) ? rowStyle.Selectable == iGBool.True : (colStyle.Selectable == iGBool.NotSet || colStyle.Selectable == iGBool.True));
		}

		IiGDropDownControl GetCellDropDownControl(iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle) {
			// GetDropDownControl is called again on whichever style wins. The column's result is
			// returned as is and may be null.
			return (cellStyle != null && cellStyle.GetDropDownControl() != null) ? cellStyle.GetDropDownControl() : ((rowStyle != null && rowStyle.GetDropDownControl() != null) ? rowStyle.GetDropDownControl() : colStyle.GetDropDownControl());
		}

		IiGDropDownControl GetCellDropDownControl(int rowIndex, int colIndex, bool isHeader, iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, bool isAutoComplete) {
			// The style-level control is the starting point. For data cells, the request handlers
			// receive it and may replace it.
			IiGDropDownControl control = GetCellDropDownControl(cellStyle, rowStyle, colStyle);
			if (!isHeader && rowIndex != -1) {
				// On the auto-complete path the control is passed through an as-cast, so a control
				// that is not an IiGAutoCompleteControl reaches the handler as null.
				if (isAutoComplete)
					control = DoRequestAutoCompleteContorol(rowIndex, colIndex, control as IiGAutoCompleteControl);
				else
					control = DoRequestDropDownControl(rowIndex, colIndex, control);
			}
			return control;
		}

		void InvalidateCell(int rowIndex, int colIndex) {
			// The column index is converted to display order before the bounds are computed.
			Invalidate(GetCellBounds(rowIndex, GetColOrder(colIndex), false));
		}

		void InvalidateRow(int rowIndex) {
			// The invalidated strip spans the whole control width from x 0, starting at the row's
			// Y and as tall as the row.
			Invalidate(new Rectangle(0, RowToY(rowIndex), Width, GetRowDataInternal(rowIndex).Height));
		}

		internal int GetCellImageIndexInternal(
			int rowIndex, int colIndex, bool isHeader, object cellDataValue, object cellDataAuxValue, int cellDataImageIndex, 
			iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle
		) {
			// Runs the full content resolution only to obtain the image index. The dummy outputs
			// collect the text, draw flags and image list, which are discarded.
			bool dummyA, dummyB;
			string dummyC;
			int result;
			ImageList dummyImageList;
			GetCellContentsInternal(rowIndex, colIndex, isHeader, cellDataValue, cellDataAuxValue, cellDataImageIndex, 
				cellStyle, rowStyle, colStyle, out dummyA, out dummyC, out dummyB, out result, out dummyImageList);
			return result;
		}

		internal void GetCellImageParamsInternal(
			int rowIndex, int colIndex, bool isHeader, object cellDataValue, object cellDataAuxValue, int cellDataImageIndex, 
			iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, 
			iGCellDrawType cellType, iGCellDrawTypeFlags cellTypeFlags, iGCellDrawFlags cellFlags, IiGDropDownControl dropDownControl, 
			out bool drawCellImage, out int cellImageIndex, out ImageList cellImageList
		) {
			// Takes a draw type, flags and drop-down control that are already resolved, so they
			// are not resolved again from the styles.
			bool dummyA;
			string dummyB;
			GetCellContentsInternal(rowIndex, colIndex, isHeader, cellDataValue, cellDataAuxValue, cellDataImageIndex, 
				cellStyle, rowStyle, colStyle, cellType, cellTypeFlags, cellFlags, dropDownControl, 
				out dummyA, out dummyB, out drawCellImage, out cellImageIndex, out cellImageList);
		}

		internal string GetCellText(int rowIndex, int colIndex) {
			// Validates the indices before the unchecked internal lookup.
			CheckCellIndex(rowIndex, colIndex);
			return GetCellTextInternal(rowIndex, colIndex);
		}

		internal string GetCellTextInternal(int rowIndex, int colIndex) {
			// Fetches the cell data, row style and column style itself and treats the cell as a
			// non-header.
			iGCellData cellData_ = GetCellDataInternal(rowIndex, colIndex);
			iGCellStyle rowStyle = GetRowDataInternal(rowIndex).CellStyle;
			iGCellStyle colStyle = GetColDataInternal(colIndex).CellStyle;
			bool dummyA, dummyB;
			string text;
			int dummyC;
			ImageList dummyImageList;
			GetCellContentsInternal(rowIndex, colIndex, false, cellData_.Value, cellData_.AuxValue, cellData_.ImageIndex, 
				cellData_.Style, rowStyle, colStyle, out dummyA, out text, out dummyB, out dummyC, out dummyImageList);
			return text;
		}

		internal string GetCellTextInternal(
			int rowIndex, int colIndex, bool isHeader, object cellDataValue, object cellDataAuxValue, int cellDataImageIndex, 
			iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle
		) {
			// Content resolution runs with the caller's styles and values. Only the text is kept.
			bool dummyA, dummyB;
			string text;
			int dummyC;
			ImageList dummyImageList;
			GetCellContentsInternal(rowIndex, colIndex, isHeader, cellDataValue, cellDataAuxValue, cellDataImageIndex, 
				cellStyle, rowStyle, colStyle, out dummyA, out text, out dummyB, out dummyC, out dummyImageList);
			return text;
		}

		internal string GetCellTextInternal(
			int rowIndex, int colIndex, bool isHeader, object cellDataValue, object cellDataAuxValue, int cellDataImageIndex,
			iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle,
			iGCellDrawType cellType, iGCellDrawTypeFlags cellTypeFlags, iGCellDrawFlags cellFlags, IiGDropDownControl dropDownControl
		) {
			// This variant passes the caller's resolved draw settings straight to the full
			// overload.
			bool dummyA, dummyB;
			string text;
			int dummyC;
			ImageList dummyImageList;
			GetCellContentsInternal(rowIndex, colIndex, isHeader, cellDataValue, cellDataAuxValue, cellDataImageIndex, 
				cellStyle, rowStyle, colStyle, cellType, cellTypeFlags, cellFlags, dropDownControl, 
				out dummyA, out text, out dummyB, out dummyC, out dummyImageList);
			return text;
		}

		void GetCellContentsInternal(
			int rowIndex, int colIndex, bool isHeader, object cellDataValue, object cellDataAuxValue, int cellDataImageIndex, 
			iGStyleBase cellStyle, iGStyleBase rowStyle, iGStyleBase colStyle, 
			out bool drawCellText, out string cellText, out bool drawCellImage, out int cellImageIndex, out ImageList cellImageList
		) {
			// The drop-down control resolved here comes from the styles only. It does not go
			// through the request handlers used by the per-cell GetCellDropDownControl overload.
			GetCellContentsInternal(rowIndex, colIndex, isHeader, cellDataValue, cellDataAuxValue, cellDataImageIndex, 
				cellStyle, rowStyle, colStyle,
				GetCellDrawType(cellStyle, rowStyle, colStyle), GetCellDrawTypeFlags(cellStyle, rowStyle, colStyle),
				GetCellDrawFlags(cellStyle, rowStyle, colStyle), GetCellDropDownControl(cellStyle, rowStyle, colStyle), 
				out drawCellText, out cellText, out drawCellImage, out cellImageIndex, out cellImageList);
		}
	}
} // namespace EvteRio.Windows.iGridLib
