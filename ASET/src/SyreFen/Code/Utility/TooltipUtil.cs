/*
 * Shows or hides a control that flags a stock's notation codes, finding the stock by code in the
 * shared StockTable instance and setting a DevExpress tooltip on the control. Codes and
 * descriptions are comma-separated lists paired by position. The control displays the codes with
 * their commas removed, and the tooltip gives each code in red bold with its description. A stock
 * with no notation hides the control and unregisters it from the controller, and an unknown stock
 * hides it and clears its title and tooltip.
 */
using DevExpress.Utils;
using System;
using System.Windows.Forms;
using TraderVersion.Code.Data;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Utililty;

namespace SyreFen.Code.Utility
{
    public class TooltipUtil
    {
        public static void SetNotationToolTip(string szStockCode, Control ctrl, ToolTipController tpController)
        {
            StockData stockData = StockTable.Instance.GetStock(szStockCode);
            if (stockData != null)
            {
                string szNotationCode = stockData.GetNotation();
                string szNotationDesc = stockData.GetNotationDesc();

                if(!string.IsNullOrEmpty(szNotationCode))
                {
                    ctrl.Visible = true;
                    // Codes "A,B" display as "AB".
                    ctrl.Text = szNotationCode.Replace(",", "");

                    string[] szNotationCodeArr = szNotationCode.Split(',');
                    string[] szNotationDescArr = szNotationDesc.Split(',');
                    string szTootip = "";
                    try
                    {
                        // The loop counts descriptions; if there are more than codes, indexing the
                        // code array throws, and the catch keeps the lines already built.
                        for (int i = 0; i < szNotationDescArr.Length; i++)
                        {
                            // Codes "A,B" with descriptions "x,y" give two lines, "A : x" and "B :
                            // y", each ending in a line break.
                            szTootip += "<color=Red><b>" + szNotationCodeArr[i] + "</b> </color>: " + szNotationDescArr[i] + "<br>";
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }

                    tpController.SetTitle(ctrl, "<color=Red>Warning Stock</color>");
                    tpController.SetToolTip(ctrl, szTootip);
                }
                else
                {
                    ctrl.Visible = false;
                    ctrl.Text = "";

                    tpController.RemoveClientControl(ctrl);
                }

                
            }
            else
            {
                ctrl.Visible = false;
                ctrl.Text = "";
                tpController.SetTitle(ctrl, "");
                tpController.SetToolTip(ctrl, "");
            }
        }
    }
}
