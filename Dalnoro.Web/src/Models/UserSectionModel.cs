/*
 * Assigns a section number to a user per application; the section and user objects are marked
 * IgnoreMapping, leaving the scalar keys.
 */
using System;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class UserSectionModel
    {
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public int Sec_No { get; set; }
        public int ApplicationId { get; set; }
        [IgnoreMapping]
        public SectionModel Section { get; set; }
        [IgnoreMapping]
        public UserModel User { get; set; }
    }
}
