using System.Collections.Generic;
using MD.PersianDateTime;
using System.Data.SqlClient;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations GradeRepository offers to its callers.
    /// </summary>
    public interface IGradeRepository
    {
        List<NewGrade> Search(PagingData<GradeFilter, GradeSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same PagingData type as Search.
        /// </summary>
        int GetCount(PagingData<GradeFilter, GradeSortEnumeration> searchInfo);

        void Insert(NewGrade entity);

        void Update(NewGrade entity);

        /// <summary>
        /// Deletes by grade number, not by entity.
        /// </summary>
        void Delete(int gradeNumber);
    }
}
