/*
 * Static helpers that force one employee criterion either onto a paging request's filter or onto a
 * LINQ predicate over EmployeeCache. Each Apply...ToPaging method hands the request's Filter to a
 * matching Filter... helper, which creates a NewEmployeeFilter when none is given and overwrites a
 * single property. The predicate builders AND the caller's expression with a constant-true seed
 * and a property equality test, then let LinqKit expand the combination into one lambda. They
 * return null when given a null expression.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class NewDalnoroEmployeeComponent : NewBaseComponent
	{
		#region اعمال فیلتر
		/// <summary>
		/// A non-null request is changed in place and the same instance is returned, so the
		/// caller's object sees the new filter. On null, a new PagingData is built whose Filter
		/// carries only Cut.
		/// </summary>
		internal static PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> ApplyCutFilterToPaging(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> pagingData, bool isCut)
		{
			if (pagingData != null)
			{
				pagingData.Filter = ApplyCutFilterToFilter(pagingData.Filter, isCut);
				return pagingData;
			}
			else
			{
				var result = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
				result.Filter = ApplyCutFilterToFilter(null, isCut);
				return result;
			}
		}

		internal static NewEmployeeFilter ApplyCutFilterToFilter(NewEmployeeFilter filter, bool isCut)
		{
			var actualFilter = filter;
			if (filter == null)
				actualFilter = new NewEmployeeFilter();
			// Replaces any Cut value already on the filter.
			actualFilter.Cut = isCut;
			return actualFilter;
		}

		/// <summary>
		/// The cut test is added only to an existing expression: a null exp yields null, not a
		/// cut-only predicate.
		/// </summary>
		internal static Expression<Func<EmployeeCache, bool>> BuildCutPredicate(Expression<Func<EmployeeCache, bool>> exp, bool isCut)
		{
			// 1 == 1 is folded to the constant true, so exp2 is q => true, a neutral start for the
			// AND chain.
			var qr = Expression.Constant(1 == 1);
			var p = Expression.Parameter(typeof(EmployeeCache), "q");
			Expression<Func<EmployeeCache, bool>> exp2 = Expression.Lambda<Func<EmployeeCache, bool>>(qr, p);

			if (exp != null)
			{
				// PredicateBuilder.And joins the two lambdas by invoking the second one with the
				// first one's parameter.
				Expression<Func<EmployeeCache, bool>> res = PredicateBuilder.And(exp2, exp);
				var p1 = Expression.Parameter(typeof(EmployeeCache), "row");
				// The getter MethodInfo selects the IsCut property. If no public get_IsCut exists,
				// GetMethod returns null and Expression.Property throws.
				var boolExp = Expression.Equal(Expression.Property(p1, typeof(EmployeeCache).GetMethod("get_IsCut")), Expression.Constant(isCut));
				// Expand inlines the invocations, so a query provider gets one plain lambda. For
				// isCut = false the result behaves as row => true && exp(row) && row.IsCut ==
				// false.
				return LinqKit.ExtensionsCore.Expand(PredicateBuilder.And(res, Expression.Lambda<Func<EmployeeCache, bool>>(boolExp, p1)));
			}
			else
				return null;
		}

		/// <summary>
		/// Same in-place or new-request handling as ApplyCutFilterToPaging, but it sets the
		/// Emp_Type criterion.
		/// </summary>
		internal static PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> ApplyStatusCodeFilterToPaging(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> pagingData)
		{
			if (pagingData != null)
			{
				pagingData.Filter = FilterByStatusCodes(pagingData.Filter);
				return pagingData;
			}
			else
			{
				var result = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
				result.Filter = FilterByStatusCodes(null);
				return result;
			}
		}

		internal static NewEmployeeFilter FilterByStatusCodes(NewEmployeeFilter filter)
		{
			var actualFilter = filter;
			if (filter == null)
				actualFilter = new NewEmployeeFilter();
			// The old Emp_Type list is replaced, not extended, so the filter ends up holding only
			// NormalEmp, stored as a short.
			var empTypeFilters = new List<short>();
			empTypeFilters.Add((short)WorkStatusEnumeration.NormalEmp);
			actualFilter.Emp_Type = empTypeFilters;
			return actualFilter;
		}

		internal static PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> ApplyEmpTypeFilterToPaging(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> pagingData)
		{
			if (pagingData != null)
			{
				// Delegates to FilterByEmpTypeIds, which sets LeaveInterruptStatus despite its
				// name.
				pagingData.Filter = FilterByEmpTypeIds(pagingData.Filter);
				return pagingData;
			}
			else
			{
				var result = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
				result.Filter = FilterByEmpTypeIds(null);
				return result;
			}
		}

		internal static NewEmployeeFilter FilterByEmpTypeIds(NewEmployeeFilter filter)
		{
			var actualFilter = filter;
			if (filter == null)
				actualFilter = new NewEmployeeFilter();
			// Replaces LeaveInterruptStatus with a one-element int list holding LeaveInterrupt.
			var empTypeFilters = new List<int>();
			empTypeFilters.Add((int)WorkStatusEnumeration.LeaveInterrupt);
			actualFilter.LeaveInterruptStatus = empTypeFilters;
			return actualFilter;
		}

		internal static Expression<Func<EmployeeCache, bool>> EmpTypePredicate(Expression<Func<EmployeeCache, bool>> exp)
		{
			// Evaluates to true, the same neutral seed used in BuildCutPredicate.
			var qr = Expression.Constant(3 == 3);
			var p = Expression.Parameter(typeof(EmployeeCache), "q");
			Expression<Func<EmployeeCache, bool>> exp2 = Expression.Lambda<Func<EmployeeCache, bool>>(qr, p);

			if (exp != null)
			{
				Expression<Func<EmployeeCache, bool>> res = PredicateBuilder.And(exp2, exp);
				var p1 = Expression.Parameter(typeof(EmployeeCache), "row");
				// Expression.Equal needs both operands to have the same type, so Emp_Type must be
				// int here, or building the tree throws InvalidOperationException.
				var boolExp = Expression.Equal(Expression.Property(p1, typeof(EmployeeCache).GetMethod("get_Emp_Type")), Expression.Constant((int)WorkStatusEnumeration.LeaveInterrupt));
				return LinqKit.ExtensionsCore.Expand(PredicateBuilder.And(res, Expression.Lambda<Func<EmployeeCache, bool>>(boolExp, p1)));
			}
			else
				return null;
		}

		/// <summary>
		/// Same flow as ApplyEmpTypeFilterToPaging, but it targets LeaveWorkingInterruptStatus.
		/// </summary>
		internal static PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> ApplyEmpTypeFilterToPagingAlt(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> pagingData)
		{
			if (pagingData != null)
			{
				pagingData.Filter = FilterByEmpTypeIdsAlt(pagingData.Filter);
				return pagingData;
			}
			else
			{
				var result = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
				result.Filter = FilterByEmpTypeIdsAlt(null);
				return result;
			}
		}

		internal static NewEmployeeFilter FilterByEmpTypeIdsAlt(NewEmployeeFilter filter)
		{
			var actualFilter = filter;
			if (filter == null)
				actualFilter = new NewEmployeeFilter();
			var empTypeFilters = new List<int>();
			// Only LeaveWorkingInterrupt is kept, and earlier values of the property are
			// discarded.
			empTypeFilters.Add((int)WorkStatusEnumeration.LeaveWorkingInterrupt);
			actualFilter.LeaveWorkingInterruptStatus = empTypeFilters;
			return actualFilter;
		}

		internal static Expression<Func<EmployeeCache, bool>> EmpTypePredicateAlt(Expression<Func<EmployeeCache, bool>> exp)
		{
			// Constant true seed, as in the other predicate builders.
			var qr = Expression.Constant(5 == 5);
			var p = Expression.Parameter(typeof(EmployeeCache), "q");
			Expression<Func<EmployeeCache, bool>> exp2 = Expression.Lambda<Func<EmployeeCache, bool>>(qr, p);

			if (exp != null)
			{
				Expression<Func<EmployeeCache, bool>> res = PredicateBuilder.And(exp2, exp);
				var p1 = Expression.Parameter(typeof(EmployeeCache), "row");
				// Matches rows whose Emp_Type equals LeaveWorkingInterrupt as an int, under the
				// same type rule as EmpTypePredicate.
				var boolExp = Expression.Equal(Expression.Property(p1, typeof(EmployeeCache).GetMethod("get_Emp_Type")), Expression.Constant((int)WorkStatusEnumeration.LeaveWorkingInterrupt));
				return LinqKit.ExtensionsCore.Expand(PredicateBuilder.And(res, Expression.Lambda<Func<EmployeeCache, bool>>(boolExp, p1)));
			}
			else
				return null;
		}

		/// <summary>
		/// Same in-place or new-request handling, feeding FilterByStatusCodesAlt.
		/// </summary>
		internal static PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> ApplyStatusCodeFilterToPagingAlt(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> pagingData)
		{
			if (pagingData != null)
			{
				pagingData.Filter = FilterByStatusCodesAlt(pagingData.Filter);
				return pagingData;
			}
			else
			{
				var result = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
				result.Filter = FilterByStatusCodesAlt(null);
				return result;
			}
		}

		internal static NewEmployeeFilter FilterByStatusCodesAlt(NewEmployeeFilter filter)
		{
			var actualFilter = filter;
			if (filter == null)
				actualFilter = new NewEmployeeFilter();
			var empTypeFilters = new List<short>();
			empTypeFilters.Add((short)WorkStatusEnumeration.Overtime);
			// WorkStatus becomes a one-element short list holding Overtime, and any earlier list
			// is dropped.
			actualFilter.WorkStatus = empTypeFilters;
			return actualFilter;
		}
		#endregion
	}
}
