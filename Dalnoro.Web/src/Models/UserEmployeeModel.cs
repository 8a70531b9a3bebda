/*
 * Links a user's Guid to an employee number within one application, with the related user object
 * marked IgnoreMapping.
 */
using System.Runtime.Serialization;

namespace Dalnoro.Web.Models
{
    [DataContract]
    public class UserEmployeeModel
    {
        public int Id { get; set; }
        public System.Guid UserId { get; set; }
        public int Emp_No { get; set; }
        public int ApplicationId { get; set; }
        [IgnoreMapping] public UserModel User { get; set; }
    }
}
