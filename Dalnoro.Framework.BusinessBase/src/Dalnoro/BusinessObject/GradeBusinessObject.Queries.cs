using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// The grade searches GradeComponent reads, over the base's GetQuery.
    /// </summary>
    public partial class GradeBusinessObject
    {
        /// <summary>
        /// Returns the deferred query from GetQuery. Nothing runs until the caller enumerates it.
        /// </summary>
        public IQueryable<Grade> SearchValues(ServicePredicateBuilder<Grade> predicate)
        {
            return GetQuery(predicate);
        }

        /// <summary>
        /// Count() executes immediately over the same query, so it always applies the same
        /// predicate as SearchValues.
        /// </summary>
        public int SearchCountValues(ServicePredicateBuilder<Grade> predicate)
        {
            return GetQuery(predicate).Count();
        }

        public IQueryable<Grade> Get(Expression<Func<Grade, bool>> predicate, List<string> includingProperties)
        {
            return GetQuery(predicate, includingProperties);
        }
    }
}
