using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TraderVersion.Tests
{
    /// <summary>
    /// Answers the next message box with the button of this text (else the first) and keeps
    /// what it said; a dialog of another type is kept and closed.
    /// </summary>
    internal sealed class Answer : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        public string Text = "";
        public Form Dialog;

        public Answer(string button, string dialogType = "MessageBoxForm")
        {
            this.timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.GetType().Name == dialogType);
                if (box == null)
                {
                    return;
                }
                this.timer.Stop();
                this.Dialog = box;
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null)
                {
                    box.Close();
                    return;
                }
                this.Text = (string)text.GetValue(box);
                Button[] buttons = box.Controls.OfType<Button>().ToArray();
                (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == button) ?? buttons[0]).PerformClick();
            };
            this.timer.Start();
        }

        public void Dispose()
        {
            this.timer.Dispose();
        }
    }
}
