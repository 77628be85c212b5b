/*
 * A DevExpress lookup editor with fixed drop-down behaviour and custom display text. When
 * Properties.Tag is "2" and a row is selected, the text shows the value and the matching
 * second-column text from the bound DataTable; otherwise it shows the value alone.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace JalsaNor.Code.Utility.QUALEFENComboBox
{
    public class QUALEFENComboBox2 : LookUpEdit
    {
        public QUALEFENComboBox2()
            : base()
        {
            // Applies the fixed settings in the constructor, before the display-text handler is
            // attached.
            this.OnLoaded();
            
            this.Properties.CustomDisplayText += new CustomDisplayTextEventHandler(QUALEFENComboBox2_CustomDisplayText);
        }
        protected override void OnLoaded()
        {
            this.Properties.NullText = "";
            this.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.Properties.AllowNullInput = DefaultBoolean.False;
            this.Properties.ShowHeader = false;
            this.Properties.ShowFooter = false;
            this.Properties.CloseUpKey = KeyShortcut.Empty;
        }

        /// <summary>
        /// Scans every row without breaking, so the last case-insensitive match wins: rows (A,
        /// Apple) and (a, Avocado) with "A" give "Avocado". Fewer than two columns or no match give
        /// "".
        /// </summary>
        private string GetIndex1byIndex0Val(DataTable dt, string valIndex0)
        {
            string Index1Value = "";
            if (dt.Columns.Count > 1)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (row[0].ToString().Equals(valIndex0, StringComparison.InvariantCultureIgnoreCase))
                    {
                        Index1Value = row[1].ToString();
                    }
                }
            }
            return Index1Value;
        }

        private void QUALEFENComboBox2_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Without a data source or a selected row the editor's default text is left unchanged.
            if (this.Properties.DataSource != null && this.ItemIndex >= 0)
            {
                // The cast requires the data source to be a DataTable; any other type throws
                // InvalidCastException.
                DataTable dt = (DataTable)this.Properties.DataSource;

                if (this.Properties.Tag != null && this.Properties.Tag.ToString().Equals("2"))
                {
                    // Value "A" with row (A, Apple) shows "A - Apple"; with no matching row it
                    // shows "A - ".
                    e.DisplayText = string.Format("{0} - {1}", e.Value.ToString(), this.GetIndex1byIndex0Val(dt, e.Value.ToString()));
                }
                else
                {
                    e.DisplayText = e.Value != null ? e.Value.ToString() : "";
                }
            }
        }
    }
}
