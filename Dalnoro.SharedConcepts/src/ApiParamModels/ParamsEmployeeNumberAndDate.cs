using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// The params employee number and date.
    /// </summary>
    public class ParamsEmployeeNumberAndDate
    {
        /// <summary>
        /// Gets or sets the value of the employee number.
        /// </summary>
        public int EmployeeNumber { get; set; }

        /// <summary>
        /// Gets or sets the value of the date.
        /// </summary>
        public DateTime Date { get; set; }
    }
}
