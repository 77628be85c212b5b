/*
 * Wraps one column index of an autofilter manager as a small handle; it keeps no filter state of
 * its own and forwards every query and change to the manager, keyed by that index.
 */
using System;
using EvteRio.Windows.iGridLib;

namespace EvteRio.Windows.iGridLib.Filtering
{
    public sealed class iGColAutoFilter
    {
        private iGAutoFilterManager fAFM;
        private int fColIndex;

        internal iGColAutoFilter(iGAutoFilterManager afm, int colIndex)
        {
            this.fAFM = afm;
            this.fColIndex = colIndex;
        }

        public bool IsCreated
        {
            get
            {
                return this.fAFM.IsColAutoFilterCreated(this.fColIndex);
            }
        }

        public string FilterAsBase64String
        { 
            get
            {
                return this.fAFM[this.fColIndex];
            }
            set
            {
                this.fAFM[this.fColIndex] = value;
            }
        }

        public void ShowFilterBox()
        {
            this.fAFM.ShowFilterBox(this.fColIndex);
        }

        public void Clear()
        {
            // The criteria are emptied through the manager's indexer first, so ReapplyFilter then
            // filters the grid with this column already cleared.
            this.fAFM[this.fColIndex] = String.Empty;
            this.fAFM.ReapplyFilter();
        }

        public override string ToString()
        {
            iGAutoFilterManager.iGFilterCriteria c = this.fAFM.GetColFilterCriteria(this.fColIndex);
            // A column with no criteria yields an empty string rather than null.
            if (c == null)
            {
                return String.Empty;
            }

            return c.GetToolTipText(this.fAFM);
        }
    }
}
