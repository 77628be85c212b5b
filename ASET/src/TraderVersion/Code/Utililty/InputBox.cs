/*
 * Builds the dialog in code on every call, shows it modally, and returns what the text box holds
 * only when the OK button closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TraderVersion.Code.Utililty
{
    /// <summary>
    /// A small modal box that asks for one value.
    /// </summary>
    public class InputBox
    {
        /// <summary>
        /// Shows the box and returns the text entered, or "" when it is cancelled. With numeric,
        /// only digits, a decimal point and a minus sign can be typed.
        /// </summary>
        public static string ShowInputBox(bool numeric, string title, string prompt, string defaultValue = "")
        {
            // The using block disposes the form and its controls on return, but textBox.Text is
            // read first because the return expression is evaluated inside the block.
            using (Form form = new Form())
            {
                Label label = new Label();
                TextBox textBox = new TextBox();
                Button btnOK = new Button();
                Button btnCancel = new Button();

                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(280, 96);

                label.Text = prompt;
                label.SetBounds(10, 10, 260, 18);
                textBox.Text = defaultValue;
                textBox.SetBounds(10, 32, 260, 20);
                if (numeric)
                {
                    textBox.KeyPress += delegate (object sender, KeyPressEventArgs e)
                    {
                        // Setting Handled drops the key. Control characters such as Backspace
                        // still pass, and each key is checked on its own, so callers that need a
                        // number must parse the result.
                        e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-';
                    };
                }
                btnOK.Text = "OK";
                // A button's DialogResult closes the modal form with that result, so neither
                // button needs a click handler.
                btnOK.DialogResult = DialogResult.OK;
                btnOK.SetBounds(114, 62, 75, 24);
                btnCancel.Text = "Cancel";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.SetBounds(195, 62, 75, 24);

                form.Controls.AddRange(new Control[] { label, textBox, btnOK, btnCancel });
                // Enter then acts as OK and Escape as Cancel; closing through the title bar also
                // yields Cancel, giving "".
                form.AcceptButton = btnOK;
                form.CancelButton = btnCancel;

                return form.ShowDialog() == DialogResult.OK ? textBox.Text : "";
            }
        }
    }
}
