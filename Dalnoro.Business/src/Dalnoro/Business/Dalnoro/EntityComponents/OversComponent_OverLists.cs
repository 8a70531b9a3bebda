/*
 * Finds over records that overlap a Persian date interval for employees picked by a predicate, and
 * creates one over record per employee per day across a date range. Both search methods turn the
 * predicate into employee ids and pass them to a shared interval query. Saving checks the range,
 * resolves the employees, reads the current user id once and builds Over objects day by day. It
 * then hands the whole batch to a save routine chosen by over type: hourly overs go to SaveOvers2,
 * daily overs to the list-taking SaveOvers.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using global::Dalnoro.Business.Dalnoro.Dto;
    using global::Dalnoro.Business.Dalnoro.HelperAndUtilities;
    using global::Dalnoro.Common;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using LinqKit;
    using MD.PersianDateTime;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;

    public partial class OversComponent : BaseComponent
    {
        /// <summary>
        /// Returns the overlapping overs of the predicate's employees, grouped in the order of the
        /// employee id list.
        /// </summary>
        public List<Over> PublicSearchForCurrentUserOverOverlappedWithInterval(
            ServicePredicateBuilder<EmployeeSummaryInformation> predicate,
            PersianDateTime startSatePersian,
            PersianDateTime endDatePersian,
            List<string> includedNavigationProperty = null)
        {
            List<int> employeeIdList = SelectEmployeeNumbers(predicate);

            var newQueryable = PublicSearchAnyCurrentOrDeletedOverObjectsOverlappedWithInterval
                (
                    employeeIdList,
                    startSatePersian,
                    endDatePersian,
                    includedNavigationProperty
                ).ToList();

            // This is an in-memory LINQ Join, so results follow employeeIdList order, and within
            // each id they follow query order. Overs whose EmployeeId is not in the list are
            // dropped, and a repeated id yields its overs twice.
            return employeeIdList.Join(newQueryable, id => id, over => over.EmployeeId, (id, over) => over).ToList();
        }

        /// <summary>
        /// Counts the shared interval query directly, with no join, so it reads the same rows the
        /// list method starts from.
        /// </summary>
        public int PublicSearchForCurrentUserOverOverlappedWithIntervalCount(
            ServicePredicateBuilder<EmployeeSummaryInformation> predicate,
            PersianDateTime startSatePersian,
            PersianDateTime endDatePersian,
            List<string> includedNavigationProperty = null)
        {

            List<int> employeeIdList = SelectEmployeeNumbers(predicate);

            return PublicSearchAnyCurrentOrDeletedOverObjectsOverlappedWithInterval
                (employeeIdList, startSatePersian, endDatePersian, includedNavigationProperty)
                .Count();

        }

        /// <summary>
        /// Reads the user id from the account component's cached user, using a fresh context from
        /// ContextAuraFactory and the current principal. The using block disposes the component
        /// once the id is read.
        /// </summary>
        private int GetCurrentUserId()
        {
            int currentUserId;

            using (var accountComponent = new AccountComponent(
                this.ContextAuraFactory(),
                this.DalnoroPrincipal))
            {
                currentUserId = accountComponent.GetUserCache().UserId;
            }
            
            return currentUserId;

        }

        internal List<OverSaveResult> SaveOvers(
            ServicePredicateBuilder<EmployeeSummaryInformation> serviceParameterObject,
            OverDataTypeEnumeration overType,
            PersianDateTime startDatePersianDateTime,
            PersianDateTime endDatePersianDateTime,
            int? overHour,
            int? overMinute,
            int? originCalendarId,
            int? overFixedTypeId,
            int overPersonnelRegisterType,
            bool check4Subordinate=true
            )
        {
            // Only an equal start and end is rejected. A start later than the end passes this
            // check, but the loops below then add nothing.
            if (PersianDateTimeMethods.EQ(startDatePersianDateTime, endDatePersianDateTime))
            {
                throw new InputParameterValidationException(OperationResultStatus.OverDurationShouldBeGreaterThanZero);
            }

            serviceParameterObject.CheckForNull();

            List<int> employeeIdList = GetEmployeeIdListOfSelectedDepartmentByPredicate(serviceParameterObject);

            List<OverSaveResult> unsavedDatesList = new List<OverSaveResult>();

            // Read once before the loops, so every Over in this call gets the same UserId.
            int currentUserId = GetCurrentUserId();

            List<Over> overList = new List<Over>();

            if (overType == OverDataTypeEnumeration.HourlyOver)
            {
                foreach (int empId in employeeIdList)
                {
                    // Each employee restarts at the start date. The loop includes the end bound,
                    // and AddDays keeps the start's time of day. For example, start day 1 08:00
                    // and end day 3 10:00 give overs on days 1, 2 and 3, each with StartHour taken
                    // from 08:00. With an end of day 3 07:00, the third step (day 3 08:00) is past
                    // the end, so only two overs are built.
                    PersianDateTime tmpDatePersianDateTime = startDatePersianDateTime;

                    while (PersianDateTimeMethods.LTEQ(tmpDatePersianDateTime, endDatePersianDateTime))
                    {
                        Over newOver = new Over();
                        newOver.EmployeeId = empId;
                        newOver.OverDatePersian = tmpDatePersianDateTime.GetDate();
                        newOver.StartHour = tmpDatePersianDateTime.GetTime();
                        // Hourly overs carry the fixed type, calendar and hour/minute amounts.
                        // Daily overs carry only the personnel register type.
                        newOver.OverFixedTypeId = overFixedTypeId;
                        newOver.OriginCalendarId = originCalendarId;
                        newOver.DayRelatedOverMinute = overMinute;
                        newOver.DayRelatedOverHour = overHour;
                        newOver.UserId = currentUserId;

                        overList.Add(newOver);

                        tmpDatePersianDateTime = tmpDatePersianDateTime.AddDays(1);
                    }
                }

                // Overs for all employees and days go to the save step in one batch, and its
                // result list is returned.
                unsavedDatesList = BuildOverSaveResults(overList, overType, check4Subordinate);
            }
            else if (overType == OverDataTypeEnumeration.DailyOver)
            {
                foreach (int empId in employeeIdList)
                {
                    PersianDateTime tmpDatePersianDateTime = startDatePersianDateTime;

                    // This loop uses the same inclusive day walk as the hourly branch.
                    while (PersianDateTimeMethods.LTEQ(tmpDatePersianDateTime, endDatePersianDateTime))
                    {
                        Over newOver = new Over();
                        newOver.EmployeeId = empId;
                        newOver.OverDatePersian = tmpDatePersianDateTime.GetDate();
                        newOver.StartHour = tmpDatePersianDateTime.GetTime();
                        newOver.OverPersonnelRegisterType = overPersonnelRegisterType;
                        newOver.UserId = currentUserId;

                        overList.Add(newOver);

                        tmpDatePersianDateTime = tmpDatePersianDateTime.AddDays(1);
                    }
                }

                unsavedDatesList = BuildOverSaveResults(overList, overType, check4Subordinate);
            }

            // Over types other than hourly and daily build no records, and the method returns an
            // empty list.
            return unsavedDatesList;
        }

        /// <summary>
        /// Routes a prepared batch by over type: hourly to SaveOvers2, daily to the list overload
        /// of SaveOvers.
        /// </summary>
        internal List<OverSaveResult> BuildOverSaveResults(
            List<Over> overList,
            OverDataTypeEnumeration overType,
            bool check4Subordinate)
        {
            if (overType == OverDataTypeEnumeration.HourlyOver)
            {
                return SaveOvers2(overList, check4Subordinate, string.Empty);
            }
            else if (overType == OverDataTypeEnumeration.DailyOver)
            {
                return SaveOvers(overList, check4Subordinate, string.Empty);
            }

            // For any other over type nothing is saved, and the caller receives an empty list.
            return new List<OverSaveResult>();
        }
    }
}
