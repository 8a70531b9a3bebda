/*
 * Holds the input for a daily time calculation: one employee number, a start and end date, and a
 * card number value.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتریک
    /// </summary>
    public class ParamsMorMamCalculateDailyTime
    {
        public int EmployeeNumber { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public CardNumberEnumeration MorMamCardNumber { get; set; }
    }
}
