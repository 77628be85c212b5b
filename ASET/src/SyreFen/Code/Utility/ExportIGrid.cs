/*
 * Writes an iGrid's column titles and cell values to a comma-separated text file, with a header
 * line followed by one line per grid row. The result is reported in a message box, and any
 * exception is caught and shown there as well.
 */
using System;
using System.Windows.Forms;
using System.IO;
using EvteRio.Windows.iGridLib;
using TraderVersion.Utililty;

namespace SyreFen.Code.Utility
{
    class ExportIGrid
    {
        private static string csvFile = ".csv";

        public static void IGridToCSV(iGrid igrid, string fileName)
        {
            try
            {
                string szSuccess = "Success export file " + fileName;

                // There is one extra slot because index 0 holds the header, so grid row i lands at
                // index i + 1.
                string[] output = new string[igrid.Rows.Count + 1]; ;
                string header = "";
                for (int i = 0; i < igrid.Cols.Count; i++)
                {
                    // Every column after the first is preceded by a comma, a blank title too.
                    header = header + (i == 0 ? "" : ",") + igrid.Cols[i].Text;
                }
                output[0] = header;

                for (int i = 0; i < igrid.Rows.Count; i++)
                {
                    string row = "";
                    if(i == 133)
                    {
                        Console.Write(i);
                    }
                    foreach (iGCell cell in igrid.Rows[i].Cells)
                    {
                        // The comma depends on the cell's column index, so the cell in column 0
                        // starts the line; cells holding 1 and "a" give "1,a".
                        row = row + (cell.ColIndex == 0 ? "" : ",") + StringUtil.CastToString(cell.Value);
                    }
                    output[i + 1] = row;
                }

                // Creates the file or overwrites it.
                File.WriteAllLines(fileName, output);
                MessageBox.Show(szSuccess);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed : \n" + ex.Message);
            }
        }
    }
}
