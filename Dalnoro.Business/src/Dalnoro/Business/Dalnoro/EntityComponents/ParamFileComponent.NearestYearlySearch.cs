/*
 * Reads and updates yearly parameter records (ParamFileYearly) for branches, keyed by Persian
 * calendar year. Most year-based helpers turn a year into the first day of that Persian year and
 * pass it as both start and end of a date range, so a one-year query reuses the range-based
 * searches. Branch searches first narrow the requested branch codes to those returned for the
 * current user. The cache loader fills each year of a range with the nearest earlier yearly entry,
 * and the update method saves a year's Ramezan dates together with a change log entry inside a
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using LinqKit;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {

        /// <summary>
        /// آپدیت سال رمضان
        /// </summary>
        public ParamFileYearly UpdateParamFileYearlyRamezanDates(int branchCode, int yearPersian,PersianDateTime startDateOfRamezanPersian, PersianDateTime endDateOfRamezanPersian , PersianDateTime? startDateOfRamezanPersian2 , PersianDateTime? endDateOfRamezanPersian2)
        {
            // Only the first match is used; the list holds a single branch code, and the year's
            // first day serves as both range bounds.
            var paramFileYearly = FindParamFilesByYear(new List<int>(){branchCode},yearPersian).FirstOrDefault();

            if (paramFileYearly == null)
            {
                // "ثبت/بروزرسانی کارنامه رمضان، ابتدا لازم است سال رمضان موردنظر ثبت گردد"
                throw new InputParameterValidationException(OperationResultStatus.MustFirstRegisteredYearRamezan);
            }

            // Both variables refer to the same object, so the assignments below also change the
            // record just found.
            var paramFileYearlyUpdateDb = paramFileYearly;


            // Dates are stored as integers produced by ToShortDateInt; the first period is always
            // overwritten.
            paramFileYearlyUpdateDb.StartDateOfRamezanPersian = startDateOfRamezanPersian.ToShortDateInt();
            paramFileYearlyUpdateDb.EndDateOfRamezanPersian = endDateOfRamezanPersian.ToShortDateInt();

            // The second period is written only when both of its bounds are given; if either is
            // null the stored second period stays as it was, so it cannot be cleared here.
            if (startDateOfRamezanPersian2 != null && endDateOfRamezanPersian2 != null)
            {
                paramFileYearlyUpdateDb.StartDateOfRamezanPersian2 = startDateOfRamezanPersian2.Value.ToShortDateInt();
                paramFileYearlyUpdateDb.EndDateOfRamezanPersian2 = endDateOfRamezanPersian2.Value.ToShortDateInt();
            }


            // Validation runs on the changed object before anything is written, so an exception
            // thrown there leaves the database untouched.
            this.ValidateYearlyRamezanDates(paramFileYearlyUpdateDb);

            var businness = new ParamFileYearlyBusinessObject(this.Database);
            var logBusinness = new LogParamFileYearlyBusinessObject(this.Database, this.DataContractToStore);

            using (var scope = new TransactionScope(this.TransactionScopeOption))
            {
                // A record with an Id of 0 or less is inserted rather than updated; in both cases
                // the object returned by the business object is what gets logged and finally
                // returned.
                if (paramFileYearlyUpdateDb.Id > 0)
                {
                    paramFileYearly = businness.CreateUpdate(paramFileYearlyUpdateDb);
                    logBusinness.CreateUpdate(paramFileYearly, ChangeTypesForLog.Update);
                }
                else
                {
                    paramFileYearly = businness.CreateInsert(paramFileYearlyUpdateDb);
                    logBusinness.CreateUpdate(paramFileYearly, ChangeTypesForLog.Insert);
                }

                // Without Complete, the scope rolls back both the save and its log entry when it
                // is disposed.
                scope.Complete();
            }

            try
            {
                // This runs after the scope has been completed and disposed, so it is outside that
                // transaction; any exception is logged and rethrown as a validation exception
                // whose message carries the type name, the original message and the record Id.
                this.LogParamFileYearlyRemove(paramFileYearly);
            }
            catch (Exception ex)
            {
                ExceptionLog.Log(ExceptionLogHelper.BuildExceptionLogModel());
                throw new InputParameterValidationException(OperationResultStatus.MasterOfFestivalSetNightCountMonthValidationNotFill, string.Format("{0} ({2}): {1}", nameof(ParamFileYearly), ex.Message, paramFileYearlyUpdateDb.Id));
            }

            return paramFileYearly;
        }

        /// <summary>
        /// Only the requested branch codes that also belong to the current user are searched.
        /// </summary>
        public List<ParamFileYearly> PublicSearchForCurrentUserParamFileYearlyNearestReplace(List<int> branchCodes, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            return this.SearchNearestParamFilesInBranches(branchCodes, startDatePersian,endDatePersian);
        }

        /// <summary>
        /// Searches across every branch code returned for the current user.
        /// </summary>
        public List<ParamFileYearly> PublicSearchForCurrentUserParamFileYearlyNearestReplace(PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            return this.SearchNearestParamFilesForCurrentBranch(startDatePersian, endDatePersian);
        }

        public int PublicSearchForCurrentUserParamFileYearlyCount(ServicePredicateBuilder<ParamFileYearly> predicate)
        {
            predicate.NotNull();
            // Counts over the same query that the list search uses, so the count and the list
            // agree for the same predicate.
            return this.GetParamFileYearlyQuery(predicate).Count();
        }

        /// <summary>
        /// جهت جستجوی عمومی پیش نمایش
        /// </summary>
        public List<ParamFileYearly> PublicSearchForCurrentUserParamFileYearly(ServicePredicateBuilder<ParamFileYearly> predicate)
        {
            return this.GetParamFileYearlyQuery(predicate).ToList();
        }

        internal List<ParamFileYearly> FindParamFilesByYear(List<int> branchCodes, int yearPersian)
        {
            // Month 1, day 1 is the first day of the Persian year; using it as both bounds limits
            // the search to that one year.
            var startDatePersian = new PersianDateTime(yearPersian, 1, 1);
            return this.FindParamFiles(branchCodes, startDatePersian,startDatePersian);
        }

        internal List<ParamFileYearly> SearchNearestParamFilesInBranches(List<int> branchCodes, PersianDateTime startDateOfRamezanPersian, PersianDateTime endDateOfRamezanPersian)
        {
            // The branch component is created for each call and disposed in finally, even when the
            // lookup throws.
            var branchComponent = new BranchComponent(this.Database, this.DataContractToStore);
            try
            {
                var current = branchComponent.GetCurrentUserBranchCodes();
                // Intersect keeps codes in the order of the current user's list and drops
                // duplicates; if none overlap, FindParamFiles gets an empty list.
                var searchParameter = current.Intersect(branchCodes).ToList();

                return this.FindParamFiles(searchParameter, startDateOfRamezanPersian,endDateOfRamezanPersian);
            }
            finally
            {
                if (branchComponent != null)
                {
                    branchComponent.Dispose();
                }
            }
        }

        internal List<ParamFileYearly> SearchNearestParamFilesForCurrentBranch(PersianDateTime startDateOfRamezanPersian, PersianDateTime endDateOfRamezanPersian)
        {
            var branchComponent = new BranchComponent(this.Database, this.DataContractToStore);
            try
            {
                // Passing the user's own codes into the branch-filtered search intersects them
                // with themselves, which only removes duplicates.
                return this.SearchNearestParamFilesInBranches(branchComponent.GetCurrentUserBranchCodes(), startDateOfRamezanPersian,endDateOfRamezanPersian);
            }
            finally
            {
                if (branchComponent != null)
                {
                    branchComponent.Dispose();
                }
            }
        }

        internal List<ParamFileYearly> SearchNearestParamFilesByYear(List<int> branchCodes, int yearPersian)
        {
            // Uses the same one-year range as FindParamFilesByYear, but the branch codes are first
            // narrowed to the current user's.
            var startDatePersian = new PersianDateTime(yearPersian, 1, 1);
            return this.SearchNearestParamFilesInBranches(branchCodes, startDatePersian, startDatePersian);
        }

        internal List<ParamFileYearly> SearchNearestParamFilesForYear(int yearPersian)
        {
            // Searches all of the current user's branches for that single year.
            var startDatePersian = new PersianDateTime(yearPersian, 1, 1);
            return this.SearchNearestParamFilesForCurrentBranch(startDatePersian, startDatePersian);
        }

        internal List<ParamFileYearlyCache> LoadNearestParamFileCaches(List<int> branchCodes, PersianDateTime startDateOfRamezanPersian, PersianDateTime endDateOfRamezanPersian)
        {
            var paramFileYearlyCaches = new List<ParamFileYearlyCache>();
            // Only the years of the two dates matter; both are reduced to the first day of their
            // year so the loop steps in whole years. If the end year is before the start year, the
            // inner loop never runs and nothing is added for any branch.
            var startYearDate = new PersianDateTime(startDateOfRamezanPersian.Year, 1, 1);
            var endYearDate = new PersianDateTime(endDateOfRamezanPersian.Year, 1, 1);

            foreach (var branchCode in branchCodes)
            {
                for (var loopDate = startYearDate; loopDate.ToDateTime() <= endYearDate.ToDateTime(); loopDate = loopDate.AddYears(1))
                {
                    // A per-iteration copy, so the predicate below does not capture the shared
                    // for-loop variable.
                    var currentDate = loopDate;

                    // Picks the entry with the greatest year not after the current year. Example:
                    // with entries for 1399 and 1401 and a range of 1400 to 1402, the result is a
                    // 1400 item built from 1399, the 1401 entry itself, and a 1402 item built from
                    // 1401.
                    var paramFileYearlyCache = this.ListYearlyCache(row => row.BranchCode == branchCode && row.Year <= currentDate.Year)
                        .OrderByDescending(row => row.Year)
                        .FirstOrDefault();

                    if (paramFileYearlyCache == null)
                    {
                        // A single branch without any entry at or before a given year fails the
                        // whole load, not just that branch.
                        throw new InputParameterValidationException(OperationResultStatus.ParamFileYearlyNotFound);
                    }

                    if (paramFileYearlyCache.Year != currentDate.Year)
                    {
                        // The resulting object gets the requested year and an Id of 0, so it
                        // differs from the stored entry it was built from.
                        var copiedCache = DalnoroReflectionHelper.OverWriteAllValues<ParamFileYearlyCache, ParamFileYearlyCache>(paramFileYearlyCache);
                        copiedCache.Year = currentDate.Year;
                        copiedCache.Id = 0;
                        paramFileYearlyCaches.Add(copiedCache);
                    }
                    else
                    {
                        paramFileYearlyCaches.Add(paramFileYearlyCache);
                    }
                }
            }
            // The result holds one item per branch per year, grouped by branch in the order of the
            // input codes.
            return paramFileYearlyCaches;
        }

        internal List<ParamFileYearlyCache> LoadNearestParamFileCachesByYear(List<int> branchCodes, int yearPersian)
        {
            var startDatePersian = new PersianDateTime(yearPersian, 1, 1);
            // Loads exactly one year for each branch.
            return this.LoadNearestParamFileCaches(branchCodes, startDatePersian, startDatePersian);
        }

        internal List<ParamFileYearly> FindParamFilesInBranchesByYear(List<int> branchCodes, int yearPersian)
        {
            var startDatePersian = new PersianDateTime(yearPersian, 1, 1);
            return this.FindParamFilesInBranches(branchCodes, startDatePersian, startDatePersian);
        }

        internal List<ParamFileYearly> QueryParamFiles(Expression<Func<ParamFileYearly, bool>> expressionPredicateWithValue, List<string> selectedFields = null)
        {
            // LinqKit's Expand inlines invoked sub-expressions so the query provider can translate
            // the predicate; a null selectedFields is passed on unchanged.
            return new ParamFileYearlyBusinessObject(this.Database).Get(expressionPredicateWithValue.Expand(), selectedFields).ToList();
        }
    }
}
