/*
 * Holds a title, content and request type as plain strings.
 */
namespace Support
{
    internal class MessageRequest
    {
        public string title { get; set; }

        public string content { get; set; }

        public string RequestType { get; set; }
    }
}
