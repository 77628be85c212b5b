using System;

namespace SyreFen.GUI
{
    /// <summary>
    /// The disclaimer's full text, opened from FrmDisclaimer's link.
    /// </summary>
    public partial class FrmDisclaimerText : DevExpress.XtraEditors.XtraForm
    {
        public FrmDisclaimerText()
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
