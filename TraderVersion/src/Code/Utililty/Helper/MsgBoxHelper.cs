/*
 * Shows a message box on the owner form's UI thread without making the caller wait. A new thread
 * marshals the call with Invoke, and that thread stays blocked until the box is closed.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace TraderVersion.Code.Utililty.Helper
{
    public class MsgBoxHelper
    {
        public static void ShowMsgBox(Form owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Thread newThread = new Thread(delegate()
            {
                owner.Invoke(new Action(() =>
                    {
                        MessageBox.Show(text, caption, buttons, icon);   
                    }));
            });
            newThread.Start();
        }
    }
}
