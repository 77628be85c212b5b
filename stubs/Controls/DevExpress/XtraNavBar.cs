// Stand-in for the DevExpress WinForms navigation bar: groups stacked top to bottom, each a header button that
// folds it and a body that is either its control container or one link per item; a link click raises the
// item's LinkClicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle
    {
        Default,
        ControlContainer
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            this.Link = link;
        }

        public NavBarItemLink Link { get; private set; }
    }

    public class NavBarItem : Component
    {
        public event NavBarLinkEventHandler LinkClicked;

        public string Caption { get; set; }
        public string Name { get; set; }

        internal void OnLinkClicked(NavBarItemLink link)
        {
            if (this.LinkClicked != null)
                this.LinkClicked(this, new NavBarLinkEventArgs(link));
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            this.Item = item;
        }

        public NavBarItem Item { get; private set; }
    }

    public class NavBarGroup : Component
    {
        private bool expanded;

        public NavBarGroup()
        {
            this.ItemLinks = new List<NavBarItemLink>();
        }

        public string Caption { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public int GroupClientHeight { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public List<NavBarItemLink> ItemLinks { get; private set; }
        public string Name { get; set; }
        internal NavBarControl NavBar { get; set; }

        public bool Expanded
        {
            get { return this.expanded; }
            set
            {
                this.expanded = value;
                if (this.NavBar != null)
                    this.NavBar.PerformLayout();
            }
        }
    }

    public class NavBarGroupControlContainer : Panel
    {
        public NavBarGroupControlContainer()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Attach(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class NavBarOptionsNavPane
    {
        public int ExpandedWidth { get; set; }
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        private const int HeaderHeight = 24;
        private const int LinkHeight = 20;
        private readonly Dictionary<NavBarGroup, List<Control>> parts = new Dictionary<NavBarGroup, List<Control>>();

        public NavBarControl()
        {
            this.Groups = new List<NavBarGroup>();
            this.Items = new List<NavBarItem>();
            this.OptionsNavPane = new NavBarOptionsNavPane();
            this.AutoScroll = true;
        }

        public NavBarGroup ActiveGroup { get; set; }
        public List<NavBarGroup> Groups { get; private set; }
        public List<NavBarItem> Items { get; private set; }
        public NavBarOptionsNavPane OptionsNavPane { get; private set; }

        public void BeginInit()
        {
        }

        /// <summary>Makes the header and the links of each group.</summary>
        public void EndInit()
        {
            foreach (List<Control> made in this.parts.Values)
            {
                foreach (Control control in made)
                    control.Dispose();
            }
            this.parts.Clear();
            foreach (NavBarGroup group in this.Groups)
            {
                group.NavBar = this;
                List<Control> made = new List<Control>();
                Button header = new Button();
                header.Text = group.Caption;
                header.TextAlign = ContentAlignment.MiddleLeft;
                NavBarGroup folded = group;
                header.Click += delegate { folded.Expanded = !folded.Expanded; };
                made.Add(header);
                if (group.GroupStyle != NavBarGroupStyle.ControlContainer)
                {
                    foreach (NavBarItemLink link in group.ItemLinks)
                    {
                        LinkLabel label = new LinkLabel();
                        label.Text = link.Item.Caption;
                        NavBarItemLink clicked = link;
                        label.LinkClicked += delegate { clicked.Item.OnLinkClicked(clicked); };
                        made.Add(label);
                    }
                }
                this.parts[group] = made;
                this.Controls.AddRange(made.ToArray());
            }
            this.PerformLayout();
        }

        /// <summary>
        /// Groups are always laid out one under another, a 24-pixel header with 20-pixel links
        /// indented 12 pixels below it; the DevExpress nav bar also offers other view styles, none
        /// of which this stub draws.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int top = this.AutoScrollPosition.Y;
            int width = this.ClientSize.Width;
            this.SuspendLayout();
            foreach (NavBarGroup group in this.Groups)
            {
                List<Control> made;
                if (!this.parts.TryGetValue(group, out made))
                    continue;
                made[0].SetBounds(0, top, width, HeaderHeight);
                top += HeaderHeight;
                for (int i = 1; i < made.Count; i++)
                {
                    made[i].Visible = group.Expanded;
                    if (group.Expanded)
                    {
                        made[i].SetBounds(12, top, width - 12, LinkHeight);
                        top += LinkHeight;
                    }
                }
                if (group.ControlContainer != null)
                {
                    group.ControlContainer.Visible = group.Expanded;
                    if (group.Expanded)
                    {
                        int height = group.GroupClientHeight > 0 ? group.GroupClientHeight : group.ControlContainer.Height;
                        group.ControlContainer.SetBounds(0, top, width, height);
                        top += height;
                    }
                }
            }
            this.ResumeLayout(false);
        }
    }
}
