using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// The sample searches SampleComponent reads, over the base's GetQuery.
    /// </summary>
    public partial class SampleBusinessObject
    {
        /// <summary>
        /// Builder overload; no include list is passed, unlike SelectObject.
        /// </summary>
        public IQueryable<Sample> SearchSample(ServicePredicateBuilder<Sample> predicate)
        {
            return GetQuery(predicate);
        }

        /// <summary>
        /// The include list goes through unchanged, so each named property is loaded the way
        /// GetQuery loads includes.
        /// </summary>
        public IQueryable<Sample> SelectObject(Expression<Func<Sample, bool>> predicate, List<string> includingProperties)
        {
            return GetQuery(predicate, includingProperties);
        }
    }
}
