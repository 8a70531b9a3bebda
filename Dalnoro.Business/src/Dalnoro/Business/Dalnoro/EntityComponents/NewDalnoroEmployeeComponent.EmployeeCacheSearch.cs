/*
 * Narrows employee searches by fixed status values and by active or current-user conditions, then
 * runs them against either the in-memory employee cache or the assembler over the context's
 * employee set. The three paging helpers each make sure a PagingData exists and overwrite its
 * filter's status list with values read through EmbeddedDataReader. Cache searches build one
 * expression predicate and pass it to ListEmployeeCaches, which filters the cache's active list.
 * The public ForActive methods first pass the request through ApplyActiveFilters and then call the
 * matching internal search. Their employee-number overloads wrap the numbers in a new filter and
 * return an empty list when none are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using LinqKit;
using Dalnoro.Business.Shared.Cache;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        #region SearchFilters

        /// <summary>
        /// When a PagingData is given, this changes that same object and returns it, so the caller
        /// sees the new filter. For null it builds a new PagingData and sets only its filter.
        /// Either way the result is never null.
        /// </summary>
        internal static PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> ApplyEmployeeSearchPaging(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.Filter = ApplyEmployeeSearchFilter(searchInfo.Filter);
                return searchInfo;
            }

            var newSearchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            newSearchInfo.Filter = ApplyEmployeeSearchFilter((NewEmployeeFilter)null);
            return newSearchInfo;
        }

        internal static NewEmployeeFilter ApplyEmployeeSearchFilter(NewEmployeeFilter filter)
        {
            // A null filter becomes a new one, so callers may pass null. Any EmployeeStatuses
            // already on the filter are replaced, not merged, and other fields stay as they were.
            // For example, a filter with two statuses and an EmployeeNumber list comes back with
            // one status and the same numbers.
            var result = filter ?? new NewEmployeeFilter();
            result.EmployeeStatuses = new List<short>
            {
                (short)EmbeddedDataReader.ReadInt32(40160)
            };
            return result;
        }

        /// <summary>
        /// Same shape as ApplyEmployeeSearchPaging, but it calls the Second filter, so only the
        /// status value read is different.
        /// </summary>
        internal static PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> ApplyEmployeeSearchPagingSecond(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.Filter = ApplyEmployeeSearchFilterSecond(searchInfo.Filter);
                return searchInfo;
            }

            var newSearchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            newSearchInfo.Filter = ApplyEmployeeSearchFilterSecond((NewEmployeeFilter)null);
            return newSearchInfo;
        }

        internal static NewEmployeeFilter ApplyEmployeeSearchFilterSecond(NewEmployeeFilter filter)
        {
            var result = filter ?? new NewEmployeeFilter();
            result.EmployeeStatuses = new List<short>
            {
                (short)EmbeddedDataReader.ReadInt32(40164)
            };
            return result;
        }

        /// <summary>
        /// Third form of the paging wrapper. It differs only in calling
        /// ApplyEmployeeSearchFilterThird.
        /// </summary>
        internal static PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> ApplyEmployeeSearchPagingThird(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.Filter = ApplyEmployeeSearchFilterThird(searchInfo.Filter);
                return searchInfo;
            }

            var newSearchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            newSearchInfo.Filter = ApplyEmployeeSearchFilterThird((NewEmployeeFilter)null);
            return newSearchInfo;
        }

        internal static NewEmployeeFilter ApplyEmployeeSearchFilterThird(NewEmployeeFilter filter)
        {
            var result = filter ?? new NewEmployeeFilter();
            // This filter sets two statuses where the other two set one, so an employee with
            // either status matches.
            result.EmployeeStatuses = new List<short>
            {
                (short)EmbeddedDataReader.ReadInt32(40168),
                (short)EmbeddedDataReader.ReadInt32(40172)
            };
            return result;
        }

        #endregion

        #region Search

        public List<EmployeeCache> SearchInEmployeeCacheForActive(
            System.Linq.Expressions.Expression<Func<EmployeeCache, bool>> expression)
        {
            // The cut predicate is applied first and the active condition is added after it. The
            // combined expression is then evaluated by ListEmployeeCaches against the cache's
            // active list.
            expression = BuildCutPredicate(expression, false);
            expression = ApplyActiveFilter(expression, true);
            return ListEmployeeCaches(expression);
        }

        public List<EmployeeCache> SearchInCurrentUserEmployeeCacheForActive(
            System.Linq.Expressions.Expression<Func<EmployeeCache, bool>> expression)
        {
            // Without a logged-in personnel id, the call fails with a validation exception before
            // the cache is read.
            var personnelId = GetCurrentLoginPersonnelId();
            if (personnelId == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.MemberIsNotValid);
            }

            var q = System.Linq.Expressions.Expression.Parameter(
                typeof(EmployeeCache), "q");
            // false != false evaluates to false, so falseExpr is a lambda that never matches.
            // Joining it with OR leaves the caller's condition as the only part that can succeed.
            // For a caller condition c, the final predicate is (false OR c) AND the current-user
            // predicate.
            System.Linq.Expressions.ConstantExpression falseCond = System.Linq.Expressions.Expression.Constant(false != false, typeof(bool));
            var falseExpr =
                System.Linq.Expressions.Expression.Lambda<Func<EmployeeCache, bool>>(
                    falseCond,
                    new[] { q });

            // LinqKit's PredicateBuilder joins the lambdas into one expression. Only cache entries
            // that meet both the caller's condition and the current-user predicate are kept.
            expression = PredicateBuilder.And(PredicateBuilder.Or(falseExpr, expression), GetCurrentUserEmployeeCachePredicate());

            return ListEmployeeCaches(expression);
        }


        /// <summary>
        /// The cache lookup takes an int, so the long number is cast before the call.
        /// </summary>
        internal EmployeeCache FindEmployeeCacheByNumber(long employeeNumber)
        {
            return EmployeeCacheManager.GetEmployeCache((int)employeeNumber);
        }
        internal List<EmployeeCache> ListEmployeeCaches(
                 System.Linq.Expressions.Expression<Func<EmployeeCache, bool>> expression)
        {
            // ToList runs the filter at once, so the predicate is evaluated here and not later
            // when the caller enumerates.
            return EmployeeCacheManager.ActiveEmployeeCacheList().Where(expression).ToList();
        }


        /// <summary>
        /// Builds the same (false OR expression) AND current-user predicate as
        /// SearchInCurrentUserEmployeeCacheForActive. It fails the same way when no personnel id is
        /// logged in.
        /// </summary>
        internal List<EmployeeCache> ListCurrentUserEmployeeCaches(
           System.Linq.Expressions.Expression<Func<EmployeeCache, bool>> expression)
        {
            var personnelId = GetCurrentLoginPersonnelId();
            if (personnelId == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.MemberIsNotValid);
            }

            var q = System.Linq.Expressions.Expression.Parameter(
                typeof(EmployeeCache), "q");
            System.Linq.Expressions.ConstantExpression falseCond = System.Linq.Expressions.Expression.Constant(false != false, typeof(bool));
            var falseExpr =
                System.Linq.Expressions.Expression.Lambda<Func<EmployeeCache, bool>>(
                    falseCond,
                    new[] { q });

            expression = PredicateBuilder.And(PredicateBuilder.Or(falseExpr, expression), GetCurrentUserEmployeeCachePredicate());

            return ListEmployeeCaches(expression);
        }
        #endregion

        #region SearchForActive

        /// <summary>
        /// The request goes through ApplyActiveFilters with both flags false before the assembler
        /// runs. currentState is passed on unchanged.
        /// </summary>
        public List<NewDalnoroEmployee> SearchInEmployeeForActive(
                    PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
                    bool currentState)
        {
            return SearchEmployeeDtos(
                ApplyActiveFilters(searchInfo, false, false), currentState);
        }

        public List<NewDalnoroEmployee> SearchInEmployeeForActive(
            List<long> employeeNumbers,
            bool currentState)
        {
            // A null or empty number list returns an empty result without touching the context.
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<NewDalnoroEmployee>();
            }

            // Only EmployeeNumber is set on the new filter. Because it goes through the paging
            // overload above, the active filters are still applied.
            var searchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>
            {
                Filter = new NewEmployeeFilter { EmployeeNumber = employeeNumbers }
            };
            return SearchInEmployeeForActive(searchInfo, currentState);
        }

        internal List<NewDalnoroEmployee> SearchEmployeeDtos(
                        PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
                        bool currentState)
        {
            // No active filtering happens here. The assembler receives the request as given, along
            // with the context's employee set.
            return NewDalnoroEmployeeAssembler.NewEmployeeEntityListToDtoList(Context.NewDalnoroEmployees, searchInfo, currentState);
        }

        internal List<NewDalnoroEmployee> SearchEmployeeDtos(
                       List<long> employeeNumbers,
                       bool currentState)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<NewDalnoroEmployee>();
            }

            // Unlike the public overload, this one calls SearchEmployeeDtos directly, so the
            // number filter does not pass through ApplyActiveFilters.
            var searchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>
            {
                Filter = new NewEmployeeFilter { EmployeeNumber = employeeNumbers }
            };
            return SearchEmployeeDtos(searchInfo, currentState);
        }
        #endregion

        #region SearchSummaryForActive

        /// <summary>
        /// Summary form of SearchInEmployeeForActive. It has the same active-filter step but calls
        /// a different assembler method.
        /// </summary>
        public List<NewDalnoroEmployeeSummary> SearchInEmployeeSummaryForActive(
                    PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
                    bool currentState)
        {
            return SearchEmployeeSummaryDtos(
                ApplyActiveFilters(searchInfo, false, false), currentState);
        }

        public List<NewDalnoroEmployeeSummary> SearchInEmployeeSummaryForActive(
            List<long> employeeNumbers,
            bool currentState)
        {
            // A null or empty list returns an empty summary list without querying.
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<NewDalnoroEmployeeSummary>();
            }

            // The filter holds only the numbers and goes through the paging overload, so the
            // active filters apply.
            var searchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>
            {
                Filter = new NewEmployeeFilter { EmployeeNumber = employeeNumbers }
            };
            return SearchInEmployeeSummaryForActive(searchInfo, currentState);
        }

        internal List<NewDalnoroEmployeeSummary> SearchEmployeeSummaryDtos(
                        PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
                        bool currentState)
        {
            // Like SearchEmployeeDtos, this passes the request to the summary assembler without
            // adding any filter.
            return NewDalnoroEmployeeAssembler.NewEmployeeEntityListToSummaryDtoList(Context.NewDalnoroEmployees, searchInfo, currentState);
        }

        internal List<NewDalnoroEmployeeSummary> SearchEmployeeSummaryDtos(
                       List<long> employeeNumbers,
                       bool currentState)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<NewDalnoroEmployeeSummary>();
            }

            // This skips ApplyActiveFilters, in the same way as the list overload of
            // SearchEmployeeDtos.
            var searchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>
            {
                Filter = new NewEmployeeFilter { EmployeeNumber = employeeNumbers }
            };
            return SearchEmployeeSummaryDtos(searchInfo, currentState);
        }

        #endregion

        #region  SearchSummarySPForActive

        public List<NewDalnoroEmployeeSummarySp> SearchInEmployeeSummarySpForActive(
                    PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
                    bool currentState)
        {
            // Uses the same active-filter step as the other ForActive searches, but passes the
            // result to FetchEmployeeSummaries instead of the assembler.
            return FetchEmployeeSummaries(
                ApplyActiveFilters(searchInfo, false, false), currentState);
        }

        #endregion
    }
}
