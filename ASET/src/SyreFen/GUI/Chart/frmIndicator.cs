/*
 * Shows one indicator's settings as a single card and writes the edits back into the indicator's
 * DataRow. The constructor builds the lookup tables for the source, point/percent and
 * moving-average editors. CreateIndicator then picks, from the row's ID, which parameter and color
 * fields to show, and calls CreateControl for each one. CreateControl appends a column to the
 * one-row dtIndicator and names the layout column at the same index. Afterwards unused layout
 * columns are hidden and the form shrinks by one field height for each. OK copies the named
 * columns back into the source row in stored form and accepts changes on its table; Cancel rejects
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace SyreFen.GUI.Chart {
    public partial class frmIndicator : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// One-row table bound to the grid. Column k here pairs with layoutView1.Columns[k], so
        /// columns must only ever be appended, in the order the fields should appear on the card.
        /// </summary>
        DataTable dtIndicator = new DataTable();
        /// <summary>
        /// Four rows of "&lt;symbol&gt;.open/high/low/close" that feed the Source drop-down; both
        /// the value and the display text are the Code string.
        /// </summary>
        DataTable dtSource = new DataTable();
        /// <summary>
        /// Point/Percent choices, stored as Int16 IDs 0 and 1 and shown by Desc.
        /// </summary>
        DataTable dtPercentPoint = new DataTable();
        /// <summary>
        /// Moving-average choices, stored as Int16 IDs 0 through 6 and shown by Desc.
        /// </summary>
        DataTable dtMovingAverage = new DataTable();
        /// <summary>
        /// The caller's indicator row. Fields are read from it when the form is built and written
        /// back to it on OK.
        /// </summary>
        private DataRow drIndicator;
        /// <summary>
        /// Taken from the row's "Name2" column. It is the form title and is cut out of color
        /// captions.
        /// </summary>
        private string IndicatorName;
        /// <summary>
        /// Replaces "&lt;Symbol&gt;" in values read from the row, and is turned back into
        /// "&lt;Symbol&gt;" when values are saved.
        /// </summary>
        private string Symbol;
        /// <summary>
        /// Receives a boxed copy of bCancel and is set to true by Cancel.
        /// </summary>
        private object oCancel;

        /// <summary>
        /// Build order matters: InitializeComponent must run before the lookup data sources are
        /// assigned, and dtIndicator must be bound before CreateIndicator adds columns.
        /// CreateIndicator in turn must finish before the loop that hides unnamed layout columns.
        /// </summary>
        public frmIndicator(string Symbol, DataRow dr, ref bool bCancel) {
            oCancel = bCancel;
            InitializeComponent();
            this.Icon = Properties.Resources.Icon;

            // Kept for the OK and Cancel handlers, which write to or roll back this row's table.
            drIndicator = dr;
            // The "Name" column takes index 0. No layout column at index 0 ever gets a FieldName,
            // so the name never shows as a field and appears only as the form title.
            dtIndicator.Columns.Add("Name", typeof(string));
            dtIndicator.Rows.Add(dtIndicator.NewRow());

            // "Name2" drives the title and caption trimming, while CreateIndicator reads "Name"
            // for the color labels.
            IndicatorName = dr["Name2"].ToString();
            this.Symbol = Symbol;

            dtSource.Columns.Add("Code", typeof(string));
            dtSource.Rows.Add(dtSource.NewRow());
            dtSource.Rows.Add(dtSource.NewRow());
            dtSource.Rows.Add(dtSource.NewRow());
            dtSource.Rows.Add(dtSource.NewRow());
            // Each code is the symbol with a price suffix, e.g. symbol "ABC" gives "ABC.close".
            // This matches the values stored in the row once "<Symbol>" is replaced.
            dtSource.Rows[0]["Code"] = Symbol + ".open";
            dtSource.Rows[1]["Code"] = Symbol + ".high";
            dtSource.Rows[2]["Code"] = Symbol + ".low";
            dtSource.Rows[3]["Code"] = Symbol + ".close";
            repositoryItemLookUpEdit1.DataSource = dtSource;

            // The column is named "ID" but the rows below write "Id". DataTable column lookup
            // falls back to a case-insensitive match, so both names reach the same column.
            dtPercentPoint.Columns.Add("ID", typeof(System.Int16));
            dtPercentPoint.Columns.Add("Desc", typeof(String));
            dtPercentPoint.Rows.Add(dtPercentPoint.NewRow());
            dtPercentPoint.Rows.Add(dtPercentPoint.NewRow());
            dtPercentPoint.Rows[0]["Id"] = 0;
            dtPercentPoint.Rows[0]["Desc"] = "Point";
            dtPercentPoint.Rows[1]["Id"] = 1;
            dtPercentPoint.Rows[1]["Desc"] = "Percent";
            repositoryItemLookUpEdit2.DataSource = dtPercentPoint;

            // IDs 0 to 6 are stored as Int16 to match the Int16 columns that CreateControl adds
            // for moving-average fields.
            dtMovingAverage.Columns.Add("ID", typeof(System.Int16));
            dtMovingAverage.Columns.Add("Desc", typeof(String));
            dtMovingAverage.Rows.Add(dtMovingAverage.NewRow());
            dtMovingAverage.Rows.Add(dtMovingAverage.NewRow());
            dtMovingAverage.Rows.Add(dtMovingAverage.NewRow());
            dtMovingAverage.Rows.Add(dtMovingAverage.NewRow());
            dtMovingAverage.Rows.Add(dtMovingAverage.NewRow());
            dtMovingAverage.Rows.Add(dtMovingAverage.NewRow());
            dtMovingAverage.Rows.Add(dtMovingAverage.NewRow());
            dtMovingAverage.Rows[0]["Id"] = 0;
            dtMovingAverage.Rows[0]["Desc"] = "Simple";
            dtMovingAverage.Rows[1]["Id"] = 1;
            dtMovingAverage.Rows[1]["Desc"] = "Exponential";
            dtMovingAverage.Rows[2]["Id"] = 2;
            dtMovingAverage.Rows[2]["Desc"] = "Time Series";
            dtMovingAverage.Rows[3]["Id"] = 3;
            dtMovingAverage.Rows[3]["Desc"] = "Triangular";
            dtMovingAverage.Rows[4]["Id"] = 4;
            dtMovingAverage.Rows[4]["Desc"] = "Variable";
            dtMovingAverage.Rows[5]["Id"] = 5;
            dtMovingAverage.Rows[5]["Desc"] = "VIDYA";
            dtMovingAverage.Rows[6]["Id"] = 6;
            dtMovingAverage.Rows[6]["Desc"] = "Weighted";
            repositoryItemLookUpEdit3.DataSource = dtMovingAverage;

            // The name is set before binding so the one row already holds it when the grid first
            // reads the table.
            dtIndicator.Rows[0]["Name"] = IndicatorName;
            gridControl1.DataSource = dtIndicator;

            // Adds one dtIndicator column per field and gives the matching layout column its
            // FieldName; any layout column not reached keeps an empty FieldName.
            CreateIndicator(dr);

            // Hides every layout column that got no field, including column 0. Each hidden field
            // frees one 22-pixel row of the card.
            for (int i = 0; i < layoutView1.Columns.Count; i++) {
                if (layoutView1.Columns[i].FieldName == "") {
                    layoutView1.Columns[i].Visible = false;
                    // Example: Source, Periods and one color name three columns, leaving seven
                    // unnamed including column 0. The grid and form then shrink by 7 × 22 = 154
                    // pixels, so the grid goes from 226 to 72.
                    gridControl1.Height -= 22;
                    this.Height = this.Height - 22;
                }
            }

            // Sized by the fields it shows: Mono lays out no docked control of an auto-sized form.
            this.AutoSize = false;
            // The title is the row's Name2 value, replacing the designer text.
            this.Text = IndicatorName;
        }

        /// <summary>
        /// Adds field number iCtrlNo of the given kind as the next column of dtIndicator. It copies
        /// the current value from dr, then configures the layout column at the same index with the
        /// FieldName, caption and editor. Since the layout view has ten columns and index 0 holds
        /// Name, at most nine fields fit. Adding the same kind and number twice raises a
        /// duplicate-column error from DataTable.
        /// </summary>
        public void CreateControl(short iCtrlNo, int iCtrlType, string strCtrlLabel, DataRow dr) {
            // Color fields read "Color<n>" unchanged. Every other kind reads "Value<n>" with
            // "<Symbol>" expanded, e.g. "<Symbol>.close" becomes "ABC.close" for symbol "ABC".
            string strVal = (iCtrlType == (int)ClsScanChart.iControlType.coloredit) ?
                dr["Color" + iCtrlNo.ToString()].ToString() :
                dr["Value" + iCtrlNo.ToString()].ToString().Replace("<Symbol>", Symbol);
            int iIndNo = Convert.ToInt32(dr["ID"]);
            int i;
            switch (iCtrlType) {
                // Read-only text field holding the expanded value, such as the symbol itself.
                case (int)ClsScanChart.iControlType.editinput:
                    dtIndicator.Columns.Add("Value" + iCtrlNo.ToString(), typeof(string));
                    dtIndicator.Rows[0][dtIndicator.Columns.Count - 1] = strVal;
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].FieldName = "Value" + iCtrlNo.ToString();
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].Caption = strCtrlLabel;
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].OptionsColumn.AllowEdit = false;
                    break;
                // Editable string field picked from dtSource. The stored value must equal one of
                // the four Code strings to show as selected.
                case (int)ClsScanChart.iControlType.dropdownlist:
                    dtIndicator.Columns.Add("Value" + iCtrlNo.ToString(), typeof(string));
                    dtIndicator.Rows[0][dtIndicator.Columns.Count - 1] = strVal;
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].FieldName = "Value" + iCtrlNo.ToString();
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].Caption = strCtrlLabel;
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].ColumnEdit = repositoryItemLookUpEdit1;
                    break;
                // Same as editinput: a read-only text field, here used for the Volume entries.
                case (int)ClsScanChart.iControlType.editlabel:
                    dtIndicator.Columns.Add("Value" + iCtrlNo.ToString(), typeof(string));
                    dtIndicator.Rows[0][dtIndicator.Columns.Count - 1] = strVal;
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].FieldName = "Value" + iCtrlNo.ToString();
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].Caption = strCtrlLabel;
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].OptionsColumn.AllowEdit = false;
                    break;
                // Int16 field edited through the moving-average list, so values 0 to 6 show as
                // Simple through Weighted. Convert.ToInt16 throws on an empty, non-numeric or
                // out-of-range value.
                case (int)ClsScanChart.iControlType.integerlookupperorpoint://<--MovingAverage
                    dtIndicator.Columns.Add("Value" + iCtrlNo.ToString(), typeof(System.Int16));
                    dtIndicator.Rows[0][dtIndicator.Columns.Count - 1] = Convert.ToInt16(strVal);
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].FieldName = "Value" + iCtrlNo.ToString();
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].Caption = strCtrlLabel;
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].ColumnEdit = repositoryItemLookUpEdit3;
                    break;
                // Int16 field edited through the Point/Percent list, with 0 meaning Point and 1
                // Percent.
                case (int)ClsScanChart.iControlType.integerlookupperorpercent:
                    dtIndicator.Columns.Add("Value" + iCtrlNo.ToString(), typeof(System.Int16));
                    dtIndicator.Rows[0][dtIndicator.Columns.Count - 1] = Convert.ToInt16(strVal);
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].FieldName = "Value" + iCtrlNo.ToString();
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].Caption = strCtrlLabel;
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].ColumnEdit = repositoryItemLookUpEdit2;
                    break;
                // Whole-number field edited in the numeric-masked text box.
                case (int)ClsScanChart.iControlType.integeredit:
                    dtIndicator.Columns.Add("Value" + iCtrlNo.ToString(), typeof(System.Int16));
                    dtIndicator.Rows[0][dtIndicator.Columns.Count - 1] = Convert.ToInt16(strVal);
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].FieldName = "Value" + iCtrlNo.ToString();
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].Caption = strCtrlLabel;
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].ColumnEdit = repositoryItemTextEdit1;
                    break;
                // Double field parsed with the invariant culture, so a stored "2.5" reads as 2.5
                // whatever the machine's locale; OK writes it back with the invariant culture too.
                case (int)ClsScanChart.iControlType.realedit:
                    dtIndicator.Columns.Add("Value" + iCtrlNo.ToString(), typeof(System.Double));
                    dtIndicator.Rows[0][dtIndicator.Columns.Count - 1] = Convert.ToDouble(strVal, CultureInfo.InvariantCulture);
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].FieldName = "Value" + iCtrlNo.ToString();
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].Caption = strCtrlLabel;
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].ColumnEdit = repositoryItemTextEdit1;
                    break;
                // Stored colors pack red in the low byte, then green, then blue (R + G×256 +
                // B×65536). They are unpacked into an opaque Color and kept as its ARGB integer,
                // the form the color editor uses because StoreColorAsInteger is set.
                case (int)ClsScanChart.iControlType.coloredit:
                    dtIndicator.Columns.Add("Color" + iCtrlNo.ToString(), typeof(System.Int32));
                    i = Convert.ToInt32(strVal);
                    // Example: stored 255 gives r = 255, g = 0, b = 0, an opaque red whose
                    // ToArgb() is -65536. Stored 65280 gives g = 255, a green.
                    dtIndicator.Rows[0][dtIndicator.Columns.Count - 1] = Color.FromArgb(i % 256, (i / 256) % 256, (i / (256 * 256)) % 256).ToArgb();
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].FieldName = "Color" + iCtrlNo.ToString();
                    // The caption drops any occurrence of Name2 from the label. When Name and
                    // Name2 match, "<name> Signal" becomes "Color Signal" and a plain name becomes
                    // just "Color".
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].Caption = "Color" + strCtrlLabel.Replace(IndicatorName, "");
                    layoutView1.Columns[dtIndicator.Columns.Count - 1].ColumnEdit = repositoryItemColorEdit1;

                    break;
            }
        }

        /// <summary>
        /// Chooses the fields for the indicator in dr by its numeric ID. The first switch adds
        /// parameter fields numbered Value1 upward, and the second adds color fields numbered
        /// Color1 upward, so parameters always sit above colors on the card. A DBNull or
        /// non-numeric ID fails the parse and adds nothing.
        /// </summary>
        public void CreateIndicator(DataRow dr) {
            int iIndNo;
            if (dr["ID"] != null &&
                int.TryParse(dr["ID"].ToString(), out iIndNo)) {
                string strIndName = dr["Name"].ToString();
                // IDs not listed here get no parameter fields, but the second switch still gives
                // them at least one color.
                switch (iIndNo) {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 6:
                    case 7:
                    case 11:
                    case 14:
                    case 18:
                    case 23:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 39:
                    case 54:
                        // Most single-source indicators take a price source from dtSource plus a
                        // period count.
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        break;
                    case 5:
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.realedit, "R2 Scale", dr);
                        break;
                    case 8:
                    case 21:
                    case 25:
                    case 26:
                    case 33:
                    case 43:
                    case 44:
                    case 49:
                    case 58:
                        // These IDs show the expanded symbol read-only instead of offering a
                        // source choice.
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        break;
                    case 9:
                    case 13:
                    case 35:
                    case 37:
                    case 40:
                    case 41:
                    case 60:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        break;
                    case 10:
                        CreateControl(1, (int)ClsScanChart.iControlType.editlabel, "Volume", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Short Term", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "Long Term", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.integerlookupperorpercent, "Point/Percent", dr);
                        break;
                    case 12:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Cycle 1", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "Cycle 2", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.integeredit, "Cycle 3", dr);
                        break;
                    case 15:
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Level", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integerlookupperorpoint, "Moving Average Type", dr);
                        break;
                    case 16:
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Long Cycle", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "Short Cycle", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.integerlookupperorpoint, "Moving Average Type", dr);
                        break;
                    case 17:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.realedit, "Min AF", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.realedit, "Max AF", dr);
                        break;
                    case 19:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Long Cycle", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "Short Cycle", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.integeredit, "Signal Periods", dr);
                        CreateControl(5, (int)ClsScanChart.iControlType.integerlookupperorpoint, "MA Type", dr);
                        break;
                    case 20:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.editlabel, "Volume", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.integerlookupperorpoint, "Moving Average Type", dr);
                        break;
                    case 22:
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integerlookupperorpoint, "Moving Average Type", dr);
                        break;
                    case 24:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "Rate Of Change", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.integerlookupperorpoint, "Moving Average Type", dr);
                        break;
                    case 31:
                    case 48:
                    case 51:
                    case 52:
                    case 53:
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.editlabel, "Volume", dr);
                        break;
                    case 32:
                    case 59:
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        break;
                    case 34:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.editlabel, "Volume", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        break;
                    case 36:
                        CreateControl(1, (int)ClsScanChart.iControlType.editlabel, "Volume", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        break;
                    case 38:
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.realedit, "Standard Dev", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.integerlookupperorpoint, "Moving Average Type", dr);
                        break;
                    case 42:
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.realedit, "Standard Dev", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.integerlookupperorpoint, "Moving Average Type", dr);
                        break;
                    case 45:
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integerlookupperorpoint, "Moving Average Type", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.realedit, "Shift", dr);
                        break;
                    case 46:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.realedit, "Limit Move Value", dr);
                        break;
                    case 47:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.realedit, "Limit Move Value", dr);
                        break;
                    case 50:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.editlabel, "Volume", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        break;
                    case 55:
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.editlabel, "Volume", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.realedit, "Min Tick Value", dr);
                        break;
                    case 56:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "%K Periods", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "%K Slowing", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.integeredit, "%D Periods", dr);
                        CreateControl(5, (int)ClsScanChart.iControlType.integerlookupperorpoint, "Moving Average Type", dr);
                        break;
                    case 57:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "%K Periods", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "%K Smoothing", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.integeredit, "%K Double Smoothing", dr);
                        CreateControl(5, (int)ClsScanChart.iControlType.integeredit, "%D Periods", dr);
                        // With seven parameters and two colors this indicator fills all nine
                        // usable layout columns, the most any ID here needs.
                        CreateControl(6, (int)ClsScanChart.iControlType.integerlookupperorpoint, "Moving Average Type", dr);
                        CreateControl(7, (int)ClsScanChart.iControlType.integerlookupperorpoint, "%D Moving Average Type", dr);
                        break;
                    case 61:
                        CreateControl(1, (int)ClsScanChart.iControlType.dropdownlist, "Source", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Periods", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "Bar History", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.realedit, "Standard Deviation", dr);
                        break;
                    case 62:
                        CreateControl(1, (int)ClsScanChart.iControlType.editinput, "Symbol", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.integeredit, "Short Cycle", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.integeredit, "Long Cycle", dr);
                        CreateControl(4, (int)ClsScanChart.iControlType.integeredit, "Signal Periods", dr);

                        break;
                }
                // Color count per ID: three for 19, 21, 42 and 44; two for 25, 43, 45, 56, 57 and
                // 60; one for every other ID. Each call reads Color1, Color2 and so on from the
                // row.
                switch (iIndNo) {
                    case 19:
                        CreateControl(1, (int)ClsScanChart.iControlType.coloredit, strIndName, dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.coloredit, strIndName + " Signal", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.coloredit, strIndName + " Histogram", dr);
                        break;
                    case 21:
                        CreateControl(1, (int)ClsScanChart.iControlType.coloredit, strIndName, dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.coloredit, strIndName + " DI+", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.coloredit, strIndName + " DI-", dr);
                        break;
                    case 25:
                        CreateControl(1, (int)ClsScanChart.iControlType.coloredit, strIndName + " UP", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.coloredit, strIndName + " Down", dr);
                        break;
                    case 42:
                    case 44:
                        CreateControl(1, (int)ClsScanChart.iControlType.coloredit, strIndName, dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.coloredit, strIndName + " Top", dr);
                        CreateControl(3, (int)ClsScanChart.iControlType.coloredit, strIndName + " Bottom", dr);
                        break;
                    case 43:
                        CreateControl(1, (int)ClsScanChart.iControlType.coloredit, strIndName + " Low", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.coloredit, strIndName + " High", dr);
                        break;
                    case 45:
                        CreateControl(1, (int)ClsScanChart.iControlType.coloredit, strIndName + " Bottom", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.coloredit, strIndName + " TOP", dr);
                        break;
                    case 56:
                    case 57:
                        CreateControl(1, (int)ClsScanChart.iControlType.coloredit, strIndName + " %D", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.coloredit, strIndName + " %K", dr);
                        break;
                    case 60:
                        CreateControl(1, (int)ClsScanChart.iControlType.coloredit, strIndName + " Top", dr);
                        CreateControl(2, (int)ClsScanChart.iControlType.coloredit, strIndName + " Bottom", dr);
                        break;
                    default:
                        // The single color is labelled with the indicator name, so its caption is
                        // "Color" plus whatever of Name remains after Name2 is removed.
                        CreateControl(1, (int)ClsScanChart.iControlType.coloredit, strIndName, dr);
                        break;
                }
            }
        }

        private void frmIndicator_Load(object sender, EventArgs e) {

        }

        private void repositoryItemColorEdit1_EditValueChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Cancel handler. It also carries DialogResult.Cancel, so a modal caller sees that result.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e) {
            // RejectChanges acts on the whole table, rolling every row of drIndicator's table back
            // to its last accepted state, not only this row.
            drIndicator.Table.RejectChanges();
            oCancel = true;
            this.Close();
        }

        /// <summary>
        /// OK handler: writes each named field back into drIndicator under the same column name,
        /// then commits.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e) {
            // Starts at 1 to skip the Name column. It stops at the first unnamed column, which
            // works because CreateControl names layout columns in an unbroken run from index 1.
            for (int i = 1; i < layoutView1.Columns.Count; i++) {
                if (layoutView1.Columns[i].FieldName == "")
                    break;
                else if (layoutView1.Columns[i].ColumnEdit == repositoryItemColorEdit1) {
                    // Rebuilds the Color from the ARGB integer the color editor stored in
                    // dtIndicator.
                    Color c = Color.FromArgb(Convert.ToInt32(dtIndicator.Rows[0][layoutView1.Columns[i].FieldName]));
                    // Repacks into the stored order and drops alpha. Example: -65536 gives R =
                    // 255, G = 0, B = 0, so 255 is written, the value it was loaded from.
                    drIndicator[layoutView1.Columns[i].FieldName] = c.R + c.G * 256 + c.B * 256 * 256;
                }
                else
                    drIndicator[layoutView1.Columns[i].FieldName] = Convert.ToString(dtIndicator.Rows[0][layoutView1.Columns[i].FieldName], CultureInfo.InvariantCulture).Replace(Symbol, "<Symbol>");
            }
            // Commits every pending change on drIndicator's table, so a later Cancel in another
            // form can no longer roll these edits back.
            drIndicator.Table.AcceptChanges();
            // Closes the form without setting a DialogResult on this button.
            this.Close();
        }

    }
}
