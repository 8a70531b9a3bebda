/*
 * Deletes and saves per-employee time records of two kinds, Over and OutOfWork, for this partial
 * component. Delete operations gather record ids in one of three ways: employees matching a filter
 * plus a date range, a record filter narrowed to the current user's scope, or ids given by the
 * caller. Each way hands its ids to SaveOvers. Save operations either check a single employee
 * number and wrap it in a one-employee filter, or take the caller's employee filter as it is.
 * Either way they pass on to BuildOverSaveResults or CreateOverSaveResults with the record kind
 * fixed by the method chosen. Both repositories are taken from the factory once, at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqKit;
using ServiceShared;
using Dalnoro.Common;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewOversComponent : NewBaseComponent
    {
        /// <summary>
        /// Composite format that puts the first argument before a percent sign and the second after
        /// it; for example, 40 and "x" give "40%x".
        /// </summary>
        private const string percentFormat = "{0}%{1}";
        private readonly IOversRepository oversRepository;
        private readonly ILogOversRepository logOversRepository;

        /// <summary>
        /// The same repository factory goes to the base component and supplies both repositories
        /// below, so they share its source.
        /// </summary>
        public NewOversComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory,
            ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
            oversRepository = dalnoroRepositoryFactory.GetOversRepository();
            logOversRepository = dalnoroRepositoryFactory.GetLogOversRepository();
        }


        /// <summary>
        /// Applies the employee-type paging filter and loads the matching employees. It then
        /// collects their records between the two dates and fills counts of the affected employees
        /// and records. Records are changed only when isStatisticsOnly is false.
        /// </summary>
        public OverDeleteInIntervalResult DeleteOversInInterval(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            OverDataTypeEnumeration overDataType, PersianDateTime startDatePersian, PersianDateTime endDatePersian,
            bool isStatisticsOnly)
        {
            var result = new OverDeleteInIntervalResult();
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);

            var empList = new NewDalnoroEmployeeComponent(this.DalnoroRepoFactory, this.SharedRepoFactory,
                this.SharedParameter).GetDalnoroEmployeesByPredicate(searchInfo, true, true, false).ToList();
            var empNumbersList = empList.Select(emp => emp.EmployeeNumber).ToList();
            var oversForDelete = GetOversByDateRange(empNumbersList, startDatePersian, endDatePersian)
                .Select(over => new { OverId = over.Ov_ID, EmployeeNumber = over.EmployeeNumber })
                .ToList();
            
            // The date-order check runs after the records are fetched. Casting to int drops any
            // fractional minutes. Equal dates give 0 and pass here, unlike the single-employee
            // save methods, whose Compare >= 0 check rejects equal dates.
            var totalMinutesDifference = (int)(endDatePersian - startDatePersian).TotalMinutes;

            if (totalMinutesDifference < 0)
            {
                throw new InputParameterValidationException(OperationResultStatus.DateToShouldBeGreaterThanDateFrom);
            }

            // With no matching records, the result goes back with its default statistics.
            if (oversForDelete.Any())
            {
                // Employees are counted by distinct number; for example, five records belonging to
                // two employees give 2 here and 5 records below, after
                // FixItemCountIfIsBiggerThanItemCount adjusts the count.
                result.OverdeleteStatistic.ShowNumberOfEmployeesWithOverToDelete =
                    oversForDelete.Select(o => o.EmployeeNumber).Distinct().Count();
                result.OverdeleteStatistic.ShowNumberOfOversToDelete =
                    FixItemCountIfIsBiggerThanItemCount(oversForDelete.Count());
                // The count stays 0 on a statistics-only run, because the branch below is skipped.
                result.OverdeleteStatistic.ShowNumberOfDisableOvers = 0;

                if (!isStatisticsOnly)
                {
                    // This caller passes true as the third flag to SaveOvers, while every other
                    // delete and save path here passes false.
                    var deleteResultUnit = SaveOvers(oversForDelete.Select(o => o.OverId).ToList(),
                        overDataType, true, false);
                    result.OverdeleteStatistic.ShowNumberOfDisableOvers =
                        FixItemCountIfIsBiggerThanItemCount(deleteResultUnit);
                }
            }

            return result;
        }

        /// <summary>
        /// Records are found through SearchInCurrentUserOver, so only those inside the staff and
        /// employee scopes are selected. The method returns the count reported by SaveOvers.
        /// </summary>
        public int DeleteOversByPredicate(PagingData<OverFilter, OverSortEnumeration> searchInfo,
            OverDataTypeEnumeration overDataType)
        {
            var oversForDelete = SearchInCurrentUserOver(searchInfo);
            var oversForDeleteIds = oversForDelete.Select(o => o.Id).ToList();

            return SaveOvers(oversForDeleteIds, overDataType, false, false);
        }

        /// <summary>
        /// The given ids go to SaveOvers without the scope search used above, and the returned
        /// count is not passed back to the caller.
        /// </summary>
        public void DeleteOverById(List<Int32> ids, OverDataTypeEnumeration overDataType)
        {
            int numberOfDeletedRows = SaveOvers(ids, overDataType, false, false);
        }


        /// <summary>
        /// Differs from the out-of-work variant below only in the record kind passed to
        /// CreateOverSaveResults.
        /// </summary>
        public List<NewOverSaveResult> BulkSaveOversAsGroupForEachEmployee(List<NewOver> oversForSave)
        {
            return CreateOverSaveResults(oversForSave,
                OverDataTypeEnumeration.Over, false);
        }

        public List<NewOverSaveResult> BulkSaveOutOfWorkAsGroupForEachEmployee(List<NewOver> oversForSave)
        {
            return CreateOverSaveResults(oversForSave,
                OverDataTypeEnumeration.OutOfWork, false);
        }

        /// <summary>
        /// Before saving, the employee must exist, must not have IsPP set to true, and must be
        /// active and not deleted. Each failed check throws its own validation status.
        /// </summary>
        public List<NewOverSaveResult> SaveOversWithPredicateAsGroupForEmployeeNumber(long employeeNumber,
            PersianDateTime startDatePersian, PersianDateTime endDatePersian, int? overTime,
            int? prevTime, int? bainTime, int? afterTime)
        {
            // Compare >= 0 rejects equal dates as well as reversed ones.
            if (PersianDateTime.Compare(startDatePersian, endDatePersian) >= 0)
            {
                throw new InputParameterValidationException(OperationResultStatus.DateToShouldBeGreaterThanDateFrom);
            }

            var empComponent = new NewDalnoroEmployeeComponent(this.DalnoroRepoFactory, this.SharedRepoFactory,
                this.SharedParameter);
            var empNumbersList = new List<Int64>();
            empNumbersList.Add(employeeNumber);
            // The two nullable flags are passed as null and only the first match is used.
            var empUnit = empComponent.GetDalnoroEmployeesByPredicate(empNumbersList,
                (bool?)null, (bool?)null, false).FirstOrDefault();
            if (empUnit == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EmployeeNumberDoesNotFind);
            }

            if (empUnit.IsPP == true)
            {
                throw new InputParameterValidationException(OperationResultStatus.NotPermittedOperationOnPPEmployee);
            }

            if (!empUnit.IsActive)
            {
                throw new InputParameterValidationException(OperationResultStatus.NotPermittedOperationOnNotActiveEmployee);
            }

            if ((bool)empUnit.IsDeleted)
            {
                throw new InputParameterValidationException(OperationResultStatus.NotPermittedOperationOnDeletedEmployee);
            }

            // A fresh paging object is built whose filter holds only this one employee number. The
            // final true argument to BuildOverSaveResults separates this path from the
            // filter-driven versions, which pass false.
            var searchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            var filter = new NewEmployeeFilter();

            var temp1 = new List<Int64>();
            temp1.Add(employeeNumber);
            filter.EmployeeNumberList = temp1;
            searchInfo.Filter = filter;

            return BuildOverSaveResults(searchInfo,
                OverDataTypeEnumeration.Over, startDatePersian, endDatePersian,
                overTime, prevTime, bainTime, afterTime, 0, true);
        }


        /// <summary>
        /// The caller's filter is forwarded without the date or employee checks done by the
        /// single-employee version.
        /// </summary>
        public List<NewOverSaveResult> SaveOversWithPredicateAsGroupForEachEmployee(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            PersianDateTime startDatePersian, PersianDateTime endDatePersian, int? overTime,
            int? prevTime, int? bainTime, int? afterTime)
        {
            return BuildOverSaveResults(searchInfo,
                OverDataTypeEnumeration.Over, startDatePersian, endDatePersian,
                overTime, prevTime, bainTime, afterTime, 0, false);
        }

        public List<NewOverSaveResult> SaveOutOfWorkWithPredicateAsGroupForEachEmployee(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            PersianDateTime startDatePersian, PersianDateTime endDatePersian, int outOfWorkTime)
        {
            // The four over-time parts are null, and the minutes are carried only by
            // outOfWorkTime.
            return BuildOverSaveResults(searchInfo,
                OverDataTypeEnumeration.OutOfWork, startDatePersian, endDatePersian,
                null, null, null, null, outOfWorkTime, false);
        }

        /// <summary>
        /// Checks date order, existence, IsPP and active status, then saves out-of-work time
        /// through the same one-employee filter route as the over version above.
        /// </summary>
        public List<NewOverSaveResult> SaveOutOfWorkWithPredicateAsGroupForEmployeeNumber(long employeeNumber,
            PersianDateTime startDatePersian, PersianDateTime endDatePersian, int outOfWorkTime)
        {
            if (PersianDateTime.Compare(startDatePersian, endDatePersian) >= 0)
            {
                throw new InputParameterValidationException(OperationResultStatus.DateToShouldBeGreaterThanDateFrom);
            }

            var empComponent = new NewDalnoroEmployeeComponent(this.DalnoroRepoFactory, this.SharedRepoFactory,
                this.SharedParameter);
            var empNumbersList = new List<Int64>();
            empNumbersList.Add(employeeNumber);
            var empUnit = empComponent.GetDalnoroEmployeesByPredicate(empNumbersList,
                (bool?)null, (bool?)null, false).FirstOrDefault();

            if (empUnit == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EmployeeNumberDoesNotFind);
            }

            if (empUnit.IsPP == true)
            {
                throw new InputParameterValidationException(OperationResultStatus.NotPermittedOperationOnPPEmployee);
            }

            if (!empUnit.IsActive)
            {
                throw new InputParameterValidationException(OperationResultStatus.NotPermittedOperationOnNotActiveEmployee);
            }

            var searchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            var filter = new NewEmployeeFilter();

            var temp1 = new List<Int64>();
            temp1.Add(employeeNumber);
            filter.EmployeeNumberList = temp1;
            searchInfo.Filter = filter;

            return BuildOverSaveResults(searchInfo,
                OverDataTypeEnumeration.OutOfWork, startDatePersian, endDatePersian,
                null, null, null, null, outOfWorkTime, true);
        }

        public List<NewOver> SearchInCurrentUserOver(PagingData<OverFilter, OverSortEnumeration> searchInfo)
        {
            // Narrows the paging data by staff scope first, then by employee scope, then passes it
            // through EnsurePagingData before fetching. The fetched records are materialized into
            // a list.
            searchInfo = EnsurePagingData(ApplyEmployeeScopeToPaging(ApplyStaffScopeToPaging(searchInfo)));
            return FetchOvers(searchInfo).ToList();
        }

    }
}
