/*
 * A window that shows live stock summary rows for one chosen group of stocks on one trading board
 * (RG, TN or NG). The group combo is filled from the favourites table and kept in step by a
 * five-second timer. Choosing a group or a board releases the market subscriptions for the old
 * pair, sends list and subscribe requests for the new pair, and repaints the grid. A one-second
 * timer re-reads the stock summary table and updates rows in place, keyed by stock code. The
 * groupName and board fields are the state every path reads, and the public methods let a host
 * save and restore them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Data;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Code.Utililty;
using CELLSTYLE_FORECOLOR_TYPE = TraderVersion.Code.Utililty.ControlsColor.CELLSTYLE_FORECOLOR_TYPE;
using TraderVersion.Utililty;

using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Transaction.Connectivity;

using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.Market.Wrapper;

using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.StockSummary;
using TraderVersion.Code.Data.FavouriteStock;

using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utility;

using SyreFen.GUI.Transaction.Portfolio.OLT;
using System.Resources;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace TraderVersion.GUI.Quotes.FavoriteStock
{
    /// <summary>
    /// Shown as an MDI child of the form passed to the constructor. Load fills the combos and
    /// styles the grid, and two timers, enabled in the designer, drive the combo refresh and the
    /// grid refresh.
    /// </summary>
    public class FrmFavoriteStock : XtraForm
    {
        /// <summary>
        /// Add and Edit dialogs are owned by this reference's Parent, and the remark window uses
        /// the form's MdiParent.
        /// </summary>
        private Form mdiParent;
        /// <summary>
        /// Name of the group currently shown and subscribed. It is null until a group is chosen and
        /// is reset to null when that group leaves the combo. It is compared with the combo
        /// selection so that reselecting the same group is skipped.
        /// </summary>
        private string groupName;
        /// <summary>
        /// Board code used in every request and every summary lookup. Load sets it to RG, and it
        /// changes only through the board combo handler or SetSubscribeForm.
        /// </summary>
        private string board;

        /// <summary>
        /// Static, so every instance of this form shares one attribute object: it is applied in
        /// each constructor and updated on each close.
        /// </summary>
        private static FormAttribute formAttribute = new FormAttribute();

        public FrmFavoriteStock(Form mdiParent)
        {
            InitializeComponent();

            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
            this.mdiParent = mdiParent;
            // Setting MdiParent makes this form a child window inside the given form.
            this.MdiParent = this.mdiParent;

            formAttribute.ApplyAttributeOnConstructor(this);
        }

        /// <summary>
        /// Any exception during setup is caught and dropped, so a failure part way through skips
        /// the remaining steps, including the default group selection.
        /// </summary>
        private void FrmFavoriteStock_Load(object sender, EventArgs e)
        {
            ColumnSelector columnSelector = new ColumnSelector(gridFavoriteStock);
            try
            {
                // The reserved groups lead the list; the favourites table never holds them.
                cboFavStock.Properties.Items.AddRange(reserveGroupName.ToArray());
                // Runs once here so the combo already holds the table's groups when the default
                // portfolio group is chosen below; after that the five-second timer keeps it
                // current.
                RefreshComboBoxFavStock();

                iGCellStyle cellStyle = new iGCellStyle();
                // n0 shows whole numbers with group separators in the current culture, for example
                // 1234567 as 1,234,567.
                cellStyle.FormatString = "{0:n0}";
                cellStyle.TextAlign = iGContentAlignment.TopRight;

                foreach (iGCol col in gridFavoriteStock.Cols)
                {
                    // Sorting by value keeps numeric columns in numeric order rather than text
                    // order, so 9 sorts before 10.
                    col.SortType = iGSortType.ByValue;
                    // Every non-string column shares one style object, so later edits to one such
                    // column's style change all of them.
                    if (col.CellStyle.ValueType != typeof(string))
                    {
                        col.CellStyle = cellStyle;
                    }
                    if (col.Key == "BVol" || col.Key == "SVol" || col.Key == "OVol")
                    {
                        // Volume columns get their own clone so the provider does not spread to
                        // the shared style; no SVol column exists in this grid.
                        iGCellStyle volStyle = new iGCellStyle();
                        volStyle.CloneProperties(cellStyle);
                        col.CellStyle = volStyle;
                        col.CellStyle.FormatProvider = new ShortValueFormatProvider();
                    }
                }
                // BVol and OVol have their own styles, so "{0:sv}" applies only to them.
                gridFavoriteStock.Cols["BVol"].CellStyle.FormatString = "{0:sv}";
                gridFavoriteStock.Cols["OVol"].CellStyle.FormatString = "{0:sv}";

                {
                    // ChgPrc gets its own clone so its two-decimal format does not spread to the
                    // shared style.
                    iGCellStyle cellStyle2 = new iGCellStyle();
                    cellStyle2.CloneProperties(cellStyle);
                    // Two decimals for the percentage column, for example 1.5 shows as 1.50.
                    cellStyle2.FormatString = "{0:n2}";
                    gridFavoriteStock.Cols["ChgPrc"].CellStyle = cellStyle2;
                }

                // Set before board is assigned, so the board handler sees an empty board and does
                // not resubscribe.
                cboMarket.SelectedItem = "RG";
                board = "RG";

                cboFavStock.Focus();
                // Selecting a portfolio group raises SelectedValueChanged, which subscribes that
                // group on board RG.
                SetSelectedGroupDefaultPortfolio();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Picks the last item whose lowercased text contains "[portfolio"; later matches overwrite
        /// earlier ones. With no match the selection is left as is.
        /// </summary>
        private void SetSelectedGroupDefaultPortfolio()
        {
            if (cboFavStock.Properties.Items.Count > 0)
            {
                for (int i = 0; i < cboFavStock.Properties.Items.Count; i++)
                {
                    if (cboFavStock.Properties.Items[i].ToString().ToLower().IndexOf("[portfolio") >= 0)
                    {
                        cboFavStock.SelectedIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the group dialog in mode "i". Nothing here updates the combo; a new group appears
        /// once the favourites table holds it and the five-second refresh runs.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            FrmAddStockGroup form = new FrmAddStockGroup("i", null);
            form.ShowDialog(mdiParent.Parent);
        }

        private void timerFavStockCbo_Tick(object sender, EventArgs e)
        {
            RefreshComboBoxFavStock();
        }

        /// <summary>
        /// Names kept in the combo even though they are absent from the favourites table.
        /// ChangeFavStockCbo also checks this list to disable Edit and Delete.
        /// </summary>
        private List<string> reserveGroupName = new List<string>() { "(ALL)" };
        /// <summary>
        /// Called from Load and every five seconds by timerFavStockCbo. Group names absent from the
        /// combo are added and combo items no longer in the table are removed, except reserved
        /// names such as "(ALL)", which the table never holds.
        /// </summary>
        private void RefreshComboBoxFavStock()
        {
            // Keys are the group names; the values are not read here.
            Hashtable favStockTable = FavouriteStockTable.Instance.GetFavStockList();

            foreach (object key in favStockTable.Keys)
            {
                if (key != null)
                {
                    string item = key.ToString();
                    // Items are compared as strings, so a group already listed is not added again
                    // on later ticks.
                    if (!cboFavStock.Properties.Items.Contains(item))
                    {
                        cboFavStock.Properties.Items.Add(item);
                    }
                }
            }

            {
                // Removals are collected first because removing items while enumerating the same
                // collection would break the foreach.
                List<string> removeGroupNameList = new List<string>();
                foreach (object obj in cboFavStock.Properties.Items)
                {
                    if (obj != null)
                    {
                        string key = obj.ToString();
                        if (!favStockTable.ContainsKey(key) 
                            && !reserveGroupName.Contains(key)
                            )
                        {
                            removeGroupNameList.Add(key);
                        }
                    }
                }
                for (int i = 0; i < removeGroupNameList.Count; i++)
                {
                    cboFavStock.Properties.Items.Remove(removeGroupNameList[i]);
                }
                // When the selected group was removed, groupName is cleared so the grid timer
                // stops refreshing it; its subscriptions are not released here.
                if (cboFavStock.SelectedItem == null)
                {
                    groupName = null;
                }
            }
        }

        /// <summary>
        /// Opens the group dialog in mode "u" for the selected name. With nothing selected the
        /// click does nothing, and for reserved groups the button is already disabled.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (cboFavStock.SelectedItem != null)
            {
                FrmAddStockGroup form = new FrmAddStockGroup("u", cboFavStock.SelectedItem.ToString());
                form.ShowDialog(mdiParent.Parent);
            }
        }

        /// <summary>
        /// The designer wires this to SelectedValueChanged, so it also runs when code sets
        /// SelectedItem or SelectedIndex, not only when the user commits a choice.
        /// </summary>
        private void cboFavStock_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeFavStockCbo();
        }

        /// <summary>
        /// True only when the trimmed name both starts with "[" and ends with "]", for example "
        /// [x] ". Throws on null.
        /// </summary>
        private bool isReserveGroupName(string groupName)
        {
            groupName = groupName.Trim();
            if (groupName.StartsWith("[") && groupName.EndsWith("]"))
                return true;

            return false;
        }

        /// <summary>
        /// The single path for switching groups, used by the combo event and by
        /// SetSelectedGroupName. Example: moving from group A to group B on RG releases A's codes
        /// on RG, sets groupName to B, clears the grid, sends list and subscribe requests for B's
        /// codes on RG, then fills rows from the summaries already cached.
        /// </summary>
        private void ChangeFavStockCbo()
        {


            // With nothing selected, for example after the selected group was removed, nothing
            // happens here. The grid is then emptied on the next grid tick, because groupName is
            // null.
            if (cboFavStock.SelectedItem != null)
            {
                // groupName is a string and SelectedItem an object, so Equals matches only when
                // the item is a string with the same text; picking the current group again changes
                // nothing.
                if (string.IsNullOrEmpty(groupName) || !groupName.Equals(cboFavStock.SelectedItem))
                {
                    // Runs before groupName is reassigned so the old group's symbols are released
                    // on the old board; with groupName still null on first selection it only
                    // clears the grid.
                    UnSubscribeFavoriteStock(groupName, board);

                    groupName = cboFavStock.SelectedItem.ToString();
                    gridFavoriteStock.Rows.Clear();
                    RequestAndSubscribeFavoriteStock(groupName, board);
                    // The immediate refresh shows the codes whose summaries are already in the
                    // summary table; the rest appear on later one-second ticks once the table
                    // holds them.
                    RefreshFavouriteStockList();
                    // "(ALL)" and any bracketed name such as "[Portfolio...]" are built-in groups
                    // that the user may not edit or delete.
                    if (reserveGroupName.Contains(groupName) || isReserveGroupName(groupName))
                    {
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                    }
                    else
                    {
                        btnEdit.Enabled = true;
                        btnDelete.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Called every second by timerGridFavStock and after each group or board change. Rows are
        /// updated in place by code, so it never removes stocks that have left the group; that
        /// happens only through the Rows.Clear in ChangeFavStockCbo.
        /// </summary>
        private void RefreshFavouriteStockList()
        {
            try
            {
                // With no group or no board the grid is emptied. This is how clearing groupName in
                // RefreshComboBoxFavStock empties the view on the next tick.
                if (groupName != null && board != null)
                {
                    // The comparison ignores case, so "(all)" also takes the whole-board path; the
                    // subscribe and unsubscribe helpers compare the same way.
                    if (groupName.Equals("(ALL)", StringComparison.InvariantCultureIgnoreCase))
                    {
                        Dictionary<string, StockSummaryData> table = null;
                        // Only RG, NG and TN have summary tables; any other board leaves table
                        // null and "(ALL)" shows nothing.
                        if (board == "RG")
                        {
                            table = StockSummaryTable.Instance.GetStockRGList();
                        }
                        else if (board == "NG")
                        {
                            table = StockSummaryTable.Instance.GetStockNGList();
                        }
                        else if (board == "TN")
                        {
                            table = StockSummaryTable.Instance.GetStockTNList();
                        }

                        if (table != null)
                        {
                            // For "(ALL)", every summary cached for the board gets a row, not only
                            // stocks in some group.
                            foreach (StockSummaryData data in table.Values)
                            {
                                if (data != null)
                                {
                                    UpdateData(data);
                                }
                            }
                        }
                    }
                    else if (FavouriteStockTable.Instance.GetFavStock(groupName) != null)
                    {
                        string favStock = FavouriteStockTable.Instance.GetFavStock(groupName).GetStockList();
                        // Split keeps empty entries, so "A,,B" yields three items; GetStockSummary
                        // is called with the empty one and a null result is skipped.
                        string[] favStockArray = favStock.Split(',');
                        for (int i = 0; i < favStockArray.Length; i++)
                        {
                            if (favStockArray[i] != null)
                            {
                                // The lookup uses code and board together, so a code with no
                                // summary yet for this board is skipped until a later tick.
                                StockSummaryData data = StockSummaryTable.Instance.GetStockSummary(favStockArray[i], board);
                                if (data != null)
                                {
                                    UpdateData(data);
                                }
                            }
                        }
                    }
                }
                else
                {
                    gridFavoriteStock.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the console, and the next timer tick tries again from
                // the start.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The boad parameter is never read; the body uses the board field, so callers must set the
        /// field to the board being released before calling.
        /// </summary>
        private void UnSubscribeFavoriteStock(string groupName, string boad)
        {
            try
            {
                if (groupName != null && board != null)
                {
                    // For "(ALL)", a "u" request is sent for every row of the stock table, not
                    // just for the rows shown in the grid.
                    if (groupName.Equals("(ALL)", StringComparison.InvariantCultureIgnoreCase))
                    {
                        DataTable table = null;
                        table = StockTable.Instance.GetStockDataTable();

                        if (table != null)
                        {
                            for (int i = 0; i < table.Rows.Count; i++)
                            {
                                DataRow row = table.Rows[i];
                                if (row != null)
                                {
                                    // The StockCode column is converted to a string, and rows
                                    // whose code comes out null or empty send nothing.
                                    string stockCode = StringUtil.CastToString(row["StockCode"]);
                                    if (!string.IsNullOrEmpty(stockCode))
                                    {
                                        // Each code gets a single "u" request built from the code
                                        // and the board field; subscribing sends an "l" request
                                        // and an "s" request instead.
                                        string request = MarketMessageWrapper.GetRequestMsgStockSummary("u", stockCode, board);
                                        MarketInfoConnection.Instance.WriteSocketData(request);
                                    }
                                }
                            }
                        }
                    }
                    else if (FavouriteStockTable.Instance.GetFavStock(groupName) != null)
                    {
                        string favStock = FavouriteStockTable.Instance.GetFavStock(groupName).GetStockList();
                        string[] favStockArray = favStock.Split(',');
                        for (int i = 0; i < favStockArray.Length; i++)
                        {
                            if (favStockArray[i] != null)
                            {
                                string stockCode = StringUtil.CastToString(favStockArray[i]);
                                if (!string.IsNullOrEmpty(stockCode))
                                {
                                    string request = MarketMessageWrapper.GetRequestMsgStockSummary("u", stockCode, board);
                                    MarketInfoConnection.Instance.WriteSocketData(request);
                                }
                            }
                        }
                    }
                }
                else
                {
                    gridFavoriteStock.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Sends an "l" request and then an "s" request for each code on the board field; the boad
        /// parameter is never read. "(ALL)" walks every row of the stock table, and a named group
        /// uses its comma-separated list, skipping empty entries such as those from a trailing
        /// comma.
        /// </summary>
        private void RequestAndSubscribeFavoriteStock(string groupName, string boad)
        {
            try
            {
                if (groupName != null && board != null)
                {
                    if (groupName.Equals("(ALL)", StringComparison.InvariantCultureIgnoreCase))
                    {
                        DataTable table = null;
                        table = StockTable.Instance.GetStockDataTable();

                        if (table != null)
                        {
                            for (int i = 0; i < table.Rows.Count; i++)
                            {
                                DataRow row = table.Rows[i];
                                if (row != null)
                                {
                                    string stockCode = StringUtil.CastToString(row["StockCode"]);
                                    if (!string.IsNullOrEmpty(stockCode))
                                    {
                                        // Each code costs two socket writes on the market
                                        // connection, so "(ALL)" sends twice as many messages as
                                        // there are stock table rows.
                                        string request = MarketMessageWrapper.GetRequestMsgStockSummary("l", stockCode, board);
                                        MarketInfoConnection.Instance.WriteSocketData(request);
                                        request = MarketMessageWrapper.GetRequestMsgStockSummary("s", stockCode, board);
                                        MarketInfoConnection.Instance.WriteSocketData(request);
                                    }
                                }
                            }
                        }
                    }
                    else if (FavouriteStockTable.Instance.GetFavStock(groupName) != null)
                    {
                        string favStock = FavouriteStockTable.Instance.GetFavStock(groupName).GetStockList();
                        string[] favStockArray = favStock.Split(',');
                        for (int i = 0; i < favStockArray.Length; i++)
                        {
                            if (favStockArray[i] != null)
                            {
                                string stockCode = StringUtil.CastToString(favStockArray[i]);
                                if (!string.IsNullOrEmpty(stockCode))
                                {
                                    string request = MarketMessageWrapper.GetRequestMsgStockSummary("l", stockCode, board);
                                    MarketInfoConnection.Instance.WriteSocketData(request);
                                    request = MarketMessageWrapper.GetRequestMsgStockSummary("s", stockCode, board);
                                    MarketInfoConnection.Instance.WriteSocketData(request);
                                }

                            }
                        }
                    }
                }
                else
                {
                    // Without a group or a board nothing is requested and the grid is emptied.
                    gridFavoriteStock.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Adds a row keyed by stock code when none exists, then fills it in place, so each code
        /// occupies one row however often the timer calls this.
        /// </summary>
        private void UpdateData(StockSummaryData data)
        {
            // A code gets a row only when it has no row yet; the lookup depends on the row key set
            // at the end of this method.
            int index = GetIndexGrid(data.GetStockCode());
            if (index < 0)
            {
                // The new row's index equals the count taken before Add, because Add appends at
                // the end.
                index = gridFavoriteStock.Rows.Count;
                gridFavoriteStock.Rows.Add();
            }
            gridFavoriteStock.Rows[index].Cells["Code"].Value = data.GetStockCode();

            {
                // Remark is written only when the stock table has the code and a non-empty
                // notation for it.
                StockData stockInfo = TraderVersion.Code.Data.Stock.StockTable.Instance.GetStock(data.GetStockCode());
                if (stockInfo != null)
                {
                    string notation = stockInfo.GetNotation();
                    if (!string.IsNullOrEmpty(notation))
                    {
                        // Commas are stripped from the notation before display.
                        notation = notation.Replace(",", "");
                        gridFavoriteStock.Rows[index].Cells["Remark"].Value = notation;
                    }
                }
            }

            // Colours the Code cell from the stock code in the table-harmonize colour mode.
            IGridHelper.SetIGVCellStyleByStock(gridFavoriteStock.Rows[index].Cells["Code"], data.GetStockCode(), ControlsColor.COLOR_MODE.TABLE_HARMONIZE);
            // The first argument is the previous price, used as the reference for coloring the
            // price cells; Freq, Chg and ChgPrc pass only their own value.
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["Prev"], data.GetPrevPrice(), data.GetPrevPrice(), CELLSTYLE_FORECOLOR_TYPE.BASE_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["Open"], data.GetPrevPrice(), data.GetOpen(), CELLSTYLE_FORECOLOR_TYPE.BASE_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["High"], data.GetPrevPrice(), data.GetHigh(), CELLSTYLE_FORECOLOR_TYPE.BASE_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["Low"], data.GetPrevPrice(), data.GetLow(), CELLSTYLE_FORECOLOR_TYPE.BASE_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["Last"], data.GetPrevPrice(), data.GetLast(), CELLSTYLE_FORECOLOR_TYPE.BASE_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["Freq"], data.GetFreq(), CELLSTYLE_FORECOLOR_TYPE.BASE_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["Chg"], data.GetChg(), CELLSTYLE_FORECOLOR_TYPE.BASE_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["ChgPrc"], data.GetChgPercent(), CELLSTYLE_FORECOLOR_TYPE.BASE_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["BestBid"], data.GetPrevPrice(), data.GetBestBidPrice(), CELLSTYLE_FORECOLOR_TYPE.BASE_VALUE);
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["BestOffer"], data.GetPrevPrice(), data.GetBestOfferPrice(), CELLSTYLE_FORECOLOR_TYPE.BASE_VALUE);
            // Both volume columns use the LOSZ colouring type rather than BASE_VALUE, and their
            // fore colour is set again further down.
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["BVol"], data.GetBestBidVolume(), CELLSTYLE_FORECOLOR_TYPE.LOSZ);
            IGridHelper.SetCellValueAndBackColor(gridFavoriteStock.Rows[index].Cells["OVol"], data.GetBestOfferVolume(), CELLSTYLE_FORECOLOR_TYPE.LOSZ);
            // IEP and IEV are passed through AppUtil.RoundLong and stored directly, without the
            // colouring helper.
            gridFavoriteStock.Rows[index].Cells["IEP"].Value = AppUtil.RoundLong(data.IEP);
            gridFavoriteStock.Rows[index].Cells["IEV"].Value = AppUtil.RoundLong(data.IEV);

            // Set after SetCellValueAndBackColor, so the configured general-volume colour is the
            // one left on both volume cells.
            gridFavoriteStock.Rows[index].Cells["BVol"].ForeColor = ColorTranslator.FromHtml(TraderVersion.Code.Config.AppConfig.ConfigColor.GeneralVolume);
            gridFavoriteStock.Rows[index].Cells["OVol"].ForeColor = ColorTranslator.FromHtml(TraderVersion.Code.Config.AppConfig.ConfigColor.GeneralVolume);

            // The row key is what GetIndexGrid looks up, so it must match the code passed to
            // GetIndexGrid on later updates.
            gridFavoriteStock.Rows[index].Key = data.GetStockCode();
        }

        /// <summary>
        /// Returns -1 when no row has the stock code as its key.
        /// </summary>
        private int GetIndexGrid(string stock)
        {
            int index = -1;
            if (gridFavoriteStock.Rows.KeyExists(stock))
            {
                // The row is found through its key, so a code finds its row only after UpdateData
                // has set that key.
                index = gridFavoriteStock.Rows[stock].Index;
            }
            return index;
        }

        /// <summary>
        /// Fires every second, from the designer's 1000 ms interval, and does the whole refresh on
        /// the UI thread.
        /// </summary>
        private void timerGridFavStock_Tick(object sender, EventArgs e)
        {
            RefreshFavouriteStockList();
        }

        /// <summary>
        /// Wired to SelectedValueChanged, so the assignments to cboMarket.SelectedItem in Load and
        /// SetSubscribeForm also run this handler.
        /// </summary>
        private void cboMarket_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Resubscribing requires a group already chosen, so changing the board before any
            // group is picked only records the board.
            if (cboMarket.SelectedItem != null && !string.IsNullOrEmpty(board) && !string.IsNullOrEmpty(groupName) && !board.Equals(cboMarket.SelectedItem))
            {
                // Release on the old board first, because Unsubscribe reads the board field rather
                // than its argument.
                UnSubscribeFavoriteStock(groupName, board);

                // Example: with group A shown on RG, picking TN releases A on RG, sets board to
                // TN, sends list and subscribe requests for A on TN, then refreshes the grid.
                board = cboMarket.SelectedItem.ToString();
                RequestAndSubscribeFavoriteStock(groupName, board);
                RefreshFavouriteStockList();
            }
            else if (cboMarket.SelectedItem != null && string.IsNullOrEmpty(groupName))
            {
                board = cboMarket.SelectedItem.ToString();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only a delete request is sent; the combo drops the group when the favourites table
            // changes and the five-second refresh runs.
            if (cboFavStock.SelectedItem != null && MessageBox.Show("Are you sure?", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                FavouriteStockRequestField favouriteStockRequestField = new FavouriteStockRequestField();
                favouriteStockRequestField.SetGroupName(cboFavStock.SelectedItem.ToString());
                // Operation "d" with the group name is wrapped in an "r" trans message and sent on
                // the transaction connection, not the market connection.
                favouriteStockRequestField.SetOperationType("d");
                string sendMessage = TransMessageWrapper.GetFavouriteStockRequest("r", favouriteStockRequestField);
                TransactionConnection.Instance.WriteSocketData(sendMessage);
            }
        }

        /// <summary>
        /// Releases the current group's subscriptions on close; if no group was chosen nothing is
        /// sent.
        /// </summary>
        private void FrmFavoriteStock_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs before the form attribute update, while groupName and board still name the
            // shown group and board.
            if (!string.IsNullOrEmpty(groupName))
            {
                UnSubscribeFavoriteStock(groupName, board);
            }

            formAttribute.UpdateAttributeOnClosed(this);
        }

        private void FrmFavoriteStock_LocationChanged(object sender, EventArgs e)
        {
            // The location is adjusted against the parent only when the FormMagnify setting is on.
            if (TraderVersion.Code.Config.AppSetting.SettingOrder.FormMagnify)
            {
                FormUtil.MagnifyFormLocation(mdiParent, this);
            }
        }
        /// <summary>
        /// Maximizing is turned into a toggle between filling the parent and the normal size, so
        /// the window never stays maximized.
        /// </summary>
        private void FrmFavoriteStock_SizeChanged(Object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                // Example: the first maximize docks the form to fill its parent, and the next
                // maximize sets the dock back to none.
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

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form here, before the focused control sees the key; returning true
            // stops further handling of it.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Public method

        /// <summary>
        /// Null or empty names are ignored. A name not in the combo is left unselected and no
        /// exception is raised to the caller.
        /// </summary>
        public void SetSelectedGroupName(string _groupName)
        {
            // An empty name returns before the combo or any subscription is touched.
            if (string.IsNullOrEmpty(_groupName))
            {
                return;
            }

            try
            {
                // When the combo accepts the item, this raises SelectedValueChanged, so
                // ChangeFavStockCbo runs from the event; the explicit call after it then finds
                // groupName unchanged and does nothing.
                cboFavStock.SelectedItem = _groupName;
                ChangeFavStockCbo();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Null before any group is chosen, and again after the chosen group leaves the combo.
        /// </summary>
        public string GetSelectedGroup()
        {
            return groupName;
        }

        /// <summary>
        /// The keys "Stock" and "Board" match what SetSubscribeForm reads back; either value may be
        /// null.
        /// </summary>
        public Dictionary<string, string> GetSubscribeForm()
        {
            return new Dictionary<string, string>
            {
                {"Stock", groupName},
                {"Board", board}
            };
        }

        /// <summary>
        /// Restores a saved layout. Each key is applied in the dictionary's enumeration order, then
        /// the group is subscribed again on the final board, which can send a second subscribe for
        /// a group that SetSelectedGroupName already subscribed.
        /// </summary>
        public void SetSubscribeForm(Dictionary<string, string> dictionary)
        {
            foreach (KeyValuePair<string, string> entry in dictionary)
            {
                // Keys are compared with case-sensitive Equals, and any key other than "Stock" or
                // "Board" is ignored.
                if (entry.Key.Equals("Stock"))
                {
                    // groupName is set before SetSelectedGroupName, so ChangeFavStockCbo sees the
                    // same name and skips its own unsubscribe and subscribe when the combo accepts
                    // the item.
                    this.groupName = entry.Value;
                    SetSelectedGroupName(this.groupName);
                }
                else if (entry.Key.Equals("Board"))
                {
                    // The field is set before the combo so that the board handler, raised by the
                    // combo assignment, finds the board already equal and does not resubscribe.
                    this.board = entry.Value;
                    cboMarket.SelectedItem = this.board;
                }
            }
            RequestAndSubscribeFavoriteStock(this.groupName, this.board);
        }

        #endregion


        private SyreFen.GUI.Transaction.Portfolio.OLT.FrmPortfolio_OLT_Remark formRemark = null;
        private void gridFavoriteStock_CellClick(object sender, iGCellClickEventArgs e)
        {
            // Only the Remark column reacts to clicks; every other column key falls through the
            // switch.
            string colKey = gridFavoriteStock.Cols[e.ColIndex].Key;

            switch (colKey)
            {
                case "Remark":
                    {
                        iGRow row = gridFavoriteStock.CurRow;
                        if (row != null)
                        {
                            // Reading Value.ToString() throws when the Code cell of the current
                            // row is empty.
                            string stockCode = gridFavoriteStock.CurRow.Cells["Code"].Value.ToString();
                            string notation = StringUtil.CastToString(gridFavoriteStock.CurRow.Cells["Remark"].Value);

                            // A row without a remark hides an open remark window instead of
                            // showing it.
                            if (!string.IsNullOrEmpty(stockCode) && !string.IsNullOrEmpty(notation))
                            {
                                // One remark window is created per form and reused, being reloaded
                                // for each stock clicked.
                                if (this.formRemark == null)
                                {
                                    this.formRemark = new SyreFen.GUI.Transaction.Portfolio.OLT.FrmPortfolio_OLT_Remark(this.MdiParent);
                                }

                                // The remark window is reloaded by stock code, not by the notation
                                // text shown in the cell.
                                this.formRemark.SetListNotation(stockCode);
                                if (!this.formRemark.Visible)
                                {
                                    this.formRemark.Show();
                                }
                                this.formRemark.BringToFront();
                            }

                            else
                            {
                                if (this.formRemark != null && this.formRemark.Visible)
                                {
                                    this.formRemark.Hide();
                                }
                            }
                        }
                    }
                    break;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The timers are created in this container, so disposing it disposes them and ends both
        /// refresh loops.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private iGrid gridFavoriteStock;
        private iGCellStyle iGrid1Col0CellStyle;
        private iGColHdrStyle iGrid1Col0ColHdrStyle;
        private iGCellStyle iGrid1Col1CellStyle;
        private iGColHdrStyle iGrid1Col1ColHdrStyle;
        private iGCellStyle iGrid1Col2CellStyle;
        private iGColHdrStyle iGrid1Col2ColHdrStyle;
        private iGCellStyle iGrid1Col3CellStyle;
        private iGColHdrStyle iGrid1Col3ColHdrStyle;
        private iGCellStyle iGrid1Col4CellStyle;
        private iGColHdrStyle iGrid1Col4ColHdrStyle;
        private iGCellStyle iGrid1Col5CellStyle;
        private iGColHdrStyle iGrid1Col5ColHdrStyle;
        private iGCellStyle iGrid1Col6CellStyle;
        private iGColHdrStyle iGrid1Col6ColHdrStyle;
        private Label lblGroupName;
        /// <summary>
        /// Five-second timer that drives RefreshComboBoxFavStock.
        /// </summary>
        private System.Windows.Forms.Timer timerFavStockCbo;
        /// <summary>
        /// One-second timer that drives RefreshFavouriteStockList.
        /// </summary>
        private System.Windows.Forms.Timer timerGridFavStock;
        private Label lblBoard;
        private iGCellStyle gridFavoriteStockCol7CellStyle;
        private iGColHdrStyle gridFavoriteStockCol7ColHdrStyle;
        private iGCellStyle gridFavoriteStockCol8CellStyle;
        private iGColHdrStyle gridFavoriteStockCol8ColHdrStyle;
        private iGCellStyle gridFavoriteStockCol9CellStyle;
        private iGColHdrStyle gridFavoriteStockCol9ColHdrStyle;
        private iGCellStyle gridFavoriteStockCol10CellStyle;
        private iGColHdrStyle gridFavoriteStockCol10ColHdrStyle;
        private iGCellStyle gridFavoriteStockCol11CellStyle;
        private iGColHdrStyle gridFavoriteStockCol11ColHdrStyle;
        private iGCellStyle gridFavoriteStockCol12CellStyle;
        private iGColHdrStyle gridFavoriteStockCol12ColHdrStyle;
        /// <summary>
        /// Board choices are RG, TN and NG. Text editing is disabled, so only these values can be
        /// picked.
        /// </summary>
        private ComboBoxEdit cboMarket;
        private SimpleButton btnDelete;
        private SimpleButton btnEdit;
        /// <summary>
        /// Holds no items at design time; Load fills it with the reserved names and then the
        /// favourites table's groups.
        /// </summary>
        private ComboBoxEdit cboFavStock;
        private SimpleButton btnAdd;
        private iGCellStyle gridFavoriteStockCol13CellStyle;
        private iGColHdrStyle gridFavoriteStockCol13ColHdrStyle;
        private iGCellStyle gridFavoriteStockCol14CellStyle;
        private iGColHdrStyle gridFavoriteStockCol14ColHdrStyle;
        private iGCellStyle gridFavoriteStockCol15CellStyle;
        private iGColHdrStyle gridFavoriteStockCol15ColHdrStyle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds sixteen keyed columns whose Key strings are what the code-behind uses to index
        /// cells and styles, so renaming a key breaks those lookups. Both combos are wired to
        /// SelectedValueChanged rather than a commit event, and both timers are enabled as they are
        /// created.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            iGColPattern codeColPattern = new iGColPattern();
            iGColPattern remarkColPattern = new iGColPattern();
            iGColPattern prevColPattern = new iGColPattern();
            iGColPattern openColPattern = new iGColPattern();
            iGColPattern highColPattern = new iGColPattern();
            iGColPattern lowColPattern = new iGColPattern();
            iGColPattern lastColPattern = new iGColPattern();
            iGColPattern freqColPattern = new iGColPattern();
            iGColPattern chgColPattern = new iGColPattern();
            iGColPattern chgPrcColPattern = new iGColPattern();
            iGColPattern bVolColPattern = new iGColPattern();
            iGColPattern bestBidColPattern = new iGColPattern();
            iGColPattern bestOfferColPattern = new iGColPattern();
            iGColPattern oVolColPattern = new iGColPattern();
            iGColPattern iepColPattern = new iGColPattern();
            iGColPattern ievColPattern = new iGColPattern();
            this.iGrid1Col0CellStyle = new iGCellStyle(true);
            this.iGrid1Col0ColHdrStyle = new iGColHdrStyle(true);
            this.gridFavoriteStockCol13CellStyle = new iGCellStyle(true);
            this.gridFavoriteStockCol13ColHdrStyle = new iGColHdrStyle(true);
            this.iGrid1Col1CellStyle = new iGCellStyle(true);
            this.iGrid1Col1ColHdrStyle = new iGColHdrStyle(true);
            this.iGrid1Col2CellStyle = new iGCellStyle(true);
            this.iGrid1Col2ColHdrStyle = new iGColHdrStyle(true);
            this.iGrid1Col3CellStyle = new iGCellStyle(true);
            this.iGrid1Col3ColHdrStyle = new iGColHdrStyle(true);
            this.iGrid1Col4CellStyle = new iGCellStyle(true);
            this.iGrid1Col4ColHdrStyle = new iGColHdrStyle(true);
            this.iGrid1Col5CellStyle = new iGCellStyle(true);
            this.iGrid1Col5ColHdrStyle = new iGColHdrStyle(true);
            this.iGrid1Col6CellStyle = new iGCellStyle(true);
            this.iGrid1Col6ColHdrStyle = new iGColHdrStyle(true);
            this.gridFavoriteStockCol7CellStyle = new iGCellStyle(true);
            this.gridFavoriteStockCol7ColHdrStyle = new iGColHdrStyle(true);
            this.gridFavoriteStockCol8CellStyle = new iGCellStyle(true);
            this.gridFavoriteStockCol8ColHdrStyle = new iGColHdrStyle(true);
            this.gridFavoriteStockCol11CellStyle = new iGCellStyle(true);
            this.gridFavoriteStockCol11ColHdrStyle = new iGColHdrStyle(true);
            this.gridFavoriteStockCol9CellStyle = new iGCellStyle(true);
            this.gridFavoriteStockCol9ColHdrStyle = new iGColHdrStyle(true);
            this.gridFavoriteStockCol10CellStyle = new iGCellStyle(true);
            this.gridFavoriteStockCol10ColHdrStyle = new iGColHdrStyle(true);
            this.gridFavoriteStockCol12CellStyle = new iGCellStyle(true);
            this.gridFavoriteStockCol12ColHdrStyle = new iGColHdrStyle(true);
            this.gridFavoriteStockCol14CellStyle = new iGCellStyle(true);
            this.gridFavoriteStockCol14ColHdrStyle = new iGColHdrStyle(true);
            this.gridFavoriteStockCol15CellStyle = new iGCellStyle(true);
            this.gridFavoriteStockCol15ColHdrStyle = new iGColHdrStyle(true);
            this.gridFavoriteStock = new iGrid();
            this.lblGroupName = new Label();
            this.timerFavStockCbo = new System.Windows.Forms.Timer(this.components);
            this.timerGridFavStock = new System.Windows.Forms.Timer(this.components);
            this.lblBoard = new Label();
            this.cboMarket = new ComboBoxEdit();
            this.btnDelete = new SimpleButton();
            this.btnEdit = new SimpleButton();
            this.cboFavStock = new ComboBoxEdit();
            this.btnAdd = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridFavoriteStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMarket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFavStock.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cell styles
            // 
            this.iGrid1Col0CellStyle.ValueType = typeof(string);
            this.gridFavoriteStockCol13CellStyle.ValueType = typeof(string);
            this.iGrid1Col1CellStyle.ValueType = typeof(double);
            this.iGrid1Col1ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
            this.iGrid1Col2CellStyle.ValueType = typeof(double);
            this.iGrid1Col2ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
            this.iGrid1Col3CellStyle.ValueType = typeof(double);
            this.iGrid1Col3ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
            this.iGrid1Col4CellStyle.ValueType = typeof(double);
            this.iGrid1Col4ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
            this.iGrid1Col5CellStyle.ValueType = typeof(double);
            this.iGrid1Col5ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
            this.iGrid1Col6CellStyle.ValueType = typeof(double);
            this.iGrid1Col6ColHdrStyle.TextAlign = iGContentAlignment.MiddleRight;
            // 
            // gridFavoriteStock
            // 
            this.gridFavoriteStock.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            codeColPattern.CellStyle = this.iGrid1Col0CellStyle;
            codeColPattern.ColHdrStyle = this.iGrid1Col0ColHdrStyle;
            codeColPattern.Key = "Code";
            codeColPattern.Text = "Code";
            codeColPattern.Width = 50;
            remarkColPattern.CellStyle = this.gridFavoriteStockCol13CellStyle;
            remarkColPattern.ColHdrStyle = this.gridFavoriteStockCol13ColHdrStyle;
            remarkColPattern.Key = "Remark";
            remarkColPattern.MaxWidth = 30;
            remarkColPattern.MinWidth = 30;
            remarkColPattern.Width = 30;
            prevColPattern.CellStyle = this.iGrid1Col1CellStyle;
            prevColPattern.ColHdrStyle = this.iGrid1Col1ColHdrStyle;
            prevColPattern.Key = "Prev";
            prevColPattern.Text = "Prev";
            prevColPattern.Width = 60;
            openColPattern.CellStyle = this.iGrid1Col2CellStyle;
            openColPattern.ColHdrStyle = this.iGrid1Col2ColHdrStyle;
            openColPattern.Key = "Open";
            openColPattern.Text = "Open";
            openColPattern.Width = 60;
            highColPattern.CellStyle = this.iGrid1Col3CellStyle;
            highColPattern.ColHdrStyle = this.iGrid1Col3ColHdrStyle;
            highColPattern.Key = "High";
            highColPattern.Text = "High";
            highColPattern.Width = 60;
            lowColPattern.CellStyle = this.iGrid1Col4CellStyle;
            lowColPattern.ColHdrStyle = this.iGrid1Col4ColHdrStyle;
            lowColPattern.Key = "Low";
            lowColPattern.Text = "Low";
            lowColPattern.Width = 63;
            lastColPattern.CellStyle = this.iGrid1Col5CellStyle;
            lastColPattern.ColHdrStyle = this.iGrid1Col5ColHdrStyle;
            lastColPattern.Key = "Last";
            lastColPattern.Text = "Last";
            lastColPattern.Width = 62;
            freqColPattern.CellStyle = this.iGrid1Col6CellStyle;
            freqColPattern.ColHdrStyle = this.iGrid1Col6ColHdrStyle;
            freqColPattern.Key = "Freq";
            freqColPattern.Text = "Freq";
            freqColPattern.Width = 55;
            chgColPattern.CellStyle = this.gridFavoriteStockCol7CellStyle;
            chgColPattern.ColHdrStyle = this.gridFavoriteStockCol7ColHdrStyle;
            chgColPattern.Key = "Chg";
            chgColPattern.Text = "Chg";
            chgColPattern.Width = 50;
            chgPrcColPattern.CellStyle = this.gridFavoriteStockCol8CellStyle;
            chgPrcColPattern.ColHdrStyle = this.gridFavoriteStockCol8ColHdrStyle;
            chgPrcColPattern.Key = "ChgPrc";
            chgPrcColPattern.Text = "Chg(%)";
            chgPrcColPattern.Width = 65;
            bVolColPattern.CellStyle = this.gridFavoriteStockCol11CellStyle;
            bVolColPattern.ColHdrStyle = this.gridFavoriteStockCol11ColHdrStyle;
            bVolColPattern.Key = "BVol";
            bVolColPattern.Text = "B Vol";
            bVolColPattern.Width = 75;
            bestBidColPattern.CellStyle = this.gridFavoriteStockCol9CellStyle;
            bestBidColPattern.ColHdrStyle = this.gridFavoriteStockCol9ColHdrStyle;
            bestBidColPattern.Key = "BestBid";
            bestBidColPattern.Text = "Best Bid";
            bestBidColPattern.Width = 69;
            bestOfferColPattern.CellStyle = this.gridFavoriteStockCol10CellStyle;
            bestOfferColPattern.ColHdrStyle = this.gridFavoriteStockCol10ColHdrStyle;
            bestOfferColPattern.Key = "BestOffer";
            bestOfferColPattern.Text = "BestOffer";
            bestOfferColPattern.Width = 76;
            oVolColPattern.CellStyle = this.gridFavoriteStockCol12CellStyle;
            oVolColPattern.ColHdrStyle = this.gridFavoriteStockCol12ColHdrStyle;
            oVolColPattern.Key = "OVol";
            oVolColPattern.Text = "O Vol";
            oVolColPattern.Width = 75;
            iepColPattern.CellStyle = this.gridFavoriteStockCol14CellStyle;
            iepColPattern.ColHdrStyle = this.gridFavoriteStockCol14ColHdrStyle;
            iepColPattern.Key = "IEP";
            iepColPattern.Text = "IEP";
            ievColPattern.CellStyle = this.gridFavoriteStockCol15CellStyle;
            ievColPattern.ColHdrStyle = this.gridFavoriteStockCol15ColHdrStyle;
            ievColPattern.Key = "IEV";
            ievColPattern.Text = "IEV";
            this.gridFavoriteStock.Cols.AddRange(new iGColPattern[] {
            codeColPattern,
            remarkColPattern,
            prevColPattern,
            openColPattern,
            highColPattern,
            lowColPattern,
            lastColPattern,
            freqColPattern,
            chgColPattern,
            chgPrcColPattern,
            bVolColPattern,
            bestBidColPattern,
            bestOfferColPattern,
            oVolColPattern,
            iepColPattern,
            ievColPattern});
            this.gridFavoriteStock.EnsureVisibleAutoHScroll = false;
            this.gridFavoriteStock.EnsureVisibleAutoVScroll = false;
            this.gridFavoriteStock.GridLines.Mode = iGGridLinesMode.Horizontal;
            this.gridFavoriteStock.Header.Height = 21;
            this.gridFavoriteStock.HighlightSelCells = false;
            this.gridFavoriteStock.Location = new Point(1, 31);
            this.gridFavoriteStock.Name = "gridFavoriteStock";
            this.gridFavoriteStock.ReadOnly = true;
            this.gridFavoriteStock.Size = new Size(838, 379);
            this.gridFavoriteStock.TabIndex = 7;
            this.gridFavoriteStock.VScrollBar.Visibility = iGScrollBarVisibility.Always;
            this.gridFavoriteStock.CellClick += new iGCellClickEventHandler(this.gridFavoriteStock_CellClick);
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupName.Location = new Point(1, 7);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new Size(47, 13);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Text = "Group :";
            this.lblGroupName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timerFavStockCbo
            // 
            this.timerFavStockCbo.Enabled = true;
            this.timerFavStockCbo.Interval = 5000;
            this.timerFavStockCbo.Tick += new EventHandler(this.timerFavStockCbo_Tick);
            // 
            // timerGridFavStock
            // 
            this.timerGridFavStock.Enabled = true;
            this.timerGridFavStock.Interval = 1000;
            this.timerGridFavStock.Tick += new EventHandler(this.timerGridFavStock_Tick);
            // 
            // lblBoard
            // 
            this.lblBoard.AutoSize = true;
            this.lblBoard.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBoard.Location = new Point(389, 8);
            this.lblBoard.Name = "lblBoard";
            this.lblBoard.Size = new Size(46, 13);
            this.lblBoard.TabIndex = 5;
            this.lblBoard.Text = "Board :";
            this.lblBoard.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboMarket
            // 
            this.cboMarket.Location = new Point(436, 5);
            this.cboMarket.Name = "cboMarket";
            this.cboMarket.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cboMarket.Properties.Appearance.Options.UseFont = true;
            this.cboMarket.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cboMarket.Properties.Items.AddRange(new object[] {
            "RG",
            "TN",
            "NG"});
            this.cboMarket.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cboMarket.Size = new Size(56, 20);
            this.cboMarket.TabIndex = 8;
            this.cboMarket.SelectedValueChanged += new EventHandler(this.cboMarket_SelectionChangeCommitted);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.Location = new Point(322, 5);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(58, 20);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Location = new Point(258, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(60, 20);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // cboFavStock
            // 
            this.cboFavStock.Location = new Point(48, 5);
            this.cboFavStock.Name = "cboFavStock";
            this.cboFavStock.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cboFavStock.Properties.Appearance.Options.UseFont = true;
            this.cboFavStock.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cboFavStock.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cboFavStock.Size = new Size(130, 20);
            this.cboFavStock.TabIndex = 11;
            this.cboFavStock.SelectedValueChanged += new EventHandler(this.cboFavStock_SelectionChangeCommitted);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.Location = new Point(182, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(73, 20);
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Text = "Add New";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // FrmFavoriteStock
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(839, 409);
            this.Controls.Add(this.gridFavoriteStock);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cboFavStock);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.cboMarket);
            this.Controls.Add(this.lblBoard);
            this.Controls.Add(this.lblGroupName);
            this.Name = "FrmFavoriteStock";
            this.Text = "Stock Interest";
            this.FormClosed += new FormClosedEventHandler(this.FrmFavoriteStock_FormClosed);
            this.Load += new EventHandler(this.FrmFavoriteStock_Load);
            this.LocationChanged += new EventHandler(this.FrmFavoriteStock_LocationChanged);
            this.SizeChanged += new EventHandler(this.FrmFavoriteStock_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridFavoriteStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMarket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFavStock.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
