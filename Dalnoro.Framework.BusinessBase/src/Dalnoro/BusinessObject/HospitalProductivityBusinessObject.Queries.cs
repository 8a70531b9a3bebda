using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// The productivity searches HospitalProductivityComponent reads, over the base's GetQuery.
    /// </summary>
    public partial class HospitalProductivityBusinessObject
    {
        /// <summary>
        /// Returns a deferred query, so nothing runs against the database until the caller
        /// enumerates the result.
        /// </summary>
        public IQueryable<HospitalProductivity> Search(ServicePredicateBuilder<HospitalProductivity> predicate)
        {
            return GetQuery(predicate);
        }

        /// <summary>
        /// Also deferred; includingProperties is handed to GetQuery unchanged.
        /// </summary>
        public IQueryable<HospitalProductivity> Search(Expression<Func<HospitalProductivity, bool>> predicate, List<string> includingProperties)
        {
            return GetQuery(predicate, includingProperties);
        }
    }
}
