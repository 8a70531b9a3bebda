/*
 * Adds a user id, username, optional integer expiry date and active flag to the employee summary
 * fields.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto {
    [DataContract]
    public class UserExpireDate :EmployeeSummaryInformation{
        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public int? ExpireDate { get; set; }

        /// <summary>
        /// Each property here carries DataMember, so data contract serialization includes it.
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }
    }
}
