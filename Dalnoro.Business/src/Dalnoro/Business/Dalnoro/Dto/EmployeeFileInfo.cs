/*
 * Pairs a file name with its raw byte content, on top of DtoBase.
 */
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeFileInfo : DtoBase
    {
        public string FileName { get; set; }
        public byte[] FileContent { get; set; }
    }
}
