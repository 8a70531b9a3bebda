using System;
using Support;

// PasswordsVisibilityCssClass of UserModel.cs, moved here: it reads SystemGlobalData.AssignPoliciesUserId,
// the id of one fixed user that nothing in this code holds or declares; this piece stays out of the build.
namespace Dalnoro.Web.Models
{
    public partial class UserViewModel
    {
        /// <summary>
        /// Expanded only when the edited user is the one held in
        /// SystemGlobalData.AssignPoliciesUserId; every other user gets the password panel
        /// collapsed. Like every visibility property below, this reads User, so User must be set
        /// before the view renders.
        /// </summary>
        public string PasswordsVisibilityCssClass
        {
            get
            {
                Guid currentUserId = this.User.UserId;
                Guid AssignPoliciesUserId = SystemGlobalData.AssignPoliciesUserId;

                if (currentUserId == AssignPoliciesUserId)
                    return "collapse in";
                else
                    return "collapse";
            }
        }
    }
}
