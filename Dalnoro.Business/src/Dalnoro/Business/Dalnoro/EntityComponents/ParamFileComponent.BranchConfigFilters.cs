/*
 * Finds the head office's branch configuration and builds query predicates that limit
 * branch-config lookups to the current user's branch. GetBranchConfig picks the cached branch
 * flagged as head office and passes its BranchConfigs row through a reflection helper together
 * with a shared string list. The two filter builders run the same logic over two types. Each
 * starts from an always-true predicate and may narrow it to the user's own branch. Every method
 * creates its own components and disposes them in finally blocks.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using LinqKit;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {
        private BranchConfig GetBranchConfig()
        {
            var Branc = new BranchComponent(Data, SharedParameter);
            try
            {
                // If several cached branches are flagged as head office, FirstOrDefault takes the
                // first; if none is, ObjectNotFound is thrown.
                var NowBranch = Branc.SearchCachedBranches(row => row.IsHeadOffice).FirstOrDefault();

                if (NowBranch == null)
                    throw new InputParameterValidationException(OperationResultStatus.ObjectNotFound);

                // The BranchConfigs lookup can yield null when no row has the head office's code;
                // the helper receives it as is.
                return DalnoroReflectionHelper.OverWriteValuesWithExceptionList<BranchConfig, BranchConfig>(
                    Data.BranchConfigs.FirstOrDefault(row => row.BranchCode ==
                        NowBranch.BranchCode),
                    Singletons.StringListHolder.Items);
            }
            finally
            {
                Branc?.Dispose();
            }
        }

        #region Helpers

        private Expression<Func<BranchConfigCache, bool>> BuildBranchConfigCacheFilter()
        {
            Expression<Func<BranchConfigCache, bool>> query = q => true;

            // When AccessNationalLevel returns false, the always-true predicate comes back
            // unchanged, so no branch restriction applies.
            if (!AccessNationalLevel())
                return query;

            var User = new AccountComponent(Data, SharedParameter);

            try
            {
                var NowBranch = new BranchComponent(Data, SharedParameter);
                try
                {
                    var CurUser = User.GetUserCache();
                    var InnerBranch = NowBranch.SearchCachedBranches(row => row.BranchCode ==
                        CurUser.BranchCode).FirstOrDefault();

                    // The user's cached branch code must match a cached branch, otherwise
                    // ObjectNotFound is thrown.
                    if (InnerBranch == null)
                        throw new InputParameterValidationException(OperationResultStatus.ObjectNotFound);

                    // Only a MainAgent whose own branch is the head office keeps the open filter.
                    // For example, a MainAgent at a non-head-office branch, or any other user type
                    // at the head office, is narrowed to that branch.
                    if ((int)CurUser.UserType
                            != (int)UserType.MainAgent ||
                        !InnerBranch.IsHeadOffice)
                    {
                        // LinqKit's And merges the two expressions into one predicate, and the
                        // lambda captures InnerBranch.
                        query = query.And(row =>
                            row.BranchCode ==
                            InnerBranch.BranchCode);
                    }

                    return query;
                }
                finally
                {
                    NowBranch?.Dispose();
                }
            }
            finally
            {
                User?.Dispose();
            }
        }

        /// <summary>
        /// Same steps as BuildBranchConfigCacheFilter but over BranchConfig, so a change to the
        /// access rule must be made in both.
        /// </summary>
        private Expression<Func<BranchConfig, bool>> BuildBranchConfigFilter()
        {
            Expression<Func<BranchConfig, bool>> query = q => true;

            if (!AccessNationalLevel())
                return query;

            var User = new AccountComponent(Data, SharedParameter);

            try
            {
                var NowBranch = new BranchComponent(Data, SharedParameter);
                try
                {
                    var CurUser = User.GetUserCache();
                    var InnerBranch = NowBranch.SearchCachedBranches(row => row.BranchCode ==
                        CurUser.BranchCode).FirstOrDefault();

                    if (InnerBranch == null)
                        throw new InputParameterValidationException(OperationResultStatus.ObjectNotFound);

                    if ((int)CurUser.UserType
                            != (int)UserType.MainAgent ||
                        !InnerBranch.IsHeadOffice)
                    {
                        query = query.And(row =>
                            row.BranchCode ==
                            InnerBranch.BranchCode);
                    }

                    return query;
                }
                finally
                {
                    NowBranch?.Dispose();
                }
            }
            finally
            {
                User?.Dispose();
            }
        }

        #endregion
    }
}
