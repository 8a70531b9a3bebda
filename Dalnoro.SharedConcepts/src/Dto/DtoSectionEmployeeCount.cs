/*
 * A serializable pair that gives the employee count for one section number.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoSectionEmployeeCount
    {
        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public int EmployeeCount { get; set; }
    }}
