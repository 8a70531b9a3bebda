/*
 * Reads and updates yearly parameter records per branch, and fills in missing years with copies of
 * the nearest existing record. The search overloads build a year-range filter and pass it to
 * ParamFileYearlyManager; ReplaceMissingYearsWithNearest then walks each branch and year so the
 * result has one record per pair. UpdateParamFileYearlyRamezanDates uses that result: a
 * synthesized record has Id 0 and is inserted, an existing one is updated. After the transaction
 * commits, it clears the branch's code range. The cache section combines caller filters with an
 * extra predicate and queries the yearly cache provider.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using MD.PersianDateTime;

using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using LinqKit;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewParamFileComponent : NewBaseComponent
    {
        #region Crude
        /// <summary>
        /// Asks for a single year (yearFrom equals yearTo), so the search yields a real record or a
        /// synthesized copy, never an empty list unless the branch list were empty. Dates are
        /// applied and checked by ValidateDateRanges before anything is written.
        /// </summary>
        public NewParamFileYearly UpdateParamFileYearlyRamezanDates(int branchCode, int yearPersian,
            PersianDateTime startDateOfRamezanPersian, PersianDateTime endDateOfRamezanPersian)
        {
            var branchsCode = new List<int>();
            branchsCode.Add(branchCode);
            var paramFileYearly = SearchInCurrentUserParamFileYearlyWithNearestReplace(branchsCode, yearPersian, yearPersian).FirstOrDefault();
            if (paramFileYearly == null) throw ServiceExceptionHelper.CreateException(OperationResultStatus.ItemNotFoundInDatabase);
            paramFileYearly.StartDateOfRamezanPersian = startDateOfRamezanPersian.ToLongDateString();
            paramFileYearly.EndDateOfRamezanPersian = endDateOfRamezanPersian.ToLongDateString();
            ValidateDateRanges(paramFileYearly);
            // The save and its log entry are committed together; if either throws, Complete is
            // never reached and both roll back.
            using (var ts = new TransactionScope(TransactionScopeBuilder))
            {
                // Id 0 marks a record produced by ReplaceMissingYearsWithNearest for a year with
                // no stored row, so it is inserted instead of updated.
                if (paramFileYearly.Id > 0)
                {
                    ParamFileYearlyManager.Update(paramFileYearly);
                    LogManager.AddEntry(paramFileYearly.BranchCode,
                        paramFileYearly.Year,
                        Metadata,
                        ChangeTypesForLog.Update);
                }
                else
                {
                    ParamFileYearlyManager.Add(paramFileYearly);
                    LogManager.AddEntry(paramFileYearly.BranchCode,
                        paramFileYearly.Year,
                        Metadata,
                        ChangeTypesForLog.Insert);
                }
                ts.Complete();
            }
            // Runs after the transaction has committed, so a failure here does not undo the saved
            // dates. Instead the cache provider is flagged for refresh and a cache-update error
            // carrying the record Id is raised.
            try
            {
                RemoveCodeRangeFromBranches(paramFileYearly.BranchCode, paramFileYearly.Year);
            }
            catch (Exception ex)
            {
                ParamFileYearlyCache.CacheProvider.HasToBeRefresh();
                throw ServiceExceptionHelper.CreateException(OperationResultStatus.CachUpdateError,
                    string.Format(DalnoroResourceManager.CacheUpdateErrorMessage, "NewParamFileYearly", ex.Message,
                    (object)paramFileYearly.Id));
            }
            return paramFileYearly;
        }
        /// <summary>
        /// Returns an empty list for a null or empty branch list; otherwise the result comes
        /// entirely from ReplaceMissingYearsWithNearest over the same branches and years.
        /// </summary>
        public List<NewParamFileYearly> SearchInCurrentUserParamFileYearlyWithNearestReplace(List<int> branchCodes, int yearFrom, int yearTo)
        {
            var result = new List<NewParamFileYearly>();
            if (branchCodes.IsCollectionNullOrEmpty()) return result;
            var currentUserBranchesAll = CacheManager.GetAllActiveAndValidBranches(Metadata).GetAllParents(branchCodes);
            return ReplaceMissingYearsWithNearest(branchCodes, yearFrom, yearTo);
        }
        #region New Search For Admin Parameters


        /// <summary>
        /// Applies ApplyParamFileYearlyPaging to the request before searching, unlike
        /// SearchParamFileYearlyPaged, which passes the paging data through unchanged.
        /// </summary>
        public List<NewParamFileYearly> SearchInCurrentUserParamFileYearly(PagingData<ParamFileYearlyFilter, ParamFileYearlySortEnumeration> searchInfo)
        {
            return ParamFileYearlyManager.SearchInCurrentUserBranchOrLowerParamFileYearly(ApplyParamFileYearlyPaging(searchInfo));
        }

        /// <summary>
        /// Builds a filter-only request with no sort or page values set, then goes through the
        /// paging-applying overload above.
        /// </summary>
        public List<NewParamFileYearly> SearchInCurrentUserParamFileYearly(
              List<int> branchCode, int yearFrom, int yearTo)
        {
            if (branchCode.IsCollectionNullOrEmpty()) return new List<NewParamFileYearly>();
            var pagingData = new PagingData<ParamFileYearlyFilter, ParamFileYearlySortEnumeration>
            {
                Filter = new ParamFileYearlyFilter
                {
                    BranchCodes = branchCode,
                    YearFrom = yearFrom,
                    YearTo = yearTo
                }
            };
            var result = SearchInCurrentUserParamFileYearly(pagingData);
            return result;
        }
        internal List<NewParamFileYearly> SearchNearestYearsForBranches(List<int> branchCode, int yearFrom, int yearTo)
        {
            if (branchCode.IsCollectionNullOrEmpty()) return new List<NewParamFileYearly>();
            var pagingData = new PagingData<ParamFileYearlyFilter, ParamFileYearlySortEnumeration>
            {
                Filter = new ParamFileYearlyFilter
                {
                    BranchCodes = branchCode,
                    YearFrom = yearFrom,
                    YearTo = yearTo
                }
            };
            return SearchParamFileYearlyPaged(pagingData);
        }
        /// <summary>
        /// Output order is branch by branch, then year ascending, with one entry per pair; e.g.
        /// branches [10, 20] and years 1400–1402 give six records, 10/1400 through 20/1402. An
        /// empty range (yearFrom greater than yearTo) yields an empty list.
        /// </summary>
        internal List<NewParamFileYearly> ReplaceMissingYearsWithNearest(
             List<int> branchCode, int yearFrom, int yearTo)
        {
            var result = new List<NewParamFileYearly>();
            if (branchCode.IsCollectionNullOrEmpty()) return result;
            var pagingData = new PagingData<ParamFileYearlyFilter, ParamFileYearlySortEnumeration>
            {
                Filter = new ParamFileYearlyFilter
                {
                    BranchCodes = branchCode,
                    YearFrom = yearFrom,
                    YearTo = yearTo
                }
            };
            // One query fetches every stored record in range, and each pair is matched in memory;
            // the manager is only asked again for pairs that have no record.
            var allParams = SearchParamFileYearlyPaged(pagingData);
            foreach (var bc in branchCode)
            {
                for (var curYear = yearFrom; curYear <= yearTo; curYear++)
                {
                    var found = allParams.FirstOrDefault(w => w.Year == curYear &&
                                                              w.BranchCode == bc);
                    if (found != null)
                    {
                        result.Add(found);
                        continue;
                    }
                    var nearest = ParamFileYearlyManager.FindNearestParamFileYearlyRecord(bc, curYear);
                    // A branch with no record in any year cannot be filled, so the whole call
                    // fails with an internal error rather than returning a partial list.
                    if (nearest == null)
                        throw ServiceExceptionHelper.CreateException(OperationResultStatus.OperationInternalError);
                    // When the nearest record is from another year, it is copied rather than
                    // changed, so the stored record keeps its own year and Id.
                    if (nearest.Year != curYear)
                    {
                        var firstDayOfYear = new PersianDateTime(curYear, 1, 1);
                        // The Ramezan start is the first date of Hijri month 9 that falls in
                        // Persian year curYear, taken from Farvardin 1 of that year.
                        var startOfRamezan = firstDayOfYear.GetDatesOfHijriMonth(9)[0];
                        var temp = (nearest as object).OverWriteAllValues<NewParamFileYearly, NewParamFileYearly>();
                        temp.Year = curYear;
                        // Resetting Id to 0 makes UpdateParamFileYearlyRamezanDates insert this
                        // copy as a new row.
                        temp.Id = 0;
                        temp.StartDateOfRamezanPersian = startOfRamezan.ToLongDateString();
                        // The end date is start plus 29 days, a 30-day span; the real month may
                        // have 29 days, and UpdateParamFileYearlyRamezanDates can overwrite both
                        // dates.
                        var endOfRamezan = startOfRamezan.AddDays(29);
                        temp.EndDateOfRamezanPersian = endOfRamezan.ToLongDateString();
                        result.Add(temp);
                    }
                    else result.Add(nearest);
                }
            }
            return result;
        }
        internal List<NewParamFileYearly> SearchParamFileYearlyPaged(PagingData<ParamFileYearlyFilter, ParamFileYearlySortEnumeration> pagingData)
        {
            return ParamFileYearlyManager.SearchInCurrentUserBranchOrLowerParamFileYearly(pagingData);
        }
        #endregion
        #endregion
        #region Cache
        internal List<ParamFileYearlyCache> FindParamFileYearlyCaches(System.Linq.Expressions.Expression<Func<ParamFileYearlyCache, bool>> cacheFilters)
        {
            return ParamFileYearlyCache.CacheProvider.Where(cacheFilters).ToList();
        }
        internal List<ParamFileYearlyCache> FindCurrentUserParamFileYearlyCaches(System.Linq.Expressions.Expression<Func<ParamFileYearlyCache, bool>> cacheFilters)
        {
            Expression<Func<ParamFileYearlyCache, bool>> finalLambda;
            // Without a user id, the call fails before any cache is read.
            if (!Metadata.UserId.HasValue) throw ServiceExceptionHelper.CreateException(OperationResultStatus.SecurityArgumentIsInValid);
            var parameter = Expression.Parameter(typeof(ParamFileYearlyCache), "q");
            // A constant-true lambda seeds the chain so PredicateBuilder.And has a starting
            // expression. The result is true AND cacheFilters AND the predicate from
            // BuildParamFileYearlyCachePredicate.
            var constantExpression = Expression.Constant(true, typeof(bool));
            var lambda = Expression.Lambda<Func<ParamFileYearlyCache, bool>>(constantExpression, parameter);
            finalLambda = PredicateBuilder.And(PredicateBuilder.And(lambda, cacheFilters), BuildParamFileYearlyCachePredicate());
            return FindParamFileYearlyCaches(finalLambda);
        }
        #endregion
    }
}
