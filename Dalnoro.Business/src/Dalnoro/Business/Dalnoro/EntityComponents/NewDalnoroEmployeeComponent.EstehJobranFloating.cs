/*
 * Backs three employee grids (Esteh save flags, Jobran flags and floating information), each with
 * paged list, count and save operations. The list methods share one path: apply the employee-type
 * filter, page employee summaries, convert each to the grid's row type, load full employee DTOs
 * for the page's IDs in one call, then copy the grid's fields from DTO to row. Each count method
 * applies the same filters as its list so page totals match the rows shown. The Jobran and
 * floating-information list and count methods also restrict to Approved employees; the Esteh
 * methods do not. Bulk saves build one row per matching employee and overwrite only the named
 * fields.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {

        

        #region ESTEH_SAVE_MAIN (0)

        /// <summary>
        /// Lists one page of employees with their stored Esteh_Save_Main and Esteh_Save flags.
        /// </summary>
        public List<NewEmployeeEstehSave> GetListForEstehSaveMain(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            // Applied before both the paging query and the count, so list and count filter the
            // same set.
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);

            var kaEmployees = PagingListBusinessComponent<NewDalnoroEmployeeSummary, NewEmployeeFilter,
                                                          NewEmployeeSortEnumeration>(searchInfo, false);
            // Returning early on an empty page skips the DTO lookup with an empty ID list.
            if (!kaEmployees.Any())
            {
                return new List<NewEmployeeEstehSave>();
            }
            var returnedPrimitiveFields = ConvertSummaryList<NewEmployeeEstehSave>(kaEmployees);
            // The page's IDs drive a single batch load below instead of one lookup per row.
            var returnedEavEntiteisIds = returnedPrimitiveFields.Select(r => r.P_NewDalnoroEmployee_ID).ToList();

            var dalnoroEmployeeEntities = SearchEmployeeDtos(returnedEavEntiteisIds, false);
            foreach (var item in returnedPrimitiveFields)
            {
                // Matched by ID with a linear search per row; a row with no matching DTO keeps the
                // flag values it got from the summary conversion.
                var dalnoroEmployee = dalnoroEmployeeEntities.FirstOrDefault(r => r.ID == item.P_NewDalnoroEmployee_ID);
                if (dalnoroEmployee != null)
                {
                    item.Esteh_Save_Main = dalnoroEmployee.Esteh_Save_Main;
                    item.Esteh_Save = dalnoroEmployee.Esteh_Save;
                }
            }
            return returnedPrimitiveFields;
        }


        /// <summary>
        /// Uses the same filtering as GetListForEstehSaveMain so the total agrees with the listed
        /// pages.
        /// </summary>
        public int GetCountForEstehSaveMain(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            return PagingListBusinessComponent<NewDalnoroEmployeeSummary, NewEmployeeFilter>(searchInfo, false);
        }

        /// <summary>
        /// Writes the rows through SavePrimitiveFields, unlike the Jobran and floating-information
        /// saves, which go through their own sync methods.
        /// </summary>
        public bool SaveForEstehSaveMain(List<NewEmployeeEstehSave> itemsForSave)
        {
            return SavePrimitiveFields(itemsForSave);
        }
        /// <summary>
        /// Sets the given fields on every employee that matches the filter, then saves them all in
        /// one SavePrimitiveFields call.
        /// </summary>
        public bool BulkSaveForEstehSaveMain(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            // A null or empty update list returns false before any employees are loaded.
            if (fieldAndValueForUpdate.IsCollectionNullOrEmpty())
            {
                return false;
            }
            var itemsForSave = new List<NewEmployeeEstehSave>();

            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            foreach (var emp in SearchEmployeeDtos(searchInfo, false))
            {
                var tmp = new NewEmployeeEstehSave();
                // Each row starts from the employee's current values, so fields not named in the
                // update are saved with the values just loaded.
                tmp.ApplyItemForSaveValues(emp.GetItemForSaveValues());
                
                // For example, [("Esteh_Save", true), ("Other", 5)] sets Esteh_Save to true,
                // leaves Esteh_Save_Main as loaded and ignores "Other"; if a key appears twice,
                // the later pair wins.
                foreach (var item in fieldAndValueForUpdate)
                {
                    string key = item.Key;
                    switch (key)
                    {
                        case "Esteh_Save":
                            tmp.Esteh_Save = item.Value.ConvertTo<bool>();
                            break;
                        case "Esteh_Save_Main":
                            tmp.Esteh_Save_Main = item.Value.ConvertTo<bool>();
                            break;
                        // Keys other than the two flag names are ignored without error.
                        default:
                            break;
                    }
                }

                itemsForSave.Add(tmp);
            }
            return SavePrimitiveFields(itemsForSave);
        }
        #endregion

        #region AUTO_INCREASE_JOBRAN (1)
        /// <summary>
        /// Lists one page of Approved employees with their stored MJobran and RJobran flags.
        /// </summary>
        public List<NewEmployeeJobran> GetListForJobran(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {

            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);

            var filter = searchInfo.Filter;

            // Replaces whatever state filter the caller set with a single Approved state.
            var state = new List<short>();
            state.Add((short)ValidityState.Approved);
            filter.StateFilter = state;

            var kaEmployees = PagingListBusinessComponent<NewDalnoroEmployeeSummary, NewEmployeeFilter,
                                                      NewEmployeeSortEnumeration>(searchInfo, false);
            if (!kaEmployees.Any())
            {
                return new List<NewEmployeeJobran>();
            }
            var returnedPrimitiveFields = ConvertSummaryList<NewEmployeeJobran>(kaEmployees);
            var returnedEavEntiteisIds = returnedPrimitiveFields.Select(r => r.P_NewDalnoroEmployee_ID).ToList();

            var dalnoroEmployeeEntites = SearchEmployeeDtos(returnedEavEntiteisIds, false);
            foreach (var item in returnedPrimitiveFields)
            {
                var dalnoroEmployee = dalnoroEmployeeEntites.FirstOrDefault(r => r.ID == item.P_NewDalnoroEmployee_ID);
                if (dalnoroEmployee != null)
                {
                    // Only these two flags are taken from the DTO; the other row fields come from
                    // the summary.
                    item.MJobran = dalnoroEmployee.MJobran;
                    item.RJobran = dalnoroEmployee.RJobran;
                }
            }

            return returnedPrimitiveFields;
        }

        /// <summary>
        /// Applies the same Approved-only restriction as GetListForJobran so counts match the list.
        /// </summary>
        public int GetCountForJobran(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var filter = searchInfo.Filter;

            var state = new List<short>();
            state.Add((short)ValidityState.Approved);
            filter.StateFilter = state;
            return PagingListBusinessComponent<NewDalnoroEmployeeSummary, NewEmployeeFilter>(searchInfo, false);

        }

        public bool SaveForJobran(List<NewEmployeeJobran> itemsForSave)
        {
            // Saves through SyncJobranEmployees rather than SavePrimitiveFields.
            return SyncJobranEmployees(itemsForSave, false);
        }

        /// <summary>
        /// Sets MJobran and/or RJobran on every employee that matches the filter and saves them
        /// through SyncJobranEmployees; this method itself sets no state filter.
        /// </summary>
        public bool BulkSaveForJobran(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            // As in the Esteh bulk save, nothing is loaded or saved when the update list is null
            // or empty.
            if (fieldAndValueForUpdate.IsCollectionNullOrEmpty())
            {
                return false;
            }
            var itemsForSave = new List<NewEmployeeJobran>();

            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            foreach (var emp in SearchEmployeeDtos(searchInfo, false))
            {
                var tmp = new NewEmployeeJobran();
                tmp.ApplyItemForSaveValues(emp.GetItemForSaveValues());
                // Same override pattern as the Esteh bulk save: only the keys MJobran and RJobran
                // are applied, each converted to bool.
                foreach (var item in fieldAndValueForUpdate)
                {
                    string key = item.Key;
                    switch (key)
                    {
                        case "MJobran":
                            tmp.MJobran = item.Value.ConvertTo<bool>();
                            break;
                        case "RJobran":
                            tmp.RJobran = item.Value.ConvertTo<bool>();
                            break;
                        default:
                            break;
                    }
                }

                itemsForSave.Add(tmp);
            }
            return SyncJobranEmployees(itemsForSave, false);
        }
        #endregion


        #region FLOATING_INFORMATION (2)
        /// <summary>
        /// Lists one page of Approved employees with name details and a set of display flags taken
        /// from the full employee DTOs.
        /// </summary>
        public List<NewEmployeeFloatingInformation> GetListForFloatingInformation(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {

            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);

            var filter = searchInfo.Filter;

            var state = new List<short>();
            state.Add((short)ValidityState.Approved);
            // Overwrites the caller's state filter, as the Jobran list does.
            filter.StateFilter = state;

            var kaEmployees = PagingListBusinessComponent<NewDalnoroEmployeeSummary, NewEmployeeFilter,
                                                      NewEmployeeSortEnumeration>(searchInfo, false);
            if (!kaEmployees.Any())
            {
                return new List<NewEmployeeFloatingInformation>();
            }
            var returnedPrimitiveFields = ConvertSummaryList<NewEmployeeFloatingInformation>(kaEmployees);
            var returnedEavEntiteisIds = returnedPrimitiveFields.Select(r => r.P_NewDalnoroEmployee_ID).ToList();

            var dalnoroEmployeeEntites = SearchEmployeeDtos(returnedEavEntiteisIds, false);
            foreach (var item in returnedPrimitiveFields)
            {
                var dalnoroEmployee = dalnoroEmployeeEntites.FirstOrDefault(r => r.ID == item.P_NewDalnoroEmployee_ID);
                if (dalnoroEmployee != null)
                {
                    // Nine fields are copied from the DTO; when no DTO matches the ID, the row
                    // keeps its summary-converted values.
                    item.LastNameCall = dalnoroEmployee.LastNameCall;
                    item.FatherName = dalnoroEmployee.FatherName;
                    item.IsForeign = dalnoroEmployee.IsForeign;
                    item.IsHharmanShow = dalnoroEmployee.IsHharmanShow;
                    item.IsIndependenceShow = dalnoroEmployee.IsIndependenceShow; 
                    item.IsRefrayShow = dalnoroEmployee.IsRefrayShow;
                    item.IsVestshow = dalnoroEmployee.IsVestshow;
                    item.IsEstehTajhizatShow = dalnoroEmployee.IsEstehTajhizatShow;
                    item.IsIftMantaghesheShow = dalnoroEmployee.IsIftMantaghesheShow;
                }
            }

            return returnedPrimitiveFields;
        }

        /// <summary>
        /// Mirrors the filtering of GetListForFloatingInformation so paging totals match.
        /// </summary>
        public int GetCountForFloatingInformation(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var filter = searchInfo.Filter;

            var state = new List<short>();
            state.Add((short)ValidityState.Approved);
            filter.StateFilter = state;
            return PagingListBusinessComponent<NewDalnoroEmployeeSummary, NewEmployeeFilter>(searchInfo, false);

        }

        /// <summary>
        /// Saves through SyncFloatingInformationEmployees; this grid has no bulk-save method here.
        /// </summary>
        public bool SaveForFloatingInformation(List<NewEmployeeFloatingInformation> itemsForSave)
        {
            return SyncFloatingInformationEmployees(itemsForSave, false);
        }
        #endregion
    }
}
