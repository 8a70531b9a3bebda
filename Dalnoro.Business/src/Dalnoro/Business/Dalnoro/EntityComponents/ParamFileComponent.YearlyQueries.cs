/*
 * Returns yearly parameter-file rows, either from the query path or from the yearly cache. Both
 * paths reject callers with no logged-in user and AND the caller's predicate with a class-specific
 * filter. The convenience overloads turn a year or a pair of dates into a year-range predicate and
 * pass it to the expression-based finders. GetOrCreateYearlyRange walks a span of years one at a
 * time. For each year it uses the stored row if there is one, otherwise a provisional row whose
 * month fields come from BuildYearlyParamFiles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;
using LinqKit;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using System.Data.SqlClient;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {
        /// <summary>
        /// Builds one predicate from q =&gt; true, the caller's whereClause and
        /// BuildParamFileYearlyFilter, then hands it to QueryParamFiles. LinqKit's Expand inlines
        /// nested expression invocations, so the combined tree contains only plain member access.
        /// </summary>
        internal List<ParamFileYearly> FindYearly(Expression<Func<ParamFileYearly, bool>> whereClause, List<string> includeColumns = null)
        {
            Expression<Func<ParamFileYearly, bool>> resultWhere;

            var loggedInUserId = GetLoggedInUser();

            if (loggedInUserId == null)
            {
                throw new InputParameterValidationException(global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.FailedUserNotAuthenticated);
            }

            var q = Expression.Parameter(typeof(ParamFileYearly), "q");
            // A lambda that is always true is the identity for AND, so the final predicate keeps
            // only the caller's conditions and the filter's conditions.
            var isRunningTimeFlagCriteria = Expression.Constant(true, typeof(bool));

            var binaryLambda = Expression.Lambda<Func<ParamFileYearly, bool>>(isRunningTimeFlagCriteria, q);

            resultWhere = PredicateBuilder.And<ParamFileYearly>(
                PredicateBuilder.And<ParamFileYearly>(
                    binaryLambda,
                    whereClause.Expand()
                ),
                BuildParamFileYearlyFilter().Expand()
             );
            return QueryParamFiles(resultWhere.Expand(), includeColumns);
        }

        internal List<ParamFileYearly> FindYearly(PersianDateTime startDate, PersianDateTime endDate)
        {
            // Only the Year part of each date is compared, and both bounds are inclusive. For
            // example, 1400/05/10 to 1402/01/01 matches years 1400, 1401 and 1402.
            return FindYearly(row => row.Year >= startDate.Year && row.Year <= endDate.Year);
        }

        internal List<ParamFileYearly> FindYearly(List<int> branchCodes, int year)
        {
            // Start and end are the same date, so the range overload matches exactly this one
            // year.
            var date = new PersianDateTime(year, 1, 1);
            return FindYearly(branchCodes, date, date);
        }

        internal List<ParamFileYearly> FindYearly(int year)
        {
            // Both bounds are Farvardin 1 of the given year, so this matches that single year.
            var date = new PersianDateTime(year, 1, 1);
            return FindYearly(date, date);
        }

        internal List<ParamFileYearlyCache> ListYearlyCache(Expression<Func<ParamFileYearlyCache, bool>> whereClause)
        {
            // Applies whereClause to the rows from GetAllFromDatabase without the user check or
            // the cache filter; FindYearlyCache adds both.
            return ParamFileYearlyCache.GetAllFromDatabase().Where(whereClause).ToList();
        }

        internal List<ParamFileYearlyCache> ListYearlyCache(List<int> branchCodes, int year)
        {
            var date = new PersianDateTime(year, 1, 1);
            return ListYearlyCache(branchCodes, date, date);
        }

        internal List<ParamFileYearlyCache> FindYearlyCache(Expression<Func<ParamFileYearlyCache, bool>> whereClause)
        {
            Expression<Func<ParamFileYearlyCache, bool>> resultWhere;

            var loggedInUserId = GetLoggedInUser();

            if (loggedInUserId == null)
            {
                throw new InputParameterValidationException(global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.FailedUserNotAuthenticated);
            }

            var q = Expression.Parameter(typeof(ParamFileYearlyCache), "q");
            var isRunningTimeFlagCriteria = Expression.Constant(true, typeof(bool));

            var binaryLambda = Expression.Lambda<Func<ParamFileYearlyCache, bool>>(isRunningTimeFlagCriteria, q);

            // Unlike FindYearly, the predicates are combined here without Expand.
            resultWhere = PredicateBuilder.And<ParamFileYearlyCache>(
                PredicateBuilder.And<ParamFileYearlyCache>(
                    binaryLambda,
                    whereClause
                ),
                BuildParamFileYearlyCacheFilter()
             );

            // Sends the combined predicate through ListYearlyCache, so the result comes from
            // GetAllFromDatabase.
            return ListYearlyCache(resultWhere);
        }

        internal List<ParamFileYearlyCache> FindYearlyCache(PersianDateTime startDate, PersianDateTime endDate)
        {
            return FindYearlyCache(row => row.Year >= startDate.Year && row.Year <= endDate.Year);
        }

        internal List<ParamFileYearlyCache> FindYearlyCache(List<int> branchCodes, int year)
        {
            var date = new PersianDateTime(year, 1, 1);
            return FindYearlyCache(branchCodes, date, date);
        }

        internal List<ParamFileYearlyCache> FindYearlyCache(int year)
        {
            var date = new PersianDateTime(year, 1, 1);
            return FindYearlyCache(date, date);
        }

        internal ParamFileYearly GetYearly(int yearFrom, int yearTo)
        {
            // Each call creates a new business object over the component's Database.
            return new ParamFileYearlyBusinessObject(Database).GetParamFileYearly(yearFrom, yearTo);
        }

        /// <summary>
        /// yearOrder is the first year to return and is advanced in place. For example, yearOrder
        /// 1400 and yearTo 1402 give at most three rows, in year order. If yearOrder is greater
        /// than yearTo, the result is an empty list.
        /// </summary>
        internal List<ParamFileYearly> GetOrCreateYearlyRange(int yearFrom, int yearOrder, int yearTo)
        {
            var resultList = new List<ParamFileYearly>();

            var paramFileYearlyBusinessObject = new ParamFileYearlyBusinessObject(Database);

            // Stored rows are fetched once before the loop. If a year appears twice in that list,
            // FirstOrDefault picks the first row for it.
            var paramFileRepositoryDbSetAsList = paramFileYearlyBusinessObject.GetParamFileYearlyList(yearFrom, yearOrder, yearTo);

            while (yearOrder <= yearTo)
            {
                var paramFileYearly = paramFileRepositoryDbSetAsList.FirstOrDefault(t => t.Year == yearOrder);

                if (paramFileYearly != null)
                {
                    resultList.Add(paramFileYearly);
                    yearOrder += 1;
                    continue;
                }

                // The provisional row is requested for the missing year, using yearFrom as its
                // base.
                var provisionalParamFileYearly = paramFileYearlyBusinessObject.GetProvisionalParamFileYearly(yearFrom, yearOrder);

                if (provisionalParamFileYearly != null)
                {
                    // Sets the row to the year being filled and marks it with ProvisionalFlag 1,
                    // so it can be told apart from a stored row.
                    provisionalParamFileYearly.Year = yearOrder;
                    provisionalParamFileYearly.ProvisionalFlag = 1;

                    var annualParamFileRepositories = BuildYearlyParamFiles(provisionalParamFileYearly);

                    // First() throws InvalidOperationException if BuildYearlyParamFiles returns an
                    // empty list.
                    var firstAnnualParamFileRepository = annualParamFileRepositories.First();

                    provisionalParamFileYearly.StartMonth = firstAnnualParamFileRepository.StartDate.Month;
                    provisionalParamFileYearly.EndMonth = firstAnnualParamFileRepository.EndDate.Month;
                    // The second-period months are cleared first, so a year with a single period
                    // carries no leftover values.
                    provisionalParamFileYearly.SecondEndMonth = null;
                    provisionalParamFileYearly.SecondStartMonth = null;

                    // Only the second built entry is used; any entries after it are ignored.
                    if (annualParamFileRepositories.Count > 1)
                    {
                        var secondAnnualParamFileRepository = annualParamFileRepositories[1];

                        provisionalParamFileYearly.SecondEndMonth = secondAnnualParamFileRepository.EndDate.Month;
                        provisionalParamFileYearly.SecondStartMonth = secondAnnualParamFileRepository.StartDate.Month;
                    }

                    resultList.Add(provisionalParamFileYearly);
                    yearOrder += 1;
                    continue;
                }

                // A year with neither a stored nor a provisional row is skipped and does not
                // appear in the result.
                yearOrder += 1;
            }

            return resultList;
        }
    }
}
