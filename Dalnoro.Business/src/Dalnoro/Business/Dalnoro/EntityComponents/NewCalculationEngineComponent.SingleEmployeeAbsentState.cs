/*
 * Builds a day-by-day troubleshooting report for one employee over a Persian-calendar date range.
 * Each day is marked Normal, Absent, Incomplete or OnLeaveOrHoliday. The employee's summary
 * decides the engine: the hourly processor runs when the work status equals the configured work
 * status, and the daily EmployeeCalculationProcessor runs otherwise. Both engines run for this
 * single employee and return either error text or one item per day, in the engine's internal day
 * order. Only the daily branch maps leave states, and for years above 1400 it also compares a data
 * file's confirmation date with the day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities;
using ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using Dalnoro.Data;
using System.IO.Compression;
using Dalnoro.CustomRoutine;
using Dalnoro.Business.Shared;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.Framework;
using Dalnoro.ServiceShared;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// Throws when no employee summary is found. Returns an empty DTO, with neither ErrorText
        /// nor DayItemList set, when the engine yields no work data.
        /// </summary>
        public DtoNewCalculationOneEmployeeTrubleshooting SingleEmployeeAbsentAndIncompleteState(long employeeNumber ,PersianDateTime startDatePersian , PersianDateTime endDatePersian)
        {
            // This default instance is what gets returned if the chosen engine's FirstOrDefault
            // gives null; every other path replaces it.
            DtoNewCalculationOneEmployeeTrubleshooting result = new DtoNewCalculationOneEmployeeTrubleshooting();
            NewDalnoroEmployeeComponent employeeComponent = new NewDalnoroEmployeeComponent(CurrentDalnoroRepositoryFactory, SharedRepoFactory, CurrentSharedParameters);
            // The summary lookup takes a list, so the single number is wrapped in a one-element
            // list.
            List<long> internalCompanyCodeList = new List<long>() { employeeNumber };

            // Only the first summary is used. FirstOrDefault gives null when nothing matches,
            // which the check below turns into an exception.
            NewDalnoroEmployeeSummary employee = employeeComponent.GetSingleEmployeeSummaryInformation(internalCompanyCodeList, HelperHumandResouce.IsAttendanceProceDure, HelperHumandResouce.NeedOrganizationNodeValue, HelperHumandResouce.NeedOrganizationBaseTemporaryNetworking).FirstOrDefault();
            
            if (employee == null)
            {
                 // An unknown employee stops processing with a business exception whose message
                 // carries the requested employee number.
                 throw new DalnoroBusinessLogicException(OperationResultStatus.Failed, DalnoroMessageManageService.GetMessage(DalnoroMessageCategory.RequiredData, DalnoroMessageTitle.Notification, employeeNumber));
            }

            // The equality with the configured work status picks the hourly engine; any other
            // status goes to the daily engine in the else branch.
            if (employee.EmployeeWorkStatus == CurrentParameterSetting.EmployeeProceDureRule.EmployeeWorkStatusWork)
            {
                // The save-process and load-type arguments both use the single-employee
                // troubleshooting value. Most flags come from the shared config parameters, and
                // one argument is passed as null.
                NewCalculationHourlyEngineConfiguration engineConfiguration = new NewCalculationHourlyEngineConfiguration(HelperCalculation.ConfigParameters.CorrectionTime,
                    HelperCalculation.ConfigParameters.DailyAmountIncrease, HelperCalculation.ConfigParameters.DailyHoursIncrease,
                    HelperCalculation.ConfigParameters.DayStatusDataRemoval,
                    CalculationSaveProcessEumeration.OneEmployeeForTheTroubleshootingOfCalculations,
                    HelperCalculation.ConfigParameters.IsLeaveToAvoidCompensatoryAbsences,
                    HelperCalculation.ConfigParameters.IsHolidayToAvoidCompensatoryAbsences ,
                    null ,
                    HelperCalculation.ConfigParameters.EditingOrAdjustmentOfAppliedLeaveRequests , HelperCalculation.ConfigParameters.RemoveAppliedLeaveRequests,
                    CalculationLoadTypeEumeration.OneEmployeeForTheTroubleshootingOfCalculations);

                // The processor gets the InternalCompanyCode read from the summary, not the raw
                // employeeNumber argument. Only the first returned record is kept.
                NewCalculationHourlyEmployeeWorkData result2 =  new HourlyCalculationProcessor(CurrentDalnoroRepositoryFactory ,
                SharedRepoFactory , CurrentSharedParameters , new List<long>() { employee.InternalCompanyCode }, startDatePersian,endDatePersian,
                    engineConfiguration).CalculateHourlyWorkData().FirstOrDefault();

                if (result2 != null) 
                { 
                    // When the engine reports errors, the result carries only the combined error
                    // and flag text, and no per-day list is built.
                    if (result2.ErrorExist == true) 
                    { 
                        result = new DtoNewCalculationOneEmployeeTrubleshooting()
                        {
                            ErrorText = BuildErrorsAndFlags(result2),
                        };
                    }
                    else
                    {
                        // Each entry is an index into HourlyDayData. Report item i matches
                        // sequence entry i, so the report keeps the engine's order and length.
                        int[] dayRangeSequence = result2.HourlyDayData.InternalDayRangeSequence;
                        result = new DtoNewCalculationOneEmployeeTrubleshooting()
                        {
                            DayItemList = new DtoNewCalculationOneEmployeeTrubleshootingItems[dayRangeSequence.Length],
                        };

                        for (int i = 0; i < dayRangeSequence.Length; i++)
                        {
                            NewCalculationHourlyDayRelatedDataInInterval dayRelatedData = result2.HourlyDayData[dayRangeSequence[i]];
                            CalculationDayState dayState = GetCalculationDayState(dayRelatedData);
                            DtoNewCalculationOneEmployeeTrubleshootingItems newDtoNewCalculationOneDayHourlyEmployeeTroubleshootingItems = new DtoNewCalculationOneEmployeeTrubleshootingItems()
                            {
                                PersianPrintDay = dayRelatedData.PersianDate.ToShortDateString(),
                            };

                            // Normal is the default state. In the hourly branch only Absent and
                            // Incomplete override it, so leave and any other state stay Normal
                            // here.
                            newDtoNewCalculationOneDayHourlyEmployeeTroubleshootingItems.SetDayState(CalculationTrubleshootingDayState.Normal);
                            result.DayItemList[i] = newDtoNewCalculationOneDayHourlyEmployeeTroubleshootingItems;

                            if (dayState == CalculationDayState.Absent)
                            {
                                newDtoNewCalculationOneDayHourlyEmployeeTroubleshootingItems.SetDayState(CalculationTrubleshootingDayState.Absent);
                            }
                            else if (dayState == CalculationDayState.Incomplete) 
                            {
                                newDtoNewCalculationOneDayHourlyEmployeeTroubleshootingItems.SetDayState(CalculationTrubleshootingDayState.Incomplete);
                            }
                        }
                    }
                }
            }
            else
            {
                // The daily engine configuration differs from the hourly one: it also takes the
                // absent inflow/outflow id, several leave-approval flags and the flexibility
                // setting. Five positional flags are fixed to false, and one argument is null.
                NewCalculationEngineConfiguration engineConfiguration = new NewCalculationEngineConfiguration(HelperCalculation.ConfigParameters.InflowOutflowIdForAbsent,
                HelperCalculation.ConfigParameters.CorrectionTime,
                HelperCalculation.ConfigParameters.DailyAmountIncrease, HelperCalculation.ConfigParameters.DailyHoursIncrease,
                HelperCalculation.ConfigParameters.DayStatusDataRemoval, HelperCalculation.ConfigParameters.IsHolidayToAvoidCompensatoryAbsences,
                false, false, false, false, false,
                CalculationSaveProcessEumeration.OneEmployeeForTheTroubleshootingOfCalculations, HelperCalculation.ConfigParameters.IsLeaveToAvoidCompensatoryAbsences ,
                HelperCalculation.ConfigParameters.EditingOrAdjustmentOfAppliedLeaveRequests , HelperCalculation.ConfigParameters.SupervisorApprovalConfirmed,
                HelperCalculation.ConfigParameters.ApplicantDeclinesCancellationOfLeave , HelperCalculation.ConfigParameters.CancellationOfLeaveByAdmin,
                HelperCalculation.ConfigParameters.RemoveAppliedLeaveRequests , null ,
                HelperCalculation.ConfigParameters.IsConfigPossibilityFlexibilityInHomeworkRequirement, CalculationLoadTypeEumeration.OneEmployeeForTheTroubleshootingOfCalculations);

                // As in the hourly branch, the engine runs for the internal company code, and only
                // its first result is used.
                NewCalculationEmployeeWorkData result2 = new EmployeeCalculationProcessor(CurrentDalnoroRepositoryFactory ,
                    SharedRepoFactory, CurrentSharedParameters, new List<long>() { employee.InternalCompanyCode }, startDatePersian, endDatePersian,
                    engineConfiguration).ProcessCalculation().FirstOrDefault();

                if (result2 != null)
                {
                    // An engine error replaces the report with text from CollectErrorsAndFlags;
                    // the hourly branch uses BuildErrorsAndFlags instead.
                    if (result2.ErrorExist == true)
                    {
                        result = new DtoNewCalculationOneEmployeeTrubleshooting()
                        {
                            ErrorText = CollectErrorsAndFlags(result2),
                        };
                    }
                    else
                    {
                        // The indexes refer to DayData, and the item array is sized to match, so
                        // every slot is filled by the loop below.
                        int[] dayRangeSequence = result2.DayData.InternalDayRangeSequence;
                        result = new DtoNewCalculationOneEmployeeTrubleshooting()
                        {
                            DayItemList = new DtoNewCalculationOneEmployeeTrubleshootingItems[dayRangeSequence.Length],
                        };

                        for (int i = 0; i < dayRangeSequence.Length; i++)
                        {
                            NewCalculationDayRelatedDataInInterval dayRelatedData = result2.DayData[dayRangeSequence[i]];
                            CalculationDayState dayState = GetCalculationDayState(dayRelatedData);
                            
                            DtoNewCalculationOneEmployeeTrubleshootingItems NewDtoNewCalculationOneDayEmployeeTroubleshootingItems = new DtoNewCalculationOneEmployeeTrubleshootingItems()
                            {
                                PersianPrintDay = dayRelatedData.PersianDate.ToShortDateString(),
                            };
                            // The item is stored as Normal first; the branches below only change
                            // its state in place, and they check the states in order.
                            NewDtoNewCalculationOneDayEmployeeTroubleshootingItems.SetDayState(CalculationTrubleshootingDayState.Normal);
                            result.DayItemList[i] = NewDtoNewCalculationOneDayEmployeeTroubleshootingItems;

                            if (dayState == CalculationDayState.Absent)
                            {
                                NewDtoNewCalculationOneDayEmployeeTroubleshootingItems.SetDayState(CalculationTrubleshootingDayState.Absent);
                            }
                            else if(dayState == CalculationDayState.Incomplete)
                            {
                                NewDtoNewCalculationOneDayEmployeeTroubleshootingItems.SetDayState(CalculationTrubleshootingDayState.Incomplete);

                            }
                            else if(dayState == CalculationDayState.Leave || dayState == CalculationDayState.LeaveWithTemporaryInability || dayState == CalculationDayState.LeaveWithout || dayState == CalculationDayState.LeaveWithMission || dayState == CalculationDayState.LeaveWithHaveFreeAmount || dayState == CalculationDayState.LeaveWithService)
                            {
                                // The six leave variants all collapse into the single
                                // OnLeaveOrHoliday report state.
                                NewDtoNewCalculationOneDayEmployeeTroubleshootingItems.SetDayState(CalculationTrubleshootingDayState.OnLeaveOrHoliday);
                            }
                            else if(dayRelatedData.Year > 1400)
                            {
                                // This is reached only for days whose state matched none of the
                                // above and whose Year is greater than 1400. With no work-program
                                // status, the day stays Normal.
                                if (dayRelatedData.DayStatusEmployeeWorkProgram != null)
                                {
                                    if (dayRelatedData.DayStatusEmployeeWorkProgram.Value == DayStatusEmployeeWorkProgramEnumeration.Leave)
                                    {
                                        // For a program-status leave day, the deadline is the
                                        // day's date plus LeaveConfirmationDeadlineDays, converted
                                        // to int. Example: a day on the 10th with 3 deadline days
                                        // gives a deadline on the 13th.
                                        PersianDateTime confirmationDeadline = dayRelatedData.PersianDate.AddDays(System.Convert.ToInt32(dayRelatedData.LeaveConfirmationDeadlineDays));
                                        // Only the last data file entry counts. Last() throws when
                                        // DataFileInfoList is empty, so this path needs at least
                                        // one entry.
                                        PersianDateTime inflowDateConfigmPrari = dayRelatedData.DataFileInfoList.Last().InflowConfirmationDatePrari;
                                        // Only the date parts are compared. In the example above,
                                        // a confirmation on the 14th is past the 13th, so the day
                                        // is marked OnLeaveOrHoliday, while a confirmation on the
                                        // 13th leaves it Normal.
                                        if (inflowDateConfigmPrari.Date > confirmationDeadline.Date)
                                        {
                                            NewDtoNewCalculationOneDayEmployeeTroubleshootingItems.SetDayState(CalculationTrubleshootingDayState.OnLeaveOrHoliday);
                                        }
                                    }
                                    else
                                    {
                                        // For any other program status there is no grace period,
                                        // and the confirmation date is compared directly with the
                                        // day itself.
                                        PersianDateTime inflowDateConfigmPrari = dayRelatedData.DataFileInfoList.Last().InflowConfirmationDatePrari.Date;
                                        // A strictly later confirmation date marks the day:
                                        // confirmed on the 11th for a day on the 10th gives
                                        // OnLeaveOrHoliday, while a confirmation on the same day
                                        // keeps it Normal.
                                        if (inflowDateConfigmPrari > dayRelatedData.PersianDate.Date)
                                        {
                                            NewDtoNewCalculationOneDayEmployeeTroubleshootingItems.SetDayState(CalculationTrubleshootingDayState.OnLeaveOrHoliday);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            // Returns the empty default, the error-only DTO or the filled per-day list, depending
            // on the path taken above.
            return result;
        }
    }
}
