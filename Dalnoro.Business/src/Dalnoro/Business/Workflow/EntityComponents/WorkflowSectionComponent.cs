/*
 * Gives workflow code filtered lookups of cached sections by handing each filter to a
 * SectionComponent built on this component's database context and shared parameters. Each call
 * creates its own SectionComponent and disposes it before returning.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public class WorkflowSectionComponent : BaseComponent
    {
        public WorkflowSectionComponent(DalnoroEntities database, SharedParameters sharedParameter) : base(database, sharedParameter)
        {
        }

        internal List<SectionCache> GetSections(Expression<Func<SectionCache, bool>> filter)
        {
            // The helper is disposed as the using block exits, but the result is already a List,
            // so callers keep the data.
            using (var comp = new global::Dalnoro.Business.Dalnoro.EntityComponents.SectionComponent(this.Database, this.SharedParameter))
            {
                return comp.FindCachedSectionsWhere(filter);
            }
        }

        /// <summary>
        /// Same pattern as GetSections, but it calls FindCurrentUserCachedSectionsWhere instead.
        /// </summary>
        internal List<SectionCache> GetSectionsList(Expression<Func<SectionCache, bool>> filter)
        {
            using (var comp = new global::Dalnoro.Business.Dalnoro.EntityComponents.SectionComponent(this.Database, this.SharedParameter))
            {
                return comp.FindCurrentUserCachedSectionsWhere(filter);
            }
        }

        private bool disposedValue = false;

        /// <summary>
        /// The disposedValue flag makes repeated Dispose calls do nothing, so base disposal runs at
        /// most once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;

                base.Dispose(disposing);
            }
        }
    }
}
