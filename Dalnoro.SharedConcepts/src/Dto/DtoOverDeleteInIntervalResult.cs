/*
 * Reports an over-delete within an interval as two counts and a success flag.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoOverDeleteInIntervalResult
    {
        public int OverCount { get; set; }
        
        public int EmployeeCount { get; set; }

        public bool IsOperationSuccessful { get; set; }
    }
}
