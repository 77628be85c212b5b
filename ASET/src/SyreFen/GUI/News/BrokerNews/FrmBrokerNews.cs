/*
 * Shows broker news in a two-pane form: a grid of date, time and headline on top and the selected
 * item's content in a web browser below. On load, RefreshList passes each entry to UpdateData,
 * which adds one grid row and appends its content to lstContent, so row position and list index
 * stay paired. Column 0 stores the 1-based position, and the row-change and click handlers
 * subtract 1 to find the content.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static TraderVersion.Code.Config.AppSetting;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Data.BrokerNews;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utility;
using SyreFen.Properties;
namespace SyreFen.GUI.News.BrokerNews
{
	public class FrmBrokerNews : XtraForm
	{

		private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Classic;
		/// <summary>
		/// Static, so one instance is shared by every open copy of this form.
		/// </summary>
		private static FormAttribute formAttribute = new FormAttribute();
		private List<string> lstContent = new List<string>();
		private string msg;
		/// <summary>
		/// Stays empty unless the second constructor sets it, so no row is preselected by default.
		/// </summary>
		private string szCurrentNewsID = "";
		private Form mdiParent;
		private bool isDisposed;
		private IContainer components;
		private SplitContainer splitContainer1;
		private iGrid gridBrokerNews;
		private WebBrowser webBrowser1;
		private iGCellStyle gridBrokerNewsCol4CellStyle;
		private iGColHdrStyle gridBrokerNewsCol4ColHdrStyle;
		public FrmBrokerNews(Form mdiParent)
		{
			this.InitializeComponent();
			base.Icon = Resources.Icon;
			ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.Classic);
			this.mdiParent = mdiParent;
			base.MdiParent = this.mdiParent;
			formAttribute.ApplyAttributeOnConstructor(this);
		}

		public FrmBrokerNews(Form mdiParent, string szNewsID)
		{
			this.InitializeComponent();
			base.Icon = Resources.Icon;
			ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.Classic);
			this.mdiParent = mdiParent;
			base.MdiParent = this.mdiParent;
			this.szCurrentNewsID = szNewsID;
			formAttribute.ApplyAttributeOnConstructor(this);
		}

		private void FrmBrokerNews_Load(object sender, EventArgs e)
		{
			new ColumnSelector(this.gridBrokerNews);
			this.RefreshList();
		}

		private void FrmBrokerNews_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				this.isDisposed = true;
				formAttribute.UpdateAttributeOnClosed(this);
			}
			catch (Exception)
			{
			}
		}

		private void RefreshList()
		{
			// A SortedDictionary, so rows are added in key order; an empty result leaves the grid
			// empty.
			SortedDictionary<string, BrokerNewsData> brokerList = BrokerNewsTable.Instance.GetBrokerList("n");
			if (brokerList.Count > 0)
			{
				foreach (KeyValuePair<string, BrokerNewsData> current in brokerList)
				{
					this.UpdateData(current.Value);
				}
			}
		}

		private void UpdateData(BrokerNewsData data)
		{
			// The count is read before the row is added, so it equals the new row's index. For
			// example, with two rows already present, count is 2, the cell shows 3 and the content
			// lands at lstContent[2].
			int count = this.lstContent.Count;
			this.gridBrokerNews.Rows.Add();
			this.gridBrokerNews.Rows[count].Cells[0].Value = count + 1;
			this.gridBrokerNews.Rows[count].Cells[1].Value = data.GetDate();
			this.gridBrokerNews.Rows[count].Cells[2].Value = data.GetTime();
			this.gridBrokerNews.Rows[count].Cells[3].Value = data.GetHeadline();
			this.gridBrokerNews.Rows[count].Cells["NewsID"].Value = data.GetNewsID();
			this.lstContent.Add(data.GetContent());
			// The news ID is compared as text against the ID given to the constructor.
			if (this.szCurrentNewsID == data.GetNewsID().ToString())
			{
				this.gridBrokerNews.Rows[count].Cells[3].Selected = true;
			}
		}

		private void gridBrokerNews_CurRowChanged(object sender, EventArgs e)
		{
			try
			{
				// If there is no current row or the cell is not an int, the exception is swallowed
				// and the browser keeps its old text.
				int index = (int)this.gridBrokerNews.CurRow.Cells[0].Value;
				string documentText = this.lstContent[index - 1];
				this.webBrowser1.DocumentText = this.ReplaceStringContent(documentText);
			}
			catch (Exception)
			{
			}
		}

		private string ReplaceStringContent(string content)
		{
			string result = "";
			// Every "//" becomes a line break first, then "???" becomes "-".
			result = content.Replace("//", Environment.NewLine);
			result = result.Replace("???", "-");
			return result;
		}

		/// <summary>
		/// Repeats the CurRowChanged lookup so that clicking the row that is already current also
		/// reloads its content.
		/// </summary>
		private void gridBrokerNews_Click(object sender, EventArgs e)
		{
			try
			{
				int index = (int)this.gridBrokerNews.CurRow.Cells[0].Value - 1;
				string documentText = this.lstContent[index];
				this.webBrowser1.DocumentText = this.ReplaceStringContent(documentText);
			}
			catch (Exception)
			{
			}
		}

		private void FrmBrokerNews_LocationChanged(object sender, EventArgs e)
		{
			if (SettingOrder.FormMagnify)
			{
				// Runs only when the FormMagnify setting is on.
				FormUtil.MagnifyFormLocation(this.mdiParent, this);
			}
		}

		private void FrmBrokerNews_SizeChanged(object sender, EventArgs e)
		{
			// Maximizing is undone and turned into a switch of Dock between None and Fill.
			if (base.WindowState == FormWindowState.Maximized)
			{
				base.WindowState = FormWindowState.Normal;
				if (this.Dock == DockStyle.None)
				{
					this.Dock = DockStyle.Fill;
					// Returning here keeps the next check from switching Fill straight back to
					// None.
					return;
				}
				if (this.Dock == DockStyle.Fill)
				{
					this.Dock = DockStyle.None;
				}
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the form and is marked as handled.
			if (keyData == Keys.Escape)
			{
				base.Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			iGColPattern iGColPattern = new iGColPattern();
			iGColPattern iGColPattern2 = new iGColPattern();
			iGColPattern iGColPattern3 = new iGColPattern();
			iGColPattern iGColPattern4 = new iGColPattern();
			iGColPattern iGColPattern5 = new iGColPattern();
			this.gridBrokerNewsCol4CellStyle = new iGCellStyle(true);
			this.gridBrokerNewsCol4ColHdrStyle = new iGColHdrStyle(true);
			this.splitContainer1 = new SplitContainer();
			this.gridBrokerNews = new iGrid();
			this.webBrowser1 = new WebBrowser();
			((ISupportInitialize)this.splitContainer1).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((ISupportInitialize)this.gridBrokerNews).BeginInit();
			base.SuspendLayout();
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.gridBrokerNews);
			this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
			this.splitContainer1.Size = new Size(685, 531);
			this.splitContainer1.SplitterDistance = 161;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 4;
			iGColPattern.Key = "No";
			iGColPattern.MaxWidth = 50;
			iGColPattern.MinWidth = 30;
			iGColPattern.Width = 39;
			iGColPattern2.Key = "Date";
			iGColPattern2.Text = "Date";
			iGColPattern2.Width = 105;
			iGColPattern3.Key = "Time";
			iGColPattern3.Text = "Time";
			iGColPattern3.Width = 119;
			iGColPattern4.Key = "Headline";
			iGColPattern4.Text = "Headline";
			iGColPattern4.Width = 399;
			iGColPattern5.CellStyle = this.gridBrokerNewsCol4CellStyle;
			iGColPattern5.ColHdrStyle = this.gridBrokerNewsCol4ColHdrStyle;
			iGColPattern5.Key = "NewsID";
			iGColPattern5.Visible = false;
			this.gridBrokerNews.Cols.AddRange(new iGColPattern[]
			{
				iGColPattern,
				iGColPattern2,
				iGColPattern3,
				iGColPattern4,
				iGColPattern5
			});
			this.gridBrokerNews.Dock = DockStyle.Fill;
			this.gridBrokerNews.Header.Height = 21;
			this.gridBrokerNews.HighlightSelCells = false;
			this.gridBrokerNews.Location = new Point(0, 0);
			this.gridBrokerNews.Name = "gridBrokerNews";
			this.gridBrokerNews.ReadOnly = true;
			this.gridBrokerNews.RowSelectionInCellMode = iGRowSelectionInCellModeTypes.MarkCommonCellsOnly;
			this.gridBrokerNews.Size = new Size(685, 161);
			this.gridBrokerNews.TabIndex = 0;
			this.gridBrokerNews.CurRowChanged += new EventHandler(this.gridBrokerNews_CurRowChanged);
			this.gridBrokerNews.Click += new EventHandler(this.gridBrokerNews_Click);
			this.webBrowser1.Dock = DockStyle.Fill;
			this.webBrowser1.Location = new Point(0, 0);
			this.webBrowser1.MinimumSize = new Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new Size(685, 369);
			this.webBrowser1.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(685, 531);
			base.Controls.Add(this.splitContainer1);
			base.Name = "FrmBrokerNews";
			this.Text = "Pasardana News";
			base.FormClosed += new FormClosedEventHandler(this.FrmBrokerNews_FormClosed);
			base.Load += new EventHandler(this.FrmBrokerNews_Load);
			base.LocationChanged += new EventHandler(this.FrmBrokerNews_LocationChanged);
			base.SizeChanged += new EventHandler(this.FrmBrokerNews_SizeChanged);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.splitContainer1).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((ISupportInitialize)this.gridBrokerNews).EndInit();
			base.ResumeLayout(false);
		}
	}
}
