/*
 * Shows, in a small tool window, a read-only two-column grid of notation codes and their
 * descriptions for one stock. A caller passes a stock code to SetListNotation, which looks the
 * stock up in the shared StockTable and splits its comma-separated notation and description
 * strings into position-matched pairs in listNotation. FillDataGrid then rebuilds the grid rows
 * from that list. A user close is turned into Hide, so the same instance can be refilled and shown
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using JalsaNor.Code.Config;
using JalsaNor.Code.Data;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Utililty;
using TraderVersion.GUI.Transaction.Portfolio;

namespace SyreFen.GUI.Transaction.Portfolio.OLT
{
    /// <summary>
    /// Displays the stock notations that help the trader understand more about stock liquidity.
    /// </summary>
    public class FrmPortfolio_OLT_Remark : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the stock from the latest lookup and is replaced on every SetListNotation call.
        /// </summary>
        private StockData stkData;
        private IContainer components;
        private iGrid gridRemark;
        private iGCellStyleDesign iGCellStyleDesignYellow;
        /// <summary>
        /// Holds the pairs in split order; it is cleared and rebuilt on every call before being
        /// copied into the grid.
        /// </summary>
        private List<Notation> listNotation = new List<Notation>();

        private class Notation{
            public string notation { get; set; }
            public string description { get; set; }
        }

        public FrmPortfolio_OLT_Remark(Form mdiParent)
        {
            InitializeComponent();

            MdiParent = mdiParent;
            if (AppType.AppTypeVersion == ApplicationTypeVersion.AppFromRainbow)
            {
                ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.CLASSIC);
                // In classic colour mode the designer's yellow notation text is replaced with red.
                iGCellStyleDesignYellow.ForeColor = Color.Red;
            }
            else
            {
                ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.LIGHT);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape goes through Close, so it passes through the same FormClosing handler as any
            // other close.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Add List of notation to dataGrid
        /// </summary>
        private void FillDataGrid()
        {
            try
            {
                // Clearing first keeps repeated calls from piling up rows from earlier stocks.
                gridRemark.Rows.Clear();
                int iRow = 0;
                foreach (var item in listNotation)
                {
                    // The index is read before Add, so it points at the row about to be appended:
                    // with 2 rows present, iRow is 2, the index of the new row.
                    iRow = gridRemark.Rows.Count;
                    gridRemark.Rows.Add();

                    // These keys must match the column Keys set in InitializeComponent.
                    gridRemark.Rows[iRow].Cells["Not"].Value = item.notation;
                    gridRemark.Rows[iRow].Cells["Description"].Value = item.description;
                }
            }
            catch (Exception)
            { }
        }

        public void SetListNotation(String stockCode)
        {
            try
            {
                if (listNotation != null)
                {
                    listNotation.Clear();
                }
                
                // If the stock is not found, the list stays empty and the grid below ends up
                // cleared.
                stkData = StockTable.Instance.GetStock(stockCode);
                if (stkData != null)
                {
                    String notation = stkData.GetNotation();
                    String description = stkData.GetNotationDesc();
                    if (!String.IsNullOrEmpty(notation))
                    {
                        // Split String
                        String[] arrNotation = notation.Split(',');
                        // Entries pair by position, so "A,B" with "x,y" gives the rows (A, x) and
                        // (B, y). The description must have at least as many entries as the
                        // notation. Otherwise the indexing throws, the catch logs the message, and
                        // the grid keeps its old rows.
                        String[] arrDescription = description.Split(',');

                        for (int i = 0; i < arrNotation.Length; i++)
                        {
                            var notation1 = new Notation();
                            notation1.notation = arrNotation[i];
                            notation1.description = arrDescription[i];
                            listNotation.Add(notation1);
                        }
                    }
                } 
                // Re-Fill Grid
                FillDataGrid();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void FrmPortfolio_OLT_Remark_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Only user closes are cancelled. Other reasons, such as application shutdown, let the
            // form close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void FrmPortfolio_OLT_Remark_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column header is hidden, so cells are addressed only by the column keys "Not" and
        /// "Description".
        /// </summary>
        private void InitializeComponent()
        {
            iGColPattern colNotation = new iGColPattern();
            iGColPattern colDescription = new iGColPattern();
            this.iGCellStyleDesignYellow = new iGCellStyleDesign();
            this.gridRemark = new iGrid();
            ((ISupportInitialize)(this.gridRemark)).BeginInit();
            this.SuspendLayout();
            // 
            // iGCellStyleDesignYellow
            // 
            this.iGCellStyleDesignYellow.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.iGCellStyleDesignYellow.ForeColor = Color.Yellow;
            // 
            // gridRemark
            // 
            this.gridRemark.AutoResizeCols = true;
            this.gridRemark.BackColor = Color.Black;
            this.gridRemark.BorderStyle = iGBorderStyle.Standard;
            colNotation.CellStyle = this.iGCellStyleDesignYellow;
            colNotation.Key = "Not";
            colNotation.MaxWidth = 30;
            colNotation.Text = "Notation";
            colNotation.Width = 30;
            colDescription.Key = "Description";
            colDescription.Text = "Description";
            colDescription.Width = 386;
            this.gridRemark.Cols.AddRange(new iGColPattern[] {
            colNotation,
            colDescription});
            this.gridRemark.DefaultAutoGroupRow.Height = 19;
            this.gridRemark.DefaultRow.Height = 19;
            this.gridRemark.DefaultRow.NormalCellHeight = 19;
            this.gridRemark.Dock = DockStyle.Fill;
            this.gridRemark.EnsureVisibleAutoHScroll = false;
            this.gridRemark.EnsureVisibleAutoVScroll = false;
            this.gridRemark.GridLines.Mode = iGGridLinesMode.Grid;
            this.gridRemark.Header.AllowPress = false;
            this.gridRemark.Header.Height = 21;
            this.gridRemark.Header.Visible = false;
            this.gridRemark.HighlightSelCells = false;
            this.gridRemark.Location = new Point(0, 0);
            this.gridRemark.Name = "gridRemark";
            this.gridRemark.ReadOnly = true;
            this.gridRemark.Size = new Size(418, 163);
            this.gridRemark.TabIndex = 8;
            this.gridRemark.Tag = "OERows";
            this.gridRemark.VScrollBar.Visibility = iGScrollBarVisibility.Hide;
            // 
            // FrmPortfolio_OLT_Remark
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(418, 163);
            this.Controls.Add(this.gridRemark);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmPortfolio_OLT_Remark";
            this.FormClosing += new FormClosingEventHandler(this.FrmPortfolio_OLT_Remark_FormClosing);
            this.Load += new EventHandler(this.FrmPortfolio_OLT_Remark_Load);
            ((ISupportInitialize)(this.gridRemark)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
