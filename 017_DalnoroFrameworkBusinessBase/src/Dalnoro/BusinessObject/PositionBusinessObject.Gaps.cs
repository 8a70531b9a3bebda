using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// The position queries PositionComponent reads: the positions that match a condition, with the
    /// named navigation properties loaded. Unexecuted, so the caller's ToList or Count runs them.
    /// </summary>
    public partial class PositionBusinessObject
    {
        /// <summary>
        /// The positions that the builder's Criteria selects (all of them when it has none), with
        /// its included navigation properties; its sort and page are not applied, as the count of
        /// the same builder reads this query too.
        /// </summary>
        public IQueryable<Position> GetPositionsBySpecification(ServicePredicateBuilder<Position> predicate)
        {
            var query = GetPositionsBySpecification(predicate.Criteria?.ToExpression() ?? (row => true), predicate.IncludedNavigationProperties);
            foreach (var include in predicate.IncludedNavigationPropertiesExpression ?? new List<Expression<Func<Position, object>>>())
                query = query.Include(include);
            return query;
        }

        public IQueryable<Position> GetPositionsBySpecification(Expression<Func<Position, bool>> predicate, List<string> includingProperties)
        {
            var query = GetQuery();
            foreach (var include in includingProperties ?? new List<string>())
                query = query.Include(include);
            return query.Where(predicate);
        }
    }
}
