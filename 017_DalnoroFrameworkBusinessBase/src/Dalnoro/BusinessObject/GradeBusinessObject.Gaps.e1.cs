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
    /// The grade queries GradeComponent reads. Unexecuted, so the caller's ToList or Count runs them.
    /// </summary>
    public partial class GradeBusinessObject
    {
        /// <summary>
        /// The grades that the builder's Criteria selects (all of them when it has none), with its
        /// included navigation properties.
        /// </summary>
        public IQueryable<Grade> SearchValues(ServicePredicateBuilder<Grade> predicate)
        {
            var query = Get(predicate.Criteria?.ToExpression() ?? (row => true), predicate.IncludedNavigationProperties);
            foreach (var include in predicate.IncludedNavigationPropertiesExpression ?? new List<Expression<Func<Grade, object>>>())
                query = query.Include(include);
            return query;
        }

        public int SearchCountValues(ServicePredicateBuilder<Grade> predicate)
        {
            return Get(predicate.Criteria?.ToExpression() ?? (row => true), null).Count();
        }

        public IQueryable<Grade> Get(Expression<Func<Grade, bool>> predicate, List<string> includingProperties)
        {
            var query = GetQuery();
            foreach (var include in includingProperties ?? new List<string>())
                query = query.Include(include);
            return query.Where(predicate);
        }
    }
}
