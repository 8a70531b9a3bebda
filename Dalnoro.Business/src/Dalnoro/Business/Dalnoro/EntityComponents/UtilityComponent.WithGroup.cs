using System;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using LinqKit;
using System.Security.Cryptography;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class UtilityComponent : BaseComponent
    {
        /// <summary>
        /// موقتاً جهت تسب برای این ویو هست که چون خیلی سنگین هستند
        /// </summary>
        public static void ApplyWithGroup(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            // An empty builder is left untouched, so a query with no criteria is never narrowed to
            // Is_Uniq rows.
            if (predicate == null
                || predicate.GetAllCriteria().Count() == 0)
            {
                return;
            }

            // Removing before adding keeps exactly one Is_Uniq criterion even if this method runs
            // twice on the same builder.
            predicate.RemoveExpression(x => x.Is_Uniq);

            // The value is cast to short to match the column type; an int constant would not match
            // the comparison the builder builds.
            predicate.And(x => x.Is_Uniq, OperatorEnum.Equal, (short) 1);
        }

        /// <summary>
        /// موقتاً جهت تسب برای این ویو هست که چون خیلی سنگین هستند
        /// </summary>
        public static void ApplyWithGroup(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            if (predicate == null
                || predicate.GetAllCriteria().Count() == 0)
            {
                return;
            }

            predicate.RemoveExpression(x => x.Is_Uniq);

            predicate.And(x => x.Is_Uniq, OperatorEnum.Equal, (short) 1);
        }

        /// <summary>
        /// موقتاً جهت تسب برای این ویو هست که چون خیلی سنگین هستند
        /// </summary>
        public static void ApplyWithGroup(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            if (predicate == null
                || predicate.GetAllCriteria().Count() == 0)
            {
                return;
            }

            predicate.RemoveExpression(x => x.Is_Uniq);

            predicate.And(x => x.Is_Uniq, OperatorEnum.Equal, (short) 1);
        }

        /// <summary>
        /// موقتاً جهت تسب برای این ویو هست که چون خیلی سنگین هستند
        /// </summary>
        public static Expression<Func<Employee, bool>> ApplyWithGroup(
            Expression<Func<Employee, bool>> expression)
        {
            // A null filter stays null rather than becoming an Is_Uniq-only filter, matching the
            // builder overloads that skip empty input.
            if (expression == null)
            {
                return null;
            }

            Expression<Func<Employee, bool>> caseExpression = q => true;
            // Any Is_Uniq condition the caller supplied is stripped first, so the caller cannot
            // override or duplicate the Is_Uniq == 1 restriction added below.
            expression = expression.RemoveExpression(x => x.Is_Uniq);
            // Seeding with q => true gives the caller's filter a fixed starting operand, so the
            // result is always an And chain that the Is_Uniq term can be appended to.
            expression = caseExpression.And(expression);

            // Expand inlines the combined lambdas into one expression tree so Entity Framework can
            // translate it to SQL instead of failing on invoked sub-expressions.
            return (expression.And(x => x.Is_Uniq == 1)).Expand();
        }

        /// <summary>
        /// موقتاً جهت تسب برای این ویو هست که چون خیلی سنگین هستند
        /// </summary>
        public static Expression<Func<EmployeeSummaryInformation, bool>> ApplyWithGroup(
            Expression<Func<EmployeeSummaryInformation, bool>> expression)
        {
            if (expression == null)
            {
                return null;
            }

            Expression<Func<EmployeeSummaryInformation, bool>> caseExpression = q => true;
            expression = expression.RemoveExpression(x => x.Is_Uniq);
            expression = caseExpression.And(expression);

            return (expression.And(x => x.Is_Uniq == 1)).Expand();
        }

        /// <summary>
        /// موقتاً جهت تسب برای این ویو هست که چون خیلی سنگین هستند
        /// </summary>
        public static Expression<Func<WorkflowEmployeeSummaryInformation, bool>> ApplyWithGroup(
            Expression<Func<WorkflowEmployeeSummaryInformation, bool>> expression)
        {
            if (expression == null)
            {
                return null;
            }

            Expression<Func<WorkflowEmployeeSummaryInformation, bool>> caseExpression = q => true;
            expression = expression.RemoveExpression(x => x.Is_Uniq);
            expression = caseExpression.And(expression);

            return (expression.And(x => x.Is_Uniq == 1)).Expand();
        }

        /// <summary>
        /// موقتاً جهت تسب برای این ویو هست که چون خیلی سنگین هستند
        /// </summary>
        public static Expression<Func<ViewEmployee, bool>> ApplyWithGroup(Expression<Func<ViewEmployee, bool>> expression)
        {
            if (expression == null)
            {
                return null;
            }

            Expression<Func<ViewEmployee, bool>> caseExpression = q => true;
            expression = expression.RemoveExpression(x => x.Is_Uniq);
            expression = caseExpression.And(expression);

            return (expression.And(x => x.Is_Uniq == 1)).Expand();
        }
    }
}
