/*
 * Adds user account details to an employee summary: a Guid user id, a username, an optional int
 * expiry and an active flag.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoUserExpireDate : DtoEmployeeSummaryInformation
    {
        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public string Username { get; set; }
        /// <summary>
        /// Null means no expiry is recorded. The value is an int, not a DateTime.
        /// </summary>
        [DataMember]
        public int? ExpireDate { get; set; }
        [DataMember]
        public bool IsActive { get; set; }
    }
}
