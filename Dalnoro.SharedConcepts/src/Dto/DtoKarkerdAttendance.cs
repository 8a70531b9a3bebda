/*
 * Serializable DtoBase record pairing one Emp_No with a list of integer DayValues.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoKarkerdAttendance : DtoBase
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public List<int> DayValues { get; set; }

        public DtoKarkerdAttendance()
        {
            // Starts DayValues empty, so a new instance can be added to without a null check.
            this.DayValues = new List<int>();
        }
    }
}
