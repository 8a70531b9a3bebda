/*
 * Declares a paged search over NewWorkflowCardType and a batch Update that takes a list of
 * entities; no insert or delete is declared.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IWorkflowCardTypeRepository
    {
        List<NewWorkflowCardType> Search(PagingData<NewWorkflowCardTypeFilter, NewWorkflowCardTypeSortEnumeration> searchInfo);

        void Update(List<NewWorkflowCardType> entity);
    }
}
