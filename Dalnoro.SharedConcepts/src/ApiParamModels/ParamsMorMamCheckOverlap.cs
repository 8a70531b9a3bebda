/*
 * Holds one employee number, a start and end date, and a long reference number as input for an
 * overlap check.
 */
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر 
    /// </summary>
    public class ParamsMorMamCheckOverlap
    {
        public int EmployeeNumber { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public long RefNumber { get; set; }
    }
}
