/*
 * These are lookups for branch configuration records, read either from the `_dalnoro.BranchConfig`
 * data set or from the cached list in `CacheProvider`. Predicates are joined with
 * `PredicateBuilder.And` and flattened with LinqKit's `Expand`, which inlines nested expressions
 * so the query provider can translate them. Filtering depends on the entry point:
 * `GetBranchConfigs` and `FindBranchConfig` add `BuildBranchConfigFilter`, while
 * `SelectBranchConfigs` adds nothing. Among cache reads, `ListCachedBranchConfigs` is unfiltered,
 * and the current-user variant adds `BuildBranchConfigCacheFilter`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Transactions;
using LinqKit;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {
        #region BranchConfig

        /// <summary>
        /// For example, `BranchCode` 5 becomes `c.BranchCode == 5`, which is combined with the
        /// shared filter; the first match or null is returned, so a branch the filter excludes also
        /// yields null.
        /// </summary>
        internal BranchConfig FindBranchConfig(int BranchCode, List<string> lstIncludes = null)
        {
            return GetBranchConfigs(c => c.BranchCode == BranchCode, lstIncludes).FirstOrDefault();
        }


        /// <summary>
        /// The caller's predicate is the only condition, with no shared filter, so this can return
        /// rows that `GetBranchConfigs` would hide.
        /// </summary>
        internal List<BranchConfig> SelectBranchConfigs(Expression<Func<BranchConfig, bool>> ExpressionPredicate, List<string> lstIncludes = null)
        {
            return QueryBranchConfigsByExpression(ExpressionPredicate.Expand(), lstIncludes).ToList();
        }


        /// <summary>
        /// The query runs at once through `ToList`; a null predicate throws instead of loading all
        /// rows.
        /// </summary>
        internal List<BranchConfig> GetBranchConfigs(Expression<Func<BranchConfig, bool>> ExpressionPredicate, List<string> lstIncludes = null)
        {
            return QueryActiveBranchConfigs(ExpressionPredicate, lstIncludes).ToList();
        }


        /// <summary>
        /// This searches the whole cache without the current-user filter, unlike
        /// `FindCachedBranchConfigByCode`.
        /// </summary>
        internal BranchConfigCache FindCachedBranchConfig(int BranchCode)
        {
            

            return ListCachedBranchConfigs(p =>
                p.BranchCode == BranchCode
            ).FirstOrDefault();
        }


        internal BranchConfigCache FindCachedBranchConfigByCode(int BranchCode)
        {


            return ListCachedBranchConfigsForCurrentUser(p =>
                p.BranchCode == BranchCode
            ).FirstOrDefault();
        }


        /// <summary>
        /// The predicate is applied as given to the cached set.
        /// </summary>
        internal List<BranchConfigCache> ListCachedBranchConfigs(Expression<Func<BranchConfigCache, bool>> ExpressionPredicate)
        {
            return CacheProvider.GetBranchConfigs().Where(ExpressionPredicate).ToList();
        }


        internal List<BranchConfigCache> ListCachedBranchConfigsForCurrentUser(Expression<Func<BranchConfigCache, bool>> ExpressionPredicate)
        {
            // The current-user cache filter is only applied in service mode; in any other mode the
            // call fails instead of returning unfiltered entries.
            if (GlobalAppSettings.ServiceMode == false)
            {
                throw new InputParameterValidationException(OperationResultStatus.ServiceCallPermissionCanNotBeCheckedMessage);
            }
            
            // The `true` seed does not narrow the result; the caller's predicate and the cache
            // filter must both hold.
            Expression<Func<BranchConfigCache, bool>> expressionStart = q => true;
            ExpressionPredicate = PredicateBuilder.And(PredicateBuilder.And(expressionStart, ExpressionPredicate), BuildBranchConfigCacheFilter());

            return ListCachedBranchConfigs(ExpressionPredicate);

        }

        #region Helpers


        /// <summary>
        /// No extra criteria are added here; the builder's criteria and ordering are applied as
        /// they stand.
        /// </summary>
        internal IQueryable<BranchConfig> QueryBranchConfigs(ServicePredicateBuilder<BranchConfig> ServicePredicate)
        {
            return DynamicOrderedQueryBuilder.GetDynamicOrderedQuery(_dalnoro.BranchConfig, ServicePredicate);
        }

        internal IQueryable<BranchConfig> QueryBranchConfigsFromBuilder(ServicePredicateBuilder<BranchConfig> ServicePredicateBuilder)
        {
            if (ServicePredicateBuilder == null || ServicePredicateBuilder.Criteria == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ServicePredicateBuilderIsRequiredMessage);
            }

            // This reassigns `Criteria` on the caller's builder object, so the branch criteria
            // stay attached afterwards, and passing the same builder again adds them a second
            // time.
            ServicePredicateBuilder.Criteria = PredicateBuilder.And(ServicePredicateBuilder.Criteria, BuildBranchCriteria());

            return DynamicOrderedQueryBuilder.GetDynamicOrderedQuery(_dalnoro.BranchConfig, ServicePredicateBuilder);
        }


        /// <summary>
        /// Every other database query in this group ends here, with `lstIncludes` naming the
        /// related data to load along with each row.
        /// </summary>
        internal IQueryable<BranchConfig> QueryBranchConfigsByExpression(Expression<Func<BranchConfig, bool>> ExpressionPredicate, List<string> lstIncludes = null)
        {
            return QueryIncludeHelper.GetQuery(_dalnoro.BranchConfig, ExpressionPredicate.Expand(), lstIncludes);
        }

        /// <summary>
        /// Requires a predicate and applies BuildBranchConfigFilter on top of it, so callers only
        /// see rows that pass the shared filter. A null predicate throws DalnoroException rather
        /// than returning every row.
        /// </summary>
        internal IQueryable<BranchConfig> QueryActiveBranchConfigs(Expression<Func<BranchConfig, bool>> ExpressionPredicate, List<string> lstIncludes = null)
        {
            if (ExpressionPredicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.PredicateIsRequiredMessage);
            }
            else
            {
                Expression<Func<BranchConfig, bool>> expression;
                Expression<Func<BranchConfig, bool>> expressionStart = q => true;
                // Both the caller's predicate and the shared filter are expanded first, so nested
                // expressions reach the provider as plain conditions.
                expression = PredicateBuilder.And(PredicateBuilder.And(expressionStart, ExpressionPredicate.Expand()), BuildBranchConfigFilter().Expand());
                return QueryBranchConfigsByExpression(expression.Expand(), lstIncludes);
            }

        }

        /// <summary>
        /// This matches the null check of `QueryActiveBranchConfigs` but omits
        /// `BuildBranchConfigFilter`, so only the caller's predicate limits the rows.
        /// </summary>
        internal IQueryable<BranchConfig> QueryMatchingBranchConfigs(Expression<Func<BranchConfig, bool>> ExpressionPredicate, List<string> lstIncludes = null)
        {
            if (ExpressionPredicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.PredicateIsRequiredMessage);
            }
            else
            {
                Expression<Func<BranchConfig, bool>> expression;
                Expression<Func<BranchConfig, bool>> expressionStart = q => true;
                expression = PredicateBuilder.And(expressionStart, ExpressionPredicate.Expand());
                return QueryBranchConfigsByExpression(expression.Expand(), lstIncludes);
            }

        }
        #endregion


        #endregion
    }
}
