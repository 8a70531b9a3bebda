/*
 * Internal query helpers that read SelfEmployee records. FindEmployees builds deferred queries
 * through SelectQueryableByPridicate, FindSummaries projects those queries into summary DTOs, and
 * SelectEmployeeJobDetails materializes the summaries. Branch and log lookups are passed to other
 * components that are created per call and disposed in finally blocks. Null or empty
 * employee-number lists return an empty list before any query or component is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.Business.Shared.Cache;
using System.Linq.Expressions;
using LinqKit;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Self.Dto;
namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfEmployeeComponent : SelfBaseComponent
    {
        /// <summary>
        /// The projection stays inside the returned IQueryable, so no data is read until the caller
        /// enumerates it.
        /// </summary>
        internal IQueryable<SelfEmployeeSummaryInformation> FindSummaries(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            var sequenceEmps = FindEmployees(predicate);

            var result = sequenceEmps.Select(row => new SelfEmployeeSummaryInformation
            {
                Emp_No = row.Emp_No,
                Sys_Active = row.Sys_Active,
                BranchCode = row.BranchCode,
                IsCut = row.IsCut,
                Emp_Type = row.Emp_Type,
                Sec_No = row.Sec_No,
                EmpTypeTitle = row.EmpTypeTitle,
                Family = row.Family,
                FamilyName = row.FamilyName,
                Gender = row.Gender,
                Name = row.Name,
                NameFamily = row.NameFamily,
                Pers_No = row.Pers_No,
                SectionTitle = row.SectionTitle,
                IsMehman = row.IsMehman,
                ShiftOrder = row.ShiftOrder


            });

            return result;


        }
        internal IQueryable<SelfEmployee> FindEmployees(
                Expression<Func<SelfEmployee, bool>> predicate,
                List<string> includeProperties = null)
        {
            // LinqKit's Expand inlines invoked sub-expressions in the predicate, so the query
            // provider receives a plain expression tree.
            return SelectQueryableByPridicate<SelfEmployee>(predicate.Expand(), includeProperties);
        }

        internal IQueryable<SelfEmployee> FindEmployees(
                ServicePredicateBuilder<SelfEmployee> predicate
            )
        {

            return SelectQueryableByPridicate<SelfEmployee>(predicate);
        }

        internal List<Shared.Dto.EmployeeBranchInfo> GetEmployeeBranches(List<int> empNums,
            PersianDateTime toDate)
        {
            // A new component is created for each call and is disposed in the finally block even
            // if GetEmployeeBranches throws.
            var employeeComponent = new Business.Shared.Components.SharedEmployeeComponent();

            try
            {
                return employeeComponent.GetEmployeeBranches(empNums, toDate);
            }
            finally
            {
                employeeComponent.Dispose();
            }
        }

        internal List<SelfDataOrganizerEmployeeSelfRelatedInfo> SelectEmployeeJobDetails(List<int> empNumbers)
        {

            if (CollectionHelper.IsCollectionNullOrEmpty(empNumbers))
            {
                return new List<SelfDataOrganizerEmployeeSelfRelatedInfo>();
            }



            // Only rows whose Emp_No is in the given list are kept, and ToList runs the query here
            // rather than returning it deferred.
            return FindSummaries(a =>
                    empNumbers.Contains(a.Emp_No)
                   )
                .ToList();
        }

        internal List<SelfDataOrganizerEmployeeInfo> SelectEmployeeBeforeLeaveSectionTitle(PersianDateTime workDate,
            List<int> empNumbers)

        {


            if (CollectionHelper.IsCollectionNullOrEmpty(empNumbers))
            {
                return new List<SelfDataOrganizerEmployeeInfo>();
            }
            EnsureIsEmployee(empNumbers);
            var employeeComponent = new Business.Dalnoro.EntityComponents.EmployeeComponent(UserId, TransactionId);

            try
            {
                // Only employee numbers that have a last state in the log for workDate are kept.
                // For example, if empNumbers is [5, 7] and only 7 has a log entry, the result
                // holds just employee 7 and its section title.
                var logState = employeeComponent.GetLastStateInLog(empNumbers, workDate)
                .Select(row => row.EmpNum).ToList();

                return SelectQueryableByPridicate<SelfEmployee>()
                    .Where(row => empNumbers.Contains(row.Emp_No) && logState.Contains(row.Emp_No))
                    .Select(a =>
                        new SelfDataOrganizerEmployeeInfo
                        {
                            EmpNum = a.Emp_No,
                            SectionTitle = a.SectionTitle
                        }).ToList();
            }
            finally
            {
                // The component is disposed even if the log lookup or the query throws.
                employeeComponent.Dispose();
            }


        }

        internal List<EmployeeCache> SelectEmployeeCacheList(Expression<Func<EmployeeCache, bool>> predicate)
        {
            // ToList copies the cache query results into a list, so later changes to the cache do
            // not alter the returned list.
            return CacheManager.EmployeeCacheManager.SelectEmployeeCacheList(predicate).ToList();
        }
    }
}
