/*
 * Holds fixed string names for an XML workspace layout: a Workspace root and Form entries with ID,
 * type, position, size, parameters, filters and grid layouts.
 */
using System;

namespace TraderVersion.Code.Consts
{
	public class XmlConst
	{
		public const string XML_WORKSPACE_ROOT = "Workspace";
		public const string XML_WORKSPACE_FORM = "Form";
		public const string XML_WORKSPACE_FORM_ID = "ID";
		public const string XML_WORKSPACE_FORM_TYPE = "Type";
		public const string XML_WORKSPACE_FORM_LEFT = "X";
		public const string XML_WORKSPACE_FORM_TOP = "Y";
		public const string XML_WORKSPACE_FORM_WIDTH = "Width";
		public const string XML_WORKSPACE_FORM_HEIGHT = "Height";
		/// <summary>
		/// These four percent names are separate strings from the absolute X, Y, Width and Height
		/// names above, so both sets of position and size can be stored side by side without
		/// clashing.
		/// </summary>
		public const string XML_WORKSPACE_FORM_LEFT_PERCENT = "XP";
		public const string XML_WORKSPACE_FORM_TOP_PERCENT = "YP";
		public const string XML_WORKSPACE_FORM_WIDTH_PERCENT = "WidthP";
		public const string XML_WORKSPACE_FORM_HEIGHT_PERCENT = "HeightP";
		public const string XML_WORKSPACE_FORM_PARAM = "Param";
		public const string XML_WORKSPACE_FORM_DICT_FILTER = "Filter";
		public const string XML_WORKSPACE_FORM_DICT_FILTER_STOCK = "Stock";
		public const string XML_WORKSPACE_FORM_DICT_FILTER_BOARD = "Board";
		public const string XML_WORKSPACE_FORM_DICT_FILTER_BUYER = "Buyer";
		public const string XML_WORKSPACE_FORM_DICT_FILTER_SELLER = "Seller";
		public const string XML_WORKSPACE_FORM_DICT_FILTER_BROKER = "Broker";
		public const string XML_WORKSPACE_FORM_GRID_LAYOUT = "GridLayout";
		public const string XML_WORKSPACE_FORM_GRID_NAME = "Name";
		public const string XML_WORKSPACE_FORM_GRID_LAYOUT_CONTENT = "Content";


    }
}
