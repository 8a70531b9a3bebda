/*
 * Pairs a user's Guid id with an active flag and nothing more.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewUserIsActive
    {
        public Guid UserId { get; set; }
        public bool IsActive { get; set; }
    }
}
