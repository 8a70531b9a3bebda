/*
 * Describes a user session as a serializable data contract: identity, employee and section
 * details, client address and environment, creation and last-access times, and a timeout value.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    [DataContract]
    public class DtoSession
    {
        [DataMember]
        public string SessionId { get; set; }
        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// Emp_No and SecNo are nullable, so a session can exist without an employee number or
        /// section number.
        /// </summary>
        [DataMember]
        public int? Emp_No { get; set; }
        [DataMember]
        public string FullName { get; set; }
        [DataMember]
        public string SectionTitle { get; set; }
        [DataMember]
        public int? SecNo { get; set; }
        [DataMember]
        public string SessionIp { get; set; }
        /// <summary>
        /// These are plain DateTime values, so their kind, local or UTC, is whatever the code that
        /// sets them supplies.
        /// </summary>
        [DataMember]
        public DateTime CreationTime { get; set; }
        [DataMember]
        public DateTime LastAccessTime { get; set; }
        [DataMember]
        public string Browser { get; set; }
        [DataMember]
        public string Os { get; set; }
        [DataMember]
        public int SessionTimeOut { get; set; }
    }
}
