/*
 * Queries sections of the Self context through a predicate builder, returning either the matching
 * rows or their count at the normal command timeout.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Business.Shared.Cache;
using ServiceShared;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfSectionComponent : SelfBaseComponent
    {
        public SelfSectionComponent(SelfEntities database, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter)
            : base(database, dalnoroEntities, sharedParameter)
        {
        }

        public List<SelfSection> SearchInSection(ServicePredicateBuilder<SelfSection> predicate)
        {
            // A null predicate throws a NullReferenceException here when Criteria is read.
            return SelfDatabaseEntities.SelfSections.Where(predicate.Criteria.ToExpression()).ToList();
        }

        public int SearchInSectionCount(ServicePredicateBuilder<SelfSection> predicate)
        {
            // A null predicate stops at this precondition before any query is built.
            Check.Require(predicate != null);

            return SelfDatabaseEntities.SelfSections.Where(predicate.Criteria.ToExpression()).Count();
        }

        private bool _disposed = false;
        /// <summary>
        /// Uses the same pattern as the other components: its own flag, then base disposal on the
        /// first call only.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
                base.Dispose(disposing);
            }
        }
    }
}
