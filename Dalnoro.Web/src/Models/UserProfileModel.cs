/*
 * Stores one setting code and its string value for a user in an application, plus an integer
 * ModifyDate and the related user.
 */
using System;

namespace Dalnoro.Web.Models
{
    public class UserProfileModel
    {
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public int SettingCode { get; set; }
        public string SettingValue { get; set; }
        public short ApplicationId { get; set; }
        public int ModifyDate { get; set; }

        public UserModel User { get; set; }
    }
}
