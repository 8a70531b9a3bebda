/*
 * Bundles an employee number, an optional date-time and an I/O control value into one parameter.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ExternalServices.Models
{
    public class ParamIoAccessControl
    {
        public int EmployeeNumber { get; set; }
        public DateTime? DateTimeInfo { get; set; }
        public DalnoroIoControlEnumeration IoControl { get; set; }
    }
}
