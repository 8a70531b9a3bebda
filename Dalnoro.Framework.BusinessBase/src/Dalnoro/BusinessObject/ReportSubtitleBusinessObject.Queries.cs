using System;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// The subtitle searches ReportSubtitleComponent reads, over the base's GetQuery.
    /// </summary>
    public partial class ReportSubtitleBusinessObject
    {
        /// <summary>
        /// Builder overload; the predicate goes through as given, with no include list.
        /// </summary>
        public IQueryable<ReportSubtitle> Search(ServicePredicateBuilder<ReportSubtitle> predicate)
        {
            return GetQuery(predicate);
        }

        /// <summary>
        /// Passes null as the include list, so related properties follow GetQuery's handling of
        /// null.
        /// </summary>
        public IQueryable<ReportSubtitle> Search(Expression<Func<ReportSubtitle, bool>> predicate)
        {
            return GetQuery(predicate, null);
        }
    }
}
