/*
 * Serializable record of an employee's role assignment, with optional dates, flags and limits.
 * Because the class is a DataContract, only the members marked DataMember take part in
 * serialization. The nullable members let an unset value stay distinct from false or zero.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    [DataContract]
    public class DtoWFEmployeeRole
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Family { get; set; }
        [DataMember]
        public int RoleId { get; set; }
        [DataMember]
        public int AccessDomain { get; set; }
        /// <summary>
        /// Nullable, so a missing start or end date stays null rather than DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }
        [DataMember]
        public DateTime? EndDate { get; set; }
        [DataMember]
        public bool? ShowRequest { get; set; }
        [DataMember]
        public bool? ShowReview { get; set; }
        [DataMember]
        public int? LimitDays { get; set; }
        [DataMember]
        public bool? JustShift { get; set; }
        [DataMember]
        public int? SetManagerCount { get; set; }

        [DataMember]
        public bool ShowOvers { get; set; }
        [DataMember]
        public bool SetConferment { get; set; }
        [DataMember]
        public bool SetSubstitute { get; set; }

        /// <summary>
        /// Read-only alias that returns RoleId; it has no DataMember attribute, so serialization
        /// skips it.
        /// </summary>
        public int Menus => RoleId;
    }
}
