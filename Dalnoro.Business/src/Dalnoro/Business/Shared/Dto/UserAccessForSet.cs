/*
 * Carries the access settings to apply for one user, identified by a Guid.
 */
using System;

namespace Dalnoro.Business.Shared.Dto
{
    public class UserAccessForSet
    {
        public UserAccessForSet()
        {
        }

        public Guid UserId { get; set; }

        public AccessSetting[] AccessSettings { get; set; }
    }
}
