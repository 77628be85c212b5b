/*
 * Shows a live table of sector index quotes in an MDI child form. On load it restyles the numeric
 * grid columns, writes two index update requests to the market info connection and registers the
 * form as a MarketInfo socket listener. Incoming SectorIndexRespond messages go through OnMessage
 * and BeginInvoke to UpdateData. UpdateData finds the row keyed by the index name, or appends one,
 * and writes its values and colours. On close the form writes a "u" request, removes itself as a
 * listener and sets isDisposed so that late messages are dropped. Sorting the grid renumbers the
 * No column.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Config;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Code.Utility;

namespace TraderVersion.GUI.Index
{
    /// <summary>
    /// Implements IGeneralSocket so that SocketEvent can deliver MarketInfo traffic to the form.
    /// Only OnMessage does any work; the connect, disconnect and error callbacks are empty.
    /// </summary>
    public class FrmSectorIndex : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// This is static, so every instance of the form shares one FormAttribute.
        /// </summary>
        static FormAttribute formAttribute = new FormAttribute();
        /// <summary>
        /// The constructor passes this to ControlsColor.ApplyColorToControls, so changing it
        /// restyles every control on the form.
        /// </summary>
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Blue;

        /// <summary>
        /// The signature matches UpdateData, so an instance can be handed to BeginInvoke with the
        /// message as its single argument.
        /// </summary>
        private delegate void DelSectorIndex(SectorIndexRespond scidx);
        DelSectorIndex delScIdx;

        /// <summary>
        /// Besides becoming MdiParent, this is passed to FormUtil.MagnifyFormLocation on every
        /// move.
        /// </summary>
        Form mdiParent;
        /// <summary>
        /// This holds each outgoing request string in turn and is overwritten before every write,
        /// in both Load and FormClosed.
        /// </summary>
        String msg;
        /// <summary>
        /// Only FormClosed sets this and only OnMessage reads it; Dispose does not touch it.
        /// </summary>
        bool isDisposed = false;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// UpdateData keys rows by index name. Load and UpdateData look columns up by the Key
        /// strings set in InitializeComponent, so renaming a key there breaks those lookups.
        /// </summary>
        private EvteRio.Windows.iGridLib.iGrid gridSectorIndex;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col0CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col0ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col1CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col1ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col2CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col2ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col3CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col3ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col4CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col4ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col5CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col5ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col6CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col6ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle iGrid1Col7CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle iGrid1Col7ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridSectorIndexCol8CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridSectorIndexCol8ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridSectorIndexCol10CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridSectorIndexCol10ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridSectorIndexCol11CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridSectorIndexCol11ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridSectorIndexCol12CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridSectorIndexCol12ColHdrStyle;
        private EvteRio.Windows.iGridLib.iGCellStyle gridSectorIndexCol13CellStyle;
        private EvteRio.Windows.iGridLib.iGColHdrStyle gridSectorIndexCol13ColHdrStyle;

        /// <summary>
        /// ApplyColorToControls needs the controls that InitializeComponent builds, so it must come
        /// after that call.
        /// </summary>
        public FrmSectorIndex(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            formAttribute.ApplyAttributeOnConstructor(this);
        }

        private void FrmSectorIndex_Load(object sender, EventArgs e)
        {
            ColumnSelector colSel = new ColumnSelector(gridSectorIndex);
            // Every step below shares one try with an empty catch. If any step throws, the form
            // stays open with only the styling and requests that finished before the failure.
            try
            {
                // This is only a template. It is never assigned to a column; each numeric column
                // gets a clone of it.
                iGCellStyle textStyle = new iGCellStyle();
                // With n2, a value of 12345.678 shows as 12,345.68, with separators that follow
                // the current culture.
                textStyle.FormatString = "{0:n2}";
                textStyle.TextAlign = iGContentAlignment.MiddleRight;

                foreach (iGCol col in gridSectorIndex.Cols)
                {
                    // String columns keep their designer style. Each numeric column gets its own
                    // copy of textStyle, so later per-column edits do not leak into other columns.
                    if (col.CellStyle.ValueType != typeof(String))
                    {
                        iGCellStyle cellStyle = new iGCellStyle();
                        cellStyle.CloneProperties(textStyle);
                        col.CellStyle = cellStyle;
                    }

                    // The provider goes on whichever style the column holds after the clone step
                    // above, so it affects only this column.
                    if (col.Key == "Volume" || col.Key == "Value")
                    {
                        col.CellStyle.FormatProvider = new ShortValueFormatProvider();
                    }
                }

                // This runs after the loop because the loop replaced these CellStyle objects. "sv"
                // only means something to the ShortValueFormatProvider attached above.
                gridSectorIndex.Cols["Volume"].CellStyle.FormatString = "{0:sv}";
                gridSectorIndex.Cols["Value"].CellStyle.FormatString = "{0:sv}";
                // Up and Down are hidden in InitializeComponent, so these colours only show once
                // those columns are made visible.
                gridSectorIndex.Cols["Up"].CellStyle.ForeColor = Color.Lime;
                gridSectorIndex.Cols["Down"].CellStyle.ForeColor = Color.Red;

                // ColorTranslator.FromHtml parses the configured strings, for example "#00FF00". A
                // string it cannot parse throws, and the catch then skips both requests and the
                // listener registration.
                gridSectorIndex.Cols["Volume"].CellStyle.ForeColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralVolume);
                gridSectorIndex.Cols["Value"].CellStyle.ForeColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralValue);


                // The two requests differ only in their first argument, and "*" is passed to both.
                msg = MarketMessageWrapper.GetRequestMsgIndexUpdate("l", "*");
                MarketInfoConnection.Instance.WriteSocketData(msg);

                msg = MarketMessageWrapper.GetRequestMsgIndexUpdate("s", "*");
                MarketInfoConnection.Instance.WriteSocketData(msg);

                // The listener is registered only after both requests are written.
                SocketEvent.Instance.AddEventListener(SocketConnType.MarketInfo, this);
            }
            catch (Exception) { }
        }

        #region IGeneralSocket Members

        /// <summary>
        /// Nothing in this form resends the requests from Load, so a reconnect does not renew them
        /// from here.
        /// </summary>
        public void OnConnected(object data, SocketConnType sockType) { }

        /// <summary>
        /// Payloads other than SectorIndexRespond fall through without any action.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null) return;

            // This is an exact type match, so subclasses of SectorIndexRespond are ignored.
            if (data.GetType() == typeof(SectorIndexRespond))
            {
                SectorIndexRespond scidx = (SectorIndexRespond)data;

                // Messages can still arrive after the form has closed. This flag stops queueing
                // UpdateData onto a form whose handle may already be gone, where BeginInvoke would
                // throw.
                if (isDisposed)
                {
                    return;
                }

                // A new delegate is created for each message; only the latest is kept in the
                // field.
                delScIdx = new DelSectorIndex(UpdateData);
                // UpdateData touches the grid, so it is marshalled onto the thread that owns the
                // form's handle.
                this.BeginInvoke(delScIdx, new Object[] { scidx });
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType) { }
        public void OnError(object data, SocketConnType sockType) { }
        #endregion

        /// <summary>
        /// This runs on the UI thread. Example: with three rows present and an index not yet shown,
        /// i becomes 3, the new row sits at position 3 and No shows 4.
        /// </summary>
        private void UpdateData(SectorIndexRespond data)
        {
            int i = GetIndexGridSectorIndex(data.GetIndex());

            // An index not seen before is appended as the last row.
            if (i < 0)
            {
                i = gridSectorIndex.Rows.Count;
                gridSectorIndex.Rows.Add();
            }

            // No holds the row position at the time of the update. Sorting moves rows, so the sort
            // handler renumbers them.
            gridSectorIndex.Rows[i].Cells["No"].Value = i + 1;
            // The Index cell holds the same string that is later used as the row key.
            gridSectorIndex.Rows[i].Cells["Index"].Value = data.GetIndex();
            gridSectorIndex.Rows[i].Cells["Change"].Value = data.GetChange();
            // Percent change is taken against Prev. When Prev is zero it divides by 1
            // instead, so the cell then shows Change times 100 rather than throwing or showing
            // infinity.
            gridSectorIndex.Rows[i].Cells["Chg2"].Value = data.GetChange() / (data.GetPrev() == 0 ? 1 : data.GetPrev()) * 100;
            gridSectorIndex.Rows[i].Cells["High"].Value = data.GetHigh();
            gridSectorIndex.Rows[i].Cells["Low"].Value = data.GetLow();
            gridSectorIndex.Rows[i].Cells["Open"].Value = data.GetOpen();
            gridSectorIndex.Rows[i].Cells["Up"].Value = data.GetUp();
            gridSectorIndex.Rows[i].Cells["Down"].Value = data.GetDown();
            gridSectorIndex.Rows[i].Cells["Volume"].Value = data.GetVolume();
            gridSectorIndex.Rows[i].Cells["Value"].Value = data.GetValue();
            // The row key is what GetIndexGridSectorIndex looks up. Without it every update would
            // append a duplicate row for the same index.
            gridSectorIndex.Rows[i].Key = data.GetIndex();

            // Prev is passed as both reference and value, so it is compared with itself.
            IGridHelper.SetCellValueAndBackColor(gridSectorIndex.Rows[i].Cells["Prev"], data.GetPrev(), data.GetPrev(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.RELATIVE_TO_FIRST_VALUE);
            // Last, High, Low and Open are coloured against the previous close. These calls set
            // the values again, after the plain assignments above.
            IGridHelper.SetCellValueAndBackColor(gridSectorIndex.Rows[i].Cells["Last"], data.GetPrev(), data.GetLast(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.RELATIVE_TO_FIRST_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridSectorIndex.Rows[i].Cells["High"], data.GetPrev(), data.GetHigh(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.RELATIVE_TO_FIRST_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridSectorIndex.Rows[i].Cells["Low"], data.GetPrev(), data.GetLow(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.RELATIVE_TO_FIRST_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridSectorIndex.Rows[i].Cells["Open"], data.GetPrev(), data.GetOpen(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.RELATIVE_TO_FIRST_VALUE);

            // Change is coloured from its own value, not against Prev as the price cells are.
            IGridHelper.SetIGVCellPositiveColor(gridSectorIndex.Rows[i].Cells["Change"], data.GetChange());
            // This must match the Chg2 formula above, or the colour will disagree with the figure
            // shown.
            IGridHelper.SetIGVCellPositiveColor(gridSectorIndex.Rows[i].Cells["Chg2"], data.GetChange() / (data.GetPrev() == 0 ? 1 : data.GetPrev()) * 100);
        }

        /// <summary>
        /// The steps run in order inside one try. If the write throws, removing the listener,
        /// setting isDisposed and UpdateAttributeOnClosed are all skipped.
        /// </summary>
        private void FrmSectorIndex_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                msg = MarketMessageWrapper.GetRequestMsgIndexUpdate("u", "*");
                MarketInfoConnection.Instance.WriteSocketData(msg);

                SocketEvent.Instance.RemoveEventListener(SocketConnType.MarketInfo, this);
                // This is set after the listener is removed, to drop messages already in flight on
                // another thread.
                isDisposed = true;

                formAttribute.UpdateAttributeOnClosed(this);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns -1 when no row carries this key.
        /// </summary>
        private int GetIndexGridSectorIndex(String sectorIndex)
        {
            int rowIdx = -1;

            if (gridSectorIndex.Rows.KeyExists(sectorIndex))
            {
                // Indexing Rows by string is done only after KeyExists has confirmed the key.
                rowIdx = gridSectorIndex.Rows[sectorIndex].Index;
            }

            return rowIdx;
        }

        /// <summary>
        /// This runs on every move of the form, but only while the FormMagnify setting is on.
        /// </summary>
        private void FrmSectorIndex_LocationChanged(object sender, EventArgs e)
        {
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        /// <summary>
        /// Setting WindowState to Normal can raise SizeChanged again. That nested call sees Normal
        /// and does nothing, so it does not loop. Dock values other than None and Fill are left
        /// unchanged.
        /// </summary>
        private void FrmSectorIndex_SizeChanged(object sender, EventArgs e)
        {
            // Maximize is turned back into Normal and used to toggle between docked Fill and
            // floating.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;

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

        /// <summary>
        /// Every key other than Escape goes to the base handler unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Returning true keeps Escape from being processed further once the form is
                // closing.
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The sender is the grid that InitializeComponent wires here. This handler is the only
        /// place where No is rewritten for rows other than the one being updated.
        /// </summary>
        private void gridSectorIndex_AfterContentsSorted(object sender, EventArgs e)
        {
            iGrid grid = sender as iGrid;
            foreach (iGRow row in grid.Rows)
            {
                // The number is one-based, following the new row order.
                row.Cells["No"].Value = row.Index + 1;
            }
        }

        /// <summary>
        /// InitializeComponent never assigns components, so here only the base call does any
        /// disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds thirteen columns from patterns, each with its own cell and header style. The Key
        /// strings set here are the names used by Load and UpdateData. No and Index are typed as
        /// string, which keeps them out of the numeric restyle in Load. Up and Down start hidden.
        /// BeginInit and EndInit bracket the grid setup, and layout is suspended until the grid is
        /// added.
        /// </summary>
        private void InitializeComponent() {
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern6 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern7 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern8 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern9 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern10 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern11 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern12 = new EvteRio.Windows.iGridLib.iGColPattern();
            EvteRio.Windows.iGridLib.iGColPattern iGColPattern13 = new EvteRio.Windows.iGridLib.iGColPattern();
            this.gridSectorIndexCol8CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridSectorIndexCol8ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col0CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col0ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col2CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col2ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col3CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col3ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridSectorIndexCol10CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridSectorIndexCol10ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridSectorIndexCol11CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridSectorIndexCol11ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridSectorIndexCol12CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridSectorIndexCol12ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridSectorIndexCol13CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.gridSectorIndexCol13ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col1CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col1ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col7CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col7ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col6CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col6ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col4CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col4ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1Col5CellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1Col5ColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
            this.gridSectorIndex = new EvteRio.Windows.iGridLib.iGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridSectorIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // gridSectorIndexCol8CellStyle
            // 
            this.gridSectorIndexCol8CellStyle.ValueType = typeof(string);
            // 
            // iGrid1Col0CellStyle
            // 
            this.iGrid1Col0CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.iGrid1Col0CellStyle.ValueType = typeof(string);
            // 
            // iGrid1Col0ColHdrStyle
            // 
            this.iGrid1Col0ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            // 
            // iGrid1Col2CellStyle
            // 
            this.iGrid1Col2CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col2ColHdrStyle
            // 
            this.iGrid1Col2ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col3CellStyle
            // 
            this.iGrid1Col3CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col3ColHdrStyle
            // 
            this.iGrid1Col3ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col1CellStyle
            // 
            this.iGrid1Col1CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col1ColHdrStyle
            // 
            this.iGrid1Col1ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col7CellStyle
            // 
            this.iGrid1Col7CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col7ColHdrStyle
            // 
            this.iGrid1Col7ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col6CellStyle
            // 
            this.iGrid1Col6CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col6ColHdrStyle
            // 
            this.iGrid1Col6ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col4CellStyle
            // 
            this.iGrid1Col4CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col4ColHdrStyle
            // 
            this.iGrid1Col4ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col5CellStyle
            // 
            this.iGrid1Col5CellStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // iGrid1Col5ColHdrStyle
            // 
            this.iGrid1Col5ColHdrStyle.TextAlign = EvteRio.Windows.iGridLib.iGContentAlignment.MiddleRight;
            // 
            // gridSectorIndex
            // 
            iGColPattern1.CellStyle = this.gridSectorIndexCol8CellStyle;
            iGColPattern1.ColHdrStyle = this.gridSectorIndexCol8ColHdrStyle;
            iGColPattern1.Key = "No";
            iGColPattern1.Text = "No";
            iGColPattern1.Width = 42;
            iGColPattern2.CellStyle = this.iGrid1Col0CellStyle;
            iGColPattern2.ColHdrStyle = this.iGrid1Col0ColHdrStyle;
            iGColPattern2.Key = "Index";
            iGColPattern2.Text = "Indices";
            iGColPattern2.Width = 112;
            iGColPattern3.CellStyle = this.iGrid1Col2CellStyle;
            iGColPattern3.ColHdrStyle = this.iGrid1Col2ColHdrStyle;
            iGColPattern3.Key = "Last";
            iGColPattern3.Text = "Last";
            iGColPattern3.Width = 72;
            iGColPattern4.CellStyle = this.iGrid1Col3CellStyle;
            iGColPattern4.ColHdrStyle = this.iGrid1Col3ColHdrStyle;
            iGColPattern4.Key = "Change";
            iGColPattern4.Text = "Chg";
            iGColPattern4.Width = 65;
            iGColPattern5.CellStyle = this.gridSectorIndexCol10CellStyle;
            iGColPattern5.ColHdrStyle = this.gridSectorIndexCol10ColHdrStyle;
            iGColPattern5.Key = "Chg2";
            iGColPattern5.Text = "Chg%";
            iGColPattern5.Width = 65;
            iGColPattern6.CellStyle = this.gridSectorIndexCol11CellStyle;
            iGColPattern6.ColHdrStyle = this.gridSectorIndexCol11ColHdrStyle;
            iGColPattern6.Key = "High";
            iGColPattern6.Text = "High";
            iGColPattern6.Width = 70;
            iGColPattern7.CellStyle = this.gridSectorIndexCol12CellStyle;
            iGColPattern7.ColHdrStyle = this.gridSectorIndexCol12ColHdrStyle;
            iGColPattern7.Key = "Low";
            iGColPattern7.Text = "Low";
            iGColPattern7.Width = 70;
            iGColPattern8.CellStyle = this.gridSectorIndexCol13CellStyle;
            iGColPattern8.ColHdrStyle = this.gridSectorIndexCol13ColHdrStyle;
            iGColPattern8.Key = "Open";
            iGColPattern8.Text = "Open";
            iGColPattern8.Width = 70;
            iGColPattern9.CellStyle = this.iGrid1Col1CellStyle;
            iGColPattern9.ColHdrStyle = this.iGrid1Col1ColHdrStyle;
            iGColPattern9.Key = "Prev";
            iGColPattern9.Text = "Previous";
            iGColPattern9.Width = 87;
            iGColPattern10.CellStyle = this.iGrid1Col7CellStyle;
            iGColPattern10.ColHdrStyle = this.iGrid1Col7ColHdrStyle;
            iGColPattern10.Key = "Value";
            iGColPattern10.Text = "T.Val";
            iGColPattern10.Width = 75;
            iGColPattern11.CellStyle = this.iGrid1Col6CellStyle;
            iGColPattern11.ColHdrStyle = this.iGrid1Col6ColHdrStyle;
            iGColPattern11.Key = "Volume";
            iGColPattern11.Text = "T.Lot";
            iGColPattern11.Width = 75;
            iGColPattern12.CellStyle = this.iGrid1Col4CellStyle;
            iGColPattern12.ColHdrStyle = this.iGrid1Col4ColHdrStyle;
            iGColPattern12.Key = "Up";
            iGColPattern12.Text = "Up";
            iGColPattern12.Visible = false;
            iGColPattern12.Width = 98;
            iGColPattern13.CellStyle = this.iGrid1Col5CellStyle;
            iGColPattern13.ColHdrStyle = this.iGrid1Col5ColHdrStyle;
            iGColPattern13.Key = "Down";
            iGColPattern13.Text = "Down";
            iGColPattern13.Visible = false;
            iGColPattern13.Width = 95;
            this.gridSectorIndex.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4,
            iGColPattern5,
            iGColPattern6,
            iGColPattern7,
            iGColPattern8,
            iGColPattern9,
            iGColPattern10,
            iGColPattern11,
            iGColPattern12,
            iGColPattern13});
            this.gridSectorIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSectorIndex.EnsureVisibleAutoHScroll = false;
            this.gridSectorIndex.EnsureVisibleAutoVScroll = false;
            this.gridSectorIndex.Header.Height = 21;
            this.gridSectorIndex.HighlightSelCells = false;
            this.gridSectorIndex.Location = new System.Drawing.Point(0, 0);
            this.gridSectorIndex.Name = "gridSectorIndex";
            this.gridSectorIndex.ReadOnly = true;
            this.gridSectorIndex.Size = new System.Drawing.Size(822, 384);
            this.gridSectorIndex.TabIndex = 0;
            this.gridSectorIndex.Tag = "OERows";
            this.gridSectorIndex.AfterContentsSorted += new System.EventHandler(this.gridSectorIndex_AfterContentsSorted);
            // 
            // FrmSectorIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 384);
            this.Controls.Add(this.gridSectorIndex);
            this.Name = "FrmSectorIndex";
            this.Text = "Sector Index";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSectorIndex_FormClosed);
            this.Load += new System.EventHandler(this.FrmSectorIndex_Load);
            this.LocationChanged += new System.EventHandler(this.FrmSectorIndex_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmSectorIndex_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridSectorIndex)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
