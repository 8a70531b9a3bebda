/*
 * Serializes one employee's dated overtime record, with optional previous, between and after time
 * parts, the issue date and the modifying user and time; it holds no logic of its own.
 */
using System;
using System.Runtime.Serialization;
namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoOver : DtoBase
    {
        [DataMember]
        public Int32 Id { get; set; }
        [DataMember]
        public Int32 Emp_No { get; set; }
        [DataMember]
        public Int32 OverDate { get; set; }
        /// <summary>
        /// This value and the three time parts below are nullable, so any of them may be unset. The
        /// class does not relate them to each other.
        /// </summary>
        [DataMember]
        public Nullable<Int32> OverTime { get; set; }
        [DataMember]
        public Nullable<Int32> PrevTime { get; set; }
        [DataMember]
        public Nullable<Int32> BainTime { get; set; }
        [DataMember]
        public Nullable<Int32> AfterTime { get; set; }
        [DataMember]
        public Int32 IssueDate { get; set; }
        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public DateTime LastModifyDate { get; set; }
        [DataMember]
        public Int32 OutOfWork { get; set; }

        /// <summary>
        /// The nested employee DTO is sent along with the record whenever it is set.
        /// </summary>
        [DataMember]
        public DtoEmployee ViewEmployee { get; set; }
    }
}
