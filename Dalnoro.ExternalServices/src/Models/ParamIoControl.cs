using System.Collections.Generic;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// Employees whose entry or exit is checked against the given control.
    /// </summary>
    public class ParamIoControl
    {
        public List<int> EmployeeNumbers { get; set; }
        public DalnoroIoControlEnumeration IoControl { get; set; }
    }
}
