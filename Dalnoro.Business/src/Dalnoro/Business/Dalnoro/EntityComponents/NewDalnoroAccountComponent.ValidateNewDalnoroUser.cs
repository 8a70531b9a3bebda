/*
 * Checks a NewDalnoroUser against cached user rows before an account is saved. Each rule queries
 * GetUserCaches with a predicate and throws InputParameterValidationException at the first rule
 * that is broken, so later rules are not reached. The uniqueness checks skip the row with the
 * user's own UserId.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System;
using System.Linq;
using System.Data.Entity.SqlServer;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;
using Dalnoro.Common;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroAccountComponent : NewBaseComponent
    {
        /// <summary>
        /// Runs the save-time rules in order and throws DalnoroException at the first one broken.
        /// Each uniqueness query skips rows with the same UserId, so an edited account never
        /// clashes with its own stored row.
        /// </summary>
        private void ValidateNewDalnoroUser(NewDalnoroUser dalnoroUser)
        {
            // The username must be unique
            if (GetUserCaches(row => string.Equals(row.Username, StringMethods.ToNotNullString(dalnoroUser.Username), StringComparison.OrdinalIgnoreCase) && row.UserId != dalnoroUser.UserId).Any())
            {
                // A null username becomes a non-null string before the case-insensitive
                // comparison, so "Admin" and "admin" clash. The duplicate-entry message is
                // formatted with the username through GetPrimaryKeyValues.
                throw new InputParameterValidationException(OperationResultStatus.BusinessRulesNotMet, string.Format(SharedTranslations.ce_DuplicateEntry,
                    SharedMethods.GetPrimaryKeyValues( dalnoroUser.Username)));
            }

            // The active directory username must be unique
            if (StringMethods.ToNotNullString(dalnoroUser.ActiveDirectoryUsername).Length != 0)
            {
                // This query runs only for a non-empty Active Directory name, so any number of
                // accounts can leave it blank without clashing.
                if (GetUserCaches(row => string.Equals(row.ActiveDirectoryUsername, StringMethods.ToNotNullString(dalnoroUser.ActiveDirectoryUsername), StringComparison.OrdinalIgnoreCase) && row.UserId != dalnoroUser.UserId).Any())
                {
                    throw new InputParameterValidationException(OperationResultStatus.BusinessRulesNotMet, string.Format(SharedTranslations.ce_DuplicateEntry,
                        SharedMethods.GetPrimaryKeyValues(dalnoroUser.ActiveDirectoryUsername)));
                }
            }

            if (GetUserCaches(row => row.UserId == dalnoroUser.UserId) == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.BusinessRulesNotMet, string.Format(SharedTranslations.ce_DuplicateEntry,
                    (object)dalnoroUser.UserId));
            }

            //check branch relation
            if ((int)dalnoroUser.DalnoroAccessDomainEnum == (int)DalnoroAccessDomainEnum.Branch)
            {
                // A Branch-domain user must be the only Branch-domain user for its BranchCode. For
                // example, if user 7 holds branch 12, saving user 9 as Branch with branch 12
                // fails, while saving user 7 again passes.
                if (GetUserCaches(row => (int)row.DalnoroAccessDomainEnum == (int)DalnoroAccessDomainEnum.Branch && row.BranchCode == dalnoroUser.BranchCode && row.UserId != dalnoroUser.UserId).Any())
                {
                    // This rule throws with OperationFailed and no formatted message, unlike the
                    // duplicate-entry rules above.
                    throw new InputParameterValidationException(OperationResultStatus.OperationFailed);
                }
            }
        }

    }
}
