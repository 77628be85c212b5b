/*
 * Adapts numeric up-down controls to the iGrid cell editor contract. Each class builds its control
 * once, returns that same instance from EditControl, and sizes it to the suggested bounds passed
 * to SetBounds. Only NumericUpDownCellEditor also routes the grid's selection reads and writes to
 * the text box inside its up-down.
 */
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Utililty.Controls.Custom;

namespace TraderVersion.Code.Utililty
{
    public class NumericUpDownCellEditor : iGCellEditorBase
    {
        private NumericUpDownEx fNumericUpDown;
        private TextBox fTextPart;
        public NumericUpDownCellEditor(int maximum, int increment) : base()
        {
            fNumericUpDown = new NumericUpDownEx();
            fNumericUpDown.BorderStyle = BorderStyle.None;
            fNumericUpDown.Maximum = maximum;
            fNumericUpDown.Increment = increment;

            // The text box is found by scanning the up-down's child controls. If none is a
            // TextBox, fTextPart stays null and the selection members below throw
            // NullReferenceException.
            foreach (Control control in fNumericUpDown.Controls)
            {
                if (control is TextBox)
                {
                    fTextPart = (TextBox)control;
                    break;
                }
            }
        }
        public override Control EditControl
        {
            get
            {
                return fNumericUpDown;
            }
        }

        public override void SetBounds(System.Drawing.Rectangle textBounds, System.Drawing.Rectangle suggestedBounds)
        {
            // textBounds is ignored, so the editor always covers the whole suggested rectangle
            // rather than only the cell's text area.
            fNumericUpDown.Bounds = suggestedBounds;
        }

        public override int SelectionStart
        {
            get { return fTextPart.SelectionStart; }
            set { fTextPart.SelectionStart = value; }
        }

        public override int SelectionLength
        {
            get { return fTextPart.SelectionLength; }
            set { fTextPart.SelectionLength = value; }
        }

        public override string SelectedText
        {
            get { return fTextPart.SelectedText; }
            set { fTextPart.SelectedText = value; }
        }
    }

    public class NumericUpDownPriceCellEditor : iGCellEditorBase
    {
        private NumericUpDownPrice fNumericUpDown;
        public NumericUpDownPriceCellEditor()
            : base()
        {
            fNumericUpDown = new NumericUpDownPrice();
        }
        public override Control EditControl
        {
            get
            {
                return fNumericUpDown;
            }
        }

        /// <summary>
        /// Neither this editor nor the quantity editor overrides the selection members, so
        /// iGCellEditorBase's behaviour applies to them.
        /// </summary>
        public override void SetBounds(System.Drawing.Rectangle textBounds, System.Drawing.Rectangle suggestedBounds)
        {
            fNumericUpDown.Bounds = suggestedBounds;
        }
    }

    public class NumericUpDownQtyCellEditor : iGCellEditorBase
    {
        private NumericUpDownQty fNumericUpDown;
        public NumericUpDownQtyCellEditor()
            : base()
        {
            fNumericUpDown = new NumericUpDownQty();
        }
        public override Control EditControl
        {
            get
            {
                return fNumericUpDown;
            }
        }

        public override void SetBounds(System.Drawing.Rectangle textBounds, System.Drawing.Rectangle suggestedBounds)
        {
            fNumericUpDown.Bounds = suggestedBounds;
        }
    }
}
