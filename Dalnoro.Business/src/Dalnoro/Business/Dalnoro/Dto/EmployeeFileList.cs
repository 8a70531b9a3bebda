/*
 * Lists file names for one Emp_No, with a HasEmail flag, on top of DtoBase.
 */
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeFileList : DtoBase
    {
        public int Emp_No { get; set; }
        public bool HasEmail { get; set; }
        public string[] FilesList { get; set; }
    }
}
