/*
 * Builds one flat record for each employee, title and month in a date range, filling it from the
 * stored yearly row for that employee, year and title, or from the title's default data when no
 * such row exists. Titles are loaded first through the title component's filtered, access-checked
 * lookup, and only the titles it returns are used. Stored yearly rows are fetched in a single
 * query and indexed by a composite string key, so each month needs one dictionary lookup. For
 * formatted titles, Data goes through ToFormattedData while RawData keeps the unformatted value.
 */
#region Using Directives

using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;

using Dalnoro.SharedConcepts.FilterDefinition;

#endregion
 
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {

        /// <summary>
        /// Requested title ids that the access-checked lookup does not return are dropped without
        /// an error. The result holds employees × titles × months records. For example, 2
        /// employees, 1 title and a range from month 11 of 1402 to month 2 of 1403 give 2 × 1 × 4 =
        /// 8 records.
        /// </summary>
        internal List<NewEmpYearSpecStandardFormat> BuildYearSpecStandardFormats(
            List<long> empIds, List<int> monthSpecTitleIds, PersianDateTime dateFrom, PersianDateTime dateEnd)
        {
            // Declared outside the loops because TryGetValue writes it on every month. A miss sets
            // it to null, and that null chooses the default-data branch.
            NewEmpYearSpec existingEmpYearSpec;
            var monthSpecTitleComponent = new NewMonthSpecTitleComponent(DbContext, CurrentUser, Logger);
            var titlePagingData = new PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration>
            {
                Filter = new MonthSpecTitleFilter { Ids = monthSpecTitleIds }
            };
            // The returned titles are the source for both the id list and the per-title
            // IsFormatted and DefaultData values used below.
            var monthSpecTitles = monthSpecTitleComponent.GetWithFilterThenCheckAccess(titlePagingData);
            var standardTitleIds = monthSpecTitles.Select(mst => mst.Id).ToList();

            var retVal = new List<NewEmpYearSpecStandardFormat>();

            // The filter uses whole years only, so it returns every stored row for the years
            // touched by the range, even when only some of their months are wanted.
            var standardFormats =
                    QueryEmpYearSpecs(new PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration>
                    {
                        Filter = new EmpYearSpecFilter
                        {
                            YearlySpecTitleIds = standardTitleIds,
                            EmployeeIds = empIds,
                            YearFrom = dateFrom.Year,
                            YearEnd = dateEnd.Year
                        }
                    });

            // Keys use EmployeeId, Date and YearlySpecTitleId, while the lookup below puts
            // date.Year in the second slot. The stored Date field therefore has to hold the year
            // for matches to occur. Dictionary.Add throws if two stored rows produce the same key.
            var dictionary = new Dictionary<string, NewEmpYearSpec>();

            foreach (var empYearSpec in standardFormats)
                dictionary.Add(string.Format(CompositeKeyFormat, empYearSpec.EmployeeId, empYearSpec.Date, empYearSpec.YearlySpecTitleId), empYearSpec);

            // The rows stay reachable through the dictionary, which is now the only structure the
            // loops read.
            standardFormats.Clear();

            foreach (var empId in empIds)
            {
                foreach (var monthSpecTitleId in standardTitleIds)
                {
                    // This always finds a match, because monthSpecTitleId comes from the ids of
                    // these same titles.
                    var monthSpecTitle = monthSpecTitles.First(i => i.Id == monthSpecTitleId);
                    var date = dateFrom;

                    // The condition compares year and month only and ignores the day. A range from
                    // 1402/11 to 1403/02 visits 1402/11, 1402/12, 1403/01 and 1403/02. If dateFrom
                    // falls after dateEnd, the loop does not run and this title adds no records.
                    while (date.Year < dateEnd.Year || (date.Year == dateEnd.Year && date.Month <= dateEnd.Month))
                    {
                        // The key uses the year, so every month of one year reads the same stored
                        // row and takes a different month column from it.
                        var hasExisitngRecord = dictionary.TryGetValue(string.Format(CompositeKeyFormat, empId, date.Year, monthSpecTitleId), out existingEmpYearSpec);
                        if (existingEmpYearSpec == null)
                        {
                            var temp = new NewEmpYearSpecStandardFormat();
                            temp.EmployeeId = empId;
                            temp.Date = date.Month;
                            temp.Year = date.Year;
                            temp.YearlySpecTitleId = monthSpecTitle.Id;
                            temp.IsFormatted = monthSpecTitle.IsFormatted;
                            // With no stored row, every month of that year gets the same default
                            // value.
                            temp.Data = monthSpecTitle.IsFormatted ? monthSpecTitle.DefaultData.ToFormattedData() : monthSpecTitle.DefaultData;
                            temp.RawData = monthSpecTitle.DefaultData;
                            retVal.Add(temp);
                        }
                        else
                        {
                            var temp = new NewEmpYearSpecStandardFormat();
                            temp.EmployeeId = empId;
                            temp.Date = date.Month;
                            temp.Year = date.Year;
                            temp.YearlySpecTitleId = monthSpecTitle.Id;
                            temp.IsFormatted = monthSpecTitle.IsFormatted;
                            // Maps months 1 to 12 to that row's twelve month columns. A month
                            // outside 1 to 12 would leave Data and RawData unset.
                            switch (date.Month)
                            {
                                case 1:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.FarvardinData.ToFormattedData() : existingEmpYearSpec.FarvardinData;
                                    temp.RawData = existingEmpYearSpec.FarvardinData;
                                    break;
                                case 2:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.OrdibeheshtData.ToFormattedData() : existingEmpYearSpec.OrdibeheshtData;
                                    temp.RawData = existingEmpYearSpec.OrdibeheshtData;
                                    break;
                                case 3:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.KhordadData.ToFormattedData() : existingEmpYearSpec.KhordadData;
                                    temp.RawData = existingEmpYearSpec.KhordadData;
                                    break;
                                case 4:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.TirData.ToFormattedData() : existingEmpYearSpec.TirData;
                                    temp.RawData = existingEmpYearSpec.TirData;
                                    break;
                                case 5:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.MordadData.ToFormattedData() : existingEmpYearSpec.MordadData;
                                    temp.RawData = existingEmpYearSpec.MordadData;
                                    break;
                                case 6:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.ShahrivarData.ToFormattedData() : existingEmpYearSpec.ShahrivarData;
                                    temp.RawData = existingEmpYearSpec.ShahrivarData;
                                    break;
                                case 7:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.MehrData.ToFormattedData() : existingEmpYearSpec.MehrData;
                                    temp.RawData = existingEmpYearSpec.MehrData;
                                    break;
                                case 8:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.AbanData.ToFormattedData() : existingEmpYearSpec.AbanData;
                                    temp.RawData = existingEmpYearSpec.AbanData;
                                    break;
                                case 9:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.AzarData.ToFormattedData() : existingEmpYearSpec.AzarData;
                                    temp.RawData = existingEmpYearSpec.AzarData;
                                    break;
                                case 10:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.DeyData.ToFormattedData() : existingEmpYearSpec.DeyData;
                                    temp.RawData = existingEmpYearSpec.DeyData;
                                    break;
                                case 11:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.BahmanData.ToFormattedData() : existingEmpYearSpec.BahmanData;
                                    temp.RawData = existingEmpYearSpec.BahmanData;
                                    break;
                                case 12:
                                    temp.Data = monthSpecTitle.IsFormatted ? existingEmpYearSpec.EsfandData.ToFormattedData() : existingEmpYearSpec.EsfandData;
                                    temp.RawData = existingEmpYearSpec.EsfandData;
                                    break;
                            }
                            retVal.Add(temp);
                        }
                        // Moving one month ahead past month 12 rolls the date into month 1 of the
                        // next year, so the year test in the loop condition is what ends ranges
                        // that span several years.
                        date = date.AddMonths(1);
                    }
                }
            }         
          
            // Records are grouped by employee, then by title in the order of standardTitleIds,
            // then by date from earliest to latest.
            return retVal;
        }
    }
}
