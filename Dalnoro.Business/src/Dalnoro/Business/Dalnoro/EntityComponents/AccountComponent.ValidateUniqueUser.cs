/*
 * Rejects a new user whose username, Active Directory username or Bank branch slot is already
 * taken by a cached user. It checks these in order and throws on the first conflict, so a normal
 * return means every check passed.
 */
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Linq;

using System.Data.Entity.Core.Objects;
using Dalnoro.Common;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class AccountComponent : BaseComponent
    {
        private void ValidateUniqueUser(User model)
        {
            if (UserCache.GetByUsername(model.Username).IsNotNull())
            {
                throw new InputParameterValidationException(OperationResultStatus.UserNameExists);
            }

            // This second scan is case-insensitive under the current culture, so "Ann" conflicts
            // with an existing "ANN" even when the exact lookup above missed it.
            if (SelectUserCaches(row =>
                String.Equals(row.Username, StringMethods.ToNotNullString(model.Username),
                StringComparison.CurrentCultureIgnoreCase)).Any())
            {
                throw new JsonResultException(OperationResultStatus.UserNameExists, StringMethods.ToNotNullString(model.Username));
            }

            // Only runs when an Active Directory username is given, so users without one never
            // conflict on it.
            if (!String.IsNullOrEmpty(model.ActiveDirectoryUsername))
            {
                if (SelectUserCaches(row =>
                    String.Equals(row.ActiveDirectoryUsername, StringMethods.ToNotNullString(model.ActiveDirectoryUsername),
                    StringComparison.CurrentCultureIgnoreCase)).Any())
                {
                    throw new JsonResultException(OperationResultStatus.UserNameExists, StringMethods.ToNotNullString(model.Username));
                }
            }

            // Non-Bank users return here, since the branch rule below applies only to Bank-domain
            // users.
            if ((int)model.DalnoroAccessDomainEnum != (int)DalnoroDomain.Bank)
                return;

            // Only existing Bank-level users in the same branch count as a match.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(SelectUserCaches(row =>
                (int)row.DalnoroAccessDomainEnum == (int)DalnoroDomain.Bank
                && row.BranchCode == model.BranchCode)))
            {
                // This keeps each branch code to one Bank-domain user among the cached users.
                throw new InputParameterValidationException(OperationResultStatus.UserMultipleDataExists);
            }
        }
    }
}
