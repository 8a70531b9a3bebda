/*
 * Holds a Sec_No together with its EmployeeCount, with no logic.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewSectionEmployeeCount
    {
        public int Sec_No { get; set; }
        public int EmployeeCount { get; set; }
    }
}
