using Dalnoro.ServiceShared.Dto.Shared;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations ReportSubtitleRepository offers to its callers.
    /// </summary>
    public interface IReportSubtitleRepository
    {
        List<NewReportSubtitle> Search(PagingData<ReportSubtitleFilter, ReportSubtitleSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same PagingData type as Search.
        /// </summary>
        int GetCount(PagingData<ReportSubtitleFilter, ReportSubtitleSortEnumeration> searchInfo);

        void Insert(NewReportSubtitle entity);

        void Update(NewReportSubtitle entity);

        /// <summary>
        /// Deletes by reportSubtitleCode, not by entity.
        /// </summary>
        void Delete(int reportSubtitleCode);
    }
}
