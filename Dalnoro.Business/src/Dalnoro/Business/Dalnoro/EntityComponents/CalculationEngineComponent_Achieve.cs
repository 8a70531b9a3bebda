/*
 * Runs employee day calculations for the calculation engine and collects their results.
 * GetEligibleEmployeeIds splits cached employees into a regular group and an hourly group. It runs
 * each group through its own processor over the target day's kaportal bounds and gathers the ids
 * of employees whose results carry day details. BuildEmployeeWorkRecords runs the regular worker
 * for given ids over one calendar day and turns each error-free result into a DayCalculationState.
 * Both build their engine configuration from BusinessConfiguration.Calculation on every call and
 * dispose the processor through using blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data;
using Singletons;
using Dalnoro.ExternalResouces;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
  public partial class CalculationEngineComponent : BaseComponent
  {
    /// <summary>
    /// Returns distinct employee ids: regular ids first, then hourly ones. An id is kept when its
    /// result is non-null, has target day details, and starts no later than the kaportal end of
    /// targetDate. With no employees in either group it returns an empty list.
    /// </summary>
    private List<int> GetEligibleEmployeeIds(List<Shared.Cache.EmployeeCache> employeesCache,
      PersianDateTime targetDate, bool forcePublishing)
    {
      var failedItems = EntityHelper.CreateNewListOfEntity<int>();
      // The day bounds come from the kaportal cut-over ticks in the kernel configuration, so they
      // need not fall on calendar midnight. The same pair is passed to both processors.
      var kaportalFirstDateTimeOfDay =
        targetDate.GetKaportalFirstDateTimeOfDay(this.DalnoroCalendarProvider.KaportalKernelAppConfiguration
          .KaportalDayToEndDayChangeCutOverTimeOfDayTicks);
      var kaportalLasDateTimeOfDay =
          NormalizerHelper.GetKaportalLasDateTimeOfDay(targetDate, this.DalnoroCalendarProvider.KaportalKernelAppConfiguration);
      // The two filters use complementary IsHourlyEmployee predicates, so each cached employee
      // lands in exactly one group.
      var regularEmployesCache = employeesCache.Where(x => !x.IsHourlyEmployee()).Select(x => x.EmployeeId).ToList();
      if (regularEmployesCache.IsCollectionNotNullOrEmpty())
      {
        // Arguments are positional, so their order must match the constructor. forcePublishing
        // picks CalculationAndPublishing over CalculationAndSave as the load type.
        CalculationEngineConfiguration calculationEngineConfiguration = new CalculationEngineConfiguration(
          this.BusinessConfiguration.Calculation.AllowBudgetOverLoadCalculation,
          this.BusinessConfiguration.Calculation.AllowBudgetOverLoadCompensateFromWorkFlow,
          this.BusinessConfiguration.Calculation.AllowBudgetLessLoadCalculation,
          this.BusinessConfiguration.Calculation.AllowBudgetLessLoadCompensateFromWorkFlow,
          this.BusinessConfiguration.Calculation.AllowOverTimeCalculation,
          this.BusinessConfiguration.Calculation.AllowOverTimeCompensateFromWorkFlow,
          this.BusinessConfiguration.Calculation.AllowTaskOverTimeCalculation,
          this.BusinessConfiguration.Calculation.AllowTaskOverTimeCompensateFromWorkFlow,
          this.BusinessConfiguration.Calculation.AllowHolidayCalculation,
          this.BusinessConfiguration.Calculation.AllowFridayCalculation,
          this.BusinessConfiguration.Calculation.AllowEnforcedWorkCalculation,
          this.BusinessConfiguration.Calculation.CalculationSaveProcess,
          this.BusinessConfiguration.Calculation.AllowWorkFlowForEnforcedWorkCalculation,
          this.BusinessConfiguration.Calculation.AllowExchangeOvertimeToWorkdayBudget,
          this.BusinessConfiguration.Calculation.AllowExchangeOvertimeToWorkdayBudgetOnHoliday,
          this.BusinessConfiguration.Calculation.AllowExchangeHolidayToWorkdayBudget,
          this.BusinessConfiguration.Calculation.AllowExchangeEnforcedWorkOvertimeToWorkdayBudget,
          null,
          this.BusinessConfiguration.Calculation.AllowUseSoftDeleteRecords,
          forcePublishing ? CalculationLoadTypeEumeration.CalculationAndPublishing : CalculationLoadTypeEumeration.CalculationAndSave,
          this.BusinessConfiguration.Calculation.AllowTurnWorkEmployeesOnInRegularWorkDaysAssignedHoliday);
        // The worker is disposed when the block ends, so RunCalculation must be fully enumerated
        // inside it.
        using (var workData = new CalculationWorker(this.Database, this.BusinessFacade,
          regularEmployesCache, kaportalFirstDateTimeOfDay, kaportalLasDateTimeOfDay, calculationEngineConfiguration))
        {
          foreach (CalculationEmployeeWorkData iter in workData.RunCalculation())
          {
            // CompareTo(...) >= 0 means the last datetime of the day is at or after StartDate. A
            // result that starts after the day window is ignored even if it has details.
            if (iter.IsNotNullObject() && iter.EmployeeCalculationTargetDayDetailsList.IsCollectionNotNullOrEmpty() &&
                kaportalLasDateTimeOfDay.CompareTo(iter.StartDate) >= 0)
            {
              // AddIfNotAlreadyExists keeps the list distinct when the worker yields several
              // entries for one employee.
              failedItems.AddIfNotAlreadyExists(iter.EmployeeId);
            }
          }
        }
      }

      var houryEmployeesCache = employeesCache.Where(x => x.IsHourlyEmployee()).Select(x => x.EmployeeId).ToList();
      if (houryEmployeesCache.IsCollectionNotNullOrEmpty())
      {
        // This hourly configuration takes its own hourly budget flags and not the regular exchange
        // and overload flags. The load type follows forcePublishing as above.
        CalculationHourlyEngineConfiguration engineConfiguration =
          new CalculationHourlyEngineConfiguration(
            this.BusinessConfiguration.Calculation.AllowOvertimeBudgetCalculationOnHourlyEmployees,
            this.BusinessConfiguration.Calculation.AllowHolidayBudgetCalculationOnHourlyEmployees,
            this.BusinessConfiguration.Calculation.AllowAssignedHolidayOvertimeCalculationOnHourlyEmployees,
            this.BusinessConfiguration.Calculation.CalculationSaveProcess,
            this.BusinessConfiguration.Calculation.AllowWorkFlowForEnforcedWorkCalculation,
            this.BusinessConfiguration.Calculation.AllowExchangeEnforcedWorkOvertimeToOvertimeBudgetCalculation,
            null,
            this.BusinessConfiguration.Calculation.AllowUseSoftDeleteRecords,
            forcePublishing
              ? CalculationLoadTypeEumeration.CalculationAndPublishing
              : CalculationLoadTypeEumeration.CalculationAndSave,
            this.BusinessConfiguration.Calculation.AllowTurnWorkEmployeesOnInRegularWorkDaysAssignedHoliday);
        // The hourly processor reads from ApplicationDataRepository, whereas the regular worker
        // takes BusinessFacade. It yields results through BuildEmployeeWorkData.
        using (var calculationEmployeeWorkData = new HourlyCalculationProcessor2(this.Database,
          this.ApplicationDataRepository, houryEmployeesCache, kaportalFirstDateTimeOfDay, kaportalLasDateTimeOfDay,
          engineConfiguration))
        {
          foreach (var calcu in calculationEmployeeWorkData.BuildEmployeeWorkData())
          {
            // Apart from the Contains check, which skips ids already taken from the regular pass,
            // the test matches the regular loop.
            if (calcu.IsNotNullObject() && calcu.EmployeeCalculationTargetDayDetailsList.IsCollectionNotNullOrEmpty() &&
                kaportalLasDateTimeOfDay.CompareTo(calcu.StartDate) >= 0 &&
                !failedItems.Contains(calcu.EmployeeId))
            {
              failedItems.AddIfNotAlreadyExists(calcu.EmployeeId);
            }
          }
        }
      }
      return failedItems;
    }

    /// <summary>
    /// Builds one DayCalculationState for every calculation result that carries no errors. Results
    /// with errors add nothing to the returned list. weatherDayHasChanged is forwarded to the
    /// conversion of each result; calculateWorkDayForOut is not read in this method.
    /// </summary>
    private List<DayCalculationState> BuildEmployeeWorkRecords(List<int> paramCol,
      PersianDateTime executeDate, bool weatherDayHasChanged, bool calculateWorkDayForOut)
    {
      var failedItems = EntityHelper.CreateNewListOfEntity<DayCalculationState>();
      // This window is the plain calendar day of executeDate, unlike the kaportal cut-over window
      // in GetEligibleEmployeeIds.
      PersianDateTime startDate = executeDate.GetFirstDateTimeOfDay();
      PersianDateTime endDate = NormalizerHelper.GetLasDateTimeOfDay(executeDate);
      // Same flags as the regular configuration above, but the load type is fixed to
      // DayManagmentSave.
      var calculationEngineConfiguration = new CalculationEngineConfiguration(
        this.BusinessConfiguration.Calculation.AllowBudgetOverLoadCalculation,
        this.BusinessConfiguration.Calculation.AllowBudgetOverLoadCompensateFromWorkFlow,
        this.BusinessConfiguration.Calculation.AllowBudgetLessLoadCalculation,
        this.BusinessConfiguration.Calculation.AllowBudgetLessLoadCompensateFromWorkFlow,
        this.BusinessConfiguration.Calculation.AllowOverTimeCalculation,
        this.BusinessConfiguration.Calculation.AllowOverTimeCompensateFromWorkFlow,
        this.BusinessConfiguration.Calculation.AllowTaskOverTimeCalculation,
        this.BusinessConfiguration.Calculation.AllowTaskOverTimeCompensateFromWorkFlow,
        this.BusinessConfiguration.Calculation.AllowHolidayCalculation,
        this.BusinessConfiguration.Calculation.AllowFridayCalculation,
        this.BusinessConfiguration.Calculation.AllowEnforcedWorkCalculation,
        this.BusinessConfiguration.Calculation.CalculationSaveProcess,
        this.BusinessConfiguration.Calculation.AllowWorkFlowForEnforcedWorkCalculation,
        this.BusinessConfiguration.Calculation.AllowExchangeOvertimeToWorkdayBudget,
        this.BusinessConfiguration.Calculation.AllowExchangeOvertimeToWorkdayBudgetOnHoliday,
        this.BusinessConfiguration.Calculation.AllowExchangeHolidayToWorkdayBudget,
        this.BusinessConfiguration.Calculation.AllowExchangeEnforcedWorkOvertimeToWorkdayBudget,
        null,
        this.BusinessConfiguration.Calculation.AllowUseSoftDeleteRecords,
        CalculationLoadTypeEumeration.DayManagmentSave,
        this.BusinessConfiguration.Calculation.AllowTurnWorkEmployeesOnInRegularWorkDaysAssignedHoliday);
      
      using (var workData = new CalculationWorker(this.Database, this.BusinessFacade, paramCol, startDate, endDate,
        calculationEngineConfiguration))
      {
        foreach (var calcu in workData.RunCalculation())
        {
          var calcuEmployeeWorkResult = new DayCalculationState {EmployeeId = calcu.EmployeeId};
          // Called with paramCol and the new state before any errors are checked, so it acts on
          // every result.
          calcu.EmployeeId.NormalizerTypedReplacementValues(paramCol, calcuEmployeeWorkResult);
          // The worker's error entries go into the blocking list first. The following check then
          // appends their nested OperationResultStatus items, but only when at least one exists.
          if (calcu.HasError)
          {
            calcuEmployeeWorkResult.BlockProcessIfExistsAnyHaveErrorWarningDescriptionItems.AddRange(calcu.ErrorInfo);
          }
          if (calcu.HasError && calcu.ErrorInfo.SelectMany(d => d.OperationResultStatus).AnyItem())
          {
            calcuEmployeeWorkResult.BlockProcessIfExistsAnyHaveErrorWarningDescriptionItems.AddRange(
              calcu.ErrorInfo.SelectMany(d => d.OperationResultStatus));
          }

          // Any entry in the blocking list, whether a top-level error or a nested status, stops
          // the result from being converted.
          if (!calcuEmployeeWorkResult.BlockProcessIfExistsAnyHaveErrorWarningDescriptionItems.IsCollectionNotNullOrEmpty())
          {
            var workCalcu =
              calcu.GetCalculationSharedDto2EmployeeWorkDataAtDateTimeResult(executeDate, weatherDayHasChanged);
            bool accumulationAdded = false;
            // i holds the detail count captured once before the loop; j walks the list from index
            // 0.
            for (int i = calcu.EmployeeCalculationTargetDayDetailsList.Count, j = 0; j < i; j++)
            {
              var detailWork = calcu.EmployeeCalculationTargetDayDetailsList[j];
              // Only details whose work property validates against workCalcu contribute to the
              // state.
              if (CoreObjectTypeNameDefinition.EmployeeCalculationTargetDayDetails.HaveWorkPropertyInAValidFormat(detailWork, workCalcu))
              {
                // Details are taken once per work program id. For example, valid details for
                // programs 5, 5 and 7 add the first program-5 detail and the program-7 detail, and
                // skip the second program-5 detail.
                if (calcuEmployeeWorkResult.DayStatusEmployeeWorkProgramInfos.NotContains(detailWork.CREmployeeWorkProgramId))
                {
                  calcuEmployeeWorkResult.DayStatusEmployeeWorkProgramInfos.AddIfNotAlreadyExists(
                    detailWork.CREmployeeWorkProgramId);
                  calcuEmployeeWorkResult.EmployeeCalculationTargetDayDetailsListTemplate.Add(
                    detailWork.EmployeeCalculationTargetDayDetailsTemplate1);
                  calcuEmployeeWorkResult.EmployeeDayStatusEmployeeWorkProgramDetailsList.Add(detailWork
                    .EmployeeDayStatusEmployeeWorkProgramDetailsListTemplate1);
                  // Activity items are copied only when the detail actually has some, so empty
                  // lists add nothing.
                  if (detailWork.EmployeeCalculationVersionDetailsHActivityList.AnyItem())
                  {
                    calcuEmployeeWorkResult.EmployeeCalculationVersionDetailsHActivityList.AddRange(detailWork.EmployeeCalculationVersionDetailsHActivityList);
                  }

                  // This range is added only with the first new work program, so the interval
                  // accumulations are added once per employee.
                  if (!accumulationAdded)
                  {
                    accumulationAdded = true;
                    calcuEmployeeWorkResult.EmployeeMonthlyCumulativeList.AddRange(calcu
                      .EmployeeCalculationTargetDayDetailsAccumulationInInterval
                      .GetChildBaseEmployeeCalculationTargetDayDetailsAccumulation());
                  }
                }
              }
            }
            // The state is added even when no detail passed validation. Its program, detail and
            // accumulation lists then stay empty.
            failedItems.AddIfNotAlreadyExists(calcuEmployeeWorkResult);
          }
        }
      }

      // The list holds states in the order the worker yielded the results.
      return failedItems;
    }
  }
}
