using System;
using System.Collections.Generic;

namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// Employees and the single day whose shift is asked for.
    /// </summary>
    public class ParamShiftInInterval
    {
        public List<int> EmployeeNumbers { get; set; }
        public DateTime Date { get; set; }
    }
}
