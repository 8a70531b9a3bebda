/*
 * Holds a MorMam count, an employee count and a success flag, all filled through public setters.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewMorMamDeleteInIntervalResult
    {
        public NewMorMamDeleteInIntervalResult()
        {
        }

        public int MorMamCount { get; set; }
        public int EmployeeCount { get; set; }
        public bool IsOperationSuccessful { get; set; }
    }
}
