/*
 * Holds two integer access group ids as a plain parameter object. Any id left unset stays zero.
 */
using Dalnoro.Common.Predicate;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsAccountUserAccessGroupMerge
    {
        public int SourceAccessGroupId { get; set; }
        public int DestinationAccessGroupId { get; set; }
    }
}
