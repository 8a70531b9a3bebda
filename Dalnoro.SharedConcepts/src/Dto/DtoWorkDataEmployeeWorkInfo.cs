/*
 * Groups one employee's data: the employee, other information, and an array of per-day entries,
 * all serialized as data members.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    // ReSharper disable once InconsistentNaming
    public class DtoWorkDataEmployeeWorkInfo
    {
        [DataMember]
        public DtoWorkDataEmployeeInfo Employee { get; set; }
        [DataMember]
        public DtoWorkDataEmployeeOtherInfo EmployeeOtherInfo { get; set; }
        /// <summary>
        /// Left null unless assigned; callers should check before looping over it.
        /// </summary>
        [DataMember]
        public DtoWorkDataDayRelatedInfo[] DailyInformation { get; set; }
    }
}
