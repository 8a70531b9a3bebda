/*
 * Exposes the query, count and bulk-maintenance entry points for MorMam and kardex data, limited
 * to the employees the current login may see. Most public methods follow one path. They may first
 * narrow the employee filter with ApplyEmpTypeFilterToPagingAlt. They then pass it through
 * ApplyUserSecurityForEmployeeFilter on a freshly built NewDalnoroEmployeeComponent and resolve
 * employee numbers with GetEmployeeNumbersInScope. Finally they hand those numbers to a helper of
 * this class. Each employee component is built from the shared Config, LoggerData and
 * CurrentLoginInfo, so it works under the same login as this component.
 */
using System;
using System.Linq;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.SharedConcepts.FilterDefinition;
using MD.PersianDateTime;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.GeneralDefinitions;

// ReSharper disable once CheckNamespace
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {
        /// <summary>
        /// Unlike the kardex methods, this one skips ApplyEmpTypeFilterToPagingAlt, so only the
        /// security step narrows the caller's employee filter before the overlap lookup.
        /// </summary>
        public List<NewMorMam> PublicSearchForCurrentUserMorMamsOverlappedWithInterval(
                    PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startDatePersian, PersianDateTime endDatePersian, List<CardNumberEnumeration> cardNumberForFilter)
        {

            // The security filter must run before GetEmployeeNumbersInScope, so the numbers passed
            // on are already cut down to the current user's scope.
            var employeeNumbersInScope =
                GetEmployeeNumbersInScope(
                    new NewDalnoroEmployeeComponent(Config, LoggerData, CurrentLoginInfo).ApplyUserSecurityForEmployeeFilter(searchInfo), false);


            return this.GetMorMamsByFilter(employeeNumbersInScope, startDatePersian, endDatePersian, cardNumberForFilter);

        }

        /// <summary>
        /// Applies only ApplyEmployeeFilterPaging, without the cache step; MorMamBulkDelete relies
        /// on this variant to pick the records it deletes.
        /// </summary>
        internal List<NewMorMam> GetMorMamList(PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo)
        {
            return this.GetMorMams(ApplyEmployeeFilterPaging(searchInfo));
        }
        /// <summary>
        /// The cache step runs first and its result feeds ApplyEmployeeFilterPaging, so the paging
        /// filter works on the cache-adjusted search info.
        /// </summary>
        internal List<NewMorMam> GetMorMamListWithTransform(
            PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo)
        {
            return this.GetMorMams(ApplyEmployeeFilterPaging(ApplyEmployeeFilterPagingFromCache(searchInfo)));
        }
        /// <summary>
        /// Uses the same filter chain as GetMorMamList, so a count matches the list built from the
        /// same search info; change the two together.
        /// </summary>
        internal int CountMorMams(PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo)
        {
            return this.morMamRepository.CountForPaging(ApplyEmployeeFilterPaging(searchInfo));
        }
        /// <summary>
        /// Mirrors GetMorMamListWithTransform step for step, cache step first, so totals agree with
        /// that list.
        /// </summary>
        internal int CountMorMamsWithSortedFilter(PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo)
        {
            return this.morMamRepository.CountForPaging(ApplyEmployeeFilterPaging(ApplyEmployeeFilterPagingFromCache(searchInfo)));
        }
        /// <summary>
        /// Public searches always go through the cache-adjusted variant rather than plain
        /// GetMorMamList.
        /// </summary>
        public List<NewMorMam> PublicSearchForCurrentUserMorMams(
                    PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo)
        {
            return this.GetMorMamListWithTransform(searchInfo);
        }

        /// <summary>
        /// Employee-type filtering is applied before the security filter, and the resolved numbers
        /// are evaluated at the single given date.
        /// </summary>
        public List<NewRemainKardexExtendedInformation> GetCurrentUserAuthorizedEmployeeRemainKardexExtendedInfoAtDate(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime datePersian)
        {
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var employeeNumbersInScope =
                GetEmployeeNumbersInScope(
                    new NewDalnoroEmployeeComponent(Config, LoggerData, CurrentLoginInfo).ApplyUserSecurityForEmployeeFilter(searchInfo), false);

            return GetRemainKardexExtendedInformation(employeeNumbersInScope, datePersian, true);
        }

        /// <summary>
        /// Same scoping path as the remain-kardex query, but the summaries cover the interval from
        /// startDatePersian to endDatePersian.
        /// </summary>
        public List<NewKardexSummaryInformation> GetKardexSummaryInformationForCurrentUserAuthorizedEmployeeInInterval(
           PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {

            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var employeeNumbersInScope =
                GetEmployeeNumbersInScope(
                    new NewDalnoroEmployeeComponent(Config, LoggerData, CurrentLoginInfo).ApplyUserSecurityForEmployeeFilter(searchInfo), false);

            return this.GetKardexSummaries(employeeNumbersInScope, startDatePersian, endDatePersian);
        }

        /// <summary>
        /// Passes true to GetEmployeeNumbersInScope, as GetCurrentUserAuthorizedEmployeeKardex
        /// does, where the other scoped queries pass false.
        /// </summary>
        public List<NewPersonelInMorMam> GetCurrentUserAuthorizedEmployeeInMorMam(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo
               , PersianDateTime startDatePersian, PersianDateTime endDatePersian, List<CardNumberEnumeration> cards)
        {
            var employeeNumbersInScope =
                GetEmployeeNumbersInScope(
                    new NewDalnoroEmployeeComponent(Config, LoggerData, CurrentLoginInfo).ApplyUserSecurityForEmployeeFilter(searchInfo), true);

            return this.GetPersonelInMorMamList(employeeNumbersInScope, startDatePersian, endDatePersian, cards);
        }

        /// <summary>
        /// Bypasses the security filter and works on one employee: it wraps the number in a
        /// one-item list, loads that employee's cache and builds a DataAcquisitionReport for the
        /// interval.
        /// </summary>
        public int CalculateDailyMorMamTotalTime(long employeeNumber, CardNumberEnumeration morMamCardNumber, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            var employeeNumbers = new List<long>();
            employeeNumbers.Add(employeeNumber);

            var employeesCache = new NewDalnoroEmployeeComponent(Config, LoggerData, CurrentLoginInfo).GetEmployeeCache(employeeNumbers);
            
            var workDataViewGrid = new DataAcquisitionReport(employeeNumbers, startDatePersian, endDatePersian, CurrentLoginInfo, Config.EnableLogger, LoggerData, employeesCache);

            // WorkDataDetail is read only after LoadData has run; First() throws
            // InvalidOperationException if the report yields no EmployeeWorkInfos.
            workDataViewGrid.LoadData();
            // The card enum is passed as its byte value, and only the first employee's work info
            // is used, which is the single requested employee.
            return CalculateMorMamTotalTime(morMamCardNumber.GetByteValue(), startDatePersian, endDatePersian, workDataViewGrid.WorkDataDetail.EmployeeWorkInfos.First());
        }

        /// <summary>
        /// The last flag is derived from refNumber: 0 or -1 gives true, while 15 gives false; the
        /// result is whatever MorMam id FindFirstMorMamId returns, or null.
        /// </summary>
        public long? CheckOverlap(int employeeNumber, int startDatePersianInt, int endDatePersianInt, long refNumber)
        {
            return FindFirstMorMamId(employeeNumber, startDatePersianInt, endDatePersianInt, refNumber, refNumber <= 0);

        }

        /// <summary>
        /// The dates are nullable and are passed through unchanged to GetEmployeeKardex.
        /// </summary>
        public List<NewKardex> GetCurrentUserAuthorizedEmployeeKardex(
           PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime? startDatePersian
           , PersianDateTime? endDatePersian)
        {

            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var employeeNumbersInScope =
                GetEmployeeNumbersInScope(
                    new NewDalnoroEmployeeComponent(Config, LoggerData, CurrentLoginInfo).ApplyUserSecurityForEmployeeFilter(searchInfo), true);

            return this.GetEmployeeKardex(employeeNumbersInScope, startDatePersian, endDatePersian);
        }
        
        /// <summary>
        /// Same scope resolution as the overlap search, with false for GetEmployeeNumbersInScope,
        /// then joined with attendance for the given cards.
        /// </summary>
        public List<NewMorMamWithAttendance> GetCurrentUserAuthorizedEmployeeMorMamWithAttendance(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo
            , PersianDateTime startDatePersian, PersianDateTime endDatePersian, List<CardNumberEnumeration> cards)
        {
            var employeeNumbersInScope =
               GetEmployeeNumbersInScope(
                   new NewDalnoroEmployeeComponent(Config, LoggerData, CurrentLoginInfo).ApplyUserSecurityForEmployeeFilter(searchInfo), false);

            return GetMorMamWithAttendance(employeeNumbersInScope, startDatePersian, endDatePersian, cards);
        }

        /// <summary>
        /// Returns nothing; the scoped employee numbers go straight to GetMazadMorNumberAndSave.
        /// </summary>
        public void SaveMazadMor(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var employeeNumbersInScope =
                  GetEmployeeNumbersInScope(
                      new NewDalnoroEmployeeComponent(Config, LoggerData, CurrentLoginInfo).ApplyUserSecurityForEmployeeFilter(searchInfo), false);
            GetMazadMorNumberAndSave(employeeNumbersInScope);
        }
        /// <summary>
        /// Returns 0 without touching the repository when incType is Nothing; otherwise it returns
        /// the repository's result for the matched records.
        /// </summary>
        public int MorMamBulkDelete(PersianDateTime datePersian, IncTypeEnumeration incType)
        {
            if (incType != IncTypeEnumeration.Nothing)
            {
                // The same integer is used for start and end, so only records falling on that one
                // day match.
                int datePersianInt = PersianDateTimeConvertor.PersianDateTimeToPersianInt(datePersian);
                PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo = new PagingData<MorMamFilter, MorMamSortEnumeration>();
                // Matches only non-automatic Mazad-card records whose action type equals incType.
                searchInfo.DalnoroEntitySearchFilter = new MorMamFilter
                {
                    DateStartPersianInt = datePersianInt,
                    DateEndPersianInt = datePersianInt,
                    AutoInput = false,
                    RefCardNumbers = new List<short>
                    {
                        (short) CardNumberEnumeration.Mazad
                    },
                    ActionTypes = new List<short>
                    {
                        (short) incType
                    }
                };

                // Only record numbers are kept, because the repository deletes by number.
                var morMamForDeleteList = GetMorMamList(searchInfo).Select(c => c.Number).ToList();

                // Records the current user number as the deleting user, with an empty string as
                // the last argument.
                return this.morMamRepository.BulkDeleteByNumbers(morMamForDeleteList, CurrentLoginInfo.UserNumber, String.Empty);

            }
            return 0;
        }
        
        /// <summary>
        /// Uses the same employee-type and security scoping as the kardex queries, then looks up
        /// values per scoped employee number.
        /// </summary>
        public List<NewRemainKardexDisplyParamaters> GetCurrentUserAuthorizedEmployeeEstehDayTime(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var employeeNumbersInScope =
               GetEmployeeNumbersInScope(
                   new NewDalnoroEmployeeComponent(Config, LoggerData, CurrentLoginInfo).ApplyUserSecurityForEmployeeFilter(searchInfo), false);

            return this.GetEstehDayTimeByEmployeeNumber(employeeNumbersInScope);
        }
        
    }
}
