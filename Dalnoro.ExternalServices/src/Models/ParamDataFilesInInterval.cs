using System;
using System.Collections.Generic;

namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// Interval for the data file query; an empty employee list asks for every employee.
    /// </summary>
    public class ParamDataFilesInInterval
    {
        public List<int> EmployeeNumbers { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
