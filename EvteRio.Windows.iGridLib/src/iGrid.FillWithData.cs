/*
 * Fills the grid from an IDataReader: it reads the reader's schema, builds or matches the grid's
 * columns, then copies records into new rows, skipping a leading number of records and stopping at
 * a row limit. It can set row keys, tree levels and tree buttons from named columns. Sorting and
 * redraw are suspended during the load and restored afterwards, and the reader is closed whatever
 * happens. After each row is filled, subscribers to FillWithDataRowAdded get that row and the
 * reader.
 */
namespace EvteRio.Windows.iGridLib
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public partial class iGrid
    {
        private void FillWithData_DataReader(IDataReader dataReader, bool useCurColSet, string rowKeyCol, bool addRowKeyCol,
            string rowLevelCol, bool addRowLevelCol, bool addTreeButtons, int dataStartRow, int dataRowCount)
        {
            if (dataReader == null)
                throw new ArgumentNullException();
            if (dataStartRow < 0)
                throw new ArgumentOutOfRangeException("dataStartRow");
            if (dataRowCount < 0)
                throw new ArgumentOutOfRangeException("dataRowCount");

            // StaySorted is saved and switched off so rows added one by one are not re-sorted
            // during the load; the finally block restores it.
            bool oldStaySorted = this.StaySorted;
            this.BeginUpdate();
            this.StaySorted = false;
            try
            {
                DataTable dataSchema = dataReader.GetSchemaTable();
                // Turning off case sensitivity lets the Select calls below match rowKeyCol and
                // rowLevelCol against schema column names regardless of case.
                dataSchema.CaseSensitive = false;

                int dataColCount = dataSchema.Rows.Count;
                int colCount = dataColCount;
                bool hasRowKeyCol = false;
                int rowKeyColOrdinal = -1;
                bool hasRowLevelCol = false;
                int rowLevelColOrdinal = -1;

                if (!string.IsNullOrEmpty(rowKeyCol))
                {
                    // Single quotes are doubled so a column name containing an apostrophe does not
                    // break the filter expression; if no column matches, the key feature stays
                    // off.
                    DataRow[] foundrows = dataSchema.Select("ColumnName = '" + rowKeyCol.Replace("'", "''") + "'");
                    hasRowKeyCol = foundrows.Length > 0;
                    if (hasRowKeyCol)
                        rowKeyColOrdinal = (int)foundrows[0]["ColumnOrdinal"];
                } // if
                if (!string.IsNullOrEmpty(rowLevelCol))
                {
                    DataRow[] foundrows = dataSchema.Select("ColumnName = '" + rowLevelCol.Replace("'", "''") + "'");
                    hasRowLevelCol = foundrows.Length > 0;
                    if (hasRowLevelCol)
                        rowLevelColOrdinal = (int)foundrows[0]["ColumnOrdinal"];
                } // if

                int[] curSchemaIndices = new int[dataColCount];
                if (!useCurColSet)
                {
                    bool hasTextCol = false;
                    string rowTextColKey = this.RowTextCol.Key;
                    int rowTextColOrdinal = 0;
                    if (!string.IsNullOrEmpty(rowTextColKey))
                    {
                        // The search runs from the last schema row backwards and stops at the
                        // first hit, so with duplicate names the highest ordinal is taken as the
                        // row text column.
                        for (int i = dataSchema.Rows.Count - 1; i >= 0; i--)
                        {
                            if ((dataSchema.Rows[i]["ColumnName"] as string).Equals(rowTextColKey,
                                StringComparison.InvariantCultureIgnoreCase))
                            {
                                hasTextCol = true;
                                rowTextColOrdinal = i;
                                colCount--;
                                break;
                            }
                        }
                    } // if
                    // Key and level columns are dropped from the grid's column count only when the
                    // caller did not ask to add them.
                    if (hasRowKeyCol && addRowKeyCol == false)
                        colCount--;
                    if (hasRowLevelCol && addRowLevelCol == false)
                        colCount--;

                    this.FillWithData_SetColCount(colCount);
                    for (int i = 0; i < dataColCount; i++)
                    {
                        // Skipped columns keep -1 here, so the fill loop never writes a cell for
                        // them.
                        curSchemaIndices[i] = -1;
                        if (hasRowKeyCol && addRowKeyCol == false && i == rowKeyColOrdinal)
                            continue;
                        if (hasRowLevelCol && addRowLevelCol == false && i == rowLevelColOrdinal)
                            continue;

                        DataRow curRow = dataSchema.Rows[i];
                        int idx = i;
                        // The target index shifts left once for each excluded column before this
                        // ordinal; for example, with the text column at ordinal 1 and an unadded
                        // key column at ordinal 3, schema ordinal 4 gets idx 2.
                        if (hasTextCol)
                        {
                            if (i > rowTextColOrdinal)
                                idx--;
                            else if (i == rowTextColOrdinal)
                                idx = -1;
                        } // if
                        if (hasRowKeyCol && addRowKeyCol == false && i > rowKeyColOrdinal)
                            idx--;
                        if (hasRowLevelCol && addRowLevelCol == false && i > rowLevelColOrdinal)
                            idx--;

                        curSchemaIndices[i] = idx + 1;
                        this.FillWithData_SetColumnParams(this.Cols[idx],
                            curRow["DataType"] as System.Type,
                            curRow["ColumnName"] as string,
                            curRow["ColumnName"] as string,
                            (bool)curRow["IsReadOnly"], null);
                    } // for i
                }
                else
                {
                    // With an existing column set, reader columns are matched to grid columns by
                    // name instead of by position.
                    for (int i = 0; i < dataColCount; i++)
                        curSchemaIndices[i] = this.ColKeyToIndex(dataSchema.Rows[i]["ColumnName"] as string, false);
                }

                // Existing rows are removed first, so fRowCount counts only rows added by this
                // load and serves as the stop condition.
                this.FillWithData_SetRowCount(0);
                object[] values = new object[dataColCount];
                int prevRowLevel = 0;
                int readCount = 0;
                // The row limit is checked before Read, so a dataRowCount of 0 reads nothing. With
                // dataStartRow 2 and dataRowCount 3, records 3, 4 and 5 become rows.
                while (this.fRowCount < dataRowCount && dataReader.Read())
                {
                    readCount++;
                    if (readCount > dataStartRow)
                    {
                        int curRow = this.AddRowRange(this.fRowCount, 1);
                        dataReader.GetValues(values);
                        for (int i = 0; i < dataColCount; i++)
                        {
                            if (curSchemaIndices[i] >= 0)
                                this.SetCellValue(curRow, curSchemaIndices[i], values[i], false, true);
                            if (hasRowKeyCol)
                                this.SetRowKey(curRow, values[rowKeyColOrdinal].ToString(), true);
                            if (hasRowLevelCol)
                            {
                                // The level value is unboxed straight to int, so a level column
                                // that holds any other type throws here.
                                int rowLevel = (int)values[rowLevelColOrdinal];
                                this.SetRowLevel(curRow, rowLevel);
                                if (addTreeButtons)
                                {
                                    // Every row starts with a hidden tree button; when the next
                                    // row is exactly one level deeper, the previous row's button
                                    // is made visible. For levels 0, 1, 1, only the first row gets
                                    // a visible button.
                                    this.SetRowTreeButton(curRow, iGTreeButtonState.Hidden);
                                    if (curRow > 0 && rowLevel == prevRowLevel + 1)
                                        this.SetRowTreeButton(curRow - 1, iGTreeButtonState.Visible);
                                    prevRowLevel = rowLevel;
                                }
                            } // if
                        } // for i

                        // The event arguments are only built when there is at least one
                        // subscriber.
                        if (this.bb != null)
                        {
                            iGFillWithDataRowAddedEventArgs e = new iGFillWithDataRowAddedEventArgs(curRow, null, dataReader);
                            this.OnFillWithDataRowAdded(e);
                        } // if
                    } // if
                } // while

                // Both scroll bars return to the start so the new data is shown from its first row
                // and column.
                this.fVScrollBar.Value = 0;
                this.fHScrollBar.Value = 0;
            }
            finally
            {
                // These steps run even when reading fails, so the grid is never left with updates
                // suspended and the reader is always closed.
                this.StaySorted = oldStaySorted;
                this.EndUpdate();
                dataReader.Close();
            } // final
        }

        /// <summary>
        /// Raises the FillWithDataRowAdded event.
        /// </summary>
        /// <param name="e">The iGFillWithDataRowAddedEventArgs that contains the event data.</param>
        protected virtual void OnFillWithDataRowAdded(iGFillWithDataRowAddedEventArgs e)
        {
            // The handler field is checked so that raising the event with no subscribers does
            // nothing.
            if (this.bb != null)
                this.bb(this, e);
        }
        #region Public Events
        /// <summary>
        /// Occurs when a next row has been created and populated from within the FillWithData method.
        /// </summary>
        [ Category("Rows"),
        Description("Occurs when a next row has been created and populated from within the FillWithData method.") ]
        public event iGFillWithDataRowAddedEventHandler FillWithDataRowAdded
        {
            // Subscriptions are stored in the bb field, which the fill loop and
            // OnFillWithDataRowAdded both read.
            add { this.bb += value; }
            remove { this.bb -= value; }
        }
        #endregion
    }
}
