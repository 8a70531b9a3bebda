

/*
 * Carries a file's name and raw byte content, extending DtoBase.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoEmployeeFileInfo : DtoBase
    {
        public string FileName { get; set; }

        public byte[] FileContent { get; set; }
    }
}
