using System;
using System.Windows.Forms;

namespace ITMTradeLib.SocketLibrary
{
    /// <summary>
    /// The shared loading overlay. A form asks for another form through InvokeForm: the overlay
    /// covers the owner while OnInvokeForm's handler (the main window) opens the form, then hides.
    /// </summary>
    public partial class FrmLoadingTransparent : Form
    {
        public delegate void InvokeFormEventHandler(Type formType, object param);

        public event InvokeFormEventHandler OnInvokeForm;

        public FrmLoadingTransparent()
        {
            InitializeComponent();
        }

        public void InvokeForm(Form owner, Type formType, object param)
        {
            if (this.OnInvokeForm == null)
            {
                return;
            }
            if (owner != null)
            {
                this.Bounds = owner.RectangleToScreen(owner.ClientRectangle);
            }
            this.Show();
            this.Refresh();
            try
            {
                this.OnInvokeForm(formType, param);
            }
            finally
            {
                this.Hide();
            }
        }
    }
}
