using System.Windows.Forms;
using SyreFen.GUI.Transaction.Portfolio.OLT;

namespace SyreFen.GUI.Transaction.Portfolio.RM
{
    /// <summary>
    /// The dealer's portfolio window: the same view of one client account, chosen among the
    /// accounts of every client the dealer serves.
    /// </summary>
    public class FrmPortfolio_RM : FrmPortfolio_OLT
    {
        public FrmPortfolio_RM(Form mdiParent)
            : base(mdiParent)
        {
            this.Name = "FrmPortfolio_RM";
            this.Text = "Client Portfolio";
        }
    }
}
