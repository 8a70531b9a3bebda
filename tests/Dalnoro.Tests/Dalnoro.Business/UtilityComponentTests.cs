/*
 * Checks UtilityComponent's filter helpers against small in-memory arrays. The Apply helpers
 * either take an expression and return a new one that adds their condition to the caller's, or
 * take a ServicePredicateBuilder and change its Criteria. The tests compile each result and run it
 * with LINQ to Objects, so no database is involved. A null expression gives null back, a builder
 * without Criteria is left as it is by ApplyHourlyWork, and ValidatePredicate refuses such a
 * builder.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class UtilityComponentTests
    {
        /// <summary>
        /// In these tests employee 2 (Emp_Type 3) is the one the hourly filter keeps and the
        /// not-hourly filter drops; employees 1 and 9 share Emp_Type 1.
        /// </summary>
        private static readonly Employee[] Employees =
        {
            new Employee { Emp_No = 1, Emp_Type = 1 },
            new Employee { Emp_No = 2, Emp_Type = 3 },
            new Employee { Emp_No = 9, Emp_Type = 1 },
        };

        [Fact]
        public void NotHourlyFilterDropsHourlyContractsOnTopOfTheCallersCondition()
        {
            // Criteria<Employee>.True() matches everyone, so the result shows the helper's filter
            // alone: 1 and 9 remain.
            var builder = new ServicePredicateBuilder<Employee> { Criteria = Criteria<Employee>.True() };
            UtilityComponent.ApplyNotHourlyWork(builder);
            Assert.Equal(new[] { 1, 9 }, Employees.Where(builder.Criteria.ToExpression().Compile()).Select(e => e.Emp_No));

            Expression<Func<Employee, bool>> firstFour = e => e.Emp_No < 5;
            // Emp_No < 5 keeps employees 1 and 2, and the helper then removes 2, leaving 1.
            Assert.Equal(new[] { 1 }, Employees.Where(UtilityComponent.ApplyNotHourlyWork(firstFour).Compile()).Select(e => e.Emp_No));
            // No condition from the caller gives no filter at all.
            Assert.Null(UtilityComponent.ApplyNotHourlyWork((Expression<Func<Employee, bool>>)null));
        }

        [Fact]
        public void PredicateWithoutCriteriaIsRefusedWithInvalidRequestParameters()
        {
            // A builder that arrives without its criteria (a service call deserializes it without
            // running the constructor) is refused, a built one passes.
            var ex = Assert.Throws<InputParameterValidationException>(() => UtilityComponent.ValidatePredicate(new ServicePredicateBuilder<Employee> { Criteria = null }));
            Assert.Equal(new[] { OperationResultStatus.InvalidRequestParameters }, ex.OperationResult.GetErrors());
            UtilityComponent.ValidatePredicate(new ServicePredicateBuilder<Employee>());
        }

        [Fact]
        public void GuestFiltersSplitSelfEmployeesOnIsMehman()
        {
            var people = new[] { new SelfEmployee { Emp_No = 1, IsMehman = true }, new SelfEmployee { Emp_No = 2, IsMehman = false } };
            // The caller's Emp_No > 0 matches both people, so the split comes from IsMehman alone:
            // ApplyIsNotMehman keeps 2 and ApplyIsMehman keeps 1.
            Assert.Equal(new[] { 2 }, people.Where(UtilityComponent.ApplyIsNotMehman(e => e.Emp_No > 0).Compile()).Select(e => e.Emp_No));
            Assert.Equal(new[] { 1 }, people.Where(UtilityComponent.ApplyIsMehman(e => e.Emp_No > 0).Compile()).Select(e => e.Emp_No));
        }

        [Fact]
        public void GuestFilterOnABuilderKeepsOnlyGuestsLikeTheExpressionOverload()
        {
            var people = new[] { new SelfEmployee { Emp_No = 1, IsMehman = true }, new SelfEmployee { Emp_No = 2, IsMehman = false } };
            var builder = new ServicePredicateBuilder<SelfEmployee> { Criteria = Criteria<SelfEmployee>.True() };
            UtilityComponent.ApplyIsMehman(builder);
            Assert.Equal(new[] { 1 }, people.Where(builder.Criteria.ToExpression().Compile()).Select(e => e.Emp_No));
        }

        [Fact]
        public void ActiveFilterOnABuilderKeepsOnlyActiveEmployeesLikeTheExpressionOverload()
        {
            var people = new[] { new Employee { Emp_No = 1, Sys_Active = true }, new Employee { Emp_No = 2, Sys_Active = false } };
            var builder = new ServicePredicateBuilder<Employee> { Criteria = Criteria<Employee>.True() };
            UtilityComponent.ApplySysActive(builder);
            Assert.Equal(new[] { 1 }, people.Where(builder.Criteria.ToExpression().Compile()).Select(e => e.Emp_No));
        }

        [Fact]
        public void ProductivityFilterKeepsOnlyNonUniqueEmployeesWithinTheCallersCondition()
        {
            var cached = new[]
            {
                new EmployeeCache { Emp_No = 1, Is_Uniq = 0 },
                new EmployeeCache { Emp_No = 2, Is_Uniq = 1 },
                new EmployeeCache { Emp_No = 7, Is_Uniq = 0 },
            };
            // Emp_No < 5 keeps 1 and 2. Of these, 2 with Is_Uniq 1 is dropped, leaving 1, and 7 is
            // outside the caller's bound.
            Assert.Equal(new[] { 1 }, cached.Where(UtilityComponent.ApplyProductivity((Expression<Func<EmployeeCache, bool>>)(e => e.Emp_No < 5)).Compile()).Select(e => e.Emp_No));
            // As with ApplyNotHourlyWork, a null condition from the caller gives null back rather
            // than a filter that matches everything.
            Assert.Null(UtilityComponent.ApplyProductivity((Expression<Func<EmployeeCache, bool>>)null));
        }

        [Fact]
        public void HourlyFilterAddsTheHourlyContractToTheBuildersCriteria()
        {
            var builder = new ServicePredicateBuilder<Employee> { Criteria = Criteria<Employee>.True() };
            // The bound Emp_No <= 4 keeps employees 1 and 2, and the hourly condition added on top
            // then leaves only 2.
            builder.Criteria = builder.Criteria.And(e => e.Emp_No, OperatorEnum.LessThanOrEqual, 4);
            UtilityComponent.ApplyHourlyWork(builder);
            Assert.Equal(new[] { 2 }, Employees.Where(builder.Criteria.ToExpression().Compile()).Select(e => e.Emp_No));
            // A builder without criteria is left as it came.
            var empty = new ServicePredicateBuilder<Employee> { Criteria = null };
            UtilityComponent.ApplyHourlyWork(empty);
            Assert.Null(empty.Criteria);
        }
    }
}
