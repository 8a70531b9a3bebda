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
    /// The employment-type queries EmpTypeComponent reads. Unexecuted, so the caller's ToList or
    /// Count runs them.
    /// </summary>
    public partial class EmpTypeBusinessObject
    {
        /// <summary>
        /// The types that the builder's Criteria selects (all of them when it has none), with its
        /// included navigation properties, and only its page (PageNumber from 1) when it has one.
        /// </summary>
        public IQueryable<EmpType> GetAllEmpTypeEntitiesLazy(ServicePredicateBuilder<EmpType> predicate)
        {
            var query = GetAllEmpTypeEntities(predicate.Criteria?.ToExpression() ?? (row => true), predicate.IncludedNavigationProperties);
            foreach (var include in predicate.IncludedNavigationPropertiesExpression ?? new List<Expression<Func<EmpType, object>>>())
                query = query.Include(include);

            var page = predicate.PaginationData;
            if (page == null || page.ItemsPerPage <= 0)
                return query;
            return query.OrderBy(row => row.EmpType_No).Skip(Math.Max(page.PageNumber - 1, 0) * page.ItemsPerPage).Take(page.ItemsPerPage);
        }

        public IQueryable<EmpType> GetAllEmpTypeEntities(Expression<Func<EmpType, bool>> predicate, List<string> includingProperties)
        {
            var query = GetQuery();
            foreach (var include in includingProperties ?? new List<string>())
                query = query.Include(include);
            return query.Where(predicate);
        }
    }
}
