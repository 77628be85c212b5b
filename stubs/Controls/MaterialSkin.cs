// Stand-in for the MaterialSkin text field the login form uses: a plain single-line TextBox that also keeps the
// theme settings (depth, hint, mouse state) the form assigns.
using System.Windows.Forms;

namespace MaterialSkin
{
    public enum MouseState
    {
        HOVER
    }
}

namespace MaterialSkin.Controls
{
    public class MaterialSingleLineTextField : TextBox
    {
        public int Depth { get; set; }
        public string Hint { get; set; }
        public MouseState MouseState { get; set; }
    }
}
