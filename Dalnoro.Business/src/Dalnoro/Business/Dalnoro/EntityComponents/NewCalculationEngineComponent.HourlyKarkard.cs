/*
 * Selects employees through a paging filter, reads integer system settings into an engine
 * configuration, and runs a calculation processor over a Persian date range. HourlyKarkard runs
 * the hourly processor and converts its per-employee results into result DTOs.
 * HourlyKarkardSaveOnly builds the same hourly configuration and runs the same calculation, but
 * returns nothing to its caller. GetDailyWork runs the employee calculation processor and packs
 * its results into a DataSet. Each method reads a setting through EngineUtil with the account
 * context, one call per value, and leaves early when the filter matches no employee.
 */
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared;
using Singletons;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns an empty array, not null, when no employee matches, so callers can enumerate the
        /// result directly. The isView flag only chooses which delay-save setting is read, and
        /// reduceFoodTime is copied into all three food-time flags of the overwriteable
        /// configuration.
        /// </summary>
        public DtoNewCalculationHourlyResult[] HourlyKarkard(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool isView, bool isSummaryReportOnly, bool reduceFoodTime)
        {
            // This method uses ApplyEmpTypeFilterToPaging, while HourlyKarkardSaveOnly and
            // GetDailyWork call ApplyEmpTypeFilterToPagingAlt, so check both helpers before
            // changing how employees are selected.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPaging(searchInfo);
            // The employee query is materialized with ToList, and only each summary's Number is
            // used afterwards. The trailing null, null, false arguments are fixed for every call
            // here.
            List<NewDalnoroEmployeeSummary> users = NewDalnoroEmployeeComponent.NewWhereEmployee(NewDalnoroEmployeeComponent.NewFindDalnoroEmployee(NewSecurityComponent.NewCreateDalnoroLearningIntegratedEntities(), NewSecurityComponent.NewContex, NewSecurityComponent.NewAccountService), searchInfo, null, null, false).ToList();
            List<long> empNumberList = users.Select(a => a.Number).ToList();
            // This exit happens before any setting is read or a processor is built, so an empty
            // selection costs only the employee query.
            if (empNumberList.Any() == false)
            {
                return new DtoNewCalculationHourlyResult[0];
            }

            // The flag turns true only when the caller is authorized and the loaded user rights
            // include the special permission. Because of the nesting, rights are loaded only for
            // authorized callers.
            bool reducePossibleOverTime = false;
            if (NewAuthorizeComponent.NewAuthorized())
            {
                if (NewDalnoroUserComponent.NewHasSpecialPermission(NewUserComponent.NewLoadUserRelatedUserRights(NewUnitOfWork.PersonnelRightsRPO.GetUser(NewAccountService.NewContext))))
                {
                    reducePossibleOverTime = true;
                }
            }

            // Only the before-noon start value reaches the configuration as a number. The other
            // settings are reduced to booleans by comparing them with zero, so a stored 0 gives
            // false and 7 gives true.
            var workHoursBeforeNoonStart = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.WorkHoursBeforeNoonStart);
            var workHoursBeforeNoonEnd = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.WorkHoursBeforeNoonEnd);
            var workHoursAfterNoonStart = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.WorkHoursAfterNoonStart);
            var workHoursAfterNoonEnd = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.WorkHoursAfterNoonEnd);
            // This integer is later cast to CalculationSaveProcessEumeration, so the stored
            // setting has to match a member of that enum. A C# cast to an enum accepts any integer
            // without checking it.
            int maxDelaySaveIntervalInMinutes = isView ? EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.MaxDelaySaveIntervalInMinutesForView) : EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.MaxDelaySaveIntervalInMinutes);
            var weekendHeavyBusinessFactor = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.WeekendHeavyBusinessFactor);
            var holidayHeavyBusinessFactor = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.HolidayHeavyBusinessFactor);

            var configOverwriteable = new NewCalculationHourlyEngineOverwriteableConfiguration();

            configOverwriteable.ReduceFoodTime = reduceFoodTime;
            configOverwriteable.ReduceFoodTimeDays = reduceFoodTime;
            configOverwriteable.ReduceFoodTimeNightHours = reduceFoodTime;
            // Positional constructor: the two false values after configOverwriteable, the
            // OnlySpecialCalculatableFields load type and the final false are fixed here. In
            // HourlyKarkardSaveOnly the second of those false values comes from the FindChargeWage
            // setting instead.
            var config = new NewCalculationHourlyEngineConfiguration(workHoursBeforeNoonStart, workHoursBeforeNoonEnd != 0, workHoursAfterNoonStart != 0, workHoursAfterNoonEnd != 0,
                (CalculationSaveProcessEumeration)maxDelaySaveIntervalInMinutes, weekendHeavyBusinessFactor != 0, holidayHeavyBusinessFactor != 0, configOverwriteable,
                false, false, CalculationLoadTypeEumeration.OnlySpecialCalculatableFields, false);

            // For users with the special permission, the save process is forced to Absolute
            // whatever the setting says, and sick, maternity and accident times are switched off.
            // This happens after construction, so it overrides the values passed in.
            if (reducePossibleOverTime)
            {
                config.NewMaxDelaySaveIntervalInMinutes = CalculationSaveProcessEumeration.Absolute;
                config.NewMaxDelaySaveIntervalInMinutes = CalculationSaveProcessEumeration.Absolute;
                config.NewCalculateSickTime = false;
                config.NewCalculateMaternityTime = false;
                config.NewLoadAccidentTimes = false;
            }
            // The processor gets the employee numbers, the Persian start and end dates and the
            // finished configuration. It does no calculation until CalculateHourlyWorkData is
            // called.
            var dayCollection = new HourlyCalculationProcessor(NewAccountService.NewContext, NewUnitOfWork, NewAccountService, empNumberList, startDatePersian, endDatePersian, config);
            // BuildHourlyResults shapes these per-employee results, and isSummaryReportOnly only
            // takes effect there.
            var dayResults = dayCollection.CalculateHourlyWorkData();
            // بازگشت نتیجه به لیست داده های خام
            return BuildHourlyResults(dayResults, isSummaryReportOnly);
        }

        /// <summary>
        /// Follows the same steps as HourlyKarkard with three differences: no isView choice, no
        /// permission check that forces Absolute or disables sick, maternity and accident times,
        /// and the charge-wage flag taken from the FindChargeWage setting.
        /// </summary>
        public void HourlyKarkardSaveOnly(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool isSummaryReportOnly, bool reduceFoodTime)
        {
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            List<NewDalnoroEmployeeSummary> users = NewDalnoroEmployeeComponent.NewWhereEmployee(NewDalnoroEmployeeComponent.NewFindDalnoroEmployee(NewSecurityComponent.NewCreateDalnoroLearningIntegratedEntities(), NewSecurityComponent.NewContex, NewSecurityComponent.NewAccountService), searchInfo, null, null, false).ToList();
            List<long> empNumberList = users.Select(a => a.Number).ToList();
            if (empNumberList.Any() == false)
            {
                return;
            }

            var workHoursBeforeNoonStart = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.WorkHoursBeforeNoonStart);
            var workHoursBeforeNoonEnd = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.WorkHoursBeforeNoonEnd);
            var workHoursAfterNoonStart = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.WorkHoursAfterNoonStart);
            var workHoursAfterNoonEnd = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.WorkHoursAfterNoonEnd);
            // Always reads the non-view interval, the same setting HourlyKarkard reads when isView
            // is false.
            int maxDelaySaveIntervalInMinutes = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.MaxDelaySaveIntervalInMinutes);
            var weekendHeavyBusinessFactor = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.WeekendHeavyBusinessFactor);
            var holidayHeavyBusinessFactor = EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.HolidayHeavyBusinessFactor);

            var configOverwriteable = new NewCalculationHourlyEngineOverwriteableConfiguration();

            configOverwriteable.ReduceFoodTime = reduceFoodTime;
            configOverwriteable.ReduceFoodTimeDays = reduceFoodTime;
            configOverwriteable.ReduceFoodTimeNightHours = reduceFoodTime;
            // Apart from the tenth argument, which comes from FindChargeWage, this matches the
            // hourly configuration built in HourlyKarkard.
            var config = new NewCalculationHourlyEngineConfiguration(workHoursBeforeNoonStart, workHoursBeforeNoonEnd != 0, workHoursAfterNoonStart != 0, workHoursAfterNoonEnd != 0,
                (CalculationSaveProcessEumeration)maxDelaySaveIntervalInMinutes, weekendHeavyBusinessFactor != 0, holidayHeavyBusinessFactor != 0, configOverwriteable,
                false, EngineUtil.NewGetSystemIntSettings(NewAccountService.NewContext, SystemIntVariableName.FindChargeWage) != 0, CalculationLoadTypeEumeration.OnlySpecialCalculatableFields, false);

            var dayCollection = new HourlyCalculationProcessor(NewAccountService.NewContext, NewUnitOfWork, NewAccountService, empNumberList, startDatePersian, endDatePersian, config);
            // The method is void, so callers get no per-employee data from this call.
            List<NewCalculationHourlyEmployeeWorkData> dayResults = dayCollection.CalculateHourlyWorkData();
        }

        /// <summary>
        /// Returns null, not an empty DataSet, when no employee matches. Otherwise the first table
        /// is always the daily work table, and a second calculation table is added only when
        /// reportMonthlyParams is true.
        /// </summary>
        public DataSet GetDailyWork(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startDatePersian, PersianDateTime endDatePersian, List<CardNumberEnumeration> fieldsDailyWork, int dataFileCount, bool isView, bool reportMonthlyParams, bool excludeEmptyDataFiles)
        {
            DataSet ds = new DataSet("DailyWorkDataSet");
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);

            // A null field list is replaced by an empty one so the branch card search below always
            // receives a list.
            if (fieldsDailyWork == null)
            {
                fieldsDailyWork = new List<CardNumberEnumeration>();
            }

            NewCardComponent CardComponent = new NewCardComponent(NewAccountService.NewContext, NewUnitOfWork, NewAccountService);

            NewSharedAccountComponent SharedAccountComponent = NewAccountService.NewCreateSharedComponent<NewSharedAccountComponent>();

            var context = NewAccountService.NewContext;

            var empNumberList = NewDalnoroEmployeeComponent.NewWhereEmployee(NewDalnoroEmployeeComponent.NewFindDalnoroEmployee(NewSecurityComponent.NewCreateDalnoroLearningIntegratedEntities(), NewSecurityComponent.NewContex, NewSecurityComponent.NewAccountService), searchInfo, null, null, false).ToList().Select(a => a.Number).ToList();
            if (empNumberList.Any() == false)
            {
                return null;
            }

            // Most flags are settings compared with zero. The delay-save value follows the same
            // isView choice as HourlyKarkard. The null argument and the final false are fixed, and
            // the load type is cast from its own setting.
            NewCalculationEngineConfiguration config = new NewCalculationEngineConfiguration(
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.WorkHoursBeforeNoonStart),
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.WorkHoursBeforeNoonEnd),
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.WorkHoursAfterNoonStart) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.WorkHoursAfterNoonEnd) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.FindChargeWage) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.AddShiftWorkerParams) != 0,
               EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.FindHolidayWorkInfo) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.ReducePossibleOverTime) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.NeedCalculateChargeWage) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.CalculateBreachMession) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.AddWorkTypeChargeAndCost) != 0,
                (CalculationSaveProcessEumeration)(isView ? EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.MaxDelaySaveIntervalInMinutesForView) : EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.MaxDelaySaveIntervalInMinutes)),
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.CalculateWorkOnDayOffs) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.CalculateWorkLate) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.CalculateWorkLack) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.CalculateWorkLack) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.CalculateWorkLack) != 0,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.CalculateWorkLack) != 0,
                null,
                EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.AdditionalCreditInterval_SoftDaily) != 0,
                (CalculationLoadTypeEumeration)EngineUtil.NewGetSystemIntSettings(context, SystemIntVariableName.AdditionalCreditInterval_SoftDailyLoadOption), false);

            // Uses EmployeeCalculationProcessor, not the hourly processor, so its results are
            // NewCalculationEmployeeWorkData, which the table builders expect.
            EmployeeCalculationProcessor dayData = new EmployeeCalculationProcessor(context, NewUnitOfWork, NewAccountService, empNumberList, startDatePersian, endDatePersian, config);

            List<NewCalculationEmployeeWorkData> calcEmployeeWorkData = dayData.ProcessCalculation();

            // Keeps an employee only if at least one data file holds at least one raw attendance
            // entry with AccessNumber above 0, RealTime of 0 or more, or Type of 0 or more. An
            // entry with AccessNumber 0, RealTime -1 and Type -1 does not count.
            if (excludeEmptyDataFiles)
            {
                calcEmployeeWorkData = calcEmployeeWorkData.Where(a => a.DataFiles.Any(b => b.RawAttendance.Any(c => c.AccessNumber > 0 || c.RealTime >= 0 || c.Type >= 0))).ToList();
            }

            // The user cache supplies the logged-in user, so both card searches are limited to
            // that user's branch.
            var userCache = SharedAccountComponent.NewGetUserCacheInfo();

            // Two card lookups are made. The fixed CardNumberListHolder.CardNumbers set feeds the
            // calculation table, and the caller's fieldsDailyWork feeds the daily work table.
            var practicalUserBranchCards = CardComponent.SearchBranchCardsByBranchAndNumbers(userCache.NewGetLoggedInUser(), CardNumberListHolder.CardNumbers);
            var actualFieldsSavedUserBranchCards = CardComponent.SearchBranchCardsByBranchAndNumbers(userCache.NewGetLoggedInUser(), fieldsDailyWork);
            // dataFileCount is passed straight to BuildDailyWorkTable, which decides how it shapes
            // the table.
            ds.Tables.Add(BuildDailyWorkTable(calcEmployeeWorkData, actualFieldsSavedUserBranchCards, dataFileCount));
            if (reportMonthlyParams)
            {
                ds.Tables.Add(BuildCalculationTable(calcEmployeeWorkData, practicalUserBranchCards));
            }

            return ds;
        }
    }
}
