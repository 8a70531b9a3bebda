namespace ServiceShared.EntityFrameworkBase
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Linq.Expressions;

    using Dalnoro.Common.Predicate;

    /// <summary>
    /// The searches the components run through a business object. Unexecuted, so the caller's
    /// ToList, FirstOrDefault or Count runs them.
    /// </summary>
    public abstract partial class BaseBusinessObject<TEntity, TIdentifier>
    {
        /// <summary>
        /// The entities the condition selects, with the named navigation properties loaded.
        /// </summary>
        public IQueryable<TEntity> GetQuery(Expression<Func<TEntity, bool>> predicate, List<string> includingProperties)
        {
            var query = this.GetQuery();
            foreach (var include in includingProperties ?? new List<string>())
                query = query.Include(include);
            return query.Where(predicate);
        }

        /// <summary>
        /// The entities that the builder's Criteria selects (all of them when it has none), with its
        /// included navigation properties; its sort and page are not applied.
        /// </summary>
        public IQueryable<TEntity> GetQuery(ServicePredicateBuilder<TEntity> predicate)
        {
            var query = this.GetQuery(predicate.Criteria?.ToExpression() ?? (row => true), predicate.IncludedNavigationProperties);
            foreach (var include in predicate.IncludedNavigationPropertiesExpression ?? new List<Expression<Func<TEntity, object>>>())
                query = query.Include(include);
            return query;
        }
    }
}
