/*
 * Adds a nullable end date to the inherited employee summary information.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoEmployeeEndDate : DtoEmployeeSummaryInformation
    {
        public int? End_Date { get; set; }
    }
}
