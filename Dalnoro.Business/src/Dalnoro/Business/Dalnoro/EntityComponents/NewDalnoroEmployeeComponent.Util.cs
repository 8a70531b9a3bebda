/*
 * Saves cell-by-cell edits to employee shifts and reads shifts back, keeping employee numbers to
 * those in the current user's employee cache whose HasShift flag matches the requested value.
 * Saving validates the cells, loads the stored shifts between the earliest and latest incoming
 * begin times, and copies each cell's value onto its matching stored shift by reflection. It then
 * writes and logs every touched shift inside one transaction. Reads reject a begin date after the
 * end date, query the repository by employee numbers and date range, and can expand the result
 * into one standard-format row per day.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        internal List<NewEmpShiftStandardFormat> SaveEmployeeShifts(List<NewEmpShiftStandardFormat> empShifts)
        {
            if (empShifts == null || empShifts.Count() == 0)
            {
                return new List<NewEmpShiftStandardFormat>();
            }

            ValidateEmployeeShifts(empShifts);
            ReviewShiftStandardFormats(empShifts);

            // Only cells' begin times bound the lookup, so the stored shifts loaded below are
            // exactly those that could match an incoming cell.
            List<long> empNumbers = empShifts.Select(x => x.EmpNumber).Distinct().ToList();


            PersianDateTime minDate = empShifts.Min(x => x.BeginDateTime);
            PersianDateTime maxDate = empShifts.Max(x => x.BeginDateTime);

            // Employees outside the current user's cache, or without shifts, are dropped here, so
            // their cells find no stored shift and make the loop throw.
            empNumbers = GetFilteredEmployeeIds(true).Intersect(empNumbers).ToList();

            List<NewEmpShift> existedEmpShifts = GetEmployeeShifts(empNumbers, true, minDate, maxDate).ToList();
            List<NewEmpShift> newEmpShifts = new List<NewEmpShift>();
            PropertyInfo[] empShiftStardardFormatProperties =
                typeof(NewEmpShiftStandardFormat).GetTypeInfo().DeclaredProperties.Where(x => x.Name != nameof(NewEmpShiftStandardFormat.ExtractedColoumns)).ToArray();
            foreach (NewEmpShiftStandardFormat empShift in empShifts)
            {
                long empNumber = empShift.EmpNumber;
                // A cell must name an already stored shift by employee and exact begin time; cells
                // cannot create shifts.
                NewEmpShift existedEmpShift = existedEmpShifts.FirstOrDefault(row => row.EmpNumber == empNumber && row.BeginDateTime == empShift.BeginDateTime);

                if (existedEmpShift == null)
                {
                    throw ExceptionMaker.ThrowServerException(OperationResultStatus.MustCallGetEmployees);
                }

                // Several cells for one shift resolve to the same stored object, which is queued
                // once, so it is saved and logged once.
                if (!newEmpShifts.Contains(existedEmpShift))
                {
                    newEmpShifts.Add(existedEmpShift);
                }

                // Each incoming cell names one property in ExtractedColoumns; a name that matches
                // no declared property (or names ExtractedColoumns itself) is skipped silently and
                // the cell changes nothing. The value is written to the stored shift's property of
                // the same name; a name the stored shift lacks is skipped the same way.
                PropertyInfo empShiftStardardFormatProperty = empShiftStardardFormatProperties.FirstOrDefault(row => row.Name == empShift.ExtractedColoumns);
                if (empShiftStardardFormatProperty != null)
                {
                    PropertyInfo empShiftProperty = typeof(NewEmpShift).GetProperty(empShiftStardardFormatProperty.Name);
                    if (empShiftProperty != null)
                    {
                        // SetValue throws when Value cannot be assigned to the property's type,
                        // which aborts the save before the transaction opens.
                        empShiftProperty.SetValue(existedEmpShift, empShift.Value);
                    }
                }

            }

            IEmpShiftRepository empShiftRepository = GetDataRepository<IEmpShiftRepository>(this);
            ILogChangeDataRepository logChangeDataRepository = GetLogChangeDataRepository<ILogChangeDataRepository>(this);
            // All writes and log entries share one scope; if SafeCommit is not reached, none of
            // them are committed.
            using (TransactionScope scope = UnitOfWork.CreateNewTransaction())
            {
                foreach (var newEmpShift in newEmpShifts)
                {
                    empShiftRepository.AddOrUpdate(newEmpShift);
                    logChangeDataRepository.InsertNewLog(newEmpShift, ChangeTypesForLog.Update, GetCurrentAuthenticationTicket(this));
                }

                DTOExtension.SafeCommit(scope);
            }


            // The caller's cell list is returned, not the updated stored shifts.
            return empShifts;
        }

        internal List<NewEmpShiftStandardFormat> GetStandardShiftFormats(List<long> empNumbers, bool onlyWorkdays, PersianDateTime beginDate,
            PersianDateTime endDate)
        {
            // The range is checked before any lookup, so a reversed range fails even when no
            // employee matches.
            if (DateExtractor.ExtractDate(ref beginDate) > DateExtractor.ExtractDate(ref endDate))
            {
                throw ExceptionMaker.ThrowServerException(OperationResultStatus.SearchParametersAreInvalid);
            }

            return ExpandShiftsByDay(GetEmployeeShifts(empNumbers, onlyWorkdays, beginDate, endDate), beginDate, endDate);
        }

        /// <summary>
        /// Unlike GetStandardShiftFormats, this skips the cache filter and reads every listed
        /// employee's shifts.
        /// </summary>
        internal List<NewEmpShiftStandardFormat> GetStandardFormatsForEmployees(List<long> empNumbers, PersianDateTime beginDate, PersianDateTime endDate)
        {
            if (DateExtractor.ExtractDate(ref beginDate) > DateExtractor.ExtractDate(ref endDate))
            {
                throw ExceptionMaker.ThrowServerException(OperationResultStatus.SearchParametersAreInvalid);
            }

            return ExpandShiftsByDay(GetShiftsInRange(empNumbers, beginDate, endDate), beginDate, endDate);
        }




        internal List<NewEmpShift> GetEmployeeShifts(List<long> empNumbers, bool onlyWorkdays, PersianDateTime beginDate,
            PersianDateTime endDate)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(empNumbers))
            {
                return new List<NewEmpShift>();
            }
            // With onlyWorkdays false, only employees whose HasShift is false are kept, not all
            // cached employees; for example, asking for {1,2} where only 2 has shifts returns 2's
            // shifts when true and 1's when false.
            List<long> empNumbersWithNonEmptyShifts = GetFilteredEmployeeIds(onlyWorkdays).Intersect(empNumbers).ToList();
            if (CollectionHelper.IsCollectionNullOrEmpty(empNumbersWithNonEmptyShifts))
            {
                return new List<NewEmpShift>();
            }
            return GetShiftsInRange(empNumbersWithNonEmptyShifts, beginDate, endDate);
        }

        internal List<NewEmpShift> GetShiftsInRange(List<long> empNumbers, PersianDateTime beginDate,
            PersianDateTime endDate)
        {
            // The range is checked before the empty-list shortcut, so a reversed range throws even
            // for no employees.
            if (DateExtractor.ExtractDate(ref beginDate) > DateExtractor.ExtractDate(ref endDate))
            {
                throw ExceptionMaker.ThrowServerException(OperationResultStatus.SearchParametersAreInvalid);
            }

            if (CollectionHelper.IsCollectionNullOrEmpty(empNumbers))
            {
                return new List<NewEmpShift>();
            }


            PagingData<EmpShiftFilter, EmpShiftSortEnumeration> pagingData = PagingExtension.Create<EmpShiftFilter, EmpShiftSortEnumeration>();

            var filter = FilterExtractor.Create<EmpShiftFilter>();
            filter.EmpNumbers = empNumbers;
            // The filter gets the dates after ExtractDate has run on them, converted to DateTime
            // for the repository.
            filter.BeginDate = DateExtractor.ExtractDate(ref beginDate).ToDateTime();
            filter.EndDate = DateExtractor.ExtractDate(ref endDate).ToDateTime();
            pagingData.Filter = filter;

            PagingData<EmpShiftFilter, EmpShiftSortEnumeration> result = pagingData;

            return GetDataRepository<IEmpShiftRepository>(this).SelectCoveredDate(result);
        }

        private List<long> GetFilteredEmployeeIds(bool onlyWorkdays)
        {
            // The `row => true` predicate takes every cached employee of the current user; only
            // HasShift narrows the list.
            return ListCurrentUserEmployeeCaches(row => true).Where(row => row.HasShift == onlyWorkdays).Select(row => row.EmpNumber).ToList();
        }

        #region CreatePagingData

        /// <summary>
        /// A supplied paging object is changed in place and returned; otherwise a new one is built
        /// with a fresh filter.
        /// </summary>
        private PagingData<EmpShiftFilter, EmpShiftSortEnumeration> CreatePagingData(PagingData<EmpShiftFilter, EmpShiftSortEnumeration> pagedData, bool onlyWorkdays)
        {
            if (pagedData != null)
            {
                pagedData.Filter = CreateShiftFilter(pagedData.Filter, onlyWorkdays);
                return pagedData;
            }

            PagingData<EmpShiftFilter, EmpShiftSortEnumeration> pagingData = PagingExtension.Create<EmpShiftFilter, EmpShiftSortEnumeration>();
            pagingData.Filter = CreateShiftFilter(null, onlyWorkdays);

            return pagingData;
        }

        private EmpShiftFilter CreateShiftFilter(EmpShiftFilter filter, bool onlyWorkdays)
        {
            EmpShiftFilter result = filter ?? FilterExtractor.Create<EmpShiftFilter>();

            List<long> employeeIds = GetFilteredEmployeeIds(onlyWorkdays);
            // Requested employees are narrowed to allowed ones, for example {1,2,9} against
            // allowed {1,2,3} gives {1,2}; when none are requested, all allowed employees {1,2,3}
            // are used. A request sharing no one with the allowed set ends up as an empty list.
            result.EmpNumbers = CollectionHelper.IsCollectionNotNullOrEmpty(result.EmpNumbers) ? result.EmpNumbers.Intersect(employeeIds).ToList() : employeeIds;

            return result;
        }
        #endregion
    }
}
