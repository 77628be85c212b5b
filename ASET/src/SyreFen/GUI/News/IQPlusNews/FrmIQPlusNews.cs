/*
 * Shows IQ Plus news items in a grid and renders the selected item as HTML in the embedded browser
 * below it. On load, every item from the shared IQPlusNewsTable instance becomes a row, and each
 * item's content and headline are kept in two lists at matching positions. The grid's No column
 * holds the 1-based position, which the click and row-change handlers turn back into a list index.
 * A news id given to the constructor selects the matching headline, maximizing toggles docking
 * instead, and Escape closes the form.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using JalsaNor.Code.Data.IQPlusNews;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Utililty.ColumnSelector;
using static TraderVersion.Code.Config.AppSetting;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utility;
using DevExpress.XtraEditors;

namespace SyreFen.GUI.News.IQPlusNews
{
    public partial class FrmIQPlusNews : XtraForm
    {
        #region Field

        /// <summary>
        /// Theme passed to ApplyColorToControls by both constructors.
        /// </summary>
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.DEFAULT;

        private String msg;
        private Form mdiParent;
        private bool isDisposed;
        /// <summary>
        /// lstContent and lstTitle stay parallel to the grid rows: entry i belongs to the row whose
        /// No cell shows i + 1.
        /// </summary>
        private List<string> lstContent = new List<string>();
        private List<string> lstTitle = new List<string>();
        /// <summary>
        /// Static, so one FormAttribute is shared by every open form of this type; it is applied in
        /// the constructors and updated on close.
        /// </summary>
        private static FormAttribute formAttribute = new FormAttribute();
        /// <summary>
        /// Id of the item to preselect; UpdateData compares it with each item's id converted to a
        /// string.
        /// </summary>
        private String szCurrentNewsID = "";
        #endregion
        #region Constructor

        public FrmIQPlusNews(Form mdiParent)
        {
            InitializeComponent();
            Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            formAttribute.ApplyAttributeOnConstructor(this);
        }
        
        public FrmIQPlusNews(Form mdiParent, String newsID)
        {
            InitializeComponent();
            Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            this.szCurrentNewsID = newsID;
            formAttribute.ApplyAttributeOnConstructor(this);
        }


        #endregion


        #region EventHandling

        private void FrmIQPlusNews_Load(object sender, EventArgs e)
        {
            ColumnSelector columnSelector = new ColumnSelector(this.gridIQPlusNews);
            RefreshList();
        }


        /// <summary>
        /// The lists are emptied first, and an empty table adds no rows. Items come out in the
        /// SortedDictionary's key order, so rows are numbered in that order.
        /// </summary>
        private void RefreshList()
        {
            lstTitle.Clear();
            lstContent.Clear();
            SortedDictionary<string, IQPlusNewsData> lstNews = IQPlusNewsTable.Instance.GetIQPlusNewsList();
            if (lstNews.Count > 0)
            {
                foreach (KeyValuePair<string, IQPlusNewsData> IQPlusNewsData in lstNews)
                {
                    UpdateData(IQPlusNewsData.Value);
                }
            }
        }

        private void UpdateData(IQPlusNewsData data)
        {
            // The index is read from the list count before adding, so it matches the new row while
            // rows and lists grow together; e.g. with 3 items stored, the new row is index 3 and
            // shows No 4.
            int rowIndex = lstContent.Count;
            gridIQPlusNews.Rows.Add();
            gridIQPlusNews.Rows[rowIndex].Cells[0].Value = (rowIndex + 1);
            gridIQPlusNews.Rows[rowIndex].Cells[1].Value = data.GetDate();
            gridIQPlusNews.Rows[rowIndex].Cells[2].Value = data.GetTime();
            gridIQPlusNews.Rows[rowIndex].Cells[3].Value = data.GetHeadline();
            gridIQPlusNews.Rows[rowIndex].Cells["NewsID"].Value = data.GetNewsId();
            lstContent.Add(data.GetContent());
            lstTitle.Add(data.GetHeadline());

            // Only the headline cell of a matching row is selected; if several items share the id,
            // each of them is selected.
            if (szCurrentNewsID == data.GetNewsId().ToString())
            {
                gridIQPlusNews.Rows[rowIndex].Cells[3].Selected = true;
            }
        }

        /// <summary>
        /// Encodes first, so markup in the content shows as text, and inserts the &lt;br&gt; tags
        /// afterwards so they are not escaped. Example: "a//b###c" becomes "a", a newline, then
        /// "b&lt;br&gt;c".
        /// </summary>
        private string ReplaceStringContent(string content)
        {
            string newContent = "";
            newContent = WebUtility.HtmlEncode(content).Replace("//", Environment.NewLine);
            newContent = newContent.Replace("###", "<br>");
            newContent = newContent.Replace("???", "-");
            return newContent;
        }

        private void gridIQPlusNews_Click(object sender, EventArgs e)
        {

            try
            {
                // Cell 0 holds the 1-based number written in UpdateData, so subtracting 1 gives
                // the list index. Any exception, such as having no current row, is caught and the
                // browser keeps its last page.
                int rowIndex = (int)gridIQPlusNews.CurRow.Cells[0].Value - 1;
                string content = lstContent[rowIndex];
                string title = "<h3>" + WebUtility.HtmlEncode(lstTitle[rowIndex]) + "</h3>";

                // Setting DocumentText replaces the whole page; the headline is encoded on its own
                // and wrapped in an h3 heading.
                this.webBrowser1.DocumentText = title + ReplaceStringContent(content);
            }
            catch (Exception ex)
            {
            }
        }

        private void gridIQPlusNews_CurRowChanged(object sender, EventArgs e)
        {

            try
            {
                // Same lookup as the click handler, with the 1 subtracted at the indexing instead.
                int rowIndex = (int)gridIQPlusNews.CurRow.Cells[0].Value;
                string content = lstContent[rowIndex - 1];
                string title = "<h3>" + WebUtility.HtmlEncode(lstTitle[rowIndex - 1]) + "</h3>";

                this.webBrowser1.DocumentText = title + ReplaceStringContent(content);
            }
            catch (Exception ex)
            {
            }
        }
        

        private void FrmIQPlusNews_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                isDisposed = true;
                // Passes the form to the shared FormAttribute on close, matching
                // ApplyAttributeOnConstructor in the constructors.
                formAttribute.UpdateAttributeOnClosed(this);
            }
            catch (Exception ex)
            {
            }
        }
        
        private void FrmIQPlusNews_LocationChanged(object sender, EventArgs e)
        {
            // Only when the FormMagnify setting is on does a move call MagnifyFormLocation with
            // the MDI parent.
            if (SettingOrder.FormMagnify)
            {
                FormUtil.MagnifyFormLocation(mdiParent, this);
            }
        }
        
        private void FrmIQPlusNews_SizeChanged(object sender, EventArgs e)
        {
            // A maximize is undone at once and turned into a docking toggle: the first maximize
            // docks the form to fill its parent, the next one undocks it. If resetting WindowState
            // raises SizeChanged again, the state is then Normal, so this branch is skipped.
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

        #endregion

        /// <summary>
        /// Escape closes the form, and returning true marks the key as handled. Other keys go to
        /// the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

    }
}
