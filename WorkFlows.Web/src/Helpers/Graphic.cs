using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace WorkFlows.Web
{
    /// <summary>
    /// Thumbnails of uploaded pictures and signatures. A picture's thumbnail stands beside it as
    /// name_Thu.ext, the name the upload control shows and links back from.
    /// </summary>
    public static class Graphic
    {
        private const string ThumbnailSuffix = "_Thu";

        public static string GetThumbnailFilePath(string filePath)
        {
            return Path.Combine(Path.GetDirectoryName(filePath) ?? string.Empty,
                Path.GetFileNameWithoutExtension(filePath) + ThumbnailSuffix + Path.GetExtension(filePath));
        }

        /// <summary>The picture scaled to fit within width x height, keeping its proportions.</summary>
        public static Image CreateThumbnail(int width, int height, string filePath)
        {
            using (var source = Image.FromFile(filePath))
            {
                double scale = Math.Min((double)width / source.Width, (double)height / source.Height);
                int w = Math.Max(1, (int)(source.Width * scale)), h = Math.Max(1, (int)(source.Height * scale));
                var thumbnail = new Bitmap(w, h);
                using (var graphics = Graphics.FromImage(thumbnail))
                {
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(source, 0, 0, w, h);
                }
                return thumbnail;
            }
        }

        /// <summary>Writes the picture's thumbnail beside it, in the picture's own format.</summary>
        public static void MakeThumbnailFromPicture(string filePath, int width, int height)
        {
            System.Drawing.Imaging.ImageFormat format;
            using (var source = Image.FromFile(filePath))
                format = source.RawFormat;
            using (var thumbnail = CreateThumbnail(width, height, filePath))
                thumbnail.Save(GetThumbnailFilePath(filePath), format);
        }
    }
}
