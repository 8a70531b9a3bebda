/*
 * Normalizes shift search and paging filters, builds shift query predicates that limit results to
 * the current user's branch, turns cached shift rows into per-shift summaries for one day type,
 * and sends the cached shift list to an Excel export. NormalizeSearchInformation and
 * NormalizePagingData both pass through NormalizeShiftFilter, which applies the same branch rule
 * as BuildShiftPredicate. When the context has branch filter access, that rule reads the account
 * and its branch from cache. A missing branch throws NoResultFound. A user in the main branch with
 * access to all branches gets no restriction; everyone else is limited to their own branch code.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Business.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.Helpers;
using LinqKit;
using OfficeOpenXml;
using static System.Globalization.CultureInfo;
using OfficeOpenXml.Style;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.SearchParameters;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewShiftComponent : NewBaseComponent
    {
        /// <summary>
        /// Builds one summary per cached shift, in the order of the input list, so an empty list
        /// gives an empty result. The day type chooses which set of cached counters is read. Each
        /// summary is a new object, so the += steps add onto that object's starting values rather
        /// than accumulating across shifts.
        /// </summary>
        internal static List<WorkDataShiftInfoSummary> BuildShiftSummaries(List<ShiftCache> shifts, DayTypeEnumeration dayType)
        {
            var shifInfoSummaryList = new List<WorkDataShiftInfoSummary>();
            foreach (var shiftCache in shifts)
            {
                var workDataShiftInfoSummary = new WorkDataShiftInfoSummary();
                workDataShiftInfoSummary.ShiftName = shiftCache.ShiftDescription;
                workDataShiftInfoSummary.AttendanceTime = shiftCache.AttendanceTime;
                workDataShiftInfoSummary.StartTime = shiftCache.StartTime;

                // The same cached value goes into both the Normal and Temporal fields. For
                // example, NormalDays with NormalDayCount 5 and NormalTotalHours 40 sets both day
                // counts to 5 and both hour totals to 40. A day type that matches none of the four
                // cases adds nothing, leaving the counters at their initial values.
                switch (dayType)
                {
                    case DayTypeEnumeration.AllDays:
                        workDataShiftInfoSummary.ShiftDayCountNormal += shiftCache.AllDaysDayCount;
                        workDataShiftInfoSummary.ShiftDayCountTemporal += shiftCache.AllDaysDayCount;
                        workDataShiftInfoSummary.ShiftTotalHoursNormal += shiftCache.AllDaysTotalHours;
                        workDataShiftInfoSummary.ShiftTotalHoursTemporal += shiftCache.AllDaysTotalHours;
                        workDataShiftInfoSummary.ShiftHourDiff += shiftCache.AllDaysHourDiff;
                        break;
                    case DayTypeEnumeration.NormalDays:
                        workDataShiftInfoSummary.ShiftDayCountNormal += shiftCache.NormalDayCount;
                        workDataShiftInfoSummary.ShiftDayCountTemporal += shiftCache.NormalDayCount;
                        workDataShiftInfoSummary.ShiftTotalHoursNormal += shiftCache.NormalTotalHours;
                        workDataShiftInfoSummary.ShiftTotalHoursTemporal += shiftCache.NormalTotalHours;
                        workDataShiftInfoSummary.ShiftHourDiff += shiftCache.NormalHourDiff;
                        break;
                    case DayTypeEnumeration.Holidays:
                        workDataShiftInfoSummary.ShiftDayCountNormal += shiftCache.NormalHolidayDayCount;
                        workDataShiftInfoSummary.ShiftDayCountTemporal += shiftCache.NormalHolidayDayCount;
                        workDataShiftInfoSummary.ShiftTotalHoursNormal += shiftCache.NormalHolidayTotalHours;
                        workDataShiftInfoSummary.ShiftTotalHoursTemporal += shiftCache.NormalHolidayTotalHours;
                        workDataShiftInfoSummary.ShiftHourDiff += shiftCache.NormalHolidayHourDiff;
                        break;
                    case DayTypeEnumeration.CompensatiryHolidays:
                        workDataShiftInfoSummary.ShiftDayCountNormal += shiftCache.CompensationHolidayDayCount;
                        workDataShiftInfoSummary.ShiftDayCountTemporal += shiftCache.CompensationHolidayDayCount;
                        workDataShiftInfoSummary.ShiftTotalHoursNormal += shiftCache.CompensationHolidayTotalHours;
                        workDataShiftInfoSummary.ShiftTotalHoursTemporal += shiftCache.CompensationHolidayTotalHours;
                        workDataShiftInfoSummary.ShiftHourDiff += shiftCache.CompensationHolidayHourDiff;
                        break;
                }

                shifInfoSummaryList.Add(workDataShiftInfoSummary);
            }

            return shifInfoSummaryList;
        }

        /// <summary>
        /// Gets the shift list table from cache and exports it with the given worksheet order.
        /// RegisterStatusFlag below makes the same call.
        /// </summary>
        private static void RegisterStatusCode(short workSheetOrder)
        {
            CacheHelper.ExportExcelFromCache(CacheHelper.GetShiftListDatatableFromCache(), workSheetOrder);
        }
        private static void RegisterStatusFlag(short workSheetOrder)
        {
            CacheHelper.ExportExcelFromCache(CacheHelper.GetShiftListDatatableFromCache(), workSheetOrder);
        }
        /// <summary>
        /// Differs from the two methods above only in calling ExportExcelSheetFromCache instead of
        /// ExportExcelFromCache.
        /// </summary>
        private static void RegisterStatusMask(short workSheetOrder)
        {
            CacheHelper.ExportExcelSheetFromCache(CacheHelper.GetShiftListDatatableFromCache(), workSheetOrder);
        }


        /// <summary>
        /// A null argument is replaced with a new instance, so callers always get a non-null object
        /// back. Its SearchCriteria is then normalized through the branch rule in
        /// NormalizeShiftFilter.
        /// </summary>
        private ShiftSearchInformation NormalizeSearchInformation(ShiftSearchInformation filter)
        {
            if (filter == null)
            {
                filter = new ShiftSearchInformation();
            }

            filter.SearchCriteria = NormalizeShiftFilter(filter.SearchCriteria);
            return filter;
        }
        /// <summary>
        /// Mutates and returns the same paging object when one is given. Otherwise it returns a
        /// fresh one whose filter, initially unset, becomes a new branch-normalized ShiftFilter.
        /// </summary>
        private PagingData<ShiftFilter, ShiftSortEnumeration> NormalizePagingData(
            PagingData<ShiftFilter, ShiftSortEnumeration> pagedData)
        {
            if (pagedData != null)
            {
                pagedData.Filter = NormalizeShiftFilter(pagedData.Filter);

                return pagedData;
            }

            var tmp = new PagingData<ShiftFilter, ShiftSortEnumeration>();
            tmp.Filter = NormalizeShiftFilter(tmp.Filter);

            return tmp;
        }
        /// <summary>
        /// Changes the filter in place and returns it. Without branch filter access, the only
        /// change is replacing a null filter with a new one.
        /// </summary>
        private ShiftFilter NormalizeShiftFilter(ShiftFilter filter)
        {
            if (filter == null)
            {
                filter = new ShiftFilter();
            }

            if (!NewContext.HaveBranchFilterAccess)
                return filter;

            var accountComponent = new NewSharedAccountComponent(CurrentUnitOfWork, DataContext);
            var branchComponent = new NewBranchComponent(CurrentUnitOfWork, DataContext);

            var userCache = accountComponent.GetAccountFromCache();

            // Finds the branch of the cached account by branch code. Branch details such as
            // IsMainBranch are needed for the decision below, and an account whose branch is not
            // found stops the call with NoResultFound.
            var userBranchCache = branchComponent.ToBranchCacheList(row => row.BranchCode == userCache.BranchCode).FirstOrDefault();
            if (userBranchCache == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NoResultFound);
            }

            // Only the combination of all-branch access and membership in the main branch skips
            // the restriction. All-branch access from a non-main branch still falls through to the
            // single-branch limit below.
            if ((BranchSelectionType)userCache.IsSelectionType == BranchSelectionType.ByAccessingAllBranches)
            {
                if (userBranchCache.IsMainBranch)
                {
                    //این شرط را فقط نمایش میدهیم تا این تابع با توابع بالادستی خود هماهنگ باشد اما در حالتی که کاربر به همه شعب دسترسی دارد و این کاربر در شعبه مادر سازمان است نبایستی در نحوه کوئری تغییری اعمال کرد
                    return filter;
                }
            }

            // Replaces any BranchCodeList already on the filter rather than merging with it. A
            // caller-supplied list of, say, branches 3 and 7 becomes just the user's branch code.
            var branchCodeList = new List<int>();
            branchCodeList.Add(userCache.BranchCode);
            filter.BranchCodeList = branchCodeList;
            return filter;
        }

        /// <summary>
        /// Returns an expression over ShiftCache rows that matches everything, or only rows with
        /// the user's branch code. It applies the same access and main-branch checks as
        /// NormalizeShiftFilter, so filtered lists and predicates agree.
        /// </summary>
        private Expression<Func<ShiftCache, bool>> BuildShiftPredicate()
        {
            BranchCache branch;
            // Starting from an always-true expression lets the method return an unrestricted
            // predicate early, and gives LinqKit's And an expression to combine with.
            Expression<Func<ShiftCache, bool>> expression = q => true;

            if (!NewContext.HaveBranchFilterAccess)
                return expression;

            var accountComponent = new NewSharedAccountComponent(CurrentUnitOfWork, DataContext);
            var branchComponent = new NewBranchComponent(CurrentUnitOfWork, DataContext);
            var accountCache = accountComponent.GetAccountFromCache();

            var isSelectionType = accountCache.IsSelectionType;

            branch = branchComponent.ToBranchCacheList(row => row.BranchCode == accountCache.BranchCode).FirstOrDefault();

            if (branch == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NoResultFound);
            }

            if ((BranchSelectionType)isSelectionType == BranchSelectionType.ByAccessingAllBranches)
            {
                if (branch.IsMainBranch)
                    return expression;
            }

            // The lambda captures the branch variable found above, so the comparison uses that
            // cached branch's code.
            expression = expression.And(row => row.BranchCode == branch.BranchCode);

            return expression;
        }
    }
}
