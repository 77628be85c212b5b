using System.Windows.Forms;

namespace TraderVersion.Code.Utililty.Controls.Custom
{
    /// <summary>
    /// The up-down box the grid's numeric cell editors show.
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
        public NumericUpDownEx()
        {
            this.Maximum = decimal.MaxValue;
            this.ThousandsSeparator = true;
        }
    }

    /// <summary>
    /// A price box: two decimals.
    /// </summary>
    public class NumericUpDownPrice : NumericUpDownEx
    {
        public NumericUpDownPrice()
        {
            this.DecimalPlaces = 2;
        }
    }

    /// <summary>
    /// A quantity box: whole lots.
    /// </summary>
    public class NumericUpDownQty : NumericUpDownEx
    {
    }
}
