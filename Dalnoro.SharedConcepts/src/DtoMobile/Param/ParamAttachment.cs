/*
 * Carries one attachment for a request: its ids, name, format and content as a Base64 string.
 */
namespace Dalnoro.SharedConcepts.DtoMobile.Param
{
    public class ParamAttachment
    {
        public int RequestId { get; set; }
        public string Name { get; set; }
        public string AttachmentBase64 { get; set; }
        public string Format { get; set; }
        public int AttachmentId { get; set; }
    }
}
