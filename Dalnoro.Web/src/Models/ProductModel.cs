/*
 * Describes one product entry by number, brand, title and producer, with image data and flags for
 * the hardware features it has.
 */
using Dalnoro.Common;

namespace Dalnoro.Web.Models
{
    public class ProductModel
    {
        public int ProductNumber { get; set; }
        public string BrandName { get; set; }
        public string Title { get; set; }
        public short ProducerNo { get; set; }
        /// <summary>
        /// Image and ThumbnailImage are kept as raw bytes and stay null until they are set.
        /// </summary>
        public byte[] Image { get; set; }
        public byte[] ThumbnailImage { get; set; }
        public bool HasFingerPrint { get; set; }
        public bool HasFace { get; set; }
        public bool HasRfReader { get; set; }
        public bool RCS { get; set; }
    }
}
