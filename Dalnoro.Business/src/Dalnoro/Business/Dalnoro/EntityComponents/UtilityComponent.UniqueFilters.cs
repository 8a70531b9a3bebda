/*
 * Narrows employee-related queries to rows whose Is_Uniq equals 1. Each overload first hands its
 * input to ApplyGroup and then adds the Is_Uniq condition to what ApplyGroup returned or left in
 * place, so that condition always comes after the group step. The builder overloads change the
 * passed builder's Criteria in place and return nothing. The expression overloads build and return
 * a new expanded predicate instead.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System;
    using System.Linq.Expressions;

    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;
    using LinqKit;
    public partial class UtilityComponent : BaseComponent
    {
       
    	
    	/// <summary>
    	/// Works on the given builder in place. A null builder or a null Criteria makes the call do
    	/// nothing, so no Is_Uniq filter is added in that case.
    	/// </summary>
    	public static void ApplyUnique(ServicePredicateBuilder<global::Dalnoro.Data.ViewEmployee> predicate)
    	{
    		if(predicate?.Criteria == null)
    		{
    			return; 
    		}
    		
    		// ApplyGroup runs before Criteria is read, so the Is_Uniq clause is appended to
    		// whatever criteria ApplyGroup leaves on the builder.
    		ApplyGroup(predicate);
    		var allCriteriasPredicate = predicate;
    		var allCriterias = predicate.Criteria;
    		// The literal is cast to short to match the generic argument of And<short> and the
    		// short type of Is_Uniq.
    		allCriteriasPredicate.Criteria = allCriterias.And<short>(row => row.Is_Uniq, OperatorEnum.Equal, (short)1);
    	}
    	/// <summary>
    	/// A null expression yields null rather than a filter, so callers must handle a null result
    	/// themselves.
    	/// </summary>
    	public static Expression<Func<global::Dalnoro.Data.Employee,bool>> ApplyUnique(Expression<Func<global::Dalnoro.Data.Employee, bool>> expression)
    	{
    		if(expression==null)
    		{
    			return null;
    		}
    		// Seeding with q => true does not change which rows match, so the result matches rows
    		// that pass the grouped expression and have Is_Uniq == 1.
    		Expression<Func<global::Dalnoro.Data.Employee, bool>> expression1 = q => true;
    		expression=ApplyGroup(expression);
    		var expression2=LinqKit.PredicateBuilder.And<global::Dalnoro.Data.Employee>(expression1,expression);
    		expression = LinqKit.PredicateBuilder.And<global::Dalnoro.Data.Employee>(expression2, row => row.Is_Uniq == 1);
    		// Expand inlines the invocation nodes that PredicateBuilder.And creates, which gives
    		// query providers a plain tree they can translate.
    		return expression.Expand();
    	}
    	public static Expression<Func<global::Dalnoro.Data.EmployeeSummaryInformation,bool>> ApplyUnique(Expression<Func<global::Dalnoro.Data.EmployeeSummaryInformation, bool>> expression)
    	{
    		if(expression==null)
    		{
    			return null;
    		}
    		Expression<Func<global::Dalnoro.Data.EmployeeSummaryInformation, bool>> expression1 = q => true;
    		expression=ApplyGroup(expression);
    		var expression2=LinqKit.PredicateBuilder.And<global::Dalnoro.Data.EmployeeSummaryInformation>(expression1,expression);
    		expression = LinqKit.PredicateBuilder.And<global::Dalnoro.Data.EmployeeSummaryInformation>(expression2, row => row.Is_Uniq == 1);
    		return expression.Expand();
    	}
    	/// <summary>
    	/// Follows the same steps as the Employee overload, for the workflow summary type.
    	/// </summary>
    	public static Expression<Func<global::Dalnoro.Data.WorkflowEmployeeSummaryInformation,bool>> ApplyUnique(Expression<Func<global::Dalnoro.Data.WorkflowEmployeeSummaryInformation, bool>> expression)
    	{
    		if(expression==null)
    		{
    			return null;
    		}
    		Expression<Func<global::Dalnoro.Data.WorkflowEmployeeSummaryInformation, bool>> expression1 = q => true;
    		expression=ApplyGroup(expression);
    		var expression2=LinqKit.PredicateBuilder.And<global::Dalnoro.Data.WorkflowEmployeeSummaryInformation>(expression1,expression);
    		expression = LinqKit.PredicateBuilder.And<global::Dalnoro.Data.WorkflowEmployeeSummaryInformation>(expression2, row => row.Is_Uniq == 1);
    		return expression.Expand();
    	}
    	public static Expression<Func<global::Dalnoro.Data.ViewEmployee,bool>> ApplyUnique(Expression<Func<global::Dalnoro.Data.ViewEmployee, bool>> expression)
    	{
    		if(expression==null)
    		{
    			return null;
    		}
    		Expression<Func<global::Dalnoro.Data.ViewEmployee, bool>> expression1 = q => true;
    		expression=ApplyGroup(expression);
    		var expression2=LinqKit.PredicateBuilder.And<global::Dalnoro.Data.ViewEmployee>(expression1,expression);
    		expression = LinqKit.PredicateBuilder.And<global::Dalnoro.Data.ViewEmployee>(expression2, row => row.Is_Uniq == 1);
    		return expression.Expand();
    	}
    	/// <summary>
    	/// Follows the same steps for the cache type.
    	/// </summary>
    	public static Expression<Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache,bool>> ApplyUnique(Expression<Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache, bool>> expression)
    	{
    		if(expression==null)
    		{
    			return null;
    		}
    		Expression<Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache, bool>> expression1 = q => true;
    		expression=ApplyGroup(expression);
    		var expression2=LinqKit.PredicateBuilder.And<global::Dalnoro.Business.Shared.Cache.EmployeeCache>(expression1,expression);
    		expression = LinqKit.PredicateBuilder.And<global::Dalnoro.Business.Shared.Cache.EmployeeCache>(expression2, row => row.Is_Uniq == 1);
    		return expression.Expand();
    	}
    
        /// <summary>
        /// Follows the same steps as the builder overload of ApplyUnique, but for Employee. It runs
        /// the group step, then appends Is_Uniq == 1, and does nothing when the builder or its
        /// Criteria is null.
        /// </summary>
        public static void ApplyWithGroup(ServicePredicateBuilder<global::Dalnoro.Data.Employee> predicate)
        {
        	if(predicate?.Criteria == null)
        	{
        		return; 
        	}
        	
        	ApplyGroup(predicate);
        	var allCriteriasPredicate = predicate;
        	var allCriterias=predicate.Criteria;
            allCriteriasPredicate.Criteria = allCriterias.And<short>(row => row.Is_Uniq, OperatorEnum.Equal, (short)1);
        }
        }
}
