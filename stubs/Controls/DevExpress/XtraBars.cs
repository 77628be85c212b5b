// Stand-in for the DevExpress WinForms bars (BarManager, Bar, bar items, dock controls, popup menus). Each bar
// becomes a plain MenuStrip in the dock control of its side; each item becomes a menu item that shows its
// caption and raises ItemClick, sub-items with no children included.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// BarManager builds one MenuStrip per bar when EndInit runs or when the form's handle is first
    /// created, sorting the bars by DockRow and then DockCol. Each BarItem keeps the menu items
    /// made from it, so later changes to Caption, Enabled and Visibility reach menus that are
    /// already built. PopupMenu builds a fresh context menu from its links on every ShowPopup.
    /// </summary>
    public enum BarDockStyle
    {
        /// <summary>
        /// Only Top is defined in this stub, while the DevExpress BarDockStyle also has Bottom,
        /// Left, Right and other values.
        /// </summary>
        Top
    }

    public enum BarAutoPopupMode
    {
        OnlyMenu
    }

    public enum BarItemVisibility
    {
        Always,
        /// <summary>
        /// DevExpress also defines OnlyInCustomizing and OnlyInRuntime. Here every value other than
        /// Never shows the item.
        /// </summary>
        Never
    }

    public enum BarItemPaintStyle
    {
        CaptionGlyph
    }

    public enum BarLinkUserDefines
    {
        None,
        Caption,
        PaintStyle
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, LinkPersistInfo link)
        {
            this.Item = item;
            this.Link = link;
        }

        public BarItem Item { get; private set; }
        public LinkPersistInfo Link { get; private set; }
    }

    /// <summary>Builds the menu strips of its bars once initialisation ends (or when the form first shows).</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private Control form;
        private bool built;

        public BarManager()
        {
            this.Bars = new List<Bar>();
            this.DockControls = new List<BarDockControl>();
            this.Items = new List<BarItem>();
        }

        public BarManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public List<Bar> Bars { get; private set; }
        public List<BarDockControl> DockControls { get; private set; }
        public List<BarItem> Items { get; private set; }
        public ImageList Images { get; set; }
        public int MaxItemId { get; set; }

        public Control Form
        {
            get { return this.form; }
            set
            {
                this.form = value;
                if (value != null)
                    value.HandleCreated += delegate { if (!this.built) this.Build(); };
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.Build();
        }

        internal Image ImageAt(int index)
        {
            return this.Images != null && index >= 0 && index < this.Images.Images.Count ? this.Images.Images[index] : null;
        }

        private void Build()
        {
            this.built = true;
            List<Bar> bars = new List<Bar>(this.Bars);
            bars.Sort((a, b) => a.DockRow != b.DockRow ? a.DockRow.CompareTo(b.DockRow) : a.DockCol.CompareTo(b.DockCol));
            foreach (Bar bar in bars)
            {
                MenuStrip strip = bar.CreateStrip(this);
                // Every bar goes into the Top dock control whatever its DockStyle, whereas
                // DevExpress docks each bar on the side it names.
                BarDockControl dock = this.DockControls.Find(d => d.Dock == DockStyle.Top);
                if (dock != null)
                    dock.AddStrip(strip);
                else if (this.form != null)
                    this.form.Controls.Add(strip);
            }
        }
    }

    /// <summary>One bar of a BarManager, shown as a MenuStrip.</summary>
    public class Bar
    {
        private MenuStrip strip;

        public Bar()
        {
            this.LinksPersistInfo = new List<LinkPersistInfo>();
            this.OptionsBar = new BarOptions();
        }

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; private set; }
        public BarOptions OptionsBar { get; private set; }
        public string Text { get; set; }

        internal MenuStrip CreateStrip(BarManager manager)
        {
            if (this.strip != null)
                this.strip.Dispose();
            this.strip = new MenuStrip();
            this.strip.Dock = System.Windows.Forms.DockStyle.Top;
            this.strip.Text = this.Text;
            BarItem.AddLinks(this.strip.Items, this.LinksPersistInfo, manager);
            return this.strip;
        }
    }

    public class BarOptions
    {
        /// <summary>
        /// These options are stored but never read here, so quick customization, closing and border
        /// drawing leave the strip unchanged, unlike in DevExpress.
        /// </summary>
        public bool AllowQuickCustomization { get; set; }
        public BarAutoPopupMode AutoPopupMode { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; }
    }

    public class BarItemImageOptions
    {
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>
    /// A menu item of a bar. Caption, Enabled and Visibility reach every menu item made from it, also after the
    /// menu is built. A caption holding &lt;href=target&gt;text&lt;/href&gt; shows the text and raises HyperlinkClick.
    /// </summary>
    public class BarItem : Component
    {
        private static readonly Regex HrefPattern = new Regex("<href=([^>]*)>(.*?)</href>", RegexOptions.IgnoreCase);
        private readonly List<ToolStripMenuItem> views = new List<ToolStripMenuItem>();
        private string caption = "";
        private bool enabled = true;
        private BarItemVisibility visibility;

        public BarItem()
        {
            this.ImageOptions = new BarItemImageOptions();
        }

        public event ItemClickEventHandler ItemClick;
        public event HyperlinkClickEventHandler HyperlinkClick;

        public DefaultBoolean AllowDrawArrow { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemImageOptions ImageOptions { get; private set; }

        public string Caption
        {
            get { return this.caption; }
            set
            {
                this.caption = value ?? "";
                foreach (ToolStripMenuItem view in this.views)
                {
                    LinkPersistInfo link = (LinkPersistInfo)view.Tag;
                    if (link == null || link.UserCaption == null)
                        view.Text = ShownText(this.caption);
                }
            }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set
            {
                this.enabled = value;
                foreach (ToolStripMenuItem view in this.views)
                    view.Enabled = value;
            }
        }

        public BarItemVisibility Visibility
        {
            get { return this.visibility; }
            set
            {
                this.visibility = value;
                foreach (ToolStripMenuItem view in this.views)
                    view.Visible = value != BarItemVisibility.Never;
            }
        }

        public void PerformClick()
        {
            this.OnClick(null);
        }

        internal static void AddLinks(ToolStripItemCollection target, List<LinkPersistInfo> links, BarManager manager)
        {
            foreach (LinkPersistInfo link in links)
            {
                if (link.Item == null)
                    continue;
                if (link.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateView(link, manager));
            }
        }

        internal ToolStripMenuItem CreateView(LinkPersistInfo link, BarManager manager)
        {
            ToolStripMenuItem view = new ToolStripMenuItem(ShownText(link != null && link.UserCaption != null ? link.UserCaption : this.caption));
            view.Tag = link;
            view.Name = this.Name;
            view.Enabled = this.enabled;
            view.Visible = this.visibility != BarItemVisibility.Never;
            if (manager != null)
                view.Image = manager.ImageAt(this.ImageOptions.ImageIndex);
            view.Click += delegate { this.OnClick(link); };
            this.AddChildren(view, manager);
            this.views.RemoveAll(v => v.IsDisposed);
            this.views.Add(view);
            return view;
        }

        internal virtual void AddChildren(ToolStripMenuItem view, BarManager manager)
        {
        }

        internal void OnClick(LinkPersistInfo link)
        {
            if (this.ItemClick != null)
                this.ItemClick(this, new ItemClickEventArgs(this, link));
            Match href = HrefPattern.Match(link != null && link.UserCaption != null ? link.UserCaption : this.caption);
            if (href.Success && this.HyperlinkClick != null)
                this.HyperlinkClick(this, new HyperlinkClickEventArgs(href.Groups[1].Value, href.Groups[2].Value));
        }

        private static string ShownText(string caption)
        {
            return HrefPattern.Replace(caption, "$2");
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>A toggle item: its menu item checks and unchecks on each click.</summary>
    public class BarToggleSwitchItem : BarItem
    {
        /// <summary>
        /// CheckOnClick only toggles the menu item's check mark. Unlike the DevExpress item, this
        /// stub has no Checked property or CheckedChanged event.
        /// </summary>
        internal override void AddChildren(ToolStripMenuItem view, BarManager manager)
        {
            view.CheckOnClick = true;
        }
    }

    /// <summary>A sub-menu; with no links it is a plain clickable item.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            this.LinksPersistInfo = new List<LinkPersistInfo>();
        }

        public List<LinkPersistInfo> LinksPersistInfo { get; private set; }

        internal override void AddChildren(ToolStripMenuItem view, BarManager manager)
        {
            AddLinks(view.DropDownItems, this.LinksPersistInfo, manager);
        }
    }

    /// <summary>A link of an item into a bar or sub-menu, with an optional caption of its own and a group start.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            this.Item = item;
            this.BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption)
            : this(item, false)
        {
            if (userDefines == BarLinkUserDefines.Caption)
                this.UserCaption = caption;
        }

        /// <summary>
        /// The paint style is ignored here, while DevExpress applies it to the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle)
            : this(item, false)
        {
        }

        /// <summary>The two flags are false in every call of the client; the first starts a group like the two-argument form.</summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, bool beginGroup, BarItem item, bool flag)
            : this(item, beginGroup)
        {
        }

        public BarItem Item { get; private set; }
        internal bool BeginGroup { get; private set; }
        internal string UserCaption { get; private set; }
    }

    /// <summary>The strip area of one side of the form; it holds the menu strips of the bars docked there.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }

        internal void AddStrip(MenuStrip strip)
        {
            this.Controls.Add(strip);
            int height = 0;
            foreach (Control child in this.Controls)
                height += child.Height;
            this.Height = height;
        }
    }

    /// <summary>A context menu made from its links each time it is shown.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public PopupMenu()
        {
            this.LinksPersistInfo = new List<LinkPersistInfo>();
        }

        public PopupMenu(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public List<LinkPersistInfo> LinksPersistInfo { get; private set; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public void ShowPopup(Point screenPoint)
        {
            if (this.menu != null)
            {
                this.menu.Close();
                this.menu.Dispose();
            }
            this.menu = new ContextMenuStrip();
            BarItem.AddLinks(this.menu.Items, this.LinksPersistInfo, this.Manager);
            this.menu.Show(screenPoint);
        }

        public void HidePopup()
        {
            if (this.menu != null)
                this.menu.Close();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
