/*
 * Carries an array of file strings for one employee plus a HasEmail flag, and extends DtoBase.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    using global::Dalnoro.SharedConcepts.Dto;

    public class NewEmployeeFileList :DtoBase
    {
        public long Emp_No { get; set; }
        public bool HasEmail { get; set; }
        public string[] FilesList { get; set; }
    } 
}
