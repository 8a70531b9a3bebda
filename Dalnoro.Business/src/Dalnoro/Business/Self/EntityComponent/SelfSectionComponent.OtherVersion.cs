using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;

namespace Dalnoro.Business.Self.EntityComponent
{
    // Another version's member, moved unchanged: it reads a CacheRepository that stands nowhere
    // in this version (and nothing calls it). This piece stays out of the build.
    public partial class SelfSectionComponent
    {
        /// <summary>
        /// Filters the in-memory section cache rather than the database, so results reflect the
        /// cache contents.
        /// </summary>
        internal List<SectionCache> SearchSectionCache(Expression<System.Func<SectionCache, bool>> predicate)
        {
            return CacheRepository.Section.Where(predicate).ToList();
        }
    }
}
