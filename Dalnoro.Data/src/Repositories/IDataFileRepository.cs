/*
 * Defines data-file storage that addresses rows two ways: by numeric id (UpdateWithId,
 * DeleteWithId, SearchDataFileExtendedWithKey) or by key fields carried in the records
 * (SearchWithKey, UpdateWithKey, DeleteWithKey). The Get...Command methods return command text
 * instead of executing.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IDataFileRepository
    {
        List<NewDataFile> Search(PagingData<DataFileFilter, DataFileSortEnumeration> searchInfo);
        List<NewDataFile> SearchWithKey(List<NewDataFile> entities);
        List<NewDataFileExtendedInfo> SearchDataFileExtendedWithKey(List<long> ids);
        int GetCount(PagingData<DataFileFilter, DataFileSortEnumeration> searchInfo);
        void Insert(List<NewDataFile> entities);
        void InsertAndSetId(List<NewDataFile> entities);
        void InsertDataFileU(List<NewDataFile> entities, bool isInvalid);
        /// <summary>
        /// Builds update text for one employee at a date and time. prevDay is nullable, so true,
        /// false or null can be passed.
        /// </summary>
        string GetUpdateCommandForPrevDay(bool? prevDay, long employeeNumber, int datePersianInt, int time);
        void UpdateWithId(List<NewDataFile> entities);
        void UpdateWithKey(List<NewDataFile> entities);
        void DeleteWithId(List<long> ids);
        void DeleteWithKey(List<NewDataFile> entities);
        NewDataFileInsertFromUnknownResult DataFileInsertFromUnknown(List<long> employeeNumbers);
        List<NewDataFile> SearchWithEmployeeNumberAndDate(List<NewDataFileSelectionDataForEmployeeAndDate> entities);
        string GetInsertCommand(List<NewDataFile> entities);
        string GetUpdateCommandWithId(List<NewDataFile> entities);
        string GetDeleteCommandWithId(List<long> ids);
    }
}
