/*
 * Serializable attendance record for one employee, joining name and section details with an
 * attendance flag, the entrance and exit data-file records, and the shared errors-and-flags
 * object.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoNewEmployeeHozour
    {
        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }
        [DataMember]
        public bool IsNotEmployee { get; set; }
        [DataMember]
        public long Emp_No { get; set; }
        [DataMember]
        public int Sec_No { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Family { get; set; }
        [DataMember]
        public string SectionTitle { get; set; }
        [DataMember]
        public bool HasHozour { get; set; }
        /// <summary>
        /// Entrance and exit are separate references, so either can be null while the other is set.
        /// </summary>
        [DataMember]
        public DtoNewCalculationDataFile EnteranceRecord { get; set; }
        [DataMember]
        public DtoNewCalculationDataFile ExitRecord { get; set; }
    }
}
