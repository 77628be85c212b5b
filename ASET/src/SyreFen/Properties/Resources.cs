using System.Drawing;
using System.Resources;

namespace SyreFen.Properties
{
    /// <summary>
    /// The client's icon and images: blank placeholders. ResourceManager reads Resources.resx,
    /// which holds the chart toolbar's image list (ImageStream_imageList3, blank images).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("SyreFen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Icon Icon
        {
            get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
        }

        internal static Bitmap eye_1
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap eye_2
        {
            get { return new Bitmap(16, 16); }
        }

        /// <summary>
        /// The login window's background.
        /// </summary>
        internal static Bitmap Login1___4_M2S
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
