using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Dalnoro.Common;
using Xunit;

namespace Dalnoro.Tests.Common
{
    public class ImageHelperTests
    {
        private static Image Read(byte[] bytes) => Image.FromStream(new MemoryStream(bytes));

        [Fact]
        public void EmployeePhotoThumbnailIsAFixedSizeGifAndAnUnreadablePhotoGivesThePlaceholder()
        {
            byte[] photo;
            using (var source = new Bitmap(632, 320))
            using (var stream = new MemoryStream())
            {
                source.Save(stream, ImageFormat.Png);
                photo = stream.ToArray();
            }

            using (var thumbnail = Read(ImageHelper.CreateThumbnail(photo)))
            {
                // A 632×320 source comes back as a 316×320 GIF.
                Assert.Equal(new Size(316, 320), thumbnail.Size);
                Assert.Equal(ImageFormat.Gif, thumbnail.RawFormat);
            }

            // Bytes that are not an image give a placeholder of the same 316×320 size, not an
            // exception.
            using (var placeholder = Read(ImageHelper.CreateThumbnail(new byte[] { 1, 2, 3 })))
            {
                Assert.Equal(new Size(316, 320), placeholder.Size);
            }
        }
    }
}
