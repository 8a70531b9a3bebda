/*
 * Extends NewEmployeeSummary with a user's Guid id, username, active flag and a nullable
 * ExpireDate stored as an int, not a DateTime.
 */
using System;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewUserExpireDate:NewEmployeeSummary
    {
        public Guid UserId { get; set; }
        public string Username { get; set; }
        public int? ExpireDate { get; set; }
        public bool IsActive { get; set; }
    }
}
