/*
 * Adds user identity and access fields to the employee summary. UserId starts as Guid.Empty and
 * Username as null until set, and the two access values are plain integers.
 */
using System;
namespace Dalnoro.Business.Self.Dto
{
    public class SelfUserAccessInfo : SelfEmployeeSummaryInformation
    {
        public SelfUserAccessInfo()
        {
        }
        public Guid UserId { get; set; }

        public string Username { get; set; }

        public int UserAccessSetting { get; set; }

        public int UserApplicationAccess { get; set; }
    }
}
