/*
 * Describes one attachment by AttachmentId, with a RequestId, a name, format text, and separate
 * byte arrays for the file and its thumbnail.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoAttachment
    {
        public int AttachmentId { get; set; }
        public int RequestId { get; set; }
        public string Name { get; set; }
        public byte[] Attachment { get; set; }
        public byte[] Thumbnail { get; set; }
        public string Format { get; set; }
    }
}
