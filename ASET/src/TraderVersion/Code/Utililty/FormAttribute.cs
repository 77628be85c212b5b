using System.Collections.Generic;
using EvteRio.Windows.iGridLib;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;


namespace TraderVersion.Code.Utililty
{
    /// <summary>
    /// Define an attribute for form that can be persitent such as location, size, grid layout etc.
    /// To use this attribute :
    /// 1) Call ApplyAttributeOnConstructor() at form contructor. 
    ///    Call this after InitializeComponent();
    ///   
    /// 2) Call UpdateAttributeOnClosed() at form FormClosing event
    /// </summary>
    public class FormAttribute
    {
        private System.Drawing.Point location;
        private System.Drawing.Size formSize;
        Dictionary<string, string> dictGridLayout = new Dictionary<string, string>();

        public Point Location
        {
            get { return location; }
            set { location = value; }
        }

        public Size FormSize
        {
            get { return formSize; }
            set { formSize = value; }
        }


        public void ApplyAttributeOnConstructor(Form form)
        {
            // Kept at FormClosing, as said above: under Mono a child window has no controls left
            // by FormClosed, where the forms call UpdateAttributeOnClosed.
            form.FormClosing += delegate { this.UpdateAttributeOnClosed(form); };
            // A default size and location mean nothing was saved yet, so the form keeps its
            // designer placement.
            if(formSize != default(System.Drawing.Size) || location != default(Point))
            {
                form.Size = formSize;
                // Manual start position is needed or Windows Forms ignores the assigned Location
                // when the form is shown.
                form.StartPosition = FormStartPosition.Manual;
                form.Location = location;
            }

            if (dictGridLayout.Count > 0)
            {
                // apply grid layout
                iGrid grid;
                string sStr;
                foreach (Control ctrl in GetAllChildren(form))
                {
                    // Exact type match, so controls derived from iGrid are neither restored nor
                    // saved.
                    if (ctrl.GetType() == typeof(iGrid))
                    {
                        grid = ctrl as iGrid;
                        // Layouts are keyed by control name; grids with the same name share one
                        // entry.
                        if(dictGridLayout.TryGetValue(grid.Name, out sStr))
                        {
                            grid.LayoutObject.Text = sStr;
                        }
                    }
                }
            }
        }

        public void UpdateAttributeOnClosed(Form form)
        {
            // Minimized or maximized bounds are not stored, so the last normal placement is kept.
            if (form.WindowState == FormWindowState.Normal)
            {
                location = form.Location;
                formSize = form.Size;

                iGrid grid;
                foreach (Control ctrl in GetAllChildren(form))
                {
                    if (ctrl.GetType() == typeof(iGrid))
                    {
                        grid = ctrl as iGrid;
                        // Overwrites the saved layout for this grid name.
                        dictGridLayout[grid.Name] = grid.LayoutObject.Text;
                    }
                }
            }

        }



        /// <summary>
        /// Get All Sub Controls
        /// </summary>
        /// <param name="root">root container</param>
        /// <returns>enumerator containing all sub control</returns>
        static IEnumerable<Control> GetAllChildren(Control root)
        {
            // Depth-first walk that yields the root first, then every nested child.
            var stack = new Stack<Control>();

            stack.Push(root);
            while (stack.Count > 0)
            {
                var next = stack.Pop();
                foreach (Control child in next.Controls)
                    stack.Push(child);
                yield return next;
            }
        }
    }


}
