/*
 * Provides list, count, single-save and bulk-save operations for employee records across several
 * edit screens: overs limits, Kar code, LCode, and the Mazad and Kasr fields. Reads pass the
 * paging request through a filter step, then call GetList or GetCount with no tracking. Bulk saves
 * load every matching row through GetBulkData, copy each into a screen DTO with AutoClone,
 * overwrite the requested fields, and pass the whole list with true to one of the Process methods.
 * The Peldavia and Mazad list reads also fill each page row from a second lookup of employee
 * records matched on KillNum, YearNum and MonthNum.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    #region usings
    using global::Dalnoro.Business.Shared.Components;
    using global::Dalnoro.Common;
    using global::Dalnoro.SharedConcepts.FilterDefinition;
    using global::Dalnoro.SharedConcepts.GeneralDefinitions;
    using System.Collections.Generic;
    using System.Linq;

    using Dto = global::Dalnoro.ServiceShared.Dto.Dalnoro;
    #endregion
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        #region BulkSaveForOversLimitation

        /// <summary>
        /// Applies the same field values to every employee that matches the filter, not just one
        /// page. Returns false without touching data when no updates are given, and otherwise
        /// returns the result of ProcessOversLimitations.
        /// </summary>
        public bool BulkSaveForOversLimitation(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            if (fieldAndValueForUpdate.IsCollectionNullOrEmpty())
                return false;

            var saveResult = new List<Dto.NewEmployeeOversLimitation>();
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            foreach (var dalnoroEmployee in GetBulkData(searchInfo))
            {
                var oversLimitation = new Dto.NewEmployeeOversLimitation();
                // Each row starts as a copy of the stored employee values, so any field not named
                // in the update keeps its current value.
                oversLimitation.AutoClone(dalnoroEmployee.ConvertToBase());
                var dto = oversLimitation;
                // Keys are compared exactly, and unknown keys are ignored. If a key appears twice,
                // the later value wins. For example, [("MinHolidOver", 2), ("MaxHolidOver", 10)]
                // sets those two fields to 2 and 10 on every matched row.
                foreach (var fieldValue in fieldAndValueForUpdate)
                {
                    if (fieldValue.Key == "Prev_BNOver")
                    {
                        dto.Prev_BNOver = fieldValue.Value.ConvertToInt();
                    }
                    else if (fieldValue.Key == "After_BNOver")
                    {
                        dto.After_BNOver = fieldValue.Value.ConvertToInt();
                    }
                    else if (fieldValue.Key == "Bain_BNOver")
                    {
                        dto.Bain_BNOver = fieldValue.Value.ConvertToInt();
                    }
                    else if (fieldValue.Key == "Holiday_BNOver")
                    {
                        dto.Holiday_BNOver = fieldValue.Value.ConvertToInt();
                    }
                    else if (fieldValue.Key == "MinHolidOver")
                    {
                        dto.MinHolidOver = fieldValue.Value.ConvertToInt();
                    }
                    else if (fieldValue.Key == "MaxHolidOver")
                    {
                        dto.MaxHolidOver = fieldValue.Value.ConvertToInt();
                    }
                }
                saveResult.Add(dto);
            }

            // The whole batch is sent in a single call once every row has been built.
            return ProcessOversLimitations(saveResult, true);
        }

        #endregion

        #region Fix Kar

        /// <summary>
        /// Uses the same filter step as GetCountForFixKar, so a pager's total agrees with the rows
        /// it shows.
        /// </summary>
        public List<Dto.NewDalnoroEmployeeSummary> GetListForFixKar(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            return GetList(searchInfo, withNoTracking: true);
        }

        public int GetCountForFixKar(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            return GetCount(searchInfo, withNoTracking: true);
        }

        public bool SaveForFixKar(List<Dto.NewDalnoroEmployeeSummary> itemsForSave)
        {
            return ProcessEmployeeSummaries(itemsForSave, true);
        }

        /// <summary>
        /// Returns false unless there is a "KarCode" entry. Other keys are ignored, and when
        /// several KarCode entries exist, First takes the earliest one.
        /// </summary>
        public bool BulkSaveForFixKar(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            if (fieldAndValueForUpdate.IsCollectionNullOrEmpty()
                || fieldAndValueForUpdate.All(x => x.Key != "KarCode"))
                return false;

            var karCodeFromRequest = fieldAndValueForUpdate.First(x => x.Key == "KarCode").Value.ConvertToShort();

            var saveResult = new List<Dto.NewDalnoroEmployeeSummary>();
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            foreach (var dalnoroEmployee in GetBulkData(searchInfo))
            {
                // Alias for saveResult, so items added through it go into the list that is saved
                // at the end.
                var convertDalnoroEmployee = saveResult;

                // The item is created as NewEmployeeOversLimitation yet added to a list of
                // NewDalnoroEmployeeSummary, so that type derives from the summary type.
                var newDalnoroEmployeeSummary = new Dto.NewEmployeeOversLimitation();
                newDalnoroEmployeeSummary.AutoClone(dalnoroEmployee.ConvertToBase());
                newDalnoroEmployeeSummary.KarCode = karCodeFromRequest;

                convertDalnoroEmployee.Add(newDalnoroEmployeeSummary);
            }

            return ProcessEmployeeSummaries(saveResult, true);
        }

        #endregion

        #region LCode Kosur Bime

        /// <summary>
        /// Builds one page of rows, then fills each row's LCode from a second lookup keyed by the
        /// rows' KillNum values. An empty page returns early and skips the lookup.
        /// </summary>
        public List<Dto.NewEmployeePeldavia> GetListForPeldavia(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var listForDetect = GetList(searchInfo, withNoTracking: true);
            if (!listForDetect.Any())
                return new List<Dto.NewEmployeePeldavia>();

            var result = ConvertSummaryList<Dto.NewEmployeePeldavia>(listForDetect);
            var killNumbers = result.Select(x => x.KillNum).ToList();
            // One lookup call covers every KillNum on the page, rather than one query per row.
            var killNumberNewCollection = SearchEmployeeDtos(killNumbers, true);
            foreach (var detectItem in result)
            {
                // A match requires KillNum, YearNum and MonthNum to agree, which keeps one
                // employee's rows for different periods apart. FirstOrDefault takes the first such
                // record.
                var dalnoroEmployee =
                    killNumberNewCollection.FirstOrDefault(
                        x =>
                        x.KillNum == detectItem.KillNum && x.YearNum == detectItem.YearNum
                        && x.MonthNum == detectItem.MonthNum);

                // Rows with no matching record keep whatever LCode ConvertSummaryList gave them.
                if (dalnoroEmployee != null)
                    detectItem.LCode = dalnoroEmployee.LCode;
            }

            return result;
        }

        public int GetCountForPeldavia(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            return GetCount(searchInfo, withNoTracking: true);
        }

        /// <summary>
        /// Saves only the rows passed in, unlike BulkSaveForPeldavia, which rebuilds rows from the
        /// whole filtered set.
        /// </summary>
        public bool SaveForPeldavia(List<Dto.NewEmployeePeldavia> itemsForSave)
        {
            return ProcessEmployeeNbats(itemsForSave, true);
        }

        /// <summary>
        /// Same pattern as BulkSaveForFixKar, but it needs an "LCode" entry and writes it into
        /// every matched row before calling ProcessEmployeeNbats.
        /// </summary>
        public bool BulkSaveForPeldavia(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            if (fieldAndValueForUpdate.IsCollectionNullOrEmpty()
                || fieldAndValueForUpdate.All(x => x.Key != "LCode"))
                return false;

            var lCodeFromRequest = fieldAndValueForUpdate.First(x => x.Key == "LCode").Value.ConvertToShort();

            var saveResult = new List<Dto.NewEmployeePeldavia>();
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            foreach (var dalnoroEmployee in GetBulkData(searchInfo))
            {
                var resultForSave = saveResult;
                var peldavia = new Dto.NewEmployeePeldavia();
                peldavia.AutoClone(dalnoroEmployee.ConvertToBase());
                peldavia.LCode = lCodeFromRequest;

                resultForSave.Add(peldavia);
            }

            return ProcessEmployeeNbats(saveResult, true);
        }

        #endregion

        #region Mazad And Kasr Esth

        /// <summary>
        /// Works like GetListForPeldavia, but it starts with ApplyEmployeeSearchPaging and copies
        /// eight fields from each matched record instead of one.
        /// </summary>
        public List<Dto.NewEmployeeMazadAndKasrEsth> GetListForMazadAndKasrEsth(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            ApplyEmployeeSearchPaging(searchInfo);
            var listForDetect = GetList(searchInfo, withNoTracking: true);
            if (!listForDetect.Any())
                return new List<Dto.NewEmployeeMazadAndKasrEsth>();

            var result = ConvertSummaryList<Dto.NewEmployeeMazadAndKasrEsth>(listForDetect);
            var killNumbers = result.Select(x => x.KillNum).ToList();
            var killNumberNewCollection = SearchEmployeeDtos(killNumbers, true);
            foreach (var detectItem in result)
            {
                var dalnoroEmployee =
                    killNumberNewCollection.FirstOrDefault(
                        x =>
                        x.KillNum == detectItem.KillNum && x.YearNum == detectItem.YearNum
                        && x.MonthNum == detectItem.MonthNum);

                // The fields are copied only when a record for the same KillNum, year and month is
                // found. Unmatched rows keep the values from ConvertSummaryList.
                if (dalnoroEmployee != null)
                {
                    detectItem.MazadMonthly = dalnoroEmployee.MazadMonthly;
                    detectItem.LHGptMonthly = dalnoroEmployee.LHGptMonthly;
                    detectItem.KasrEstCode = dalnoroEmployee.KasrEstCode;
                    detectItem.Mlh_LayehCode = dalnoroEmployee.Mlh_LayehCode;
                    detectItem.LEstPFArzCode = dalnoroEmployee.LEstPFArzCode;
                    detectItem.Pay360Nerkh = dalnoroEmployee.Pay360Nerkh;
                    detectItem.AzaySalaf = dalnoroEmployee.AzaySalaf;
                    detectItem.SalafCode = dalnoroEmployee.SalafCode;
                }
            }

            return result;
        }

        #endregion
    }
}
