/*
 * Serves the payroll calculator's per-run lookups by filling shared collections from the emp-type,
 * param-file and handwork components, then reading employee, day, param and cached values back by
 * id or branch code. ApplyParamFiles, AddEmpTypes and AddHandworkEntries load the state that the
 * getters later read, so they have to run before any getter that depends on them.
 * AddHandworkEntries also reads EmployeeInfoById, so that map needs to be filled first. Day
 * lookups send Normal and Extra day types to one collection and every other day type to a second
 * one. Most getters index directly with no fallback, while GetHandworkInfo and FindMonthlyDayInfo
 * can return null.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Singletons
{
    internal sealed partial class PayrollCalculator
    {
        #region LocalMethods
        //Region Description :
        //Query related helpers

        private NewCalculationEmployeeInfo GetEmployeeInfo(long employeeId)
        {
            // Direct indexer lookup with no fallback, so an employee id that was never loaded is
            // not handled here.
            return EmployeeInfoById[employeeId];
        }

        private EmployeeDayRecord GetEmployeeInfoMap(long employeeId)
        {
            return EmployeeRecordsById[employeeId];
        }

        /// <summary>
        /// Normal and Extra days share EmployeeDayInfoById, and any other day type value reads
        /// EmployeeDayInfoExtra instead.
        /// </summary>
        private NewCalculationEmployeeDayRelatedInfo GetDayRelatedInfo(long employeeId, DayTypeEnumeration dayType)
        {
            if (dayType == DayTypeEnumeration.Normal || dayType == DayTypeEnumeration.Extra)
            {
                return EmployeeDayInfoById[employeeId];
            }
            return EmployeeDayInfoExtra[employeeId];
        }

        /// <summary>
        /// Loads every emp type for DateIds through MapEmpTypeInfos and keys each one by its Id, so
        /// that GetEmpType can index it later.
        /// </summary>
        private void AddEmpTypes(NewEmpTypeComponent empTypeComponent)
        {
            foreach (NewCalculationEmpType item in MapEmpTypeInfos(empTypeComponent.GetAll(DateIds).ToList()))
            {
                EmpTypesById.Add(item.Id, item);
            }
        }

        private NewCalculationEmpType GetEmpType(int empTypeId)
        {
            return EmpTypesById[empTypeId];
        }

        /// <summary>
        /// For each code in employeeIds, loads one yearly and one monthly param file for the
        /// Persian year and month from GetDateInfo, applies the configured monthly overrides, and
        /// appends the results plus two day-time records to the shared lists. A missing file stops
        /// the run with a NotFound exception, and any entries added for earlier codes stay in the
        /// lists.
        /// </summary>
        private void ApplyParamFiles(NewParamFileComponent paramFileComponent)
        {
            foreach (int employeesBranchCode in employeeIds)
            {
                NewCalculationDateInfo calculationYearMonth = GetDateInfo(employeesBranchCode);

                List<int> paramFileBranchCodes = new List<int>();
                paramFileBranchCodes.Add(employeesBranchCode);

                // The from-year and to-year are the same Persian year, so this asks for a single
                // year for this single code, and only the first result is used.
                NewParamFileYearly newParamFileYearly = paramFileComponent.ReplaceMissingYearsWithNearest(paramFileBranchCodes, calculationYearMonth.ConvertToPersian().GetYear(), calculationYearMonth.ConvertToPersian().GetYear()).FirstOrDefault();

                List<int> monthlyParamFileBranchCodes = new List<int>();
                monthlyParamFileBranchCodes.Add(employeesBranchCode);

                // This is the same single-code query narrowed to one Persian year-month, e.g.
                // month 5 of the year is passed as both the start and the end of the range.
                NewParamFileMonthly newParamFileMonthly = paramFileComponent.GetMonthlyParams(monthlyParamFileBranchCodes, calculationYearMonth.ConvertToPersian().GetYear(), calculationYearMonth.ConvertToPersian().GetMonth(), calculationYearMonth.ConvertToPersian().GetYear(), calculationYearMonth.ConvertToPersian().GetMonth()).FirstOrDefault();

                // Both checks run before anything is added, so a code with a missing file adds no
                // entries at all.
                if (newParamFileYearly == null)
                {
                    throw new DalnoroCalculationException(OperationResultStatus.NotFound, string.Format("Params File yearly is not defined for : {0}", string.Format("BranchCode = {0}, Year = {1}", employeesBranchCode, calculationYearMonth.ConvertToPersian().GetYear())));
                }
                if (newParamFileMonthly == null)
                {
                    throw new DalnoroCalculationException(OperationResultStatus.NotFound, string.Format("Params File monthly is not defined for : {0}", string.Format("BranchCode = {0}, Year = {1}, ", employeesBranchCode, calculationYearMonth.ConvertToPersian().GetYear()) + string.Format("Month = {0}", calculationYearMonth.ConvertToPersian().GetMonth())));
                }

                ParamFileYearlyInfo paramFileYearly = newParamFileYearly.CastToParamFileYearlyInfo();
                ParamFileMonthlyInfo paramFileMonthly = newParamFileMonthly.CastToParamFileMonthlyInfo();

                // This runs on every loop pass, so dalnoroConfig ends up holding the last parsed
                // config rather than one per branch.
                dalnoroConfig = DalnoroConfig.Parse(new DalnoroConfigComponent().GetCurrentConfig());

                // Each override is applied only when it has a value, so an unset option leaves the
                // param file's own value in place.
                if (Configuration.ParamFileMonthlyOptions != null)
                {
                    if (Configuration.ParamFileMonthlyOptions.Option1.HasValue)
                    {
                        paramFileMonthly.Option1 = Configuration.ParamFileMonthlyOptions.Option1.Value;
                    }
                    if (Configuration.ParamFileMonthlyOptions.Option2.HasValue)
                    {
                        paramFileMonthly.Option2 = Configuration.ParamFileMonthlyOptions.Option2.Value;
                    }
                    if (Configuration.ParamFileMonthlyOptions.Option3.HasValue)
                    {
                        paramFileMonthly.Option3 = Configuration.ParamFileMonthlyOptions.Option3.Value;
                    }
                }

                // The monthly and yearly lists grow in step, with one entry each per loop pass.
                monthlyParamFiles.Add(paramFileMonthly);
                YearlyParamFiles.Add(paramFileYearly);

                // Normal-day start and end times go into this list and weekly-holiday times go
                // into MonthlyDayParamRecords. FindMonthlyDayInfo picks between these two lists by
                // day type.
                MonthlyDayParamFiles.Add(new ParamFileMonthlyDayRelatedInfo()
                {
                    BranchCode = paramFileYearly.BranchCode,
                    StartWorkTimeDayNumeric = newParamFileMonthly.NormalStartWorkTimeDayNumeric,
                    EndWorkTimeDayNumeric = newParamFileMonthly.NormalEndWorkTimeDayNumeric
                });
                MonthlyDayParamRecords.Add(new ParamFileMonthlyDayRelatedInfo()
                {
                    BranchCode = paramFileYearly.BranchCode,
                    StartWorkTimeDayNumeric = newParamFileMonthly.WeeklyHolidayStartWorkTimeDayNumeric,
                    EndWorkTimeDayNumeric = newParamFileMonthly.WeeklyHolidayEndWorkTimeDayNumeric
                });
            }
        }

        /// <summary>
        /// Normal and Extra days read the normal work-time list and all other day types read the
        /// weekly-holiday list. A branch with no entry yields null, and if a code was added twice
        /// only its first entry is returned.
        /// </summary>
        private ParamFileMonthlyDayRelatedInfo FindMonthlyDayInfo(int branchCode, DayTypeEnumeration dayType)
        {
            if (dayType == DayTypeEnumeration.Normal || dayType == DayTypeEnumeration.Extra)
            {
                return MonthlyDayParamFiles.FirstOrDefault(p => p.BranchCode == branchCode);
            }
            return MonthlyDayParamRecords.FirstOrDefault(p => p.BranchCode == branchCode);
        }

        /// <summary>
        /// When the handwork module is on, queries handwork for each code in employeeIds, covering
        /// that code's employees and Persian month, and keys each mapped result by EmployeeId.
        /// </summary>
        private void AddHandworkEntries(NewHandworkComponent handworkComponent)
        {
            if (Configuration.UseHandworkModule)
            {
                foreach (int employeesBranchCode in employeeIds)
                {
                    NewCalculationDateInfo calculationYearMonth = GetDateInfo(employeesBranchCode);

                    // Picks the ids whose employee info carries this branch code, so employees not
                    // yet in EmployeeInfoById are left out of the query.
                    List<long> branchEmployeeIds = EmployeeInfoById
                        .Where(emp => emp.Value.BranchCode == employeesBranchCode).Select(k => k.Key).ToList();

                    PagingData<HandworkFilter, HandworkSortEnumeration> paging = new PagingData<HandworkFilter, HandworkSortEnumeration>();
                    HandworkFilter filter = new HandworkFilter();
                    filter.EmployeeIds = branchEmployeeIds;
                    // From and to are the same year-month, which limits the search to the
                    // calculation month only.
                    filter.FromYearMonth = DateUtility.GetYearMonth(calculationYearMonth.ConvertToPersian().GetYear(), calculationYearMonth.ConvertToPersian().GetMonth());
                    filter.ToYearMonth = DateUtility.GetYearMonth(calculationYearMonth.ConvertToPersian().GetYear(), calculationYearMonth.ConvertToPersian().GetMonth());

                    paging.Filter = filter;

                    foreach (NewCalculationHandworkInfo item in MapHandworkInfos(handworkComponent.SearchHandworks(paging)))
                    {
                        handworkInfos.Add(item.EmployeeId, item);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the module is off or when the employee has no handwork entry, so
        /// callers have to accept null.
        /// </summary>
        private NewCalculationHandworkInfo GetHandworkInfo(long employeeId)
        {
            if (Configuration.UseHandworkModule)
            {
                if (handworkInfos.TryGetValue(employeeId, out NewCalculationHandworkInfo outInfo))
                {
                    return outInfo;
                }
            }
            return null;
        }

        private CacheEntry GetCachedValue(long employeeId, int employeeBranchCode)
        {
            // The key joins the id and the branch code with a comma, e.g. employee 42 in branch 7
            // reads "42,7". There is no fallback for a key that is absent.
            return CodedValuesByName[string.Format("{0},{1}", employeeId, employeeBranchCode)];
        }

        #endregion
    }
}
