/*
 * Builds an attendance report for a filtered page of employees over a Persian-calendar date range.
 * GetAttendance narrows the paging filter by employee type, loads the matching employees, builds
 * one engine configuration from settings and runs an EmployeeCalculationProcessor over their ids.
 * Each engine result becomes a DtoNewCalculationAttendance with document number and personnel
 * code. Monthly totals and per-day rows are filled in only for results without errors that pass
 * the duty check. Per-day data-file entries are attached only when getDataFile is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Data;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {


        
        /// <summary>
        /// Returns null, not an empty list, when the filter matches no employee. It returns an
        /// empty list when employees match but the processor yields no results, so callers must
        /// handle both.
        /// </summary>
        public List<SharedConcepts.Dto.DtoNewCalculationAttendance> GetAttendance(PagingData<SharedConcepts.FilterDefinition.NewEmployeeFilter, SharedConcepts.FilterDefinition.NewEmployeeSortEnumeration> searchInfo, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool getDataFile, bool reportCompleteWorks)
        {
            List<SharedConcepts.Dto.DtoNewCalculationAttendance> output = new List<SharedConcepts.Dto.DtoNewCalculationAttendance>();

            // The reassigned searchInfo, with the employee-type filter applied, is the one passed
            // to the employee query below.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);

            List<ServiceShared.Dto.Dalnoro.NewDalnoroEmployeeSummary> queryOutput = new NewRetrieveDalnoroDataComponent(this).GetEmployee(
            new QueryOptions() { CacheResults = false, DisableFilters = false }, searchInfo, true, true, false);

            // Only the ids of the queried employees go to the processor; the summaries themselves
            // are not used further.
            var CEEmployeeIdList = queryOutput.Select(x => x.Id).ToList();

            if (!CEEmployeeIdList.Any())
            {
                return null;
            }

            // One configuration is built per call and shared by every employee in the run. Integer
            // setting flags become true only when they equal 1, so any other value, including 0,
            // turns that option off.
            var configuration = new ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEngineConfiguration(SettingsHelper.Instance.DalnoroIntervals.GetSpecificInterval(SettingsHelper.Instance.ExcachangeCalculationIntervalIdentifier.Value),
                SettingsHelper.Instance.DalnoroIntervals.GetSpecificInterval(SettingsHelper.Instance.SalaryCalculationIntervalIdentifier.Value), SettingsHelper.Instance.CE_NightWorkCalculationIsActive == 1, SettingsHelper.Instance.CE_ManSettingsIsActive == 1, SettingsHelper.Instance.CE_SourceOutOfCompanyIsActive == 1, SettingsHelper.Instance.CE_TransitWayIsActive == 1, SettingsHelper.Instance.CE_BMarzhWithoutWeeklyWorkCnt == 1, SettingsHelper.Instance.CE_DoubleZeroRelatedToYasWork == 1, SettingsHelper.Instance.CE_IsSurvitsakribeh == 1, SettingsHelper.Instance.CE_DailyWorkCalculationCriteria, SettingsHelper.Instance.CE_YesterdayDepartureMustBeCalculated == 1, SettingsHelper.Instance.CE_OverLapDuty == 1, SettingsHelper.Instance.CE_ExchangeIsActive == 1, SettingsHelper.Instance.CE_YasBHaveExchange == 1, SettingsHelper.Instance.CE_ForYasReversion == 1, ApplicationSetting.Instance.CalculationSaveProcess, ApplicationSetting.Instance.CE_CalculateUnauthorizedOneLeaveAbsence == 1, ApplicationSetting.Instance.CE_DateOneViolationEnabled == 1, SettingsHelper.Instance.CE_RemoveDurationAndBelateFromTadakhol == 1, SettingsHelper.Instance.CE_ExtraDurationInCompanyIsOmited == 1, SettingsHelper.Instance.CE_StartWorkBeforeCandAFterCDoesNotAffect == 1, SettingsHelper.Instance.CE_StartWorkBeforeCandAFterCDoesNotAffect == 1, SettingsHelper.Instance.CE_SearchForHourlyLeaveOfFirstAndLastBitOfDay == 1, null, SettingsHelper.Instance.CE_EmployeesPresenceCalculation == 1, SettingsHelper.Instance.CE_EmployeesPresenceBehavior
            );
            // The processor receives fresh component instances built from this component, the id
            // list, the date range and the shared configuration. Each result it yields produces
            // exactly one output item.
            foreach (var engineEmployeeData in new Singletons.EmployeeCalculationProcessor(new NewDalnoroEmployeeComponent(this), new NewCalculationEngineComponent(this), new NewRetrieveDalnoroDataComponent(this), CEEmployeeIdList, startDatePersian, endDatePersian, configuration).ProcessCalculation())
            {
                var outpuItem = new SharedConcepts.Dto.DtoNewCalculationAttendance();
                outpuItem.DocumentNumber = engineEmployeeData.DocumentNumber;
                outpuItem.PersonnelCode = engineEmployeeData.PersonnelCode;
                // The item is added before its fields are filled, so it stays in the report even
                // if the branches below leave the duration fields and daily data unset.
                output.Add(outpuItem);
                // HasError is read from the engine result, so employees whose calculation failed
                // keep only DocumentNumber and PersonnelCode.
                if (!engineEmployeeData.HasError)
                {
                    //This predicates make variable days fileles if it is not required
                    if ((reportCompleteWorks) || engineEmployeeData.DateAssignmentType != ServiceShared.HelperAndUtilities.CalculationSharedDto.DatePersonalAssignmentsTypeEumeration.Duty)
                    {
                        var monthlyWorkRelatedParameters = engineEmployeeData.MonthlyWorkRelatedParameters;
                        outpuItem.WorkDuration = monthlyWorkRelatedParameters.WorkDuration;
                        outpuItem.YasMissionsDuration = monthlyWorkRelatedParameters.YasMissionsDuration;
                        // Combines regular and Yas missions; for example, MissionsDuratiobn 120
                        // and YasMissionsDuration 30 give 150.
                        outpuItem.MissionsDuration = (monthlyWorkRelatedParameters.MissionsDuratiobn + monthlyWorkRelatedParameters.YasMissionsDuration);
                        outpuItem.LightOutsideCompanyCmndIdsCount = monthlyWorkRelatedParameters.LightOutsideCompanyCmndIdsCount;
                        // Yas missions are subtracted from the Yas obligation with no clamping, so
                        // 480 minus 30 gives 450, and missions larger than the obligation give a
                        // negative value.
                        outpuItem.CalculatedObligationDuration = (monthlyWorkRelatedParameters.YasObligationDuration - monthlyWorkRelatedParameters.YasMissionsDuration);
                        outpuItem.ExchangeDuration = monthlyWorkRelatedParameters.ExchangeDuration;
                        outpuItem.WorkBenefitDuration = monthlyWorkRelatedParameters.WorkBenefitDuration;
                        outpuItem.RoundDuration = monthlyWorkRelatedParameters.RoundDuration;
                        outpuItem.ServiceBenefitDuration = monthlyWorkRelatedParameters.ServiceBenefitDuration;
                        List<DtoNewCalculationAttendanceDayData> DailyWorkRelatedList = new List<DtoNewCalculationAttendanceDayData>();
                        int[] IntervalDays = engineEmployeeData.IntervalDays;
                        // Days are visited in the order IntervalDays holds them, and each day
                        // value is used as the key for looking up that day's data.
                        for (var i = 0; i < IntervalDays.Length; i++)
                        {
                            var day = IntervalDays[i];
                            var dailyWorkInfo = engineEmployeeData.GetDataRelatedToDayInInterval(day);
                            var output2 = new DtoNewCalculationAttendanceDayData();
                            // Date is stored as the string form of DayDate, not as a date value.
                            output2.Date = dailyWorkInfo.DayDate.ToString();
                            output2.Day = dailyWorkInfo.DayOfWeek;
                            output2.NightWorkDuration = dailyWorkInfo.NightWorkDuration;
                            output2.Type = dailyWorkInfo.DayType;
                            if (getDataFile)
                            {
                                // DataList stays unset when getDataFile is false or when the day
                                // has no entries.
                                if (dailyWorkInfo.DataListInfo.Length > 0)
                                {
                                    var fileInfoList = new List<DtoNewCalculationDataFile>();
                                    // When the entry count is a multiple of 4, the first and last
                                    // entries are kept; otherwise only the first is kept. For
                                    // example, 8 entries keep entries 0 and 7, and 3 entries keep
                                    // entry 0.
                                    if (dailyWorkInfo.DataListInfo.Length % 4 == 0)
                                    {
                                        fileInfoList.Add(new DtoNewCalculationDataFile(dailyWorkInfo.DataListInfo.First()));
                                        fileInfoList.Add(new DtoNewCalculationDataFile(dailyWorkInfo.DataListInfo.Last()));
                                    }
                                    else
                                    {
                                        fileInfoList.Add(new DtoNewCalculationDataFile(dailyWorkInfo.DataListInfo[0]));
                                    }
                                    output2.DataList = fileInfoList.ToArray();
                                }
                            }
                            DailyWorkRelatedList.Add(output2);
                        }
                        // WorkDailyData is assigned only inside this branch, so it stays unset for
                        // errored results and for results the duty check skips.
                        outpuItem.WorkDailyData = DailyWorkRelatedList.ToArray();
                    }
                }
            }

            // Items appear in the order the processor yields them.
            return output;
        }
    }

}
