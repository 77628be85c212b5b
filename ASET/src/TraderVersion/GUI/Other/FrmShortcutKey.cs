/*
 * Lists the main window's hot keys in a list view, filled once in the constructor from a static
 * table. Rows flagged as the dealer's appear only when the running app type is RADIO_MANDIRI.
 * Escape closes the form.
 */
using System;
using System.Windows.Forms;
using JalsaNor.Code.Config;
using TraderVersion.Code.Utililty;

namespace TraderVersion.GUI.Other
{
    /// <summary>
    /// File > Shortcut Key: the hot keys the main window handles (FrmMain.ProcessCmdKey) for the
    /// app type running; the negotiated deal, advertising and withdraw keys are the dealer's.
    /// </summary>
    public partial class FrmShortcutKey : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key, what it opens, and whether only the dealer (RADIO_MANDIRI) has it.
        /// </summary>
        private static readonly object[][] keys =
        {
            new object[] { "F2", "Buy order", false },
            new object[] { "F4", "Sell order", false },
            new object[] { "F6", "Negotiated deal buy", true },
            new object[] { "F7, Alt+D", "Negotiated deal sell", true },
            new object[] { "F9", "Portfolio", false },
            new object[] { "F10", "Order list", false },
            new object[] { "Alt+6", "Negotiation list", true },
            new object[] { "Alt+7", "Trade list", false },
            new object[] { "Alt+Y", "Advertising buy", true },
            new object[] { "Alt+L", "Advertising sell", true },
            new object[] { "Alt+C", "Confirm the deal chosen in the negotiation list", true },
            new object[] { "Alt+W", "Withdraw orders", true },
            new object[] { "Alt+X", "Exit", false },
        };

        /// <summary>
        /// The form is shown inside the given MDI parent.
        /// </summary>
        public FrmShortcutKey(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.BLUE);
            this.MdiParent = mdiParent;
            foreach (object[] key in keys)
            {
                // A row with a false flag, such as F2, is always listed. A flagged row, such as
                // F6, is listed only under RADIO_MANDIRI.
                if (!(bool)key[2] || AppType.AppTypeVersion == ApplicationTypeVersion.RADIO_MANDIRI)
                {
                    // The first string becomes the item text in the first column, and the second
                    // becomes its subitem in the next column.
                    lvKeys.Items.Add(new ListViewItem(new[] { (string)key[0], (string)key[1] }));
                }
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form, and returning true stops the key from reaching the base
            // handling.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
