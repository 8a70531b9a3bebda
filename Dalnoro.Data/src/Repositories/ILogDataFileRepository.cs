/*
 * Defines log data-file storage: paged search and count, a check by employee, date and time before
 * insert, and list insert run directly or returned as text.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface ILogDataFileRepository
    {
        List<NewLogDataFile> Search(PagingData<LogDataFileFilter, LogDataFileSortEnumeration> searchInfo);
        int GetCount(PagingData<LogDataFileFilter, LogDataFileSortEnumeration> searchInfo);
        bool CheckForInsert(long employeeNumber, int datePersian, int time); 
        void Insert(List<NewLogDataFile> entities);
        string GetInsertCommand(List<NewLogDataFile> entities); 
    }
}
