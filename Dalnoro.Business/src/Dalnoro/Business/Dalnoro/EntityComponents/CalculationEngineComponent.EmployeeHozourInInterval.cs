/*
 * Builds a per-employee presence report for one day and time window by running the calculation
 * engine over the enabled employees that match a predicate. For each employee it inspects the
 * latest calculated day data and sorts the employee into one of two lists, depending on which
 * saved attendance or presence file is found. Guards skip the day inspection. The caller's flag
 * picks which list is returned, and the result follows the order of the queried employees. The
 * work happens inside nested repository and worker scopes that share the component's transaction
 * provider.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Singletons;
using Dalnoro.ExternalResouces.ResourceManager;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {

        /// <summary>
        /// Narrows the predicate to enabled employees and queries them. It returns an empty list
        /// when no employee matches or when no branch configuration exists for the current user's
        /// first branch. Otherwise it returns one DTO per employee that the day inspection places
        /// in the list chosen by onlyPresentEmployees.
        /// </summary>
        public List<DtoCalculationEmployeeHozourIntervalInfo> GetEmployeeHozourInInterval(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime datePersian,int startTime,
                                                                                         int endTime,bool onlyPresentEmployees,bool reportHourlyMorMamUser)
        {
           
            var result = new List<DtoCalculationEmployeeHozourIntervalInfo>();
            // This mutates the caller's predicate, so the enabled-only condition stays on it after
            // the call.
            predicate.AndUser(p => p.IsEnable);
            using (var employeeComponent = RepositoryComponentFactory.CreateEmployeeComponent(SharedParameter, TransactionProvider))
            {
                var employees = employeeComponent.QuerySummaries(predicate).ToList();

                // Returning early here avoids building the engine configuration and opening
                // further components for an empty set.
                if (employees.IsCollectionNullOrEmpty())
                    return new List<DtoCalculationEmployeeHozourIntervalInfo>();

                var dtoEmployees = EmployeeComponent.ToSummaryDtos(employees);
                // Collects the calculation switches from ConfigCalculation that the worker
                // constructed below receives.
                var calculationEngineConfiguration = new CalculationEngineConfiguration(ConfigCalculation.ApplyLoanRelations, ConfigCalculation.ApplyOvertimeRelations, ConfigCalculation.LoadMonthlyWorkInformation, ConfigCalculation.LoadAttendanceConfiguration, ConfigCalculation.ApplyLeaveRelations,
                                                                                        ConfigCalculation.ApplyAddingLeaveBalance, ConfigCalculation.LoadQars, ConfigCalculation.LoadCompanies, ConfigCalculation.ApplyEmployeeWolontaryLeaveRelation, ConfigCalculation.CalculateDuingIntervalDate, ConfigCalculation.SaveInProcessEnumeration, ConfigCalculation.ProcessMonthlyAttendanceForCalculation, ConfigCalculation.ProcessCalculationFailure, ConfigCalculation.LoadAttendanceConfiguration, ConfigCalculation.LoadCalculationEngineVerionEnumeration, ConfigCalculation.LoadAcl, ConfigCalculation.LoadEmployeeLoadType);
                var argDatePersian = ArgDateTimeConvertors.GetPersianDateTimePlusTimeIntervalOfHours(ref datePersian, ArgDateTimeConvertors.GetTimeSpanInHours(startTime));
                // The end of the window, as an hour offset on the requested date, sets the
                // worker's date and is the cutoff when the latest saved file is chosen.
                var dayFileArgDateTime = ArgDateTimeConvertors.GetPersianDateTimePlusTimeIntervalOfHours(ref datePersian, ArgDateTimeConvertors.GetTimeSpanInHours(endTime));
                // When start and end are equal, the window is one instant, and the day scan below
                // looks at attendance files instead of presence-information files.
                var singleTime = startTime == endTime;
                // Starts from the configured special branch number and is replaced by the Id of
                // the branch configuration found for the user's first branch.
                var branchBranchId = ConfigCalculation.SpecialBranchNumber;
                using (var accComp = RepositoryComponentFactory.CreateAccountComponent(SharedParameter, TransactionProvider))
                {
                    using (var paramComp = RepositoryComponentFactory.CreateParamFileComponent(SharedParameter, TransactionProvider))
                    {
                        var userCache = accComp.GetUserCache();
                        // If no branch configuration with the IpTimeRange include path exists, the
                        // report is empty rather than using the default branch number.
                        var branchConfig = paramComp.FindBranchConfigByCode(userCache.FirstBranchId, DalnoroIncludePathFromParamFile.IpTimeRange);
                        if (branchConfig == null)
                            return new List<DtoCalculationEmployeeHozourIntervalInfo>();
                        branchBranchId = branchConfig.Id;
                    }
                }
                // The branch Id chosen above decides the day-off date passed to the calculation
                // worker.
                var persianOff = ArgDateTimeConvertors.GetPersianFirstDayOffInDayOff(branchBranchId, datePersian);
                var employeeIds = dtoEmployees.Select(p => p.Id).ToList();
                // The third argument is true only when a special branch number greater than zero
                // is configured.
                var employeeWorks = BuildEmployeeWorkRecords(employeeIds, datePersian, ConfigCalculation.SpecialBranchNumber > 0, reportHourlyMorMamUser);
                
                var hozourIntervalInfos = new List<DtoCalculationEmployeeHozourIntervalInfo>();
                var hozourIntervalInfosWithAtLeastOneFileExists = new List<DtoCalculationEmployeeHozourIntervalInfo>();
                // The worker computes data for all queried employee Ids. It is disposed after the
                // results are collected and reordered.
                using (var engineProcess = new CalculationWorker(Database, TransactionProvider, employeeIds, persianOff, dayFileArgDateTime,
                                                                   calculationEngineConfiguration))
                {
                    var employeeWorkDatas = engineProcess.RunCalculation();
                    foreach (var employeeWorkData in employeeWorkDatas)
                    {
                        // Stays null when no work record exists for the employee.
                        short? calculatedWorkDayNumber = null;
                        var employeeMonthlyWorkInfo = employeeWorks.FirstOrDefault(p => p.EmployeeId == employeeWorkData.EmployeeId);
                        if (employeeMonthlyWorkInfo != null)
                        {
                            var dayStatusEmployeeWorkProgram = employeeMonthlyWorkInfo.DayStatusEmployeeWorkPrograms;
                            // When the status equals the enum's default value, the number comes
                            // from the status's numerical key parsed as an int. Otherwise it is
                            // the enum's integer value. Either way it is narrowed to short.
                            calculatedWorkDayNumber = (short)(dayStatusEmployeeWorkProgram == default(DayStatusEmployeeWorkProgramEnumeration) ? dayStatusEmployeeWorkProgram.GetNumericalKey().LocalStringToInt() :
                                (int)dayStatusEmployeeWorkProgram);
                        }
                        var dtoIntervalInfo = new DtoCalculationEmployeeHozourIntervalInfo();
                        dtoIntervalInfo.EmployeeSummaryInformation = dtoEmployees.First(p => p.Id == employeeWorkData.EmployeeId);
                        dtoIntervalInfo.ErrorsAndFlags = BuildEmployeeErrorsAndFlags(employeeWorkData);
                        dtoIntervalInfo.CalculatedWorkDayCount = calculatedWorkDayNumber;
                        // Guards are always put in the second list without looking at their day
                        // files.
                        if(dtoIntervalInfo.EmployeeSummaryInformation.IsGuard)
                        {
                            hozourIntervalInfosWithAtLeastOneFileExists.Add(dtoIntervalInfo);
                        }
                        else
                        {
                            // Reversed, so the scan starts from the latest day the engine
                            // returned.
                            var dayInfos = employeeWorkData.DayRelatedData.AsEnumerable().Reverse();
                            // True only when the two configuration values share at least one set
                            // bit. Every branch below that stops the loop also sets it to true.
                            bool calculateInformationForAllDays = (ConfigCalculation.CalculateIntervalInformationForAllDays & ConfigCalculation.VersionTwo) != 0;
                            foreach (var dayRelatedData in dayInfos)
                            {
                                // Once presence information is flagged, the attendance file comes
                                // from the latest day that has attendance. That is its last
                                // summary, or null if there is no such day or it has no summaries.
                                // The scan then stops.
                                if (dayRelatedData.IsDayFile(CalculationProcessFlags.HozourInformationExists))
                                {
                                    var intervalInfoTemp = dtoIntervalInfo;
                                    var dayRelatedDataToReturn = dayInfos.FirstOrDefault(p => p.IsDayFile(CalculationProcessFlags.AttendanceExists));
                                    intervalInfoTemp.AttendanceFileInfo = ToCalculationDataFileFromInfo(dayRelatedDataToReturn == null || dayRelatedDataToReturn.CalculationDataFileInfoSummeries == null ? null : dayRelatedDataToReturn.CalculationDataFileInfoSummeries.LastOrDefault());
                                    hozourIntervalInfosWithAtLeastOneFileExists.Add(intervalInfoTemp);
                                    calculateInformationForAllDays = true;
                                    break;
                                }

                                var calculationDataFileInfoSummeries = dayRelatedData.CalculationDataFileInfoSummeries.ToList();

                                // In the single-instant case, a day without attendance files is
                                // skipped and the next earlier day is tried.
                                if (singleTime)
                                {
                                    var attendanceFileInfos = calculationDataFileInfoSummeries.Where(p => p.ProcessType == CalculationSaveProcessEumeration.Attendance).ToList();
                                    if (attendanceFileInfos.IsCollectionNullOrEmpty())
                                        continue;
                                    // This is the latest attendance file strictly before the
                                    // window end, or null if every file is at or after it.
                                    var lastValues = attendanceFileInfos.OrderBy(p => p.DateTime).LastOrDefault(p => p.DateTime < dayFileArgDateTime);
                                    // If the file count is a whole multiple of the Attendance
                                    // enum's numeric value, the employee goes to the second list
                                    // with an attendance file. Otherwise the employee goes to the
                                    // first list with a presence-information file.
                                    if (attendanceFileInfos.Count % (int)CalculationSaveProcessEumeration.Attendance == 0)
                                    {
                                        dtoIntervalInfo.AttendanceFileInfo = ToCalculationDataFileFromInfo(lastValues);
                                        hozourIntervalInfosWithAtLeastOneFileExists.Add(dtoIntervalInfo);
                                    }
                                    else
                                    {
                                        dtoIntervalInfo.HozourInfoFileInfo = ToCalculationDataFileFromInfo(lastValues);
                                        hozourIntervalInfos.Add(dtoIntervalInfo);
                                    }
                                    calculateInformationForAllDays = true;
                                    break;
                                }
                                else
                                {
                                    // In the range case, only the latest day is inspected, because
                                    // every path in this branch ends with break.
                                    var hozouInfoFile = calculationDataFileInfoSummeries.Where(p => p.ProcessType == CalculationSaveProcessEumeration.HozourInformation).ToList();
                                    if (hozouInfoFile.IsCollectionNotNullOrEmpty())
                                    {
                                        var lastVales = hozouInfoFile.OrderBy(p => p.DateTime).LastOrDefault(p => p.DateTime < dayFileArgDateTime);
                                        // The same count rule as above, with the Attendance value
                                        // as the divisor, applied to the presence-information
                                        // files.
                                        if (hozouInfoFile.Count % (int)CalculationSaveProcessEumeration.Attendance == 0)
                                        {
                                            dtoIntervalInfo.AttendanceFileInfo = ToCalculationDataFileFromInfo(lastVales);
                                            hozourIntervalInfosWithAtLeastOneFileExists.Add(dtoIntervalInfo);
                                        }
                                        else
                                        {
                                            dtoIntervalInfo.HozourInfoFileInfo = ToCalculationDataFileFromInfo(lastVales);
                                            hozourIntervalInfos.Add(dtoIntervalInfo);
                                        }
                                    }
                                    else
                                    {
                                        // Without presence-information files, the employee goes to
                                        // the second list with no file attached.
                                        var hozourInfoFile = calculationDataFileInfoSummeries.FirstOrDefault(p => p.ProcessType == CalculationSaveProcessEumeration.HozourInformation);
                                        if (hozourInfoFile != null)
                                        {
                                            dtoIntervalInfo.HozourInfoFileInfo = ToCalculationDataFileFromInfo(hozourInfoFile);
                                            hozourIntervalInfos.Add(dtoIntervalInfo);
                                        }
                                        else
                                        {
                                            hozourIntervalInfosWithAtLeastOneFileExists.Add(dtoIntervalInfo);
                                        }
                                    }
                                    calculateInformationForAllDays = true;
                                    break;
                                }
                            }
                            // This is reached without a break only when no day matched. The
                            // employee is then added to the second list only if the configuration
                            // bits left the flag false.
                            if (!calculateInformationForAllDays)
                                hozourIntervalInfosWithAtLeastOneFileExists.Add(dtoIntervalInfo);
                        }
                    }
                    // Each non-guard employee lands in at most one list, because every add inside
                    // the loop is followed by a break. Picking one list therefore drops the
                    // employees in the other.
                    result.AddRange(onlyPresentEmployees ? hozourIntervalInfos : hozourIntervalInfosWithAtLeastOneFileExists);
                    // The join reorders the chosen DTOs to follow employeeIds, which is the order
                    // the query returned the employees.
                    result = employeeIds.Join(result, ids => ids, dto => dto.EmployeeSummaryInformation.Id,
                                              (ids, dto) => dto).ToList();
                }
            }
            return result;
        }
    }
}
