/*
 * Converts images between System.Drawing Image objects, byte arrays, Base64 strings and files on
 * disk, and makes scaled copies. Byte-array inputs are decoded with Image.FromStream.
 * GetImageFormat then maps the decoded RawFormat to an ImageFormat and extension pair, which
 * ByteArrayToImageFile and ByteArrayToBase64 use to re-encode in the detected format.
 * CreateThumbnail draws the decoded image onto a fixed-size bitmap and encodes it through
 * ImageToByteArray. ResizeImage scales to any size and hands the new Bitmap to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Dalnoro.Common
{
    public static class ImageHelper
    {
        /// <summary>
        /// Encodes as GIF whatever format the source was decoded from; CreateThumbnail calls this,
        /// so its thumbnails come out as GIF bytes.
        /// </summary>
        public static byte[] ImageToByteArray(Image imageIn)
        {
            var ms = new MemoryStream();
            imageIn.Save(ms, ImageFormat.Gif);
            return ms.ToArray();
        }

		/// <summary>
		/// Extension form that leaves the choice of encoding to ImageConverter.ConvertTo and casts
		/// its result to a byte array.
		/// </summary>
		public static byte[] ImageToByte(this Image img)
		{
			return (byte[])new ImageConverter().ConvertTo(img, typeof(byte[]));
		}

        /// <summary>
        /// The returned image still depends on the stream it was read from, and the caller owns and
        /// disposes it.
        /// </summary>
        public static Image ByteArrayToImage(byte[] byteArrayIn)
        {
            var ms = new MemoryStream(byteArrayIn);
            // GDI+ keeps reading from the source stream for the life of the image, so
            // the stream is left open here; a MemoryStream holds no unmanaged resources.
            return Image.FromStream(ms);
        }

        /// <summary>
        /// Returns only the file name, not the full path. For example, PNG bytes with the name "a"
        /// are saved and returned as "a.png".
        /// </summary>
        public static string ByteArrayToImageFile(byte[] byteArrayIn, string absoluteDirectoryPathToSave, string fileNameWithoutExtension)
        {
            using (var ms = new MemoryStream(byteArrayIn))
            using (var img = Image.FromStream(ms))
            {
                var format = img.GetImageFormat();

                var imgFileName = string.Format("{0}.{1}", fileNameWithoutExtension, format.Value);

                var absoluteFilePath = Path.Combine(absoluteDirectoryPathToSave, imgFileName);

                var fileInfo = new FileInfo(absoluteFilePath);

                // Skips the write when a file of that name exists with the same length in bytes as
                // the input; contents are not compared.
                if (!fileInfo.Exists || fileInfo.Length != ms.Length)
                {
                    // Saves in the format detected for the input, carried in the Key of the pair
                    // from GetImageFormat.
                    img.Save(absoluteFilePath, format.Key);
                }

                return imgFileName;
            }
        }

        /// <summary>
        /// The bytes are decoded and re-encoded in their detected format before the Base64 step, so
        /// the encoded bytes can differ from the input bytes.
        /// </summary>
        public static string ByteArrayToBase64(byte[] byteArrayIn)
        {
            using (var ms = new MemoryStream(byteArrayIn))
            using (var img = Image.FromStream(ms))
            {
                var format = img.GetImageFormat();
                return ImageToBase64(img, format.Key );
            }
        }

        public static string ImageToBase64(Image image, System.Drawing.Imaging.ImageFormat format)
        {
            using (var ms = new MemoryStream())
            {
                // Convert Image to byte[]
                image.Save(ms, format);
                // ToArray copies only the bytes written to the stream, not the whole internal
                // buffer.
                var imageBytes = ms.ToArray();

                // Convert byte[] to Base64 String
                return Convert.ToBase64String(imageBytes);
            }
        }

        /// <summary>
        /// Thumbnails are stretched to exactly this size without keeping the aspect ratio: 632x640
        /// is halved on both axes, while 1000x500 is squeezed horizontally.
        /// </summary>
        private const int ThumbWidth = 316;
        private const int ThumbHeight = 320;

        public static byte[] CreateThumbnail(byte[] bytes)
        {
            // Any failure, including bytes that cannot be decoded, is swallowed and the embedded
            // no_image resource is returned. Callers get no exception and cannot tell the fallback
            // from a real thumbnail.
            try
            {
                using (var mem = new MemoryStream(bytes))
                using (var inputBitMap = new Bitmap(ThumbWidth, ThumbHeight))
                {
                    using (var image = Image.FromStream(mem))
                    using (var g = Graphics.FromImage(inputBitMap))
                    {
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                        g.DrawImage(image, 0, 0, ThumbWidth, ThumbHeight);
                    }

                    // Runs after the inner using block has disposed the Graphics, so all drawing
                    // is finished before the bitmap is encoded.
                    return ImageToByteArray(inputBitMap);
                }
            }
            catch
            {
                // no need to stop whole app
                return Properties.Resources.no_image;
            }
        }

        /// <summary>
        /// Tests RawFormat against each listed format in turn and returns the first match with its
        /// extension; MemoryBmp also maps to "bmp". Any format not listed falls through to the
        /// final Wmf pair.
        /// </summary>
        public static KeyValuePair<System.Drawing.Imaging.ImageFormat, string> GetImageFormat(this Image img)
        {
            if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
            {
                return new KeyValuePair<System.Drawing.Imaging.ImageFormat, string>(System.Drawing.Imaging.ImageFormat.Jpeg, "jpg");
            }

            if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
            {
                return new KeyValuePair<System.Drawing.Imaging.ImageFormat, string>(System.Drawing.Imaging.ImageFormat.Bmp, "bmp");
            }

            if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
            {
                return new KeyValuePair<System.Drawing.Imaging.ImageFormat, string>(System.Drawing.Imaging.ImageFormat.Png, "png");
            }

            if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Emf))
            {
                return new KeyValuePair<System.Drawing.Imaging.ImageFormat, string>(System.Drawing.Imaging.ImageFormat.Emf, "emf");
            }

            if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Exif))
            {
                return new KeyValuePair<System.Drawing.Imaging.ImageFormat, string>(System.Drawing.Imaging.ImageFormat.Exif, "exif");
            }

            if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif))
            {
                return new KeyValuePair<System.Drawing.Imaging.ImageFormat, string>(System.Drawing.Imaging.ImageFormat.Gif, "gif");
            }

            if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Icon))
            {
                return new KeyValuePair<System.Drawing.Imaging.ImageFormat, string>(System.Drawing.Imaging.ImageFormat.Icon, "ico");
            }

            if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.MemoryBmp))
            {
                return new KeyValuePair<System.Drawing.Imaging.ImageFormat, string>(System.Drawing.Imaging.ImageFormat.MemoryBmp, "bmp");
            }

            if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
            {
                return new KeyValuePair<System.Drawing.Imaging.ImageFormat, string>(System.Drawing.Imaging.ImageFormat.Tiff, "tif");
            }

            return new KeyValuePair<System.Drawing.Imaging.ImageFormat, string>(System.Drawing.Imaging.ImageFormat.Wmf, "wmf");
        }

        public static long GetImageSizeInKB(string absoluteImagePath)
        {
            // Integer division truncates, so a 2047-byte file reports 1 and any file under 1024
            // bytes reports 0. FileInfo.Length throws if the file does not exist.
            return new FileInfo(absoluteImagePath).Length / 1024;
        }
		
		/// <summary>
		/// Stretches the whole source onto a new width-by-height bitmap and copies the source DPI
		/// onto it; the caller must dispose the returned Bitmap.
		/// </summary>
		public static Bitmap ResizeImage(this Image image, int width, int height)
		{
			var rect = new Rectangle(0, 0, width, height);
			var destImage = new Bitmap(width, height);
			
			destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

			using (var graphics = Graphics.FromImage(destImage))
			{
				// SourceCopy replaces destination pixels, alpha included, instead of blending them
				// with the new bitmap's transparent background.
				graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
				graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

				using (var wrapMode = new ImageAttributes())
				{
					// TileFlipXY mirrors the source past its edges, so bicubic sampling at the
					// border reads reflected pixels instead of empty space and leaves no faint
					// fringe.
					wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
					graphics.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
				}
			}

			return destImage;
		}
    }
}
