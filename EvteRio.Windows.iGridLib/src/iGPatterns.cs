/*
 * Pattern classes hold the settings a grid applies when it creates a column, row, cell or header
 * row. Each public property reads or writes one field of an internal data value, and the grid's
 * own code reaches that value through the internal members. The constructors fill in starting
 * values, so a pattern made with new already carries usable defaults and callers change only what
 * differs. The design-time subclasses only add a constructor that takes the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The settings a new column is created with: its data, header and default cell.
	/// </summary>
	public class iGColPattern
	{
		/// <summary>
		/// Every public column property except Text reads and writes this one field, so ColData
		/// returns all of those settings together.
		/// </summary>
		internal iGColData fColData;
		/// <summary>
		/// Header data starts from null and -1. Text reads and writes its Value.
		/// </summary>
		private iGColHdrData fColHdr = new iGColHdrData(null, -1);
		private iGCellData fDefaultCell;

		/// <summary>
		/// A new column pattern is 64 wide, with a minimum of 0 and a maximum of -1. It is visible,
		/// movable, sizable, groupable, included in selection and sorted by value. The default
		/// cell's image index is -1. Key, ShowWhenGrouped, CellStyle and ColHdrStyle are not set
		/// here.
		/// </summary>
		public iGColPattern()
		{
			fColData.AllowGrouping = true;
			fColData.AllowMoving = true;
			fColData.AllowSizing = true;
			fColData.IncludeInSelect = true;
			fColData.MinWidth = 0;
			fColData.MaxWidth = -1;
			fColData.Visible = true;
			fColData.Width = 64;
			fColData.SortType = iGSortType.ByValue;
			fDefaultCell.ImageIndex = -1;
		}

		/// <summary>
		/// Chains to the parameterless constructor, so a pattern made for a grid gets the same
		/// defaults. The grid argument is not kept.
		/// </summary>
		internal iGColPattern(iGrid grid)
			: this()
		{
		}

		internal iGColData ColData
		{
			get { return fColData; }
		}

		internal iGColHdrData ColHdr
		{
			get { return fColHdr; }
			set { fColHdr = value; }
		}

		internal iGCellData DefaultCell
		{
			get { return fDefaultCell; }
			set { fDefaultCell = value; }
		}

		public string Key
		{
			get { return fColData.Key; }
			set { fColData.Key = value; }
		}

		/// <summary>
		/// The text of the column header.
		/// </summary>
		public object Text
		{
			get { return fColHdr.Value; }
			set { fColHdr.Value = value; }
		}

		public int Width
		{
			get { return fColData.Width; }
			set { fColData.Width = value; }
		}

		public int MinWidth
		{
			get { return fColData.MinWidth; }
			set { fColData.MinWidth = value; }
		}

		public int MaxWidth
		{
			get { return fColData.MaxWidth; }
			set { fColData.MaxWidth = value; }
		}

		public bool Visible
		{
			get { return fColData.Visible; }
			set { fColData.Visible = value; }
		}

		public bool AllowMoving
		{
			get { return fColData.AllowMoving; }
			set { fColData.AllowMoving = value; }
		}

		public bool AllowSizing
		{
			get { return fColData.AllowSizing; }
			set { fColData.AllowSizing = value; }
		}

		public bool AllowGrouping
		{
			get { return fColData.AllowGrouping; }
			set { fColData.AllowGrouping = value; }
		}

		public bool IncludeInSelect
		{
			get { return fColData.IncludeInSelect; }
			set { fColData.IncludeInSelect = value; }
		}

		public bool ShowWhenGrouped
		{
			get { return fColData.ShowWhenGrouped; }
			set { fColData.ShowWhenGrouped = value; }
		}

		public iGSortType SortType
		{
			get { return fColData.SortType; }
			set { fColData.SortType = value; }
		}

		public iGCellStyle CellStyle
		{
			get { return fColData.CellStyle; }
			set { fColData.CellStyle = value; }
		}

		public iGColHdrStyle ColHdrStyle
		{
			get { return fColData.ColHdrStyle; }
			set { fColData.ColHdrStyle = value; }
		}
	}

	/// <summary>
	/// The default column while the grid is in the form designer.
	/// </summary>
	public class iGDesignTimeDefaultColPattern : iGColPattern
	{
		public iGDesignTimeDefaultColPattern(iGrid grid)
			: base(grid)
		{
		}
	}

	/// <summary>
	/// The settings a new row is created with.
	/// </summary>
	public class iGRowPattern
	{
		internal iGRowData fRowData;

		/// <summary>
		/// A new row pattern is 17 high with a normal cell height of 17. It is expanded,
		/// parent-expanded, selectable, sortable and visible, of Normal type, with an absent tree
		/// button.
		/// </summary>
		public iGRowPattern()
		{
			fRowData.Expanded = true;
			fRowData.ParentExpanded = true;
			fRowData.Height = 17;
			fRowData.NormalCellHeight = 17;
			fRowData.Selectable = true;
			fRowData.Sortable = true;
			fRowData.TreeButton = iGTreeButtonState.Absent;
			fRowData.Type = iGRowType.Normal;
			fRowData.Visible = true;
		}

		public int Height
		{
			get { return fRowData.Height; }
			// Height goes through iGrid.CheckRowHeight before it is stored. NormalCellHeight is
			// stored as given.
			set
			{
				iGrid.CheckRowHeight(value);
				fRowData.Height = value;
			}
		}

		public int NormalCellHeight
		{
			get { return fRowData.NormalCellHeight; }
			set { fRowData.NormalCellHeight = value; }
		}

		public iGCellStyle CellStyle
		{
			get { return fRowData.CellStyle; }
			set { fRowData.CellStyle = value; }
		}

		public string Key
		{
			get { return fRowData.Key; }
			set { fRowData.Key = value; }
		}

		public int Level
		{
			get { return fRowData.Level; }
			set { fRowData.Level = value; }
		}

		public bool Visible
		{
			get { return fRowData.Visible; }
			set { fRowData.Visible = value; }
		}

		public iGRowType Type
		{
			get { return fRowData.Type; }
			set { fRowData.Type = value; }
		}

		public iGTreeButtonState TreeButton
		{
			get { return fRowData.TreeButton; }
			set { fRowData.TreeButton = value; }
		}
	}

	/// <summary>
	/// The default row while the grid is in the form designer.
	/// </summary>
	public class iGDesignTimeDefaultRowPattern : iGRowPattern
	{
		/// <summary>
		/// The implicit base call runs iGRowPattern(), so this pattern has the same defaults as a
		/// plain row pattern. The grid argument is not kept.
		/// </summary>
		public iGDesignTimeDefaultRowPattern(iGrid grid)
		{
		}
	}

	/// <summary>
	/// The contents a cell is created with.
	/// </summary>
	public class iGCellPattern
	{
		internal iGCellData fData;

		public iGCellPattern()
		{
			// Only the image index gets a starting value, -1, the same as the column pattern's
			// default cell.
			fData.ImageIndex = -1;
		}

		internal iGCellPattern(iGCellData data)
		{
			// Wraps existing cell data as given; unlike the public constructor, it does not reset
			// ImageIndex.
			fData = data;
		}

		public object Value
		{
			get { return fData.Value; }
			set { fData.Value = value; }
		}

		public object AuxValue
		{
			get { return fData.AuxValue; }
			set { fData.AuxValue = value; }
		}

		public int ImageIndex
		{
			get { return fData.ImageIndex; }
			set { fData.ImageIndex = value; }
		}

		public iGCellStyle Style
		{
			get { return fData.Style; }
			set { fData.Style = value; }
		}
	}

	/// <summary>
	/// The settings a new header row is created with.
	/// </summary>
	public class iGHdrRowPattern
	{
		/// <summary>
		/// Created with the grid's default level indent and true. Height and Visible then read and
		/// write this data.
		/// </summary>
		internal iGHdrRowData fData = new iGHdrRowData(iGrid.cDefaultLevelIndent, true);

		public int Height
		{
			get { return fData.Height; }
			set { fData.Height = value; }
		}

		public bool Visible
		{
			get { return fData.Visible; }
			set { fData.Visible = value; }
		}
	}
}
