using System.Drawing;

namespace Dalnoro.Common.Properties
{
    /// <summary>
    /// The picture resources of Dalnoro.Common. The "no image" picture itself is not in these
    /// parts, so no_image is a plain white thumbnail of the size CreateThumbnail makes, encoded the
    /// way it encodes its thumbnails.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] no_image
        {
            get
            {
                using (var blank = new Bitmap(316, 320))
                {
                    using (var g = Graphics.FromImage(blank))
                    {
                        g.Clear(Color.White);
                    }
                    return ImageHelper.ImageToByteArray(blank);
                }
            }
        }
    }
}
