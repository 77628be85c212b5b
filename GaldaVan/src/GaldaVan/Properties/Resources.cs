using System.Drawing;

namespace GaldaVan.Properties
{
    /// <summary>
    /// The updater's images: blank placeholders.
    /// </summary>
    internal class Resources
    {
        internal static Image LoadingImage()
        {
            return new Bitmap(1, 1);
        }
    }
}
