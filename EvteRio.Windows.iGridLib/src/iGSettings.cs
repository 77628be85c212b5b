/*
 * Settings objects here each wrap one iGrid and expose a group of its options. Most setters store
 * into a field or property of the grid and then ask it to repaint, either the whole control or
 * only the header. iGRowHeader and iGScrollBarSettings keep part of their state themselves, and
 * iGRowHeader also paints row header cells with their grid lines and glyphs. iGLayout turns the
 * column order, widths, visibility and sort into XML text and back. iGSearchAsType creates an
 * iGSearchAsTypeManager on demand, which collects typed characters and moves the current cell to a
 * matching row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The settings of the column header.
	/// </summary>
	public class iGHeader
	{
		/// <summary>
		/// Default pens for header grid lines and the separating line. iGRowHeader starts its own
		/// two styles from clones of the grid-line default.
		/// </summary>
		internal static readonly iGPenStyle cDefaultGridLinesStyle = new iGPenStyle(SystemColors.ControlDark, DashStyle.Solid, 1);
		internal static readonly iGPenStyle cDefaultSeparatingLine = new iGPenStyle(SystemColors.ControlDarkDark, DashStyle.Solid, 1);
		internal static readonly Color cDefaultHotTrackForeColor = SystemColors.HotTrack;
		private iGrid fGrid;

		internal iGHeader(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// The height of all visible header rows.
		/// </summary>
		public int Height
		{
			// Reads and writes the grid's header height without the group box, whose height
			// iGGroupBox reports separately.
			get { return fGrid.HeaderWithoutGroupBoxHeight; }
			set { fGrid.HeaderWithoutGroupBoxHeight = value; }
		}

		public bool Visible
		{
			get { return fGrid.HeaderVisible; }
			set { fGrid.HeaderVisible = value; }
		}

		public bool DrawSystem
		{
			get { return fGrid.HeaderDrawSystem; }
			set { fGrid.HeaderDrawSystem = value; }
		}

		public iGPenStyle HGridLinesStyle
		{
			get { return fGrid.HeaderHGridLinesStyle; }
			set { fGrid.HeaderHGridLinesStyle = value; }
		}

		public iGPenStyle VGridLinesStyle
		{
			get { return fGrid.HeaderVGridLinesStyle; }
			set { fGrid.HeaderVGridLinesStyle = value; }
		}

		/// <summary>
		/// The line between the header and the cells.
		/// </summary>
		public iGPenStyle SeparatingLine
		{
			get { return fGrid.fHeaderSeparatingLine; }
			set
			{
				// null is refused before anything is stored, so the old line stays and no repaint
				// happens.
				if (value == null)
					throw new ArgumentNullException();
				fGrid.fHeaderSeparatingLine = value;
				fGrid.InvalidateHeaderIfRedraw();
			}
		}

		public iGControlPaintAppearance Appearance
		{
			get { return fGrid.fHeaderControlPaintStyle.Appearance; }
			set
			{
				fGrid.fHeaderControlPaintStyle.Appearance = value;
				fGrid.InvalidateHeaderIfRedraw();
			}
		}

		public bool UseXPStyles
		{
			get { return fGrid.fHeaderControlPaintStyle.UseXP; }
			set
			{
				fGrid.fHeaderControlPaintStyle.UseXP = value;
				fGrid.InvalidateHeaderIfRedraw();
			}
		}

		/// <summary>
		/// Empty follows the cells' background colour.
		/// </summary>
		public Color BackColor
		{
			get { return fGrid.fHeaderControlPaintStyle.BackColor; }
			set
			{
				// Empty clears the HeaderBackColor flag and stores the grid's current cell
				// background colour instead, so the getter returns that colour, not Empty. Any
				// other colour sets the flag to record that it was chosen.
				if (value.IsEmpty)
				{
					fGrid.fSpecifiedColors &= ~iGSpecifiedColors.HeaderBackColor;
					value = fGrid.CellCtrlBackColor;
				}
				else
					fGrid.fSpecifiedColors |= iGSpecifiedColors.HeaderBackColor;
				fGrid.fHeaderControlPaintStyle.BackColor = value;
				fGrid.InvalidateHeaderIfRedraw();
			}
		}

		/// <summary>
		/// The colour of the sort icons; Empty follows the cells' fore colour.
		/// </summary>
		public Color SolidSortIconColor
		{
			get { return fGrid.fHeaderControlPaintStyle.ForeColor; }
			set
			{
				// Same scheme as BackColor: Empty clears the HeaderSolidSortIconColor flag and
				// stores the cells' fore colour, and any other colour sets the flag.
				if (value.IsEmpty)
				{
					fGrid.fSpecifiedColors &= ~iGSpecifiedColors.HeaderSolidSortIconColor;
					value = fGrid.CellCtrlForeColor;
				}
				else
					fGrid.fSpecifiedColors |= iGSpecifiedColors.HeaderSolidSortIconColor;
				fGrid.fHeaderControlPaintStyle.ForeColor = value;
				fGrid.InvalidateHeaderIfRedraw();
			}
		}

		/// <summary>
		/// null follows the grid's font.
		/// </summary>
		public Font Font
		{
			get { return fGrid.fHeaderFont; }
			set
			{
				// A font change can change the height the header needs, so auto height runs as for
				// a contents change before the repaint.
				fGrid.fHeaderFont = value;
				fGrid.AutoHeightHeaderOnEvent(iGHdrAutoHeightFlags.OnContentsChange, true);
				fGrid.InvalidateHeaderIfRedraw();
			}
		}

		public Color ForeColor
		{
			get { return fGrid.fHeaderForeColor; }
			set
			{
				fGrid.fHeaderForeColor = value;
				fGrid.InvalidateHeaderIfRedraw();
			}
		}

		public ImageList ImageList
		{
			get { return fGrid.fHeaderImageList; }
			// Goes through the grid's SetHeaderImageList rather than a field. The hot-track, press
			// and auto-height settings below are stored with no repaint.
			set { fGrid.SetHeaderImageList(value); }
		}

		public iGHdrHotTrackFlags HotTrackFlags
		{
			get { return fGrid.fHotTrackFlags; }
			set { fGrid.fHotTrackFlags = value; }
		}

		public Color HotTrackForeColor
		{
			get { return fGrid.fHotTrackForeColor; }
			set { fGrid.fHotTrackForeColor = value; }
		}

		public int HotTrackIconDegree
		{
			get { return fGrid.fHotTrackIconDegree; }
			set { fGrid.fHotTrackIconDegree = value; }
		}

		public bool HotTracking
		{
			get { return fGrid.fHeaderHotTracking; }
			set { fGrid.fHeaderHotTracking = value; }
		}

		/// <summary>
		/// Whether a header cell looks pressed while the mouse button is down on it.
		/// </summary>
		public bool AllowPress
		{
			get { return fGrid.fHeaderAllowPress; }
			set { fGrid.fHeaderAllowPress = value; }
		}

		public iGHdrAutoHeightFlags AutoHeightFlags
		{
			get { return fGrid.fHeaderAutoHeightFlags; }
			set { fGrid.fHeaderAutoHeightFlags = value; }
		}

		public iGHdrRowCollection Rows
		{
			get { return fGrid.fHeaderRowCollection; }
		}

		public iGColHdrCollection Cells
		{
			get { return fGrid.fColHdrCollection; }
		}

		/// <summary>
		/// The number of columns a header cell spans from itself to the right.
		/// </summary>
		public int GetSpanColsOnRight(int rowIndex, int colIndex)
		{
			// The column index reaches the grid increased by one; the two methods below pass it
			// the same way.
			return fGrid.GetColHdrMergedColsOnRight(rowIndex, colIndex + 1);
		}

		public int GetSpanColsOnLeft(int rowIndex, int colIndex)
		{
			return fGrid.GetColHdrMergedColsOnLeft(rowIndex, colIndex + 1);
		}

		public int GetSpanRowsOnBottom(int rowIndex, int colIndex)
		{
			return fGrid.GetColHdrMergedRowsOnBottom(rowIndex, colIndex + 1);
		}
	}

	/// <summary>
	/// The settings and drawing of the row header, the column of row buttons at the left.
	/// </summary>
	public class iGRowHeader
	{
		private iGrid fGrid;
		private bool fVisible;
		/// <summary>
		/// The row header starts hidden and 20 wide. An Empty back colour means
		/// SystemColors.Control; see EffectiveBackColor.
		/// </summary>
		private int fWidth = 20;
		private Color fBackColor = Color.Empty;
		private bool fDrawSystem = true;
		private bool fHotTracking = true;
		private iGPenStyle fHGridLinesStyle = iGHeader.cDefaultGridLinesStyle.Clone();
		private iGPenStyle fVGridLinesStyle = iGHeader.cDefaultGridLinesStyle.Clone();

		internal iGRowHeader(iGrid grid)
		{
			fGrid = grid;
		}

		public bool Visible
		{
			get { return fVisible; }
			set
			{
				fVisible = value;
				// The row header takes width from the cell area, so the scroll bars are re-laid
				// out and the grid repainted, but only while the grid is redrawing. With redraw
				// off, only the value changes.
				if (fGrid.fRedraw)
				{
					fGrid.AdjustScrollBars();
					fGrid.Invalidate();
				}
			}
		}

		public int Width
		{
			get { return fWidth; }
			set
			{
				// Negative widths throw before anything is stored. Zero is accepted, and then
				// DrawRowHdrWithGridLines draws nothing.
				if (value < 0)
					throw new ArgumentOutOfRangeException();
				fWidth = value;
				if (fGrid.fRedraw)
				{
					fGrid.AdjustScrollBars();
					fGrid.Invalidate();
				}
			}
		}

		public Color BackColor
		{
			get { return fBackColor; }
			set
			{
				fBackColor = value;
				// Unlike Visible and Width, colour, drawing and line-style changes repaint
				// whatever fRedraw is.
				fGrid.Invalidate();
			}
		}

		public bool DrawSystem
		{
			get { return fDrawSystem; }
			set
			{
				fDrawSystem = value;
				fGrid.Invalidate();
			}
		}

		public bool HotTracking
		{
			get { return fHotTracking; }
			set { fHotTracking = value; }
		}

		public iGPenStyle HGridLinesStyle
		{
			get { return fHGridLinesStyle; }
			set
			{
				fHGridLinesStyle = value;
				fGrid.Invalidate();
			}
		}

		public iGPenStyle VGridLinesStyle
		{
			get { return fVGridLinesStyle; }
			set
			{
				fVGridLinesStyle = value;
				fGrid.Invalidate();
			}
		}

		/// <summary>
		/// The colour row headers are filled with before RowHdrDynamicBackColor handlers change it.
		/// </summary>
		internal Color EffectiveBackColor
		{
			// BackColor left Empty gives SystemColors.Control. Any set colour is returned as it
			// is.
			get { return fBackColor.IsEmpty ? SystemColors.Control : fBackColor; }
		}

		internal int GetWidth()
		{
			// A hidden row header takes no width, whatever Width holds.
			return fVisible ? fWidth : 0;
		}

		internal int GetPreferredHeight(Graphics g, int rowIndex, bool rightToLeft)
		{
			return 0;
		}

		internal void OnSettingChange()
		{
			fGrid.Invalidate();
		}

		internal void OnParentColorChanged()
		{
			// Only a row header that follows the default colour can look different after the
			// parent's colours change, so only then is the grid repainted.
			if (fBackColor.IsEmpty)
				fGrid.Invalidate();
		}

		internal void DrawRowHdrWithGridLines(Graphics g, int x, int y, int height, int rowIndex, iGControlState state,
			iGRowHdrGlyph glyph, Color backColor, bool isSelected, bool rightToLeft)
		{
			// A hidden header or a zero height returns at once. Otherwise the cell is drawn first
			// and the lines after it, so the background cannot cover them. Example: x 0, width 20,
			// height 17 gives the bottom line at y + 16 from x 0 to 19. The vertical line is at x
			// 19, or at x 0 when right-to-left, so it always lies on the side facing the cells.
			int width = GetWidth();
			if (width <= 0 || height <= 0)
				return;
			DrawRowHdrWithoutGridLines(g, x, y, width, height, rowIndex, state, glyph, backColor, isSelected, true, fDrawSystem, rightToLeft);
			DrawLine(g, fHGridLinesStyle, x, y + height - 1, x + width - 1, y + height - 1);
			int lineX = rightToLeft ? x : x + width - 1;
			DrawLine(g, fVGridLinesStyle, lineX, y, lineX, y + height - 1);
		}

		internal void DrawRowHdrWithoutGridLines(Graphics g, int x, int y, int width, int height, int rowIndex, iGControlState state,
			iGRowHdrGlyph glyph, Color backColor, bool isSelected, bool drawBackground, bool drawSystemBackground, bool rightToLeft)
		{
			if (drawBackground)
			{
				// System drawing uses a button, pushed when the state is Pressed. Otherwise the
				// cell is filled plainly, darkened through iGColorManager when the row is
				// selected. The glyph is drawn even when drawBackground is false.
				if (drawSystemBackground)
					ControlPaint.DrawButton(g, x, y, width, height, state == iGControlState.Pressed ? ButtonState.Pushed : ButtonState.Normal);
				else
					using (Brush brush = new SolidBrush(isSelected ? iGColorManager.GetColorControlDark(backColor) : backColor))
						g.FillRectangle(brush, x, y, width, height);
			}
			DrawRowHdrGlyph(g, glyph, x, y, width, height, rightToLeft);
		}

		private static void DrawLine(Graphics g, iGPenStyle style, int x1, int y1, int x2, int y2)
		{
			// A pen width of zero or less draws nothing. The pen is disposed after its one line.
			if (style.Width <= 0)
				return;
			using (Pen pen = new Pen(style.Color, style.Width))
			{
				pen.DashStyle = style.DashStyle;
				g.DrawLine(pen, x1, y1, x2, y2);
			}
		}

		/// <summary>
		/// The current-row glyph is a small triangle pointing at the cells; the editing glyph a
		/// small pencil-like bar.
		/// </summary>
		internal static void DrawRowHdrGlyph(Graphics g, iGRowHdrGlyph glyph, int x, int y, int width, int height, bool rightToLeft)
		{
			if (glyph == iGRowHdrGlyph.None)
				return;
			// Glyphs are centred in the cell. Example: x 0, y 0, width 20, height 17 gives the
			// centre (10, 8). The current-row triangle is then (8,4), (12,8), (8,12), pointing
			// right; right-to-left flips it to (12,4), (8,8), (12,12). Every glyph other than None
			// and CurRow gets the bar, a 2 by 10 rectangle at (9, 3).
			int cx = x + width / 2;
			int cy = y + height / 2;
			if (glyph == iGRowHdrGlyph.CurRow)
			{
				int d = rightToLeft ? -1 : 1;
				Point[] triangle = { new Point(cx - 2 * d, cy - 4), new Point(cx + 2 * d, cy), new Point(cx - 2 * d, cy + 4) };
				g.FillPolygon(SystemBrushes.ControlText, triangle);
			}
			else
			{
				g.FillRectangle(SystemBrushes.ControlText, cx - 1, cy - 5, 2, 10);
			}
		}
	}

	/// <summary>
	/// The frozen rows and columns and the lines that edge them.
	/// </summary>
	public class iGFrozenArea
	{
		private iGrid fGrid;

		internal iGFrozenArea(iGrid grid)
		{
			fGrid = grid;
		}

		public int ColCount
		{
			// Frozen-area settings pass straight through to grid properties; nothing is checked or
			// repainted here.
			get { return fGrid.FrozenColCount; }
			set { fGrid.FrozenColCount = value; }
		}

		public int RowCount
		{
			get { return fGrid.FrozenRowCount; }
			set { fGrid.FrozenRowCount = value; }
		}

		public iGPenStyle ColsEdge
		{
			get { return fGrid.FrColsSeparatingLine; }
			set { fGrid.FrColsSeparatingLine = value; }
		}

		public iGPenStyle RowsEdge
		{
			get { return fGrid.FrRowsSeparatingLine; }
			set { fGrid.FrRowsSeparatingLine = value; }
		}

		public bool SortFrozenRows
		{
			get { return fGrid.SortFrozenRows; }
			set { fGrid.SortFrozenRows = value; }
		}
	}

	/// <summary>
	/// The grid lines between cells.
	/// </summary>
	public class iGGridLines
	{
		/// <summary>
		/// Default pens for cell lines, frozen edges and group rows. The three ControlDark defaults
		/// are separate instances with equal values.
		/// </summary>
		internal static readonly iGPenStyle cDefaultGridLineStyle = new iGPenStyle(SystemColors.ControlLight, DashStyle.Solid, 1);
		internal static readonly iGPenStyle cDefaultFrColsSeparatingLineStyle = new iGPenStyle(SystemColors.ControlDark, DashStyle.Solid, 1);
		internal static readonly iGPenStyle cDefaultFrRowsSeparatingLineStyle = new iGPenStyle(SystemColors.ControlDark, DashStyle.Solid, 1);
		internal static readonly iGPenStyle cDefaultGroupRows = new iGPenStyle(SystemColors.ControlDark, DashStyle.Solid, 1);
		private iGrid fGrid;

		internal iGGridLines(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>
		/// Which of the cells' lines are drawn.
		/// </summary>
		public iGGridLinesMode Mode
		{
			get { return fGrid.fGridLinesMode; }
			set
			{
				// Mode is an enum, so it needs no null check and repaints directly.
				fGrid.fGridLinesMode = value;
				fGrid.Invalidate();
			}
		}

		public iGPenStyle Horizontal
		{
			get { return fGrid.fHGridLinesStyle; }
			// Each pen setter goes through Changed, which throws on null before invalidating. A
			// null therefore leaves the old style in place and causes no repaint.
			set { fGrid.fHGridLinesStyle = Changed(value); }
		}

		public iGPenStyle Vertical
		{
			get { return fGrid.fVGridLinesStyle; }
			set { fGrid.fVGridLinesStyle = Changed(value); }
		}

		public iGPenStyle HorizontalLastRow
		{
			get { return fGrid.fHLastRowGridLineStyle; }
			set { fGrid.fHLastRowGridLineStyle = Changed(value); }
		}

		public iGPenStyle VerticalLastCol
		{
			get { return fGrid.fVLastColGridLineStyle; }
			set { fGrid.fVLastColGridLineStyle = Changed(value); }
		}

		public iGPenStyle GroupRows
		{
			get { return fGrid.fGroupRowsGridLinesStyle; }
			set { fGrid.fGroupRowsGridLinesStyle = Changed(value); }
		}

		private iGPenStyle Changed(iGPenStyle value)
		{
			if (value == null)
				throw new ArgumentNullException();
			fGrid.Invalidate();
			return value;
		}
	}

	/// <summary>
	/// The box above the header where the grouped columns are shown.
	/// </summary>
	public class iGGroupBox
	{
		internal static readonly Color cDefaultBackColor = SystemColors.ControlDark;
		internal static readonly Color cDefaultColHdrBorderColor = SystemColors.ControlDarkDark;
		internal static readonly Color cDefaultHintBackColor = SystemColors.ControlDark;
		internal static readonly Color cDefaultHintForeColor = SystemColors.ControlLightLight;
		private iGrid fGrid;

		internal iGGroupBox(iGrid grid)
		{
			fGrid = grid;
		}

		public bool Visible
		{
			get { return fGrid.GroupBoxVisible; }
			set { fGrid.GroupBoxVisible = value; }
		}

		public int Height
		{
			// Read-only: the grid computes the group box height each time it is asked.
			get { return fGrid.GetGroupBoxAreaHeight(); }
		}

		public Color BackColor
		{
			get { return fGrid.fGroupBoxBackColor; }
			set
			{
				// Group box colours are painted with the header area, so only the header is
				// invalidated.
				fGrid.fGroupBoxBackColor = value;
				fGrid.InvalidateHeaderIfRedraw();
			}
		}

		public Color ColHdrBorderColor
		{
			get { return fGrid.fGroupBoxColHdrBorderColor; }
			set
			{
				fGrid.fGroupBoxColHdrBorderColor = value;
				fGrid.InvalidateHeaderIfRedraw();
			}
		}

		public Color HintBackColor
		{
			get { return fGrid.fGroupBoxHintBackColor; }
			set
			{
				fGrid.fGroupBoxHintBackColor = value;
				fGrid.InvalidateHeaderIfRedraw();
			}
		}

		public Color HintForeColor
		{
			get { return fGrid.fGroupBoxHintForeColor; }
			set
			{
				fGrid.fGroupBoxHintForeColor = value;
				fGrid.InvalidateHeaderIfRedraw();
			}
		}
	}

	/// <summary>
	/// The lines that join tree rows to their parents.
	/// </summary>
	public class iGTreeLines
	{
		internal static readonly Color cDefaultColor = SystemColors.ControlDark;
		private iGrid fGrid;

		internal iGTreeLines(iGrid grid)
		{
			fGrid = grid;
		}

		public bool Visible
		{
			get { return fGrid.TreeLinesVisible; }
			set { fGrid.TreeLinesVisible = value; }
		}

		public Color Color
		{
			get { return fGrid.TreeLineColor; }
			set { fGrid.TreeLineColor = value; }
		}

		public DashStyle DashStyle
		{
			get { return fGrid.TreeLineDashStyle; }
			set { fGrid.TreeLineDashStyle = value; }
		}

		public bool ShowRootLines
		{
			get { return fGrid.TreeLinesShowRootLines; }
			set { fGrid.TreeLinesShowRootLines = value; }
		}
	}

	/// <summary>
	/// The settings of the group rows the grid creates when it groups.
	/// </summary>
	public class iGDefaultAutoGroupRow
	{
		private iGrid fGrid;

		internal iGDefaultAutoGroupRow(iGrid grid)
		{
			fGrid = grid;
		}

		public int Height
		{
			get { return fGrid.DefaultAutoGroupRowHeight; }
			set
			{
				// Checked by iGrid.CheckRowHeight in the same way as iGRowPattern.Height before it
				// reaches the grid.
				iGrid.CheckRowHeight(value);
				fGrid.DefaultAutoGroupRowHeight = value;
			}
		}

		public bool Expanded
		{
			get { return fGrid.DefaultAutoGroupRowExpanded; }
			set { fGrid.DefaultAutoGroupRowExpanded = value; }
		}

		public iGTreeButtonState TreeButton
		{
			get { return fGrid.DefaultAutoGroupRowTreeButton; }
			set { fGrid.DefaultAutoGroupRowTreeButton = value; }
		}
	}

	/// <summary>
	/// The look shared by both scroll bars.
	/// </summary>
	public class iGScrollBarSettings
	{
		private iGrid fGrid;
		/// <summary>
		/// Appearance, XP-style use and images are kept here. The colours live on the two scroll
		/// bar controls and the opacity on the grid.
		/// </summary>
		private iGControlPaintAppearance fAppearance = iGControlPaintAppearance.Style3D;
		private bool fUseXPStyles = true;
		private ImageList fImageList;

		internal iGScrollBarSettings(iGrid grid)
		{
			fGrid = grid;
		}

		public iGControlPaintAppearance Appearance
		{
			get { return fAppearance; }
			set
			{
				fAppearance = value;
				Changed();
			}
		}

		public bool UseXPStyles
		{
			get { return fUseXPStyles; }
			set
			{
				fUseXPStyles = value;
				Changed();
			}
		}

		public Color BackColor
		{
			// Both bars always get the same colour, so the vertical bar's value stands for both.
			// The ScrollBackColor flag is set for any value, Empty included.
			get { return fGrid.fVScrollBar.BackColor; }
			set
			{
				fGrid.fVScrollBar.BackColor = value;
				fGrid.fHScrollBar.BackColor = value;
				fGrid.fSpecifiedColors |= iGSpecifiedColors.ScrollBackColor;
				Changed();
			}
		}

		public Color ForeColor
		{
			get { return fGrid.fVScrollBar.ForeColor; }
			set
			{
				fGrid.fVScrollBar.ForeColor = value;
				fGrid.fHScrollBar.ForeColor = value;
				fGrid.fSpecifiedColors |= iGSpecifiedColors.ScrollForeColor;
				Changed();
			}
		}

		/// <summary>
		/// The images of the custom scroll bar buttons.
		/// </summary>
		public ImageList ImageList
		{
			get { return fImageList; }
			set
			{
				fImageList = value;
				Changed();
			}
		}

		public double Opacity
		{
			get { return fGrid.fScrollBarOpacity; }
			set
			{
				fGrid.fScrollBarOpacity = value;
				Changed();
			}
		}

		/// <summary>
		/// The bars are child controls of the grid, so they are repainted too.
		/// </summary>
		private void Changed()
		{
			fGrid.Invalidate();
			fGrid.fVScrollBar.Invalidate();
			fGrid.fHScrollBar.Invalidate();
		}
	}

	/// <summary>
	/// The grid's column layout (order, widths, visibility and sorting) as text, so that it can
	/// be saved and restored. Columns are matched by key, or by index when they have none.
	/// </summary>
	public class iGLayout
	{
		private iGrid fGrid;

		internal iGLayout(iGrid grid)
		{
			fGrid = grid;
		}

		public string Text
		{
			get
			{
				// Columns are written in display order from order 0 up, each with its id, width
				// and visibility. The sort entries follow in the sort object's own order. Example:
				// a keyless column at index 2 is written with Id "#2".
				XElement cols = new XElement("Cols");
				for (int order = 0; order < fGrid.Cols.Count; order++)
				{
					iGCol col = fGrid.Cols.FromOrder(order);
					cols.Add(new XElement("Col", new XAttribute("Id", GetId(col)), new XAttribute("Width", col.Width), new XAttribute("Visible", col.Visible)));
				}
				XElement sort = new XElement("Sort");
				foreach (iGSortData data in iGSortObject.GetData(fGrid.SortObject))
				{
					// Sort data holds only a column index, so an iGCol is built from it to reach
					// the key.
					iGCol col = new iGCol(fGrid, data.ColIndex);
					sort.Add(new XElement("Col", new XAttribute("Id", GetId(col)), new XAttribute("Order", data.Order)));
				}
				return new XElement("iGridLayout", cols, sort).ToString();
			}
			set
			{
				// Malformed text throws here, before BeginUpdate, so the grid is left untouched.
				XElement layout = XElement.Parse(value);
				// BeginUpdate and EndUpdate bracket every move, resize and sort. The finally makes
				// EndUpdate run even when a later attribute conversion throws.
				fGrid.BeginUpdate();
				try
				{
					// order counts only columns that were found. An unknown id is skipped without
					// taking a place, so the next found column goes to the slot it would have
					// used.
					int order = 0;
					XElement cols = layout.Element("Cols");
					if (cols != null)
					{
						foreach (XElement element in cols.Elements("Col"))
						{
							iGCol col = FindCol((string)element.Attribute("Id"));
							if (col == null)
								continue;
							// Only a column that is not already at this slot is moved, by one
							// column, from its current order.
							if (col.Order != order)
								fGrid.MoveCols(fGrid.GetColOrder(col.fIndex), order + 1, 1);
							// These explicit casts throw when Width or Visible is missing. Id is
							// read by a string cast, which gives null for a missing attribute, and
							// FindCol turns null into no match.
							col.Width = (int)element.Attribute("Width");
							col.Visible = (bool)element.Attribute("Visible");
							order++;
						}
					}
					XElement sort = layout.Element("Sort");
					if (sort != null)
					{
						// The old sort is cleared only when the text has a Sort element; without
						// one, the current sort stays. Ids that match no column are dropped. Sort
						// runs only when at least one entry remains, so an empty list leaves the
						// rows in their present order.
						fGrid.SortObject.Clear();
						foreach (XElement element in sort.Elements("Col"))
						{
							iGCol col = FindCol((string)element.Attribute("Id"));
							if (col != null)
								fGrid.SortObject.Add(col.Index, (iGSortOrder)Enum.Parse(typeof(iGSortOrder), (string)element.Attribute("Order")));
						}
						if (fGrid.SortObject.Count > 0)
							fGrid.Sort();
					}
				}
				finally
				{
					fGrid.EndUpdate();
				}
			}
		}

		private static string GetId(iGCol col)
		{
			// Keyless columns get "#" followed by their index in invariant digits; for example,
			// index 3 gives "#3".
			return string.IsNullOrEmpty(col.Key) ? "#" + col.Index.ToString(CultureInfo.InvariantCulture) : col.Key;
		}

		private iGCol FindCol(string id)
		{
			if (string.IsNullOrEmpty(id))
				return null;
			// "#3" parses to 3 and returns Cols[3] only when 3 is below Count. "#x", "#-1" or an
			// index past the end give null. Any other id is looked up as a key, and an unknown key
			// gives null.
			if (id.StartsWith("#"))
			{
				int index;
				if (int.TryParse(id.Substring(1), NumberStyles.Integer, CultureInfo.InvariantCulture, out index) && index >= 0 && index < fGrid.Cols.Count)
					return fGrid.Cols[index];
				return null;
			}
			return fGrid.Cols.KeyExists(id) ? fGrid.Cols[id] : null;
		}
	}

	/// <summary>
	/// The texts the grid shows itself.
	/// </summary>
	public class iGUIStrings
	{
		private iGrid fGrid;
		internal string fGroupBoxHintText = "Drag a column header here to group by that column.";
		private string fSearchWindowLabelNext = "Next:";
		private string fSearchWindowLabelPrev = "Previous:";

		internal iGUIStrings(iGrid grid)
		{
			fGrid = grid;
		}

		public string GroupBoxHintText
		{
			get { return fGroupBoxHintText; }
			set
			{
				fGroupBoxHintText = value;
				// Only the group box hint tells the grid about a change. The search labels are
				// stored without notice.
				fGrid.OnGroupBoxHintTextChanged();
			}
		}

		public string SearchWindowLabelNext
		{
			get { return fSearchWindowLabelNext; }
			set { fSearchWindowLabelNext = value; }
		}

		public string SearchWindowLabelPrev
		{
			get { return fSearchWindowLabelPrev; }
			set { fSearchWindowLabelPrev = value; }
		}
	}

	/// <summary>
	/// Typing in the grid moves to the next row whose cell in the current column starts with the
	/// typed text (Mode NextMatch or Filter; Off does nothing).
	/// </summary>
	public class iGSearchAsType
	{
		private iGrid fGrid;
		private iGSearchAsTypeMode fMode = iGSearchAsTypeMode.Off;
		internal iGSearchAsTypeManager fManager;

		internal iGSearchAsType(iGrid grid)
		{
			fGrid = grid;
		}

		public iGSearchAsTypeMode Mode
		{
			get { return fMode; }
			set
			{
				// Any search in progress is dropped before the mode changes, and an existing
				// manager gets the new mode. If no manager exists yet, AdjustManager later creates
				// one with this mode.
				Cancel(false);
				fMode = value;
				if (fManager != null)
					fManager.Mode = value;
			}
		}

		internal void AdjustManager()
		{
			// Created on first need and reused afterwards, so the typed text lasts between key
			// presses.
			if (fManager == null)
				fManager = new iGSearchAsTypeManager(fGrid, fMode);
		}

		internal void Cancel(bool restore)
		{
			if (fManager != null)
				fManager.Cancel();
		}

		internal void Dispose()
		{
			// Only drops the reference; a later AdjustManager call creates a fresh manager with
			// empty text.
			fManager = null;
		}
	}

	/// <summary>
	/// The typed text of a search in progress and the search itself.
	/// </summary>
	internal class iGSearchAsTypeManager
	{
		private iGrid fGrid;
		private string fText = string.Empty;
		public iGSearchAsTypeMode Mode;

		public iGSearchAsTypeManager(iGrid grid, iGSearchAsTypeMode mode)
		{
			fGrid = grid;
			Mode = mode;
		}

		public bool IsActive
		{
			// A search is running while any text has been typed. Escape, Cancel, backspacing to
			// empty and column changes end it.
			get { return fText.Length > 0; }
		}

		public bool IsInputChar(char charCode)
		{
			// Every character that is not a control character extends the search text.
			return !char.IsControl(charCode);
		}

		public void Cancel()
		{
			fText = string.Empty;
		}

		public void OnKeyPress(KeyPressEventArgs e)
		{
			if (!IsInputChar(e.KeyChar))
				return;
			// The character is kept only if some row matches the longer text. The search starts at
			// the current row, so that row stays current while it still matches. Example: "ab"
			// plus 'c' finds no row, so the text goes back to "ab" and the current cell stays
			// where it was. The key counts as handled either way.
			fText += e.KeyChar;
			e.Handled = true;
			if (!Find(fGrid.CurRow == null ? 0 : fGrid.CurRow.Index))
				fText = fText.Substring(0, fText.Length - 1);
		}

		public void OnKeyDown(KeyEventArgs e)
		{
			if (!IsActive)
				return;
			if (e.KeyCode == Keys.Escape)
			{
				Cancel();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Back)
			{
				// IsActive ensures at least one character, so Substring never gets a negative
				// length. No new search runs after the removal.
				fText = fText.Substring(0, fText.Length - 1);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Down && Mode == iGSearchAsTypeMode.NextMatch)
			{
				// In NextMatch mode, Down searches again from the row after the current one for
				// the same text. The result is ignored and the text is kept.
				Find(fGrid.CurRow == null ? 0 : fGrid.CurRow.Index + 1);
				e.Handled = true;
			}
		}

		public void OnColAdded(int colIndex, int count)
		{
			// A change in the columns ends the search, so the next key starts new text.
			Cancel();
		}

		public void OnColRemoved(int colIndex, int count)
		{
			Cancel();
		}

		/// <summary>
		/// Makes current the first row from startRow on (wrapping round) whose text in the search
		/// column starts with the typed text.
		/// </summary>
		private bool Find(int startRow)
		{
			int rowCount = fGrid.Rows.Count;
			if (rowCount == 0 || fGrid.Cols.Count == 0)
				return false;
			// The search column is the current cell's column, or column 0 when there is no current
			// cell.
			int colIndex = fGrid.CurCell == null ? 0 : fGrid.CurCell.ColIndex;
			for (int i = 0; i < rowCount; i++)
			{
				// Each row is visited once, wrapping round. For example, 5 rows from startRow 3
				// checks 3, 4, 0, 1, 2. A startRow equal to Count, from Down on the last row,
				// begins at row 0.
				int rowIndex = (startRow + i) % rowCount;
				string text = fGrid.Cells[rowIndex, colIndex].Text;
				// A match is a prefix test that ignores case, in the current culture. Null text
				// never matches.
				if (text != null && text.StartsWith(fText, StringComparison.CurrentCultureIgnoreCase))
				{
					fGrid.SetCurCell(rowIndex, colIndex);
					return true;
				}
			}
			return false;
		}
	}
}
