/*
 * Shows news items from the shared BrokerNewsTable in a grid placed above a web browser that
 * renders the selected item's content. A one-second timer polls the table. When the table's item
 * count differs from the grid's row count, the timer appends every item whose ID is not yet in the
 * grid. Grid row i and lstContent[i] describe the same item, and the No column holds i + 1, which
 * the row handlers subtract one from to find the content.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Config;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Data.BrokerNews;
using TraderVersion.Code.Utility;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.GUI.Main;

namespace TraderVersion.GUI.News.RenbevexNews
{
    public partial class FrmRenbevexNews : Form
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Normal;
        private Form mdiParent;
        private static FormAttribute formAttribute = new FormAttribute();
        /// <summary>
        /// Holds the content of each grid row, indexed by row position; rows are only ever
        /// appended, so the indexes stay aligned with the grid.
        /// </summary>
        private List<string> lstContent = new List<string>();

        public FrmRenbevexNews(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            
            formAttribute.ApplyAttributeOnConstructor(this);


        }

        private void FrmMarketNews_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridMarketNews);
           
        }

        /// <summary>
        /// Any exception while saving the form's attributes is swallowed and does not leave this
        /// handler.
        /// </summary>
        private void FrmMarketNews_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                FrmMain frm = (FrmMain)mdiParent;
                formAttribute.UpdateAttributeOnClosed(this);
            }
            catch (Exception)
            {
            }
        }

        private void UpdateData(BrokerNewsData data)
        {
            // GetIndexRow returns -1 for an ID that is not yet shown, so each news ID gets at most
            // one row.
            if (GetIndexRow(data.GetNewsID()) < 0)
            {
                // Taking the new index from lstContent.Count relies on it equalling the grid's row
                // count; with 3 rows, for example, the new row is index 3 and shows No 4.
                int rowIndex = lstContent.Count;
                gridMarketNews.Rows.Add();

                gridMarketNews.Rows[rowIndex].Cells["No"].Value = rowIndex + 1;
                gridMarketNews.Rows[rowIndex].Cells["Date"].Value = data.GetDate();
                gridMarketNews.Rows[rowIndex].Cells["Time"].Value = data.GetTime();
                gridMarketNews.Rows[rowIndex].Cells["Headline"].Value = data.GetHeadline();
                gridMarketNews.Rows[rowIndex].Cells["ID"].Value = data.GetNewsID();
                lstContent.Add(data.GetContent());
            }
        }

        /// <summary>
        /// A linear scan of the hidden ID column; the match uses Equals on the boxed cell value, so
        /// the stored ID and id must be the same type to compare equal.
        /// </summary>
        private int GetIndexRow(int id)
        {
            foreach (iGRow row in gridMarketNews.Rows)
            {
                if (row.Cells["ID"].Value != null && row.Cells["ID"].Value.Equals(id))
                {
                    return row.Index;
                }
            }
            return -1;
        }

        private void gridMarketNews_CurRowChanged(object sender, EventArgs e)
        {

            try
            {
                // A missing current row or a No cell that is not an int throws here; the exception
                // is swallowed and the browser keeps its previous page.
                int rowIndex = (int)gridMarketNews.CurRow.Cells["No"].Value - 1;
                string content = lstContent[rowIndex];

                wbContent.DocumentText = ReplaceStringContent(content);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the content unchanged; both row handlers pass the content through this method
        /// before assigning DocumentText.
        /// </summary>
        private string ReplaceStringContent(string content)
        {
            string newContent = "";
            

                newContent = content;
          
            return newContent;
        }

        /// <summary>
        /// Repeats the CurRowChanged work, so clicking the row that is already current still
        /// reloads its content.
        /// </summary>
        private void gridMarketNews_Click(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = (int)gridMarketNews.CurRow.Cells["No"].Value - 1;
                string content = lstContent[rowIndex];

                wbContent.DocumentText = ReplaceStringContent(content);
            }
            catch (Exception)
            {
            }
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            
            SortedDictionary<string, BrokerNewsData> newsDic = BrokerNewsTable.Instance.GetBrokerList("n");
            
                // Only a change in item count starts a rescan. When the counts match, nothing is
                // read; during a rescan, UpdateData skips IDs that already have rows.
                if (newsDic.Count != gridMarketNews.Rows.Count)
                {
                    DataTable newsTable = new DataTable();
                    newsTable.Columns.Add("ID"  , Type.GetType("System.String"));
                    foreach (string key in newsDic.Keys)
                    {
                        DataRow row;
                        row = newsTable.NewRow();
                        row["ID"] = key;

                        newsTable.Rows.Add(row);

                    }
                    DataView dv = newsTable.DefaultView;
                    // The ID column holds strings, so the sort is textual: keys "9" and "10" come
                    // out as "10" then "9", and news 10 gets the lower No.
                    dv.Sort = "ID ASC";
                    newsTable = dv.ToTable();
                    for(int i = 0; i < newsTable.Rows.Count ;i++)
                    {
                        if (newsTable.Rows[i] != null && newsTable.Rows[i].ItemArray[0] != null)
                        {
                            // The key is parsed and formatted again, so the dictionary lookup uses
                            // the key's plain integer text.
                            int newsID = int.Parse(newsTable.Rows[i].ItemArray[0].ToString());
                            UpdateData(newsDic[newsID.ToString()]);
                        }

                    }
                }
            
        }

        private void FrmRenbevexNews_LocationChanged(object sender, EventArgs e)
        {
            if(AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        private void FrmRenbevexNews_SizeChanged(object sender, EventArgs e)
        {
            // A maximize is undone and turned into a dock step instead: Top becomes Fill, Fill
            // becomes None, and any other Dock value is left unchanged.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                if (this.Dock == DockStyle.Top)
                    this.Dock = DockStyle.Fill;
                else if (this.Dock == DockStyle.Fill)
                    this.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// Returning true marks Escape as handled, so the focused control never receives the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // process key here
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            // standard key processing
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
