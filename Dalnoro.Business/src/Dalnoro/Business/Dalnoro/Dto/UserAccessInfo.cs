/*
 * Extends the employee summary with a user's Guid id and username, plus integer access fields: a
 * short access domain, a setting and an application access value.
 */
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using System;


namespace Dalnoro.Business.Dalnoro.Dto
{
    public class UserAccessInfo : EmployeeSummaryInformation
    {
        public UserAccessInfo()
        {

        }
        public short AccessDomain { get; set; }
        public Guid UserId { get; set; }
        public string Username { get; set; }
        public int UserAccessSetting { get; set; }

        public int UserApplicationAccess { get; set; }
    }
}
