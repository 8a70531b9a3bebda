/*
 * Pairs a Sec_No with the number of employees counted for it.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class SectionEmployeeCount
    {
        public int Sec_No { get; set; }
        public int EmployeeCount { get; set; }
    }
}
