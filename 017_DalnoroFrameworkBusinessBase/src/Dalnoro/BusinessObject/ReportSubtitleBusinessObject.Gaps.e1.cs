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
    /// The subtitle queries ReportSubtitleComponent reads. Unexecuted, so the caller's ToList or
    /// Count runs them.
    /// </summary>
    public partial class ReportSubtitleBusinessObject
    {
        /// <summary>
        /// The subtitles that the builder's Criteria selects (all of them when it has none), with its
        /// included navigation properties.
        /// </summary>
        public IQueryable<ReportSubtitle> Search(ServicePredicateBuilder<ReportSubtitle> predicate)
        {
            var query = Search(predicate.Criteria?.ToExpression() ?? (row => true));
            foreach (var include in predicate.IncludedNavigationProperties ?? new List<string>())
                query = query.Include(include);
            foreach (var include in predicate.IncludedNavigationPropertiesExpression ?? new List<Expression<Func<ReportSubtitle, object>>>())
                query = query.Include(include);
            return query;
        }

        public IQueryable<ReportSubtitle> Search(Expression<Func<ReportSubtitle, bool>> predicate)
        {
            return GetQuery().Where(predicate);
        }
    }
}
