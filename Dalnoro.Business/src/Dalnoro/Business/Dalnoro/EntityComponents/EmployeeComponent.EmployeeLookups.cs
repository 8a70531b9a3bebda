/*
 * Read-side lookups for employee data: each Get method refuses the request with a DalnoroException
 * when checkHasValue reports no value for the nullable id from getSPIDNullable, then narrows the
 * caller's filter with a component-supplied criterion and hands it to the matching Query method.
 * Two filter forms are served: ServicePredicateBuilder objects, whose common predicate is replaced
 * in place by an And-combination, and plain expression lambdas, which are seeded with an
 * always-true lambda and And-ed with the caller's filter and a Get...Predicate result. The Query
 * methods run straight against the DalnoroNetwork sets without the id check or those criteria, so
 * calling them directly skips that narrowing.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using ServiceShared;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        /// <summary>
        /// Combines an always-true seed, the caller's predicate and GetEmployeeCachePredicate with
        /// And, so a cache entry must pass both real filters; the combined lambda goes to
        /// ToCacheList without an Expand step.
        /// </summary>
        internal List<EmployeeCache> GetEmployeeCaches(Expression<Func<EmployeeCache, bool>> predicate)
        {
            Expression<Func<EmployeeCache, bool>> p;
            var currentSpId = getSPIDNullable();
            if (!checkHasValue(ref currentSpId))
            {
                throw new DalnoroException(CrossCuttingSpecs.RefuseRequestMessage);
            }
            var q = Expression.Parameter(typeof(EmployeeCache), "q");
            // true != false is the constant true, so the seed lambda q => true never removes rows;
            // if the caller's predicate keeps three rows and the component predicate rejects one
            // of them, two remain.
            var Dalnoro_Expression = Expression.Constant(true != false, typeof(bool));
            p = PredicateBuilder.And(PredicateBuilder.And(Expression.Lambda<Func<EmployeeCache, bool>>(Dalnoro_Expression, q), predicate), GetEmployeeCachePredicate());
            return ToCacheList(p);
        }

        internal IQueryable<ViewEmployee> GetViewEmployees(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            // A builder without a common predicate is rejected as well, because the later step
            // calls And on that value.
            if (predicate == null || predicate.GetCommonPredicateValue() == null)
            {
                throw new DalnoroException(CrossCuttingSpecs.InvalidPredicateMessage);
            }
            var currentSpId = getSPIDNullable();
            if (!checkHasValue(ref currentSpId))
            {
                throw new DalnoroException(CrossCuttingSpecs.RefuseRequestMessage);
            }
            // Replaces the builder's common predicate in place, so the caller's builder object
            // still carries the BuildEmployeeCriteria condition after this returns.
            predicate.SetCommonPredicateValue(predicate.GetCommonPredicateValue().And(BuildEmployeeCriteria()));
            return QueryViewEmployees(predicate);
        }

        internal IQueryable<ViewEmployee> GetViewEmployees(Expression<Func<ViewEmployee, bool>> predicate, List<string> includePaths = null)
        {
            // Checked before the id so a null filter reports InvalidPredicateMessage rather than
            // RefuseRequestMessage.
            if (predicate == null)
            {
                throw new DalnoroException(CrossCuttingSpecs.InvalidPredicateMessage);
            }
            Expression<Func<ViewEmployee, bool>> p;
            var currentSpId = getSPIDNullable();
            if (!checkHasValue(ref currentSpId))
            {
                throw new DalnoroException(CrossCuttingSpecs.RefuseRequestMessage);
            }
            var q = Expression.Parameter(typeof(ViewEmployee), "q");
            var Dalnoro_Expression = Expression.Constant(true != false, typeof(bool));
            // Both And steps share the seed's parameter q, so the final lambda takes one
            // ViewEmployee and requires the caller's filter and GetViewEmployeePredicate to hold
            // together.
            p = PredicateBuilder.And(PredicateBuilder.And(Expression.Lambda<Func<ViewEmployee, bool>>(Dalnoro_Expression, q), predicate), GetViewEmployeePredicate());
            // Expand inlines the sub-expressions the And steps built so the query provider
            // receives one plain lambda; QueryViewEmployees expands again before querying.
            return QueryViewEmployees(p.Expand(), includePaths);
        }

        internal IQueryable<ViewEmployee> QueryViewEmployees(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            return DalnoroNetwork.ViewEmployees.BuildPredicateBuilderQuery(predicate);
        }

        internal IQueryable<ViewEmployee> QueryViewEmployees(Expression<Func<ViewEmployee, bool>> predicate, List<string> includePaths = null)
        {
            // includePaths defaults to null and is passed on unchanged to BuildPredicateQuery.
            return DalnoroNetwork.ViewEmployees.BuildPredicateQuery(predicate.Expand(), includePaths);
        }

        internal IQueryable<Employee> GetEmployees(ServicePredicateBuilder<Employee> predicate)
        {
            if (predicate == null || predicate.GetCommonPredicateValue() == null)
            {
                throw new DalnoroException(CrossCuttingSpecs.InvalidPredicateMessage);
            }
            var currentSpId = getSPIDNullable();
            if (!checkHasValue(ref currentSpId))
            {
                throw new DalnoroException(CrossCuttingSpecs.RefuseRequestMessage);
            }
            // Employees are narrowed with BuildAccessCriteria, unlike the view lookup, which uses
            // BuildEmployeeCriteria.
            predicate.SetCommonPredicateValue(predicate.GetCommonPredicateValue().And(BuildAccessCriteria()));
            return QueryEmployees2(predicate);
        }

        internal IQueryable<Employee> GetEmployees(Expression<Func<Employee, bool>> predicate, List<string> includePaths = null)
        {
            if (predicate == null)
            {
                throw new DalnoroException(CrossCuttingSpecs.InvalidPredicateMessage);
            }
            Expression<Func<Employee, bool>> p;
            var currentSpId = getSPIDNullable();
            if (!checkHasValue(ref currentSpId))
            {
                throw new DalnoroException(CrossCuttingSpecs.RefuseRequestMessage);
            }
            var q = Expression.Parameter(typeof(Employee), "q");
            var Dalnoro_Expression = Expression.Constant(true != false, typeof(bool));
            // Same seed-and-combine pattern as the view overload, with GetEmployeePredicate as the
            // component filter.
            p = PredicateBuilder.And(PredicateBuilder.And(Expression.Lambda<Func<Employee, bool>>(Dalnoro_Expression, q), predicate), GetEmployeePredicate());
            return QueryEmployees2(p.Expand(), includePaths);
        }

        internal IQueryable<Employee> QueryEmployees2(ServicePredicateBuilder<Employee> predicate)
        {
            return DalnoroNetwork.Employees.BuildPredicateBuilderQuery(predicate);
        }

        internal IQueryable<Employee> QueryEmployees2(Expression<Func<Employee, bool>> predicate, List<string> includePaths = null)
        {
            // The expression is expanded here as well, so lambdas passed in directly are inlined
            // the same way as those from GetEmployees.
            return DalnoroNetwork.Employees.BuildPredicateQuery(predicate.Expand(), includePaths);
        }

        internal IQueryable<EmployeeSummaryInformation> GetEmployeeSummaries(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            if (predicate == null || predicate.GetCommonPredicateValue() == null)
            {
                throw new DalnoroException(CrossCuttingSpecs.InvalidPredicateMessage);
            }
            var currentSpId = getSPIDNullable();
            if (!checkHasValue(ref currentSpId))
            {
                throw new DalnoroException(CrossCuttingSpecs.RefuseRequestMessage);
            }
            // addspNotExistsCondition changes the builder here and is applied to it again inside
            // QueryEmployeeSummaries, while BuildAccessCriteria2 is And-ed in between.
            addspNotExistsCondition(predicate);
            predicate.SetCommonPredicateValue(predicate.GetCommonPredicateValue().And(BuildAccessCriteria2()));
            return QueryEmployeeSummaries(predicate);
        }

        internal IQueryable<EmployeeSummaryInformation> GetEmployeeSummaries(Expression<Func<EmployeeSummaryInformation, bool>> predicate)
        {
            if (predicate == null)
            {
                throw new DalnoroException(CrossCuttingSpecs.InvalidPredicateMessage);
            }
            Expression<Func<EmployeeSummaryInformation, bool>> p;
            var currentSpId = getSPIDNullable();
            if (!checkHasValue(ref currentSpId))
            {
                throw new DalnoroException(CrossCuttingSpecs.RefuseRequestMessage);
            }
            var q = Expression.Parameter(typeof(EmployeeSummaryInformation), "q");
            var Dalnoro_Expression = Expression.Constant(true != false, typeof(bool));
            p = PredicateBuilder.And(PredicateBuilder.And(Expression.Lambda<Func<EmployeeSummaryInformation, bool>>(Dalnoro_Expression, q), predicate), GetEmployeeSummaryInformationPredicate());
            return QueryEmployeeSummaries(p.Expand());
        }

        internal IQueryable<EmployeeSummaryInformation> QueryEmployeeSummaries(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            // Callers entering here directly still have addspNotExistsCondition applied to their
            // builder before the query is built.
            addspNotExistsCondition(predicate);
            return DalnoroNetwork.EmployeeSummaryInformations.BuildPredicateBuilderQuery(predicate);
        }

        internal IQueryable<EmployeeSummaryInformation> QueryEmployeeSummaries(Expression<Func<EmployeeSummaryInformation, bool>> predicate)
        {
            // There is no includePaths parameter on this overload; the include list is always
            // DalnoroIncludes.EmployeeSummaryInformation.
            return DalnoroNetwork.EmployeeSummaryInformations.BuildPredicateQuery(predicate.Expand(), DalnoroIncludes.EmployeeSummaryInformation);
        }
    }
}
