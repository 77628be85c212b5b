using System.ComponentModel;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// The settings the print preview window opens with.
    /// </summary>
    public class iGPrintPreviewSettings
    {
        private const iGPrintPreviewZoom cDefaultZoom = iGPrintPreviewZoom.Auto;
        private const int cDefaultPagesInView = 1;

        private iGPrintPreviewZoom fZoom = cDefaultZoom;
        private int fPagesInView = cDefaultPagesInView;

        /// <summary>
        /// The zoom of the pages.
        /// </summary>
        [DefaultValue(cDefaultZoom), Description("The zoom of the pages.")]
        public iGPrintPreviewZoom Zoom
        {
            get { return fZoom; }
            set { fZoom = value; }
        }

        /// <summary>
        /// How many pages are shown at once: 1, 2, 3, 4 or 6.
        /// </summary>
        [DefaultValue(cDefaultPagesInView), Description("How many pages are shown at once: 1, 2, 3, 4 or 6.")]
        public int PagesInView
        {
            get { return fPagesInView; }
            set { fPagesInView = value; }
        }
    }
}
