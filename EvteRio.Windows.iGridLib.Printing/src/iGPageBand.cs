using System.ComponentModel;
using System.Drawing;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// A header or footer band of the printed pages: a left, a middle and a right section printed
    /// in one strip, with an indent around the strip.
    /// </summary>
    public class iGPageBand
    {
        private iGIndent fIndent;
        private iGPageBandSection fLeftSection = new iGPageBandSection();
        private iGPageBandSection fMiddleSection = new iGPageBandSection();
        private iGPageBandSection fRightSection = new iGPageBandSection();

        public iGPageBand(iGIndent indent)
        {
            fIndent = indent;
        }

        /// <summary>
        /// The space left around the band, in hundredths of an inch.
        /// </summary>
        [Description("The space left around the band, in hundredths of an inch.")]
        public iGIndent Indent
        {
            get { return fIndent; }
            set { fIndent = value; }
        }

        [Description("The text printed at the left edge of the band."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public iGPageBandSection LeftSection
        {
            get { return fLeftSection; }
        }

        [Description("The text printed in the middle of the band."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public iGPageBandSection MiddleSection
        {
            get { return fMiddleSection; }
        }

        [Description("The text printed at the right edge of the band."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public iGPageBandSection RightSection
        {
            get { return fRightSection; }
        }

        /// <summary>
        /// Whether a section prints the page count, which then has to be counted before printing.
        /// </summary>
        [Browsable(false)]
        public bool HasPageCountTag
        {
            get { return fLeftSection.HasPageCountTag || fMiddleSection.HasPageCountTag || fRightSection.HasPageCountTag; }
        }
    }

    /// <summary>
    /// A section of a page band. Its text may hold several lines and the tags [Page] (the page
    /// number) and [PageCount] (the number of pages).
    /// </summary>
    public class iGPageBandSection
    {
        public const string PageTag = "[Page]";
        public const string PageCountTag = "[PageCount]";

        private string fText;
        private Font fFont;

        [DefaultValue(null), Description("The text of the section; [Page] and [PageCount] print the page number and count.")]
        public string Text
        {
            get { return fText; }
            set { fText = value; }
        }

        /// <summary>
        /// The font of the section; null prints it with the default font.
        /// </summary>
        [DefaultValue(null), Description("The font of the section.")]
        public Font Font
        {
            get { return fFont; }
            set { fFont = value; }
        }

        internal bool HasPageCountTag
        {
            get { return fText != null && fText.Contains(PageCountTag); }
        }

        /// <summary>
        /// The text with its tags replaced by the page number (1-based) and the page count.
        /// </summary>
        public string GetTextToPrint(int pageNumber, int pageCount)
        {
            if (fText == null)
            {
                return null;
            }
            return fText.Replace(PageCountTag, pageCount.ToString()).Replace(PageTag, pageNumber.ToString());
        }
    }
}
