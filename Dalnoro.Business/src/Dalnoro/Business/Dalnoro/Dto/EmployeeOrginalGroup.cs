/*
 * Pairs Emp_No with a nullable Grp_No, which holds null when no value is assigned.
 */
using System.Runtime.Serialization;

namespace Dalnoro.Business.Dalnoro.Dto
{
    [DataContract]
    public class EmployeeOrginalGroup
    {

        public int Emp_No { get; set; }
        public short? Grp_No { get; set; }
    }
}
