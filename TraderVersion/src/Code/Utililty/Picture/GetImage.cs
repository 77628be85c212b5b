/*
 * Downloads an image from a URL into an in-memory bitmap and can save it to a file. Download must
 * run first; until then GetImage returns null and SaveImage does nothing.
 */
using System.Net;
using System.IO;
using System.Drawing;

namespace TraderVersion.Code.Utililty.Picture
{
    public class GetImage
    {
    }

    public class DownloadImage
    {
        private string imageUrl;
        private Bitmap bitmap;

        public DownloadImage(string imageUrl)
        {
            this.imageUrl = imageUrl;
        }

        public void Download()
        {
            using (WebClient client = new WebClient())
            {
                using (Stream stream = client.OpenRead(imageUrl))
                {
                    using (Bitmap source = new Bitmap(stream))
                    {
                        // Copying into a new Bitmap detaches it from the stream, which GDI+
                        // otherwise needs open for the bitmap's lifetime; the stream is closed
                        // when these using blocks end.
                        bitmap = new Bitmap(source);
                    }
                    stream.Flush();
                    stream.Close();
                }
            }
        }

        public Bitmap GetImage()
        {
            return bitmap;
        }

        public void SaveImage(string filename, System.Drawing.Imaging.ImageFormat format)
        {
            // A missing bitmap, because Download was not called or threw, makes saving a silent
            // no-op.
            if (bitmap != null)
            {
                bitmap.Save(filename, format);
            }
        }
    }
}
