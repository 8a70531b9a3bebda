/*
 * Records one user action within an application: who, when, from which client IP, an action code
 * and description, optionally tied to an employee number.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.Web.Models
{
    [DataContract]
    public class UserActivityModel
    {
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public short ApplicationId { get; set; }
        public DateTime ActivityDate { get; set; }
        public string ClientIp { get; set; }
        public int ActionCode { get; set; }
        public int? Emp_No { set; get; }
        public string Description { get; set; }
        [IgnoreMapping] public UserModel User { get; set; }
    }
}
