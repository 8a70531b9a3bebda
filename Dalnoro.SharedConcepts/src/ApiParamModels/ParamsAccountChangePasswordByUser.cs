/*
 * Carries a username plus old and new password strings as one settable object, with no checks or
 * logic of its own.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System.Data.Entity;

namespace Dalnoro.SharedConcepts.ApiParamModels {
    public class ParamsAccountChangePasswordByUser {
        public ParamsAccountChangePasswordByUser() { }

        public string Username { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }
}
