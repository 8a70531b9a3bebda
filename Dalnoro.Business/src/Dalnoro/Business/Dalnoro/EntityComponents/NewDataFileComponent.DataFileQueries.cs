/*
 * Serves data-file lookups and actions for the component, mostly by building paging filters and
 * handing them to the data file repository. GetLastDataFileForGate finds the devices of the given
 * gates and stops early if there are no devices or no allowed employees. It then builds a filter
 * sorted by newest job year and then newest file date, and gets the matching file ids through
 * GetDataFilesByPaging with employee filters applied. Finally it loads summary rows for those ids
 * and puts them back in the sorted order. The other methods wrap single repository calls: lookup
 * by id list or by employee-and-date selection, insert from an id list, and a text report built
 * from calculation results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDataFileComponent : NewBaseComponent
    {
        #region GetAllDataFiles
        /// <summary>
        /// Gets the last n data files of the devices of the given gates
        /// </summary>
        public List<NewDataFileExtendedInfo> GetLastDataFileForGate(int n, List<int> gatesIds)
        {
            // A null or empty gate list returns an empty result before any device or employee
            // query runs.
            if (gatesIds.IsCollectionNullOrEmpty())
                return new List<NewDataFileExtendedInfo>();
           
            var employeeCompo = GetComponent<NewDalnoroEmployeeComponent>();
            var deviceComponent = GetComponent<NewDeviceComponent>();

            #region create and fill the device search params
            // Both device flags are set before the gate filter is attached, so the device search
            // applies them together with the gate restriction.
            var deviceSearchParams = new DeviceSearchParams();
            deviceSearchParams.CanCalcDevices = true;
            deviceSearchParams.CanSignupDevices = true;
            #endregion

            #region Fill device filter and paging data 
            var devicePagingData = new PagingData<DeviceFilter, DeviceSortEnumeration>();
            var deviceFilter = new DeviceFilter();
            deviceFilter.AllGatesIds = gatesIds;
            devicePagingData.Filter = deviceFilter;
            deviceSearchParams.PagingData = devicePagingData;
            #endregion

            // Only device ids are kept, and they become the device filter for the file query
            // further down.
            var devicesIdList = deviceComponent.GetAllDevices(deviceSearchParams).Select(x => x.DeviceId).ToList();

            if(devicesIdList.IsCollectionNullOrEmpty())
                return new List<NewDataFileExtendedInfo>();

            // The always-true predicate asks for every employee the current context allows. If
            // that yields no ids, the method returns an empty list instead of querying files.
            var employees = employeeCompo.GetAllowedEmployees(row => true);
            if(employees.Select(x => x.EmployeeId).ToList().IsCollectionNullOrEmpty())
                return new List<NewDataFileExtendedInfo>();
            
            #region select n last days files
           
            #region fill "paging data"
            var pagingData = new PagingData<DataFileFilter, DataFileSortEnumeration>();
            pagingData.Filter = new DataFileFilter();
            pagingData.SortItems = new List<SortInfo<DataFileSortEnumeration>>();
            #endregion

            // When n is 0, the query covers the current Persian year only and has no page limit,
            // so every file of that year on these devices is returned. For any other n, only the
            // upper year bound is set and page 0 of size n is taken, which gives the n newest
            // files after sorting.
            if (n == 0)
            {
                pagingData.Filter.FromJobYearDate = PersianDateTime.Now.Year;
                pagingData.Filter.ToJobYearDate = PersianDateTime.Now.Year;
                pagingData.Filter.DevicesIdList = devicesIdList;
            }
            else
            {
                pagingData.Filter.ToJobYearDate = PersianDateTime.Now.Year;
                pagingData.Filter.DevicesIdList = devicesIdList;

                // The page size is capped, so n = 5000 becomes a page of 3650 entries, while n =
                // 10 stays 10.
                if (n > 3650) n = 3650;
                var pageInfo = new CurrentPageInfo();
                pageInfo.PageIndex = 0;
                pageInfo.PageSize = n;
                pagingData.PageInfo = pageInfo;
            }

            // The descending job year comes first and the descending file date second, which puts
            // the most recent files on page 0, the only page requested.
            var dataFilesSorting = pagingData.SortItems;
            var dataFilesSortFirstLevel = new SortInfo<DataFileSortEnumeration>();
            dataFilesSortFirstLevel.SortEnumeration = DataFileSortEnumeration.JobYearCode;
            dataFilesSortFirstLevel.SortType = SortTypeEnum.Descending;
            dataFilesSorting.Add(dataFilesSortFirstLevel);
            var dataFilesSortSecondLevel = new SortInfo<DataFileSortEnumeration>();
            dataFilesSortSecondLevel.SortEnumeration = DataFileSortEnumeration.FileDate;
            dataFilesSortSecondLevel.SortType = SortTypeEnum.Descending;
            dataFilesSorting.Add(dataFilesSortSecondLevel);
            // Only files of the employees the current user may see are returned.
            var nDaysFiles = GetDataFilesByPaging(PopulatePagingEmployeeFilters(pagingData, false)).Select(x => x.DataFileId).ToList();
            #endregion

            // Summary rows are fetched by the collected ids.
            var dataFileExtendedInfos = dataFileRepository.GetNewDataFileSummaryInfo(nDaysFiles);

            // Joining from the sorted id list puts the summary rows back into the newest-first
            // order of nDaysFiles. An id with no summary row is dropped from the result.
            var dataFileExtendedInfosNew = (from ids in nDaysFiles join dfi in dataFileExtendedInfos on
                                            ids equals dfi.DataFileId select dfi).ToList();
            return dataFileExtendedInfosNew;
        }
        #endregion

        #region GetDataFilesByPaging
        /// <summary>
        /// Get files according to paging data
        /// </summary>
        internal List<NewDataFile> GetDataFilesByPaging(PagingData<DataFileFilter, DataFileSortEnumeration> pagingData)
        {
            // Passes the paging data straight to the repository and adds no employee filters of
            // its own. Callers that need them call PopulatePagingEmployeeFilters first, as
            // GetLastDataFileForGate does.
            var dataFiles = dataFileRepository.GetDataFiles(pagingData);
            return dataFiles;
        }
        #endregion
        
        #region GetDataFilesByIds
        /// <summary>
        /// Get files according to file ids
        /// </summary>
        internal List<NewDataFile> GetDataFilesByIds(List<long> dataFileIdList)
        {

            // An empty or null id list returns an empty list rather than running a query with no
            // id filter.
            if (dataFileIdList.IsCollectionNullOrEmpty())
                return new List<NewDataFile>();

            PagingData<DataFileFilter, DataFileSortEnumeration> pagingData = new PagingData<DataFileFilter, DataFileSortEnumeration>();
            DataFileFilter filter = new DataFileFilter();
            filter.DataFileIdList = dataFileIdList;
            pagingData.Filter = filter;

            // Unlike GetLastDataFileForGate, which passes false, this lookup passes true to
            // PopulatePagingEmployeeFilters.
            return dataFileRepository.GetDataFiles(PopulatePagingEmployeeFilters(pagingData, true));
           
        }

        #endregion

        #region GetDataFilesBySelection
        /// <summary>
        /// Gets the data files matching the given employee and date selections
        /// </summary>
        internal List<NewDataFile> GetDataFilesBySelection(List<NewDataFileSelectionDataForEmployeeAndDate> dataFileSelectionDataForEmployeeAndDates)
        {
            // Hands the selection list directly to the repository, with no empty check and no
            // employee filter.
            return dataFileRepository.GetSpecificDataFilesForEmployeesOfYear(dataFileSelectionDataForEmployeeAndDates);
        }

        #endregion

        #region InsertUnknownDataFiles

        internal NewDataFileInsertFromUnknownResult InsertUnknownDataFiles(List<long> idList)
        {
            // An empty or null id list never reaches the repository and is reported as Failed,
            // with the ListIsNull message and DataFileId -1.
            if(idList.IsCollectionNullOrEmpty())
            {
                var dataFileInsertFromUnknownResult = new NewDataFileInsertFromUnknownResult();
                dataFileInsertFromUnknownResult.ActionResult = (int)ActionResult.Failed;
                dataFileInsertFromUnknownResult.Message = (int)DataFileDialogsResources.ListIsNull;
                dataFileInsertFromUnknownResult.DataFileId = -1;
                return dataFileInsertFromUnknownResult;
            }

            // For a non-empty list, the repository result is returned unchanged.
            var dataFileInsertFromUnknownResultReal = dataFileRepository.InsertFromUnknown(idList);
            return dataFileInsertFromUnknownResultReal;
        }

        #endregion

        #region BuildDataFileReport

        internal string BuildDataFileReport(List<NewCalculationEmployeeWorkData> incompleteCalcResult)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in incompleteCalcResult)
            {

                // The final entry of StateLevels is treated as the highest level. StateLevels must
                // not be empty, since Last throws on an empty sequence.
                int maxStateLevel = item.StateLevels.Last();
                var stateLevel = item.GetStateLevelData(maxStateLevel);
                // Levels with a zero count add nothing to the report.
                if (stateLevel.Count > 0)
                {
                    // Only entries with a positive FileId are copied, so 0 or negative ids are
                    // skipped.
                    foreach (var data in stateLevel.DataFiles.Where(d => d.FileId > 0).ToList())
                    {
                        // Each string from the repository is appended with no separator, in item
                        // order and then file order.
                        sb.Append(dataFileRepository.CopyToEmployeeCalculationDataSharedDto(data.FileId, item.EmployeeId, data.StateLevel, data.StateId));
                    }
                }

            }

            // An empty input list gives an empty string.
            return sb.ToString();
        }

        #endregion
    }
}
