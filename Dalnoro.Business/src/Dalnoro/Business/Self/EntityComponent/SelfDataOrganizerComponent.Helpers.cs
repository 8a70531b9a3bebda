/*
 * Decides which personnel have a shift by reading cached employee records and the per-date
 * work-program info returned by GetEmployeeAtDateTimeInfos. GetPersonnelWithShiftInInterval
 * screens every eligible employee at the start date, then rechecks the ones not counted there at
 * the end date. GetEmployeeDayStatus evaluates one employee at one date and folds the outcome into
 * an int. Each method creates its own SelfEmployeeComponent on the current transaction, user and
 * logger, passes it into the info lookups, and disposes it in a finally block, so early returns
 * and exceptions still release it.
 */
using System.Collections.Generic;
using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Linq;
using System;
using Dalnoro.Business.Shared.Cache;
using LinqKit;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfDataOrganizerComponent : SelfBaseComponent
    {
        /// <summary>
        /// Returns the codes of personnel who, at the start date or else at the end date, are on a
        /// Work day, not off and not yet presented; only those two dates are examined, not the days
        /// between them.
        /// </summary>
        public List<int> GetPersonnelWithShiftInInterval(PersianDateTime startDatePersian,
            PersianDateTime endDatePersian)
        {
            var selfShiftList = new List<int>();
            // Collects codes that did not qualify at the start date, so they can be tried again at
            // the end date.
            var selfOffDayList = new List<int>();
            var selfEmployeeComponent = new SelfEmployeeComponent(CurrentTransaction,
                CurrentLoggedOnUserAuthenticationTicket.UserId, CurrentLogger);
            try
            {
                // Only active, uncut, non-IsMehman employees of the Personnel type are considered.
                var selfEmployeeCacheList = selfEmployeeComponent.QueryCachedEmployee(
                    employee => !employee.IsCut && employee.Sys_Active && !employee.SelfInfo.IsMehman &&
                                employee.Emp_Type == (int) EmployeeTypeEnumeration.Personnel);

                var selfEmployeeCode =
                    selfEmployeeCacheList.Select(employee => employee.Emp_Code).ToList();
                // The record-state include flags come from the current user's access profile, so
                // the same call can see different employees for different users.
                var selfEmployeeAtDateTimeInfoList =
                    new List<EmployeeAtDateTimeInfo>(GetEmployeeAtDateTimeInfos(selfEmployeeCode,
                        startDatePersian, CurrentUserAccessProfileInfo.Search_IncludeRecorded,
                        CurrentUserAccessProfileInfo.Search_IncludeRecording,
                        CurrentUserAccessProfileInfo.Search_IncludeArchived, CurrentUserAccessProfileInfo.Search_IncludeUnconfirmed,
                        selfEmployeeComponent,
                        CurrentUserAccessProfileInfo.Search_IncludeNotownerDept));


                // The filter keeps only infos whose ExceptionList is null or empty; an employee
                // with exceptions at the start date is dropped here and is never rechecked at the
                // end date.
                foreach (var employeeAtDateTimeInfo in
                    selfEmployeeAtDateTimeInfoList.Where(info => !CollectionHelper.IsCollectionNotNullOrEmpty(info.ExceptionList)))
                {
                    // Employees whose start date is an off day are rechecked on the end date.
                    if (!employeeAtDateTimeInfo.IsOffDay)
                    {
                        // Besides off days, a non-Work status or an employee already presented in
                        // work also sends the code to the recheck list.
                        if (employeeAtDateTimeInfo.DayStatus == DayStatusEmployeeWorkProgramEnumeration.Work &&
                            !employeeAtDateTimeInfo.HasBeenPresentedInWork)
                        {
                            selfShiftList.Add(employeeAtDateTimeInfo.EmployeeCode);
                        }
                        else
                        {
                            selfOffDayList.Add(employeeAtDateTimeInfo.EmployeeCode);
                        }
                    }
                    else
                    {
                        selfOffDayList.Add(employeeAtDateTimeInfo.EmployeeCode);
                    }
                }


                // When every employee qualified at the start date, the second lookup is skipped;
                // the finally block still disposes the component.
                if (CollectionHelper.IsCollectionNullOrEmpty(selfOffDayList))
                {
                    return selfShiftList;
                }

                // The second lookup covers only the recheck codes, evaluated at the end date.
                selfEmployeeAtDateTimeInfoList = new List<EmployeeAtDateTimeInfo>(
                    GetEmployeeAtDateTimeInfos(selfOffDayList, endDatePersian,
                        CurrentUserAccessProfileInfo.Search_IncludeRecorded,
                        CurrentUserAccessProfileInfo.Search_IncludeRecording,
                        CurrentUserAccessProfileInfo.Search_IncludeArchived, CurrentUserAccessProfileInfo.Search_IncludeUnconfirmed,
                        selfEmployeeComponent,
                        CurrentUserAccessProfileInfo.Search_IncludeNotownerDept));
                foreach (var employeeAtDateTimeInfo in
                    selfEmployeeAtDateTimeInfoList.Where(info => !CollectionHelper.IsCollectionNotNullOrEmpty(info.ExceptionList)))
                {
                    // Example: an employee off at the start date, then on a Work day and not yet
                    // presented at the end date, is added here; already presented at the end date,
                    // it is left out.
                    if (!employeeAtDateTimeInfo.IsOffDay
                        && !employeeAtDateTimeInfo.HasBeenPresentedInWork
                        && employeeAtDateTimeInfo.DayStatus == DayStatusEmployeeWorkProgramEnumeration.Work)
                    {
                        selfShiftList.Add(employeeAtDateTimeInfo.EmployeeCode);
                    }
                }
            }
            finally
            {
                if (selfEmployeeComponent != null)
                {
                    selfEmployeeComponent.Dispose();
                }
            }

            return selfShiftList;
        }

        /// <summary>
        /// Returns the False value of Boolean for ineligible, missing or off-day cases, the
        /// DayStatus as an int for non-Work days, and True or False for Work days depending on
        /// whether the employee has been presented in work.
        /// </summary>
        internal int GetEmployeeDayStatus(int personnelNumber, PersianDateTime? dateInformation,
            bool checkPersonnelNumber,
            bool checkDateInformation)
        {
            var selfEmployeeComponent = new SelfEmployeeComponent(CurrentTransaction,
                CurrentLoggedOnUserAuthenticationTicket.UserId, CurrentLogger);

            try
            {
                // First throws when the cache holds no employee with this code; unlike the
                // interval method, this query does not filter on active status or employee type.
                var cachedEmployee =
                    selfEmployeeComponent.QueryCachedEmployee(
                        e => e.Emp_Code == personnelNumber).First();
                if (cachedEmployee.IsCut || cachedEmployee.SelfInfo.IsMehman)
                {
                    return (int) Boolean.False;
                }

                EmployeeAtDateTimeInfo selfEmployeeAtDateTimeInfo;
                // When checkPersonnelNumber is set or no date is given, the current moment is used
                // and any supplied date is ignored.
                if (checkPersonnelNumber || !dateInformation.HasValue)
                {
                    var personnelCodeList = new List<int>();
                    personnelCodeList.Add(personnelNumber);
                    // checkDateInformation fills all four record-state include flags at once,
                    // while the not-owner-department flag still comes from the access profile.
                    selfEmployeeAtDateTimeInfo = GetEmployeeAtDateTimeInfos(personnelCodeList,
                        PersianDateTime.Now, checkDateInformation,
                        checkDateInformation, checkDateInformation,
                        checkDateInformation, selfEmployeeComponent,
                        CurrentUserAccessProfileInfo.Search_IncludeNotownerDept).FirstOrDefault();
                }
                else
                {
                    var personnelCode = new List<int>();
                    personnelCode.Add(personnelNumber);
                    var dateInformationValue = dateInformation.Value;
                    selfEmployeeAtDateTimeInfo = GetEmployeeAtDateTimeInfos(personnelCode,
                        dateInformationValue, checkDateInformation,
                        checkDateInformation, checkDateInformation, checkDateInformation,
                        selfEmployeeComponent,
                        CurrentUserAccessProfileInfo.Search_IncludeNotownerDept).FirstOrDefault();
                }

                // checkDateInformation also selects strict mode: a missing info or an exception
                // throws instead of returning False.
                if (selfEmployeeAtDateTimeInfo == null)
                {
                    if (checkDateInformation)
                    {
                        throw
                            new DalnoroSoftwareSelfEmployeeNotFoundException();
                    }

                    return (int) Boolean.False;
                }

                if (CollectionHelper.IsCollectionNotNullOrEmpty(selfEmployeeAtDateTimeInfo.ExceptionList))
                {
                    if (checkDateInformation)
                    {
                        // Only the first entry of ExceptionList is turned into the thrown message.
                        throw
                            new DalnoroSoftwareSelfExceptionMessageFromSelfException(
                                ExceptionMessageManager.GetExceptionMessage(selfEmployeeAtDateTimeInfo.ExceptionList
                                    .First()));
                    }

                    return (int) Boolean.False;
                }

                if (selfEmployeeAtDateTimeInfo.IsOffDay)
                {
                    return (int) Boolean.False;
                }

                // Non-Work statuses are returned directly, so callers must tell a DayStatus value
                // apart from the Boolean values.
                if (selfEmployeeAtDateTimeInfo.DayStatus !=
                    DayStatusEmployeeWorkProgramEnumeration.Work)
                {
                    return (int) selfEmployeeAtDateTimeInfo.DayStatus;
                }

                return selfEmployeeAtDateTimeInfo.HasBeenPresentedInWork ? (int) Boolean.True
                    : (int) Boolean.False;
            }
            finally
            {
                if (selfEmployeeComponent != null)
                {
                    selfEmployeeComponent.Dispose();
                }
            }
        }
    }
}
