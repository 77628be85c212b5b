using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Draws the grid's controls: check boxes, combo and ellipsis buttons, headers, tree buttons,
	/// the size box and the group box background. A custom painter set through
	/// iGrid.CustomControlPaint is used for the functions it lists in SupportedFunctions.
	/// </summary>
	public interface IiGControlPaint
	{
		iGControlPaintFunctions SupportedFunctions { get; }

		Color ControlsBackColor { get; }

		Color ControlsForeColor { get; }

		Color ControlsDisabledForeColor { get; }

		/// <summary>
		/// Whether a button image moves one pixel down and right while the button is pressed.
		/// </summary>
		bool OffsetScrollBarCustomButtonImageWhenPressed { get; }

		void DrawCheckBox(Graphics g, int x, int y, int width, int height, CheckState checkState, iGControlState state);

		void DrawComboButton(Graphics g, int x, int y, int width, int height, iGControlState state, bool isHeader);

		/// <summary>
		/// Draws the button face only; the grid draws the ellipsis on it.
		/// </summary>
		void DrawEllipsisButton(Graphics g, int x, int y, int width, int height, iGControlState state);

		void DrawGroupBoxBackground(Graphics g, int x, int y, int width, int height, bool rightToLeft);

		void DrawHeader(Graphics g, int x, int y, int width, int height, iGHeaderPart part, iGControlState state, bool rightToLeft);

		void DrawSizeBox(Graphics g, int x, int y, int width, int height, iGSizeBoxAlign align);

		void DrawTreeButton(Graphics g, int x, int y, int width, int height, bool expanded);

		Size GetCheckBoxSize();

		/// <summary>
		/// The space the header frame takes on each side of a header cell.
		/// </summary>
		iGIndent GetHeaderIndent(bool rightToLeft);

		Size GetHeaderSortIconSize();

		Size GetTreeButtonSize();

		/// <summary>
		/// Called when the system colours or metrics change.
		/// </summary>
		void OnSettingChange();
	}

	/// <summary>
	/// The grid's own painter, which also tells its drawing style.
	/// </summary>
	internal interface IiGControlPaintInternal : IiGControlPaint
	{
		iGInternalControlPaintStyle GetStyle();
	}

	/// <summary>
	/// The appearance and colours of one group of the grid's controls (cells, header or scroll
	/// bars), with the painter that draws them so.
	/// </summary>
	internal class iGControlPaintStyle
	{
		internal static readonly Color cDefaultBackColor = SystemColors.Control;
		internal static readonly Color cDefaultForeColor = SystemColors.ControlText;

		private iGControlPaintAppearance fAppearance = iGControlPaintAppearance.Style3D;
		private Color fBackColor = cDefaultBackColor;
		private Color fForeColor = cDefaultForeColor;
		private bool fUseXP;
		private iGControlPaint fControlPaint;

		public iGControlPaintStyle(bool useXP)
		{
			fUseXP = useXP;
			fControlPaint = new iGControlPaint(this);
		}

		public iGControlPaintAppearance Appearance
		{
			get { return fAppearance; }
			set { fAppearance = value; }
		}

		public Color BackColor
		{
			get { return fBackColor; }
			set { fBackColor = value; }
		}

		public Color ForeColor
		{
			get { return fForeColor; }
			set { fForeColor = value; }
		}

		/// <summary>
		/// Whether the system's visual styles are wanted.
		/// </summary>
		public bool UseXP
		{
			get { return fUseXP; }
			set { fUseXP = value; }
		}

		/// <summary>
		/// Whether visual styles are wanted and the system renders with them.
		/// </summary>
		public bool IsXP
		{
			get { return fUseXP && Application.RenderWithVisualStyles; }
		}

		public IiGControlPaintInternal ControlPaint
		{
			get { return fControlPaint; }
		}

		public void OnSettingChange()
		{
			fControlPaint.OnSettingChange();
		}
	}

	/// <summary>
	/// The default painter: classic 3D, 3D border only or flat drawing in the colours of its
	/// style, made of plain GDI+ rectangles and System.Windows.Forms.ControlPaint.
	/// </summary>
	internal sealed class iGControlPaint : IiGControlPaintInternal
	{
		private iGControlPaintStyle fStyle;

		// The edge colours of the last back colour, until the system colours change.
		private bool fEdgesValid;
		private Color fEdgesBackColor;
		private Color fLight;
		private Color fLightLight;
		private Color fDark;
		private Color fDarkDark;

		public iGControlPaint(iGControlPaintStyle style)
		{
			fStyle = style;
		}

		/// <summary>
		/// All but the group box background: in the classic looks that area takes the grid's
		/// own group box colour.
		/// </summary>
		public iGControlPaintFunctions SupportedFunctions
		{
			get
			{
				return iGControlPaintFunctions.CheckBox | iGControlPaintFunctions.ComboButton | iGControlPaintFunctions.EllipsisButton
					| iGControlPaintFunctions.TreeButton | iGControlPaintFunctions.Header | iGControlPaintFunctions.SizeBox
					| iGControlPaintFunctions.ControlsColors;
			}
		}

		public Color ControlsBackColor
		{
			get { return fStyle.BackColor; }
		}

		public Color ControlsForeColor
		{
			get { return fStyle.ForeColor; }
		}

		public Color ControlsDisabledForeColor
		{
			get { return Dark; }
		}

		public bool OffsetScrollBarCustomButtonImageWhenPressed
		{
			get { return fStyle.Appearance == iGControlPaintAppearance.Style3D; }
		}

		/// <summary>
		/// Only the 3D style has a name; the other appearances keep their own numbers, which the
		/// grid only compares with Style3D.
		/// </summary>
		public iGInternalControlPaintStyle GetStyle()
		{
			return (iGInternalControlPaintStyle)(int)fStyle.Appearance;
		}

		public void OnSettingChange()
		{
			fEdgesValid = false;
		}

		#region Sizes

		public Size GetCheckBoxSize()
		{
			return new Size(13, 13);
		}

		public Size GetTreeButtonSize()
		{
			return new Size(9, 9);
		}

		public Size GetHeaderSortIconSize()
		{
			return new Size(9, 5);
		}

		/// <summary>
		/// The 3D frame has a light line at the top left and two dark lines at the bottom right;
		/// the flat frame has one line at the bottom and at the far side.
		/// </summary>
		public iGIndent GetHeaderIndent(bool rightToLeft)
		{
			switch (fStyle.Appearance)
			{
				case iGControlPaintAppearance.Style3D:
					return new iGIndent(1, 1, 2, 2);
				case iGControlPaintAppearance.BorderOnly3D:
					return new iGIndent(1, 1, 1, 1);
				default:
					return rightToLeft ? new iGIndent(1, 0, 0, 1) : new iGIndent(0, 0, 1, 1);
			}
		}

		#endregion

		#region Drawing

		public void DrawCheckBox(Graphics g, int x, int y, int width, int height, CheckState checkState, iGControlState state)
		{
			if (width <= 0 || height <= 0)
				return;
			Rectangle r = new Rectangle(x, y, width, height);
			Color inside = (state == iGControlState.Disabled || state == iGControlState.Pressed || state == iGControlState.HotPressed)
				? fStyle.BackColor : SystemColors.Window;
			switch (fStyle.Appearance)
			{
				case iGControlPaintAppearance.Style3D:
					Fill(g, inside, r);
					DrawEdge(g, r, Dark, LightLight);
					r.Inflate(-1, -1);
					DrawEdge(g, r, DarkDark, Light);
					break;
				case iGControlPaintAppearance.BorderOnly3D:
					Fill(g, inside, r);
					DrawEdge(g, r, Dark, LightLight);
					break;
				default:
					Fill(g, inside, r);
					Color frame = state == iGControlState.Hot ? fStyle.ForeColor : Dark;
					DrawEdge(g, r, frame, frame);
					break;
			}
			if (checkState == CheckState.Unchecked)
				return;
			Color mark = (state == iGControlState.Disabled || checkState == CheckState.Indeterminate) ? ControlsDisabledForeColor : fStyle.ForeColor;
			iGDrawGridItem.DrawCheck(g, mark, x, y, Math.Min(width, height) - 6);
		}

		/// <summary>
		/// In a header the button face shows only while the button is hot or pressed, since the
		/// header already has a frame.
		/// </summary>
		public void DrawComboButton(Graphics g, int x, int y, int width, int height, iGControlState state, bool isHeader)
		{
			if (width <= 0 || height <= 0)
				return;
			if (!isHeader || state != iGControlState.Normal)
				DrawButtonFace(g, new Rectangle(x, y, width, height), state);
			int offset = IsPressed(state) && OffsetScrollBarCustomButtonImageWhenPressed ? 1 : 0;
			Color color = state == iGControlState.Disabled ? ControlsDisabledForeColor : fStyle.ForeColor;
			iGDrawGridItem.DrawArrowOnButton(g, color, x + 2 + offset, y + 2 + offset, width - 4, height - 4, iGArrowDirection.Down, true);
		}

		public void DrawEllipsisButton(Graphics g, int x, int y, int width, int height, iGControlState state)
		{
			if (width <= 0 || height <= 0)
				return;
			DrawButtonFace(g, new Rectangle(x, y, width, height), state);
		}

		public void DrawGroupBoxBackground(Graphics g, int x, int y, int width, int height, bool rightToLeft)
		{
			Fill(g, Dark, new Rectangle(x, y, width, height));
		}

		/// <summary>
		/// Item and ItemRight (the empty area past the last column) draw a header face; the sort
		/// parts draw a solid triangle in the fore colour.
		/// </summary>
		public void DrawHeader(Graphics g, int x, int y, int width, int height, iGHeaderPart part, iGControlState state, bool rightToLeft)
		{
			if (width <= 0 || height <= 0)
				return;
			if (part == iGHeaderPart.SortArrowUp || part == iGHeaderPart.SortArrowDown)
			{
				iGArrowDirection direction = part == iGHeaderPart.SortArrowUp ? iGArrowDirection.Up : iGArrowDirection.Down;
				int left = x;
				int top = y;
				int size = iGDrawGridItem.GetArrowSize(ref left, ref top, width, height, direction, false);
				iGDrawGridItem.DrawArrow(g, fStyle.ForeColor, left, top, size, direction);
				return;
			}
			Rectangle r = new Rectangle(x, y, width, height);
			bool pressed = IsPressed(state);
			switch (fStyle.Appearance)
			{
				case iGControlPaintAppearance.Style3D:
					Fill(g, state == iGControlState.Hot ? iGColorManager.Lighten(fStyle.BackColor, 10) : fStyle.BackColor, r);
					if (pressed)
					{
						DrawEdge(g, r, Dark, Dark);
					}
					else
					{
						DrawEdge(g, r, LightLight, DarkDark);
						if (width > 2 && height > 2)
							DrawEdge(g, new Rectangle(x + 1, y + 1, width - 2, height - 2), LightLight, Dark);
					}
					break;
				case iGControlPaintAppearance.BorderOnly3D:
					Fill(g, state == iGControlState.Hot ? iGColorManager.Lighten(fStyle.BackColor, 10) : fStyle.BackColor, r);
					if (pressed)
						DrawEdge(g, r, Dark, LightLight);
					else
						DrawEdge(g, r, LightLight, Dark);
					break;
				default:
					Color back = pressed ? Dark : (state == iGControlState.Hot ? iGColorManager.Lighten(fStyle.BackColor, 10) : fStyle.BackColor);
					Fill(g, back, r);
					using (SolidBrush line = new SolidBrush(Dark))
					{
						g.FillRectangle(line, x, y + height - 1, width, 1);
						g.FillRectangle(line, rightToLeft ? x : x + width - 1, y, 1, height);
					}
					break;
			}
		}

		public void DrawSizeBox(Graphics g, int x, int y, int width, int height, iGSizeBoxAlign align)
		{
			if (width <= 0 || height <= 0)
				return;
			System.Windows.Forms.ControlPaint.DrawSizeGrip(g, fStyle.BackColor, x, y, width, height);
		}

		/// <summary>
		/// A box with a minus sign when the row is expanded and a plus sign when it is collapsed.
		/// </summary>
		public void DrawTreeButton(Graphics g, int x, int y, int width, int height, bool expanded)
		{
			if (width <= 0 || height <= 0)
				return;
			Rectangle r = new Rectangle(x, y, width, height);
			Fill(g, SystemColors.Window, r);
			DrawEdge(g, r, Dark, Dark);
			using (SolidBrush sign = new SolidBrush(fStyle.ForeColor))
			{
				if (width > 4)
					g.FillRectangle(sign, x + 2, y + height / 2, width - 4, 1);
				if (!expanded && height > 4)
					g.FillRectangle(sign, x + width / 2, y + 2, 1, height - 4);
			}
		}

		/// <summary>
		/// A raised face in the 3D looks, sunken while pressed; a filled box in the flat look.
		/// </summary>
		private void DrawButtonFace(Graphics g, Rectangle r, iGControlState state)
		{
			bool pressed = IsPressed(state);
			Color back = state == iGControlState.Hot ? iGColorManager.Lighten(fStyle.BackColor, 10) : fStyle.BackColor;
			switch (fStyle.Appearance)
			{
				case iGControlPaintAppearance.Style3D:
					Fill(g, back, r);
					if (pressed)
					{
						DrawEdge(g, r, Dark, Dark);
					}
					else
					{
						DrawEdge(g, r, Light, DarkDark);
						if (r.Width > 2 && r.Height > 2)
							DrawEdge(g, Rectangle.Inflate(r, -1, -1), LightLight, Dark);
					}
					break;
				case iGControlPaintAppearance.BorderOnly3D:
					Fill(g, back, r);
					if (pressed)
						DrawEdge(g, r, Dark, LightLight);
					else
						DrawEdge(g, r, LightLight, Dark);
					break;
				default:
					Fill(g, pressed ? Dark : back, r);
					DrawEdge(g, r, Dark, Dark);
					break;
			}
		}

		private static bool IsPressed(iGControlState state)
		{
			return state == iGControlState.Pressed || state == iGControlState.HotPressed;
		}

		private static void Fill(Graphics g, Color color, Rectangle r)
		{
			using (SolidBrush brush = new SolidBrush(color))
				g.FillRectangle(brush, r);
		}

		/// <summary>
		/// A one-pixel frame: one colour along the top and left, another along the bottom and
		/// right.
		/// </summary>
		private static void DrawEdge(Graphics g, Rectangle r, Color topLeft, Color bottomRight)
		{
			if (r.Width <= 0 || r.Height <= 0)
				return;
			using (SolidBrush brush = new SolidBrush(topLeft))
			{
				g.FillRectangle(brush, r.X, r.Y, r.Width, 1);
				g.FillRectangle(brush, r.X, r.Y, 1, r.Height);
			}
			using (SolidBrush brush = new SolidBrush(bottomRight))
			{
				g.FillRectangle(brush, r.X, r.Bottom - 1, r.Width, 1);
				g.FillRectangle(brush, r.Right - 1, r.Y, 1, r.Height);
			}
		}

		#endregion

		#region Edge colours

		private Color Light
		{
			get { UpdateEdges(); return fLight; }
		}

		private Color LightLight
		{
			get { UpdateEdges(); return fLightLight; }
		}

		private Color Dark
		{
			get { UpdateEdges(); return fDark; }
		}

		private Color DarkDark
		{
			get { UpdateEdges(); return fDarkDark; }
		}

		private void UpdateEdges()
		{
			if (fEdgesValid && fEdgesBackColor == fStyle.BackColor)
				return;
			fEdgesBackColor = fStyle.BackColor;
			fLight = iGColorManager.GetColorControlLight(fEdgesBackColor);
			fLightLight = iGColorManager.GetColorControlLightLight(fEdgesBackColor);
			fDark = iGColorManager.GetColorControlDark(fEdgesBackColor);
			fDarkDark = iGColorManager.GetColorControlDarkDark(fEdgesBackColor);
			fEdgesValid = true;
		}

		#endregion
	}

	/// <summary>
	/// Small glyphs drawn pixel by pixel: arrows, the check mark, the ellipsis and dotted frames.
	/// </summary>
	internal static class iGDrawGridItem
	{
		/// <summary>
		/// Fits an arrow into the area and moves left and top to the arrow's corner, so that it is
		/// centred. The size returned is the arrow's depth in the direction it points; its base
		/// is twice that less one. withMargin first keeps 2 pixels free on each side.
		/// </summary>
		public static int GetArrowSize(ref int left, ref int top, int width, int height, iGArrowDirection direction, bool withMargin)
		{
			if (withMargin)
			{
				left += 2;
				top += 2;
				width -= 4;
				height -= 4;
			}
			bool horizontal = direction == iGArrowDirection.Left || direction == iGArrowDirection.Right;
			int along = horizontal ? width : height;
			int across = horizontal ? height : width;
			int size = Math.Max(0, Math.Min(along, (across + 1) / 2));
			int baseLength = 2 * size - 1;
			if (horizontal)
			{
				left += (width - size) / 2;
				top += (height - baseLength) / 2;
			}
			else
			{
				left += (width - baseLength) / 2;
				top += (height - size) / 2;
			}
			return size;
		}

		/// <summary>
		/// Draws a solid arrow of the given depth with its corner at left, top, and returns the
		/// length of its base (0 when nothing is drawn). Example: size 5 pointing up is 9 wide
		/// and 5 high.
		/// </summary>
		public static int DrawArrow(Graphics g, Color color, int left, int top, int size, iGArrowDirection direction)
		{
			if (size <= 0)
				return 0;
			using (SolidBrush brush = new SolidBrush(color))
			{
				for (int i = 0; i < size; i++)
				{
					// Row or column i counts from the tip: it is 2i + 1 pixels long.
					switch (direction)
					{
						case iGArrowDirection.Up:
							g.FillRectangle(brush, left + size - 1 - i, top + i, 2 * i + 1, 1);
							break;
						case iGArrowDirection.Down:
							g.FillRectangle(brush, left + size - 1 - i, top + size - 1 - i, 2 * i + 1, 1);
							break;
						case iGArrowDirection.Left:
							g.FillRectangle(brush, left + i, top + size - 1 - i, 1, 2 * i + 1);
							break;
						default:
							g.FillRectangle(brush, left + size - 1 - i, top + size - 1 - i, 1, 2 * i + 1);
							break;
					}
				}
			}
			return 2 * size - 1;
		}

		public static void DrawArrowOnButton(Graphics g, Color color, int x, int y, int width, int height, iGArrowDirection direction, bool withMargin)
		{
			int left = x;
			int top = y;
			int size = GetArrowSize(ref left, ref top, width, height, direction, withMargin);
			DrawArrow(g, color, left, top, size, direction);
		}

		/// <summary>
		/// Draws a check mark of the given size inside a check box whose corner is at x, y; the
		/// mark keeps 3 pixels from the box's edge. Example: a 13-pixel box takes a 7-pixel mark
		/// drawn 3 pixels thick.
		/// </summary>
		public static void DrawCheck(Graphics g, Color color, int x, int y, int size)
		{
			if (size < 3)
				return;
			x += 3;
			y += 3;
			int thickness = (size + 2) / 3;
			int kneeX = (size - 1) / 3;
			int kneeY = size - thickness;
			using (Pen pen = new Pen(color))
			{
				for (int i = 0; i < thickness; i++)
				{
					// Down-right from the left to the knee, then up-right to the top corner.
					g.DrawLine(pen, x, y + kneeY - kneeX + i, x + kneeX, y + kneeY + i);
					g.DrawLine(pen, x + kneeX, y + kneeY + i, x + size - 1, y + kneeY - (size - 1 - kneeX) + i);
				}
			}
		}

		/// <summary>
		/// Three dots, centred a little below the middle like the end of a line of text.
		/// </summary>
		public static void DrawEllipsisOnButton(Graphics g, Color color, int x, int y, int width, int height)
		{
			// Dots and the gaps between them are 2 pixels on a button of 14 pixels or more.
			int dot = Math.Min(width, height) >= 14 ? 2 : 1;
			int left = x + (width - 5 * dot) / 2;
			int top = y + (height - dot) / 2 + dot;
			using (SolidBrush brush = new SolidBrush(color))
			{
				for (int i = 0; i < 3; i++)
					g.FillRectangle(brush, left + 2 * i * dot, top, dot, dot);
			}
		}

		/// <summary>
		/// A one-pixel frame painted with the brush, so that a hatch brush gives a dotted frame.
		/// </summary>
		public static void DrawRectangleWithBrush(Graphics g, Brush brush, int x, int y, int width, int height)
		{
			if (width <= 0 || height <= 0)
				return;
			g.FillRectangle(brush, x, y, width, 1);
			if (height > 1)
				g.FillRectangle(brush, x, y + height - 1, width, 1);
			if (height > 2)
			{
				g.FillRectangle(brush, x, y + 1, 1, height - 2);
				if (width > 1)
					g.FillRectangle(brush, x + width - 1, y + 1, 1, height - 2);
			}
		}
	}

	/// <summary>
	/// The shades of a colour used for 3D edges, as System.Windows.Forms.ControlPaint makes them
	/// (the system control colours map to their own shades).
	/// </summary>
	public static class iGColorManager
	{
		public static Color GetColorControlLight(Color color)
		{
			return System.Windows.Forms.ControlPaint.Light(color);
		}

		public static Color GetColorControlLightLight(Color color)
		{
			return System.Windows.Forms.ControlPaint.LightLight(color);
		}

		public static Color GetColorControlDark(Color color)
		{
			return System.Windows.Forms.ControlPaint.Dark(color);
		}

		public static Color GetColorControlDarkDark(Color color)
		{
			return System.Windows.Forms.ControlPaint.DarkDark(color);
		}

		/// <summary>
		/// Moves each component the given percentage of the way to white. Example: 200 lightened
		/// by 10 gives 205.
		/// </summary>
		public static Color Lighten(Color color, int percent)
		{
			return Color.FromArgb(color.A,
				color.R + (255 - color.R) * percent / 100,
				color.G + (255 - color.G) * percent / 100,
				color.B + (255 - color.B) * percent / 100);
		}
	}
}
