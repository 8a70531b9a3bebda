/*
 * Extends the employee summary with account data, so one serialized object carries both the
 * summary fields and the user's identity and access values.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfUserAccessInfo : DtoSelfEmployeeSummaryInformation
    {
        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public string Username { get; set; }

        /// <summary>
        /// Both access values are plain ints, and this class enforces no meaning or range on them.
        /// </summary>
        [DataMember]
        public int UserAccessSetting { get; set; }

        [DataMember]
        public int UserApplicationAccess { get; set; }
    }
}
