/*
 * Builds LINQ filter conditions on entity types by adding a test on a boolean property, either to
 * a caller's lambda or to the Criteria of a ServicePredicateBuilder. The lambda overloads start
 * from a constant-true lambda, AND it with the caller's lambda and then with a lambda that reads
 * IsMehman or Sys_Active, and expand the result; a null input returns null. The builder overloads
 * read the builder's Criteria, add the property compared with Equal to true, and write the
 * combined Criteria back, so the caller's builder changes in place. Properties are found by name
 * through reflection, so a renamed property fails only at run time.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using LinqKit;
using System;
using System.Linq.Expressions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class UtilityComponent : BaseComponent
    {
        /// <summary>
        /// Hands the database context and shared parameters to BaseComponent; the static helpers
        /// below use neither.
        /// </summary>
        public UtilityComponent(DalnoroEntities database, global::ServiceShared.SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
        }

        #region Mehman

        /// <summary>
        /// Given a lambda p, returns one that acts as true &amp;&amp; p &amp;&amp;
        /// IsMehman-is-false, so rows where IsMehman holds are left out; a null p gives null, not
        /// an unfiltered lambda.
        /// </summary>
        public static Expression<Func<SelfEmployee, bool>> ApplyIsNotMehman(Expression<Func<SelfEmployee, bool>> expression)
        {
            Expression<Func<SelfEmployee, bool>> conditionExpression;


            // The seed lambda's parameter is named q and the property lambda's is named row; they
            // are separate objects, and the And and Expand steps below tie them to the single
            // parameter of the result.
            ParameterExpression row = Expression.Parameter(typeof(SelfEmployee), "q");

            // 1 == 1 folds to the constant true, giving a neutral starting lambda that does not
            // change the outcome of the AND.
            var trueRes = Expression.Constant(1 == 1); // true condition 

            conditionExpression = Expression.Lambda<Func<SelfEmployee, bool>>(trueRes, row);
            if (expression != null)
            {

                Expression<Func<SelfEmployee, bool>> finalExpression = PredicateBuilder.And(conditionExpression, expression);

                ParameterExpression row1 = Expression.Parameter(typeof(SelfEmployee), "row");
                // GetProperty returns null when no public IsMehman property exists, and
                // Expression.Property then throws ArgumentNullException.
                var exp = Expression.IsFalse(Expression.Property(row1, typeof(SelfEmployee).GetProperty("IsMehman")));
                conditionExpression = Expression.Lambda<Func<SelfEmployee, bool>>(exp, row1);

                // Expand rewrites the combined tree into one plain lambda, so a query provider can
                // translate it instead of meeting invocation nodes.
                return PredicateBuilder.And(finalExpression, conditionExpression).Expand();
            }
            // Reached only when expression is null; callers must handle a null result.
            return null;
        }

        /// <summary>
        /// Leaves the builder untouched when it or its Criteria is null; otherwise its Criteria is
        /// replaced, and nothing is returned.
        /// </summary>
        public static void ApplyIsMehman(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            if (predicate == null || predicate.Criteria == null)
                return;
            Criteria<SelfEmployee> whereCriteria = predicate.Criteria;
            var row = Expression.Parameter(typeof(SelfEmployee), "row");
            // The selector returns IsMehman itself; the Equal operator and the value true passed
            // to And turn it into the comparison.
            var exp = Expression.Property(row, typeof(SelfEmployee).GetProperty("IsMehman"));

            // IsMehman equal to true is applied here, so only guests are kept, as in the
            // expression overload.
            predicate.Criteria = whereCriteria.And(Expression.Lambda<Func<SelfEmployee, bool>>(exp, row), OperatorEnum.Equal, true);
        }
        /// <summary>
        /// Mirrors ApplyIsNotMehman but tests the property directly: for a lambda p the result acts
        /// as true &amp;&amp; p &amp;&amp; IsMehman, so only rows where IsMehman holds remain; a
        /// null p still returns null.
        /// </summary>
        public static Expression<Func<SelfEmployee, bool>> ApplyIsMehman(Expression<Func<SelfEmployee, bool>> expression)
        {
            Expression<Func<SelfEmployee, bool>> conditionExpression;


            ParameterExpression row = Expression.Parameter(typeof(SelfEmployee), "q");

            var trueRes = Expression.Constant(1 == 1); // true condition 

            conditionExpression = Expression.Lambda<Func<SelfEmployee, bool>>(trueRes, row);
            if (expression != null)
            {

                Expression<Func<SelfEmployee, bool>> finalExpression = PredicateBuilder.And(conditionExpression, expression);

                ParameterExpression row1 = Expression.Parameter(typeof(SelfEmployee), "row");
                // Unlike the IsFalse wrapper in ApplyIsNotMehman, the bare property is the lambda
                // body, so Expression.Lambda needs it to be of type bool to build a
                // Func<SelfEmployee, bool>.
                var exp = Expression.Property(row1, typeof(SelfEmployee).GetProperty("IsMehman"));
                conditionExpression = Expression.Lambda<Func<SelfEmployee, bool>>(exp, row1);

                return PredicateBuilder.And(finalExpression, conditionExpression).Expand();
            }
            return null;
        }

        
        /// <summary>
        /// Each ApplySysActive overload for a service builder follows the same rule: replaces
        /// Criteria on the given builder via Sys_Active with Equal true, and returns silently
        /// when the builder or its predicateBuilder is null.
        /// </summary>
        public static void ApplySysActive(ServicePredicateBuilder<Employee> predicate)
        {
            if (predicate == null || predicate.Criteria == null)
                return;
            Criteria<Employee> whereCriteria = predicate.Criteria;
            var row = Expression.Parameter(typeof(Employee), "row");
            var exp = Expression.Property(row, typeof(Employee).GetProperty("Sys_Active"));

            // Assigning back is what makes the filter visible to the caller; whereCriteria keeps
            // the existing conditions as the left side of the And.
            predicate.Criteria = whereCriteria.And(Expression.Lambda<Func<Employee, bool>>(exp, row), OperatorEnum.Equal, true);
        }

        public static void ApplySysActive(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            if (predicate == null || predicate.Criteria == null)
                return;
            Criteria<EmployeeSummaryInformation> whereCriteria = predicate.Criteria;
            var row = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");
            var exp = Expression.Property(row, typeof(EmployeeSummaryInformation).GetProperty("Sys_Active"));

            predicate.Criteria = whereCriteria.And(Expression.Lambda<Func<EmployeeSummaryInformation, bool>>(exp, row), OperatorEnum.Equal, true);
        }

        public static void ApplySysActive(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            if (predicate == null || predicate.Criteria == null)
                return;
            Criteria<WorkflowEmployeeSummaryInformation> whereCriteria = predicate.Criteria;
            var row = Expression.Parameter(typeof(WorkflowEmployeeSummaryInformation), "row");
            var exp = Expression.Property(row, typeof(WorkflowEmployeeSummaryInformation).GetProperty("Sys_Active"));

            predicate.Criteria = whereCriteria.And(Expression.Lambda<Func<WorkflowEmployeeSummaryInformation, bool>>(exp, row), OperatorEnum.Equal, true);
        }

        public static void ApplySysActive(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            if (predicate == null || predicate.Criteria == null)
                return;
            Criteria<ViewEmployee> whereCriteria = predicate.Criteria;
            var row = Expression.Parameter(typeof(ViewEmployee), "row");
            var exp = Expression.Property(row, typeof(ViewEmployee).GetProperty("Sys_Active"));

            predicate.Criteria = whereCriteria.And(Expression.Lambda<Func<ViewEmployee, bool>>(exp, row), OperatorEnum.Equal, true);
        }

        /// <summary>
        /// Same shape as the SelfEmployee lambda helpers: for a lambda p on Employee the result
        /// acts as true &amp;&amp; p &amp;&amp; Sys_Active; a null p returns null rather than an
        /// active-only filter.
        /// </summary>
        public static Expression<Func<Employee, bool>> ApplySysActive(Expression<Func<Employee, bool>> expression)
        {
            Expression<Func<Employee, bool>> conditionExpression;


            ParameterExpression row = Expression.Parameter(typeof(Employee), "q");

            var trueRes = Expression.Constant(1 == 1); // true condition 

            conditionExpression = Expression.Lambda<Func<Employee, bool>>(trueRes, row);
            if (expression != null)
            {

                Expression<Func<Employee, bool>> finalExpression = PredicateBuilder.And(conditionExpression, expression);

                ParameterExpression row1 = Expression.Parameter(typeof(Employee), "row");
                var exp = Expression.Property(row1, typeof(Employee).GetProperty("Sys_Active"));
                conditionExpression = Expression.Lambda<Func<Employee, bool>>(exp, row1);

                return PredicateBuilder.And(finalExpression, conditionExpression).Expand();
            }
            // Because a null input gives null, a caller that wants only active rows and has no
            // other condition must pass a lambda such as x => true.
            return null;
        }

        /// <summary>
        /// Same steps as the Employee overload, applied to EmployeeSummaryInformation, including
        /// the null result for a null input.
        /// </summary>
        public static Expression<Func<EmployeeSummaryInformation, bool>> ApplySysActive(Expression<Func<EmployeeSummaryInformation, bool>> expression)
        {
            Expression<Func<EmployeeSummaryInformation, bool>> conditionExpression;


            ParameterExpression row = Expression.Parameter(typeof(EmployeeSummaryInformation), "q");

            var trueRes = Expression.Constant(1 == 1); // true condition 

            conditionExpression = Expression.Lambda<Func<EmployeeSummaryInformation, bool>>(trueRes, row);
            if (expression != null)
            {

                Expression<Func<EmployeeSummaryInformation, bool>> finalExpression = PredicateBuilder.And(conditionExpression, expression);

                ParameterExpression row1 = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");
                var exp = Expression.Property(row1, typeof(EmployeeSummaryInformation).GetProperty("Sys_Active"));
                conditionExpression = Expression.Lambda<Func<EmployeeSummaryInformation, bool>>(exp, row1);

                return PredicateBuilder.And(finalExpression, conditionExpression).Expand();
            }
            return null;
        }



        #endregion


    }
}
