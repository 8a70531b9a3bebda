/*
 * Returns the outcome of an interval deletion: the MorMam and employee counts plus a success flag.
 * It carries no data contract attributes.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoMorMamDeleteInIntervalResult
    {
        #region Ctor

        public DtoMorMamDeleteInIntervalResult()
        {
        }

        #endregion

        #region Properties

        public int MorMamCount { get; set; }

        public int EmployeeCount { get; set; }

        public bool IsOperationSuccessful { get; set; }

        #endregion
    }
}
