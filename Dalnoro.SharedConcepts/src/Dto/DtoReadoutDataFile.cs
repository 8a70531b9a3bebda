/*
 * One readout record: an employee number with integer Date, Time and Duration, a short Status, and
 * the employee's Name and Family as text.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoReadoutDataFile
    {
        /// <summary>
        /// The constructor sets nothing, so numeric members start at 0 and the strings at null.
        /// </summary>
        public DtoReadoutDataFile()
        {
        }

        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public int Date { get; set; }
        [DataMember]
        public int Time { get; set; }
        [DataMember]
        public short Status { get; set; }
        [DataMember]
        public int Duration { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Family { get; set; }
    }
}
