/*
 * Shows currency rates in a read-only two-column grid. The grid is filled from
 * RegionalIndexAndCurrencyTable when the form loads and again on every tick of CurrencyTimer.
 * While the form is open it listens to market socket events, and OnMessage stores incoming
 * IndexApiObject items in lstData. Each record becomes one grid row keyed by its code, so a
 * refresh updates existing rows in place and only inserts rows for new codes. A maximize request
 * is turned into a dock toggle rather than a real maximize.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using TraderVersion.Utililty;
using JalsaNor.Code.Data.RegionalIndexAndCurrency;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.Controls;
using static TraderVersion.Code.Utililty.ControlsColor;
using DevExpress.XtraEditors;
using EvteRio.Windows.iGridLib;
using TraderVersion.Connectivity.Socket.Management.Interface;
using JalsaNor.Code.Utility.Helper;
using TraderVersion.Connectivity.Socket.Management.Event;
namespace SyreFen.GUI.Quotes.Currency
{
    public partial class FrmCurrency : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        const COLOR_MODE theme = COLOR_MODE.DARK;
        #region Private Variable

        /// <summary>
        /// Receives every IndexApiObject that OnMessage gets from the market socket.
        /// </summary>
        ArrayList lstData = new ArrayList();
        public FrmCurrency(Form mdiParent)
        {
            // Must run before the theme call so the designer-created controls already exist when
            // colors are applied.
            InitializeComponent();
            Icon = Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
        }
        private Form mdiParent;
        #endregion

        #region Implement IGeneralSocket Method

        private void FrmCurrency_Load(object sender, EventArgs e)
        {
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            // Unsubscribes when the form closes, so the singleton SocketEvent stops calling back
            // into a closed form.
            FormClosed += delegate { SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this); };
            UpdateList();
        }
        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;

            // Exact type match, so instances of derived types are skipped.
            if (data.GetType() == typeof(IndexApiObject))
            {
                IndexApiObject apiData = (IndexApiObject)data;
                lstData.Add(apiData);
            }
        }
        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Any exception stops the loop silently, leaving the rows written before it updated and
        /// the rest unchanged.
        /// </summary>
        private void UpdateList()
        {
            try
            {
                Dictionary<string, RegionalIndexAndCurrencyData> lstRecord = RegionalIndexAndCurrencyTable.Instance.GetCurrencyList();
                // Sorting happens before this pass writes rows, so rows inserted now sit at the
                // top until the next refresh sorts them.
                gridCurrency.SortObject.Add("Name");
                gridCurrency.Sort();
                foreach (KeyValuePair<string, RegionalIndexAndCurrencyData> kvp in lstRecord)
                {
                    UpdateRow(kvp.Value);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Inserts or updates one row keyed by the record's code; records with an empty "73" field
        /// are not shown at all.
        /// </summary>
        private void UpdateRow(RegionalIndexAndCurrencyData data)
        {
            try
            {
                if (string.IsNullOrEmpty(data.GetFields("73")))
                    return;
                gridCurrency.BeginUpdate();
                try
                {
                    // A new row is inserted at position 0, so index 0 is correct for both
                    // branches.
                    int iIndex = 0;
                    if (gridCurrency.Rows.KeyExists(data.GetCode()))
                    {
                        iIndex = gridCurrency.Rows[data.GetCode()].Index;
                    }
                    else
                    {
                        gridCurrency.Rows.Insert(0);
                    }

                    gridCurrency.Rows[iIndex].Cells["Name"].Value = ((RegionalIndexAndCurrencyData)data).GetDescription();
                    // Shows up to four rounded decimals with group separators, e.g. 1234.56789
                    // becomes "1,234.5679" and 1234 becomes "1,234".
                    string sRate = String.Format("{0:#,0.####}", StringUtil.ToDouble(((RegionalIndexAndCurrencyData)data).GetFields("73")));
                    gridCurrency.Rows[iIndex].Cells["Rate"].Value = sRate;
                    // Setting the key lets the next refresh find this row through KeyExists
                    // instead of inserting a duplicate.
                    gridCurrency.Rows[iIndex].Key = data.GetCode();
                    // The Rate cell's color is driven by the "83" field, not by the rate itself.
                    IGridHelper.SetIGVCellPositiveColor(gridCurrency.Rows[iIndex].Cells["Rate"], StringUtil.ToDouble(((RegionalIndexAndCurrencyData)data).GetFields("83")));
                }
                finally
                {
                    // Runs even when a cell assignment throws, so the grid is never left in update
                    // mode.
                    gridCurrency.EndUpdate();
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Alternative fill path that pulls items from APIHelper, keeps those with OType 1, and
        /// sorts after writing.
        /// </summary>
        private void UpdateListOld()
        {
            try
            {
                gridCurrency.SortObject.Add("Name");

                APIHelper APIHelper = new APIHelper();
                List<IndexApiObject> lstRecord = APIHelper.GetAPIObjectData();
                gridCurrency.BeginUpdate();
                for (int i = 0; i < lstRecord.Count; i++)
                {
                    IndexApiObject item = lstRecord[i];

                    if (item.OType == 1)
                        WriteCurrencydata(item);
                }
                gridCurrency.Sort();
                gridCurrency.EndUpdate();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Same upsert pattern keyed by S; the rate shown is the raw N value and the color comes
        /// from U2.
        /// </summary>
        private void WriteCurrencydata(IndexApiObject data)
        {
            try
            {
                int iIndex = 0;
                if (gridCurrency.Rows.KeyExists(data.S))
                {
                    iIndex = gridCurrency.Rows[data.S].Index;
                }
                else
                {
                    gridCurrency.Rows.Insert(0);
                }

                gridCurrency.Rows[iIndex].Cells["Name"].Value = ((IndexApiObject)data).S;
                gridCurrency.Rows[iIndex].Cells["Rate"].Value = ((IndexApiObject)data).N;
                gridCurrency.Rows[iIndex].Key = data.S;
                IGridHelper.SetIGVCellPositiveColor(gridCurrency.Rows[iIndex].Cells["Rate"], ((IndexApiObject)data).U2);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Fires every 60000 ms, as set in the designer.
        /// </summary>
        private void CurrencyTimer_Tick(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// Cancels the maximize and flips docking instead: an undocked form fills its parent, and
        /// maximizing again undocks it.
        /// </summary>
        private void FrmCurrency_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                if (this.Dock == DockStyle.None)
                {
                    this.Dock = DockStyle.Fill;
                }
                else if (this.Dock == DockStyle.Fill)
                {
                    this.Dock = DockStyle.None;
                }
            }
        }
    }
}
