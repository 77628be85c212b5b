using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The formatting shared by cell and header styles. Every property starts "not set" (an empty
	/// colour, null, NotSet or a -1 indent) and is then taken from the row style, then the column
	/// style, then the grid.
	/// </summary>
	public class iGStyleBase
	{
		/// <summary>
		/// The content indent used when no style level sets one.
		/// </summary>
		internal static readonly iGIndent cSuperIndent = new iGIndent(2, 1, 2, 1);

		private Color fBackColor = Color.Empty;
		private Color fForeColor = Color.Empty;
		private Font fFont;
		private string fFormatString;
		private IFormatProvider fFormatProvider;
		private iGContentAlignment fTextAlign = iGContentAlignment.NotSet;
		internal bool fNotSetTextAlignment = true;
		internal StringAlignment fTextHAlign = StringAlignment.Near;
		internal StringAlignment fTextVAlign = StringAlignment.Near;
		private iGStringFormatFlags fTextFormatFlags = iGStringFormatFlags.NotSet;
		private iGStringTrimming fTextTrimming = iGStringTrimming.NotSet;
		private iGIndent fContentIndent = iGIndent.fNotSetIndent;
		private iGTextPosToImage fTextPosToImage = iGTextPosToImage.NotSet;
		private iGContentAlignment fImageAlign = iGContentAlignment.NotSet;
		private iGCellDrawType fDrawType = iGCellDrawType.NotSet;
		private iGCellDrawTypeFlags fDrawTypeFlags = iGCellDrawTypeFlags.NotSet;
		private iGCellDrawFlags fDrawFlags = iGCellDrawFlags.NotSet;
		private iGCustomDrawFlags fCustomDrawFlags = iGCustomDrawFlags.NotSet;
		internal ImageList fImageList;
		private IiGDropDownControl fDropDownControl;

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

		public Font Font
		{
			get { return fFont; }
			set { fFont = value; }
		}

		public string FormatString
		{
			get { return fFormatString; }
			set { fFormatString = value; }
		}

		[Browsable(false)]
		public IFormatProvider FormatProvider
		{
			get { return fFormatProvider; }
			set { fFormatProvider = value; }
		}

		/// <summary>
		/// Setting an alignment also sets the horizontal and vertical string alignments the text
		/// is drawn with; NotSet hands the choice to the next style level.
		/// </summary>
		public iGContentAlignment TextAlign
		{
			get { return fTextAlign; }
			set
			{
				fTextAlign = value;
				fNotSetTextAlignment = value == iGContentAlignment.NotSet;
				ContentAlignment align = (ContentAlignment)value;
				if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
					fTextHAlign = StringAlignment.Center;
				else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
					fTextHAlign = StringAlignment.Far;
				else
					fTextHAlign = StringAlignment.Near;
				if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
					fTextVAlign = StringAlignment.Center;
				else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
					fTextVAlign = StringAlignment.Far;
				else
					fTextVAlign = StringAlignment.Near;
			}
		}

		public iGStringFormatFlags TextFormatFlags
		{
			get { return fTextFormatFlags; }
			set { fTextFormatFlags = value; }
		}

		public iGStringTrimming TextTrimming
		{
			get { return fTextTrimming; }
			set { fTextTrimming = value; }
		}

		public iGIndent ContentIndent
		{
			get { return fContentIndent; }
			set { fContentIndent = value; }
		}

		public iGTextPosToImage TextPosToImage
		{
			get { return fTextPosToImage; }
			set { fTextPosToImage = value; }
		}

		public iGContentAlignment ImageAlign
		{
			get { return fImageAlign; }
			set { fImageAlign = value; }
		}

		[Browsable(false)]
		public iGCellDrawType DrawType
		{
			get { return fDrawType; }
			set { fDrawType = value; }
		}

		[Browsable(false)]
		public iGCellDrawTypeFlags DrawTypeFlags
		{
			get { return fDrawTypeFlags; }
			set { fDrawTypeFlags = value; }
		}

		/// <summary>
		/// The cell type in the vocabulary of the grid's users; the same setting as DrawType.
		/// </summary>
		public iGCellType Type
		{
			get { return (iGCellType)fDrawType; }
			set { fDrawType = (iGCellDrawType)value; }
		}

		public iGCellTypeFlags TypeFlags
		{
			get { return (iGCellTypeFlags)fDrawTypeFlags; }
			set { fDrawTypeFlags = (iGCellDrawTypeFlags)value; }
		}

		public iGCellDrawFlags DrawFlags
		{
			get { return fDrawFlags; }
			set { fDrawFlags = value; }
		}

		public iGCustomDrawFlags CustomDrawFlags
		{
			get { return fCustomDrawFlags; }
			set { fCustomDrawFlags = value; }
		}

		public ImageList ImageList
		{
			get { return fImageList; }
			set { fImageList = value; }
		}

		[Browsable(false)]
		public IiGDropDownControl DropDownControl
		{
			get { return fDropDownControl; }
			set { fDropDownControl = value; }
		}

		internal IiGDropDownControl GetDropDownControl()
		{
			return fDropDownControl;
		}

		/// <summary>
		/// Copies every setting of source into this style.
		/// </summary>
		public void CloneProperties(iGStyleBase source)
		{
			foreach (System.Reflection.FieldInfo field in typeof(iGStyleBase).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(source));
			if (source is iGCellStyle && this is iGCellStyle)
				((iGCellStyle)this).CloneCellProperties((iGCellStyle)source);
		}
	}

	/// <summary>
	/// The style of cells: the shared formatting plus the behaviour of editing and selection.
	/// </summary>
	public class iGCellStyle : iGStyleBase
	{
		private Type fValueType;
		private iGEmptyStringAs fEmptyStringAs = iGEmptyStringAs.NotSet;
		private iGCellEditorBase fCustomEditor;
		private int fMaxInputLength;
		private iGBool fEnabled = iGBool.NotSet;
		private iGBool fReadOnly = iGBool.NotSet;
		private iGBool fSelectable = iGBool.NotSet;
		private iGBool fSingleClickEdit = iGBool.NotSet;

		public iGCellStyle()
		{
		}

		/// <summary>
		/// The form the designer writes for the styles of columns and of the default column.
		/// </summary>
		public iGCellStyle(bool designTime)
		{
		}

		public Type ValueType
		{
			get { return fValueType; }
			set { fValueType = value; }
		}

		public iGEmptyStringAs EmptyStringAs
		{
			get { return fEmptyStringAs; }
			set { fEmptyStringAs = value; }
		}

		[Browsable(false)]
		public iGCellEditorBase CustomEditor
		{
			get { return fCustomEditor; }
			set { fCustomEditor = value; }
		}

		public int MaxInputLength
		{
			get { return fMaxInputLength; }
			set { fMaxInputLength = value; }
		}

		public iGBool Enabled
		{
			get { return fEnabled; }
			set { fEnabled = value; }
		}

		public iGBool ReadOnly
		{
			get { return fReadOnly; }
			set { fReadOnly = value; }
		}

		public iGBool Selectable
		{
			get { return fSelectable; }
			set { fSelectable = value; }
		}

		public iGBool SingleClickEdit
		{
			get { return fSingleClickEdit; }
			set { fSingleClickEdit = value; }
		}

		public iGCellStyle Clone()
		{
			return (iGCellStyle)MemberwiseClone();
		}

		/// <summary>
		/// True when every setting of both styles is the same.
		/// </summary>
		public bool EqualsTo(iGCellStyle style)
		{
			if (style == null)
				return false;
			if (ReferenceEquals(this, style))
				return true;
			foreach (System.Reflection.FieldInfo field in typeof(iGStyleBase).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				if (!object.Equals(field.GetValue(this), field.GetValue(style)))
					return false;
			return fValueType == style.fValueType && fEmptyStringAs == style.fEmptyStringAs && fCustomEditor == style.fCustomEditor
				&& fMaxInputLength == style.fMaxInputLength && fEnabled == style.fEnabled && fReadOnly == style.fReadOnly
				&& fSelectable == style.fSelectable && fSingleClickEdit == style.fSingleClickEdit;
		}

		internal void CloneCellProperties(iGCellStyle source)
		{
			fValueType = source.fValueType;
			fEmptyStringAs = source.fEmptyStringAs;
			fCustomEditor = source.fCustomEditor;
			fMaxInputLength = source.fMaxInputLength;
			fEnabled = source.fEnabled;
			fReadOnly = source.fReadOnly;
			fSelectable = source.fSelectable;
			fSingleClickEdit = source.fSingleClickEdit;
		}
	}

	/// <summary>
	/// The style of column header cells.
	/// </summary>
	public class iGColHdrStyle : iGStyleBase
	{
		private iGBool fSortInfoVisible = iGBool.NotSet;

		public iGColHdrStyle()
		{
		}

		/// <summary>
		/// The form the designer writes for the header styles of columns.
		/// </summary>
		public iGColHdrStyle(bool designTime)
		{
		}

		public iGBool SortInfoVisible
		{
			get { return fSortInfoVisible; }
			set { fSortInfoVisible = value; }
		}

		public iGColHdrStyle Clone()
		{
			return (iGColHdrStyle)MemberwiseClone();
		}
	}

	/// <summary>
	/// A cell style created by the form designer and shared by several cells.
	/// </summary>
	public class iGCellStyleDesign : iGCellStyle
	{
	}

	/// <summary>
	/// A column header style created by the form designer and shared by several headers.
	/// </summary>
	public class iGColHdrStyleDesign : iGColHdrStyle
	{
	}

	/// <summary>
	/// Width, colour and dash style of a line (grid lines, separators, edges).
	/// </summary>
	public class iGPenStyle
	{
		private Color fColor;
		private DashStyle fDashStyle = DashStyle.Solid;
		private int fWidth;

		public iGPenStyle()
		{
		}

		public iGPenStyle(Color color, DashStyle dashStyle, int width)
		{
			fColor = color;
			fDashStyle = dashStyle;
			fWidth = width;
		}

		public Color Color
		{
			get { return fColor; }
			set { fColor = value; }
		}

		public DashStyle DashStyle
		{
			get { return fDashStyle; }
			set { fDashStyle = value; }
		}

		public int Width
		{
			get { return fWidth; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException();
				fWidth = value;
			}
		}

		public iGPenStyle Clone()
		{
			return (iGPenStyle)MemberwiseClone();
		}

		public override bool Equals(object obj)
		{
			iGPenStyle other = obj as iGPenStyle;
			return other != null && other.fColor == fColor && other.fDashStyle == fDashStyle && other.fWidth == fWidth;
		}

		public override int GetHashCode()
		{
			return fColor.GetHashCode() ^ fWidth;
		}
	}
}
