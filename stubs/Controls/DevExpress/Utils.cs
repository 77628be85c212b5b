// Stand-in for the DevExpress WinForms utility types the client uses (appearance settings, look and feel,
// tooltips, behaviours, shared enums), written on plain Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum CacheRowValuesMode
    {
        Disabled
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Holds the skin name chosen for the whole program; plain controls keep their own look.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel()
        {
            this.LookAndFeel = new LookAndFeelSettings();
        }

        public DefaultLookAndFeel(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public LookAndFeelSettings LookAndFeel { get; private set; }
    }

    public class LookAndFeelSettings
    {
        public string SkinName { get; set; }
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        /// <summary>
        /// This stub's DefaultBoolean has only Default and False; the DevExpress enum also has
        /// True.
        /// </summary>
        False
    }

    public enum GroupElementLocation
    {
        Default,
        AfterText
    }

    public enum HorzAlignment
    {
        Default,
        Far
    }

    public enum ToolTipStyle
    {
        Default,
        Windows7
    }

    public enum ToolTipType
    {
        Default,
        SuperTip
    }

    /// <summary>Colours and font of a control part. A value counts only once its Use flag is set.</summary>
    public class AppearanceObject
    {
        private Color backColor;
        private Color backColor2;
        private Color foreColor;
        private Color borderColor;
        private Font font;

        public AppearanceObject()
        {
            this.Options = new AppearanceOptions(this);
            this.TextOptions = new TextOptions();
        }

        /// <summary>Raised whenever a value or a Use flag changes, so the owner can apply it.</summary>
        public event EventHandler Changed;

        public Color BackColor { get { return this.backColor; } set { this.backColor = value; this.OnChanged(); } }
        public Color BackColor2 { get { return this.backColor2; } set { this.backColor2 = value; this.OnChanged(); } }
        public Color ForeColor { get { return this.foreColor; } set { this.foreColor = value; this.OnChanged(); } }
        public Color BorderColor { get { return this.borderColor; } set { this.borderColor = value; this.OnChanged(); } }
        public Font Font { get { return this.font; } set { this.font = value; this.OnChanged(); } }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        internal void OnChanged()
        {
            if (this.Changed != null)
                this.Changed(this, EventArgs.Empty);
        }

        /// <summary>Copies the used back colour, fore colour and font onto a control.</summary>
        internal void ApplyTo(Control control)
        {
            if (this.Options.UseBackColor && !this.backColor.IsEmpty)
                control.BackColor = this.backColor;
            if (this.Options.UseForeColor && !this.foreColor.IsEmpty)
                control.ForeColor = this.foreColor;
            if (this.Options.UseFont && this.font != null)
                control.Font = this.font;
        }

        /// <summary>Keeps a control in step with this appearance from now on.</summary>
        internal void Attach(Control control)
        {
            this.Changed += delegate { this.ApplyTo(control); };
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useBackColor;
        private bool useForeColor;
        private bool useFont;

        internal AppearanceOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public bool UseBackColor { get { return this.useBackColor; } set { this.useBackColor = value; this.owner.OnChanged(); } }
        public bool UseForeColor { get { return this.useForeColor; } set { this.useForeColor = value; this.owner.OnChanged(); } }
        public bool UseFont { get { return this.useFont; } set { this.useFont = value; this.owner.OnChanged(); } }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class HyperlinkClickEventArgs : EventArgs
    {
        public HyperlinkClickEventArgs(string link, string text)
        {
            this.Link = link;
            this.Text = text;
        }

        public string Link { get; private set; }
        public string Text { get; private set; }
    }

    /// <summary>A key combination; Empty means none.</summary>
    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);

        public KeyShortcut(Keys key)
        {
            this.Key = key;
        }

        public Keys Key { get; private set; }
    }

    /// <summary>Tooltips with a title per control, on a plain ToolTip. HTML-like tags are dropped from the text.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();

        public ToolTipController()
        {
            this.Appearance = new AppearanceObject();
            // Shown whether or not the window is active: Mono shows no tooltip over an MDI child otherwise.
            this.toolTip.ShowAlways = true;
            this.toolTip.Popup += this.OnPopup;
        }

        public ToolTipController(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public bool AllowHtmlText { get; set; }
        /// <summary>
        /// Nothing in this stub applies this Appearance to the tooltip it shows, unlike DevExpress,
        /// where the controller's appearance sets the tooltip's colours and font.
        /// </summary>
        public AppearanceObject Appearance { get; private set; }
        public int AutoPopDelay { get { return this.toolTip.AutoPopDelay; } set { this.toolTip.AutoPopDelay = value; } }
        /// <summary>
        /// ShowBeak, ToolTipStyle and ToolTipType are only stored here and never change the
        /// tooltip, whereas DevExpress draws a callout beak, a Windows 7 style or a super tip
        /// according to them.
        /// </summary>
        public bool ShowBeak { get; set; }
        public ToolTipStyle ToolTipStyle { get; set; }
        public ToolTipType ToolTipType { get; set; }

        public void SetToolTip(Control control, string text)
        {
            this.toolTip.SetToolTip(control, this.PlainText(text));
        }

        public void SetTitle(Control control, string title)
        {
            this.titles[control] = this.PlainText(title);
        }

        public void RemoveClientControl(Control control)
        {
            this.toolTip.SetToolTip(control, null);
            this.titles.Remove(control);
        }

        private void OnPopup(object sender, PopupEventArgs e)
        {
            string title;
            this.toolTip.ToolTipTitle = e.AssociatedControl != null && this.titles.TryGetValue(e.AssociatedControl, out title) ? title : "";
        }

        private string PlainText(string text)
        {
            if (text == null || !this.AllowHtmlText)
                return text;
            return Regex.Replace(Regex.Replace(text, "<br>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Behaviors
{
    public enum BarMenuBehavior
    {
        DefaultTraits
    }

    /// <summary>Keeps the behaviours attached to components; a bar menu behaviour needs nothing more from plain menus.</summary>
    public class BehaviorManager : Component, ISupportInitialize
    {
        private readonly Dictionary<object, BarMenuBehavior> attached = new Dictionary<object, BarMenuBehavior>();

        public BehaviorManager()
        {
        }

        public BehaviorManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public void Attach(object target, BarMenuBehavior behavior)
        {
            this.attached[target] = behavior;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
