using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// The position queries PositionComponent reads, over the base's GetQuery: the positions that
    /// match a condition, with the named navigation properties loaded. Unexecuted, so the caller's
    /// ToList or Count runs them; the builder's sort and page are not applied, as the count of the
    /// same builder reads this query too.
    /// </summary>
    public partial class PositionBusinessObject
    {
        public IQueryable<Position> GetPositionsBySpecification(ServicePredicateBuilder<Position> predicate)
        {
            return GetQuery(predicate);
        }

        public IQueryable<Position> GetPositionsBySpecification(Expression<Func<Position, bool>> predicate, List<string> includingProperties)
        {
            return GetQuery(predicate, includingProperties);
        }
    }
}
