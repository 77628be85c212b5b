// Stand-in for the SnapFormExtender component: while its form is moved, an edge that comes within Distance
// pixels of the screen's working area edge is snapped onto it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SnapFormExtender
{
    public class SnapFormExtender : Component, ISupportInitialize
    {
        private Form form;
        private bool snapping;

        public SnapFormExtender()
        {
        }

        public SnapFormExtender(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public int Distance { get; set; }

        public Form Form
        {
            get { return this.form; }
            set
            {
                if (this.form != null)
                    this.form.Move -= this.OnMove;
                this.form = value;
                if (this.form != null)
                    this.form.Move += this.OnMove;
            }
        }

        private void OnMove(object sender, EventArgs e)
        {
            if (this.snapping || this.form.WindowState != FormWindowState.Normal || this.form.IsMdiChild)
                return;
            Rectangle area = Screen.FromControl(this.form).WorkingArea;
            Rectangle bounds = this.form.Bounds;
            int x = bounds.X;
            int y = bounds.Y;
            if (Math.Abs(bounds.Left - area.Left) <= this.Distance)
                x = area.Left;
            else if (Math.Abs(bounds.Right - area.Right) <= this.Distance)
                x = area.Right - bounds.Width;
            if (Math.Abs(bounds.Top - area.Top) <= this.Distance)
                y = area.Top;
            else if (Math.Abs(bounds.Bottom - area.Bottom) <= this.Distance)
                y = area.Bottom - bounds.Height;
            if (x == bounds.X && y == bounds.Y)
                return;
            this.snapping = true;
            this.form.Location = new Point(x, y);
            this.snapping = false;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
