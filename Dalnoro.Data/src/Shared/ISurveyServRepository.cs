using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Common;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations SurveyServRepository offers to its callers.
    /// </summary>
    public interface ISurveyServRepository
    {
        List<Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServ> Search(Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<SurveyServFilter, SurveyServSortEnumeration> searchInfo);

        /// <summary>
        /// Takes a list of ids rather than PagingData.
        /// </summary>
        List<Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServStatistics> GetStatistics(List<int> ids);

        /// <summary>
        /// Takes the same PagingData type as Search.
        /// </summary>
        int GetCount(Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<SurveyServFilter, SurveyServSortEnumeration> searchInfo);

        void Insert(Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServ entity);

        void Update(Dalnoro.ServiceShared.Dto.Dalnoro.SurveyServ entity);

        void Delete(Int32 id);
    }
}
