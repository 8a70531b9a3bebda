namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    using Shared;
    using System;

    /// <summary>
    /// Extends the Shared NewEmployeeSummary, not NewDalnoroEmployeeSummary, and adds the user's
    /// account and access settings.
    /// </summary>
    public class NewDalnoroUserAccessInfo : NewEmployeeSummary
    {
        public short AccessDomain { get; set; }

        public Guid UserId { get; set; }

        public string Username { get; set; }

        public int UserAccessSetting { get; set; }

        public int UserApplicationAccess { get; set; }
    }
}
