/*
 * Builds padded code strings and per-branch filters for pay structures in the payroll component.
 * The branch filter comes in two forms, a LinqKit expression and a Criteria object, and both apply
 * the same rule. When branch filtering is on, the current user's cached record is read and their
 * branch is looked up among the cached branches. Only an administrator whose branch is central is
 * left unrestricted. Each filter opens its own account and branch components on the shared
 * database and disposes them before returning.
 */
using System;
using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using DalnoroCommonDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Transactions;
using LinqKit;
using System.Linq.Expressions;
using System.Data.Entity;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class PayrollComponent : BaseComponent
    {

        #region PayStructure

        /// <summary>
        /// The length of the trimmed pivot picks the layout. With value "7", a pivot of "" gives
        /// "0700", "5" gives "0705" and "12" gives "0712". A longer pivot gets the value inserted
        /// before its last three characters, so "12345" gives "127345".
        /// </summary>
        private static string FormatPaddedCode(string pivot, string value)
        {
            switch (pivot.SafelyTrim().Length)
            {
                case 0://Zero Length
                    return "0" + value.SafelyTrim() + "00";
                case 1://Length 1
                    return "0" + value.SafelyTrim() + "0" + pivot;
                case 2://Length 2
                    return "0" + value.SafelyTrim() + pivot;
                default:
                    return pivot.Insert(pivot.Length - 3, value.SafelyTrim());
            }
        }

        /// <summary>
        /// Only an empty or two-character trimmed pivot is changed. An empty one becomes "00" when
        /// foreign and "0" otherwise, and a foreign "12" becomes "012". Every other pivot comes
        /// back as given.
        /// </summary>
        private static string ApplyZeroPrefix(string pivot, Boolean isForeign)
        {
            switch (pivot.SafelyTrim().Length)
            {
                case 0://Zero Length
                    return isForeign ? "00" : "0";
                case 2://Length 2
                    return isForeign ? ("0" + pivot) : pivot;
                default:
                    return pivot;
            }
        }

        private Expression<Func<PayStructure, bool>> BuildBranchPredicate()
        {
            // Starting from an always-true predicate lets callers AND the result in whether or not
            // a branch condition is added.
            Expression<Func<PayStructure, bool>> predicate = q => true;
            if (!IsBranchFilterEnabled())
            {
                return predicate;
            }

            using (AccountComponent accountComponent = new AccountComponent(Database, SharedParameter))
            using (BranchComponent branchComponent = new BranchComponent(Database, SharedParameter))
            {
                UserCache cachedUser = accountComponent.GetUserCache();
                BranchCache cachedBranch = branchComponent.SearchCachedBranches(row => row.BranchCode == cachedUser.BranchCode).FirstOrDefault();
                // A user whose branch code matches no cached branch gets an exception rather than
                // an unfiltered result.
                if (cachedBranch == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.RecordNotFound);
                }

                // Non-administrators, and administrators at a non-central branch, are limited to
                // rows of their own branch.
                if ((int)cachedUser.UserType != (int)UserTypeDefinition.Administrator || !cachedBranch.IsCentral)
                {
                    return LinqKit.PredicateBuilder.And(predicate, row => row.BranchCode == cachedBranch.BranchCode);
                }

                return predicate;
            }
        }

        private Criteria<PayStructure> BuildBranchCriteria()
        {
            if (!IsBranchFilterEnabled())
            {
                return new Criteria<PayStructure>();
            }

            using (AccountComponent accountComponent = new AccountComponent(Database, SharedParameter))
            using (BranchComponent branchComponent = new BranchComponent(Database, SharedParameter))
            {
                UserCache cachedUser = accountComponent.GetUserCache();
                BranchCache cachedBranch = branchComponent.SearchCachedBranches(row => row.BranchCode == cachedUser.BranchCode).FirstOrDefault();
                if (cachedBranch == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.RecordNotFound);
                }

                if ((int)cachedUser.UserType != (int)UserTypeDefinition.Administrator || !cachedBranch.IsCentral)
                {
                    // The branch was found by the user's branch code, so the user's code equals
                    // the branch code used in the predicate version.
                    return new Criteria<PayStructure>().And<int>(row => row.BranchCode, OperatorEnum.Equal, (object)cachedUser.BranchCode);
                }

                return new Criteria<PayStructure>();
            }
        }

        #endregion

    }
}
