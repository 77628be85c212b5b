/*
 * Turns a short market index or board code into a longer display name for the historical stock
 * chart form, and releases the form's component container when the form is disposed. The name
 * lookup is a plain switch over fixed string codes and keeps no state, so it can be called in any
 * order. Any code it does not list, including null, comes back as an empty string, so callers
 * always get a string back. Disposal frees the components container only on an explicit dispose
 * and always passes the call on to the base form.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
using TraderVersion.Connectivity.Socket.Management.Interface;
using EvteRio.Windows.iGridLib;
using AxSTOCKCHARTXLib;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;

#endregion

namespace TraderVersion.GUI.Chart {
    public partial class FrmChartHistoricalStock : XtraForm,IGeneralSocket
    {

        /// <summary>
        /// Matching is exact and case-sensitive, so "jci" or "JCI " with a trailing space finds no
        /// case. For example, "MISC-IND" gives "MISCELLANEOUS INDUSTRY", while codes such as "LQ45"
        /// or "IDX30" map to themselves unchanged.
        /// </summary>
        private string getPropertyName(string value)
        {
            // Starts empty so that an unlisted code returns "" rather than null; the empty string
            // is the only sign that the code was not recognised.
            string stockname = "";
            // Each case only sets the name and breaks, and there is no default branch, so the
            // initial empty value carries through for anything unmatched, a null value included.
            switch (value)
            {
                case "ABX":
                    stockname = "ACCELARATION BOARD INDEX";
                    break;
                case "AGRI":
                    stockname = "AGRICULTURE";
                    break;
                case "ALLREGULAR":
                    stockname = "ALL REGULAR STOCK";
                    break;
                case "BASIC-IND":
                    stockname = "BASIC INDUSTRY CHEMICALS";
                    break;
                case "BISNIS-27":
                    stockname = "BISNIS 27";
                    break;
                case "COMPOSITE":
                    stockname = "COMPOSITE INDEX";
                    break;
                case "CONSUMER":
                    stockname = "CONSUMER GOODS";
                    break;
                case "DBX":
                    stockname = "DEVELOPMENT BOARD INDEX";
                    break;
                case "FINANCE":
                    stockname = "FINANCE";
                    break;
                case "I_GRADE":
                    stockname = "I GRADE";
                    break;
                case "IDX30":
                    stockname = "IDX30";
                    break;
                case "IDX80":
                    stockname = "IDX80";
                    break;
                case "IDXBUMN20":
                    stockname = "IDXBUMN20";
                    break;
                case "IDXG30":
                    stockname = "IDXG30";
                    break;
                case "IDXHIDIV20":
                    stockname = "IDXHIDIV20";
                    break;
                // Underscored codes come back with a space in place of the underscore, e.g.
                // "IDXSMC_LIQ" becomes "IDXSMC LIQ". Adding a new code means adding one more case
                // of this same form above the closing brace.
                case "IDXSMC_COM":
                    stockname = "IDXSMC COM";
                    break;
                case "IDXSMC_LIQ":
                    stockname = "IDXSMC LIQ";
                    break;
                case "IDXV30":
                    stockname = "IDXV30";
                    break;
                case "ISSI":
                    stockname = "INDONESIA SHARIA STOCK INDEX";
                    break;
                case "INFOBANK15":
                    stockname = "INFOBANK15";
                    break;
                case "INFRASTRUC":
                    stockname = "INFRASTRUCTURE UTIL TRANSPORTATION";
                    break;
                case "INVESTOR33":
                    stockname = "INVESTOR33";
                    break;
                case "JII":
                    stockname = "JAKARTA ISLAMIC INDEX";
                    break;
                case "JCI":
                    stockname = "JCI";
                    break;
                case "JII70":
                    stockname = "JII70";
                    break;
                case "KOMPAS100":
                    stockname = "KOMPAS100";
                    break;
                case "LQ45":
                    stockname = "LQ45";
                    break;
                case "MBX":
                    stockname = "MAIN BOARD INDEX";
                    break;
                case "MANUFACTUR":
                    stockname = "MANUFACTURE";
                    break;
                case "MINING":
                    stockname = "MINING";
                    break;
                case "MISC-IND":
                    stockname = "MISCELLANEOUS INDUSTRY";
                    break;
                case "MNC36":
                    stockname = "MNC36";
                    break;
                case "MUTI":
                    stockname = "MUTUAL FUND";
                    break;
                case "PEFINDO25":
                    stockname = "PEFINDO25";
                    break;
                case "PROPERTY":
                    stockname = "PROPERTY CONSTRUCTION";
                    break;
                case "RGHI":
                    stockname = "RIGHT";
                    break;
                case "SMINFRA18":
                    stockname = "SMINFRA18";
                    break;
                case "SRI-KEHATI":
                    stockname = "SRI KEHATI";
                    break;
                case "TRADE":
                    stockname = "TRADE AND SERVICE";
                    break;
                case "WARI":
                    stockname = "WARRANT";
                    break;
            }
            // A single exit point means every path, matched or not, returns here with either the
            // mapped name or the empty string.
            return stockname;
            
        }
        #region utils
        /// <summary>
        /// When disposing is true the call came from an explicit Dispose, so owned components are
        /// released. On a finalizer pass, disposing is false, and other managed objects are left
        /// alone.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The null check covers a form whose components container was never created, so
            // disposing it cannot throw here.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form's own cleanup is never
            // skipped.
            base.Dispose(disposing);
        }
        #endregion
    }
}
