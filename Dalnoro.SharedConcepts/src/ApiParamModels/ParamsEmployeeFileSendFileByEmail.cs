/*
 * Holds a file name plus a message subject and body as three plain strings.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsEmployeeFileSendFileByEmail
    {
        public string FileName { get; set; }
        public string MessageSubject { get; set; }
        public string MessageBody { get; set; }
    }
}
