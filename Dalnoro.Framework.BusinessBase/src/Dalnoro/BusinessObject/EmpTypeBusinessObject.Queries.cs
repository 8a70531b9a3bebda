using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// The employment-type searches EmpTypeComponent reads, over the base's GetQuery.
    /// </summary>
    public partial class EmpTypeBusinessObject
    {
        /// <summary>
        /// The types the builder selects, and only its page (PageNumber from 1) when it has one.
        /// </summary>
        public IQueryable<EmpType> GetAllEmpTypeEntitiesLazy(ServicePredicateBuilder<EmpType> predicate)
        {
            var query = GetQuery(predicate);
            var page = predicate.PaginationData;
            if (page == null || page.ItemsPerPage <= 0)
                return query;
            return query.OrderBy(row => row.EmpType_No).Skip(Math.Max(page.PageNumber - 1, 0) * page.ItemsPerPage).Take(page.ItemsPerPage);
        }

        public IQueryable<EmpType> GetAllEmpTypeEntities(Expression<Func<EmpType, bool>> predicate, List<string> includingProperties)
        {
            return GetQuery(predicate, includingProperties);
        }
    }
}
