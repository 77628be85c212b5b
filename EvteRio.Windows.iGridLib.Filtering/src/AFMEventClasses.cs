/*
 * Event argument types for the autofilter events: one reports two row counts after filtering, the
 * other names a column and carries a DoDefault flag that starts true and that a handler may clear.
 */
using System;

namespace EvteRio.Windows.iGridLib.Filtering
{
    public class iGFilterAppliedEventArgs : EventArgs
    {
        public readonly int FilteredRowCount;
        public readonly int ProcessedRowCount;

        public iGFilterAppliedEventArgs(int filteredRowCount, int processedRowCount)
        {
            this.FilteredRowCount = filteredRowCount;
            this.ProcessedRowCount = processedRowCount;
        }
    }

    public class iGCreateColAutoFilterEventArgs : EventArgs
    {
        public readonly int ColIndex;
        public bool DoDefault;

        public iGCreateColAutoFilterEventArgs(int colIndex)
        {
            this.ColIndex = colIndex;
            this.DoDefault = true;
        }
    }
}
