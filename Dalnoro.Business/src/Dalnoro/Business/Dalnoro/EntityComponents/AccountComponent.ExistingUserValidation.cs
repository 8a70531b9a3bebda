/*
 * Checks a user record against the cached users. The username and any non-blank Active Directory
 * username must not belong to another user, the user must already exist, and an
 * Administration-domain user must be the only one of that domain in its branch. Each failure
 * throws InputParameterValidationException.
 */
using System.Data.Entity;
using System.Linq;
using System;
using System.Linq.Expressions;
using System.Transactions;

using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class AccountComponent : BaseComponent
    {
        private void ValidateUser2(User accessArea)
        {
            // The comparison is ordinal, so it is case-sensitive. Excluding the same UserId lets a
            // user keep its own name.
            if (SelectUserCaches(row => String.Equals(row.Username, StringMethods.ToNotNullString(accessArea.Username), StringComparison.Ordinal) && row.UserId != accessArea.UserId).Any())
            {
                throw new InputParameterValidationException(OperationResultStatus.Forbidden, MessageResources.NoAccessRight);
            }

            // A blank or whitespace Active Directory name skips the check, so many users may leave
            // it empty.
            if (!String.IsNullOrWhiteSpace(accessArea.ActiveDirectoryUsername))
            {
                if (SelectUserCaches(row => String.Equals(row.ActiveDirectoryUsername, StringMethods.ToNotNullString(accessArea.ActiveDirectoryUsername), StringComparison.Ordinal) && row.UserId != accessArea.UserId).Any())
                {
                    throw new InputParameterValidationException(OperationResultStatus.Forbidden, MessageResources.NoAccessRight);
                }
            }
            // This runs after the duplicate checks, so an unknown id that has a clashing name
            // reports Forbidden, not NoData.
            if (FindUserCacheByKey(accessArea.UserId) == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NoData, MessageResources.CouldNotLocateEntityInDatabase + accessArea.UserId);
            }
            if ((DalnoroAccessDomainEnum)accessArea.DalnoroAccessDomainEnum != DalnoroAccessDomainEnum.Administration) return;

            if (CollectionHelper.IsCollectionNotNullOrEmpty(SelectUserCaches(row => (int)row.DalnoroAccessDomainEnum == (int)DalnoroAccessDomainEnum.Administration && row.BranchCode == accessArea.BranchCode && row.UserId != accessArea.UserId)))
            {
                throw new InputParameterValidationException(OperationResultStatus.Forbidden);
            }
        }
    }
}
