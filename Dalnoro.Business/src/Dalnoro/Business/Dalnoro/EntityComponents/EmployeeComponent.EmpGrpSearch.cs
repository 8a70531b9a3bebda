/*
 * Adds employee-group (EmpGrp) queries to EmployeeComponent that limit results to the employee
 * numbers the current user can reach. The public search and count methods take a service predicate
 * and get the reachable employee numbers from GetEmployeeIds. If that list is as long as the
 * ToCacheList result, they run the predicate unchanged; otherwise they first add an Emp_No "In"
 * clause. Internal helpers build expression predicates, expand them with LinqKit and pass them to
 * SearchEmpGrps or the business object. Each method creates its own EmpGrpBusinessObject over the
 * component's Database cast to UnitOfWork.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using Dalnoro.Common.Predicate;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using LinqKit;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// کلیه عملیات مربوط به موجودیت پرسنل در این کامپوننت پیاده سازی می گردد
    /// </summary>
    public partial class EmployeeComponent : BaseComponent
    {
        #region PublicSearchForCurrentUserEmpGrps

        /// <summary>
        /// جستجو بر روی گروه ها
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public List<EmpGrp> PublicSearchForCurrentUserEmpGrps(ServicePredicateBuilder<EmpGrp> predicate)
        {
            // A null predicate fails with ParameterCanNotBeNull before any business object is
            // created.
            if (predicate == null)
            {
                throw new OperationResultException((ushort)OperationResultStatus.ParameterCanNotBeNull);
            }

            var businessObject = new EmpGrpBusinessObject((UnitOfWork)this.Database);
            Guid? currentUserId = (Guid?)this.UserId;
            // Without a signed-in user id there is no access scope to apply, so the call fails
            // with InvalidParameterValueSpecified.
            if (currentUserId == null)
                throw new OperationResultException((ushort)OperationResultStatus.InvalidParameterValueSpecified);

            // The same flags that other methods pass as isActiveOnly and isForCompositeEmployee:
            // inactive employees stay in and the non-composite list is used.
            var finallEmpNos = GetEmployeeIds(false, false);

            // If the user reaches no employees, an empty list comes back and the database is never
            // queried.
            if (CollectionHelper.IsCollectionNullOrEmpty(finallEmpNos))
                return new List<EmpGrp>();

            int finallEmpNosCount = finallEmpNos.Count;

            // Comparing counts decides whether a filter is needed: 120 reachable numbers against
            // 120 cached rows runs the predicate as given, while 40 against 120 falls through and
            // adds the Emp_No restriction.
            if (ToCacheList(row => true).Count() == finallEmpNosCount)
                return businessObject.PublicSearchInDatabase(predicate).ToList();

            var pred = predicate;
            var pr = predicate.Criteria;

            // Adds "Emp_No In finallEmpNos" to the existing criteria with And, so the caller's
            // conditions still apply.
            pr = pr.And<int>(entity => entity.Emp_No, OperatorEnum.In, finallEmpNos);
            // pred refers to the caller's own builder, so ReplaceCriteria is called on the object
            // that was passed in.
            pred.ReplaceCriteria(pr);

            return businessObject.PublicSearchInDatabase(predicate).ToList();
        }
        /// <summary>
        /// جستجو بر روی گروه ها شمارش
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public int PublicSearchForCurrentUserEmpGrpsCount(ServicePredicateBuilder<EmpGrp> predicate)
        {
            // Same checks and order as PublicSearchForCurrentUserEmpGrps, but it returns a row
            // count.
            if (predicate == null)
            {
                throw new OperationResultException((ushort)OperationResultStatus.ParameterCanNotBeNull);
            }
            var getDat = predicate.ServicePredicateSerializerContract;


            var businessObject = new EmpGrpBusinessObject((UnitOfWork)this.Database);
            Guid? currentUserId = (Guid?)this.UserId;
            if (currentUserId == null)
                throw new OperationResultException((ushort)OperationResultStatus.InvalidParameterValueSpecified);

            var finallEmpNos = GetEmployeeIds(false, false);

            // No reachable employees gives a count of 0 without a query.
            if (CollectionHelper.IsCollectionNullOrEmpty(finallEmpNos))
                return 0;

            int finallEmpNosCount = finallEmpNos.Count;

            if (ToCacheList(row => true).Count() == finallEmpNosCount)
                return businessObject.PublicSearchInDatabaseCount(predicate);

            var pred = predicate;
            var pr = predicate.Criteria;

            // Builds the same Emp_No restriction as the list search, so the count matches the rows
            // that search would return.
            pr = pr.And<int>(entity => entity.Emp_No, OperatorEnum.In, finallEmpNos);
            pred.ReplaceCriteria(pr);

            return businessObject.PublicSearchInDatabaseCount(predicate);


        } 
        #endregion
        #region FindEmpGrpById

        /// <summary>
        /// گرفتن گروه پرسنل
        /// </summary>
        /// <param name="empGrpId"></param>
        /// <param name="includes"></param>
        /// <returns></returns>
        internal EmpGrp FindEmpGrpById(int empGrpId, List<string> includes = null)
        {
            // Returns the first matching group, or null if no row has this Id. It does not check
            // access.
            return SearchEmpGrps(row => row.Id == empGrpId, includes).FirstOrDefault();
        }
        #endregion
        #region SearchEmpGrps

        /// <summary>
        /// گرفتن گروه های پرسنل
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="includes"></param>
        /// <returns></returns>
        internal List<EmpGrp> SearchEmpGrps(Expression<Func<EmpGrp, bool>> predicate, List<string> includes = null)
        {
            var businessObject = new EmpGrpBusinessObject((UnitOfWork)this.Database);
            // Expand inlines the LinqKit-composed sub-expressions so Entity Framework can
            // translate the predicate.
            return businessObject.SearchInDatabase(predicate.Expand(), includes).ToList();
        }
        #endregion
        #region GetEmployeeGroupsInInterval

        /// <summary>
        /// Passes the employee numbers straight to the business object without any access
        /// filtering; callers must narrow them first.
        /// </summary>
        internal List<EmployeeGroupsInIntervalResult> GetEmployeeGroupsInInterval(List<int> filterEmpNos, int startDate, int endDate)
        {
            var businessObject = new EmpGrpBusinessObject((UnitOfWork)this.Database);
            return businessObject.GetEmployeeGroupsInInterval(filterEmpNos, startDate, endDate);
        }
        #endregion
        #region FindAccessibleEmpGrp

        internal EmpGrp FindAccessibleEmpGrp(int empGrpId, bool isActiveOnly, List<string> includes = null)
        {
            Expression<Func<EmpGrp, bool>> predicate = row => row.Id == empGrpId;

            // The row is loaded first. Access is then checked against its Emp_No using the list
            // for the given isActiveOnly flag.
            EmpGrp empGrp = SearchEmpGrps(predicate, includes).FirstOrDefault();

            //اگر رکوردی گرفته نشد-یا کارگزاشتگی کارمند فعلی را مدیریت نمی کند برمی گردانیم
            if (empGrp == null ||
                !GetEmployeeIds(isActiveOnly, false).Any(empNo => empNo == empGrp.Emp_No)
            )
                return null;

            // Reached only when the group exists and its employee is in the reachable list;
            // otherwise the caller gets null.
            return empGrp;
        }
        #endregion
        #region SearchEmpGrpsWithFilter

        internal List<EmpGrp> SearchEmpGrpsWithFilter(Expression<Func<EmpGrp, bool>> predicate, bool isActiveOnly, List<string> includes = null)
        {
            Guid? currentUserId = (Guid?)this.UserId;
            if (currentUserId == null)
                throw new OperationResultException((ushort)OperationResultStatus.InvalidParameterValueSpecified);

            // Starts with an always-true seed so both the caller's predicate and the access
            // predicate can be chained with And.
            Expression<Func<EmpGrp, bool>> filterPredicate = q => true;

            filterPredicate = filterPredicate.And(predicate.Expand()).And(GetEmpGrpAccessPredicate(isActiveOnly).Expand());

            return SearchEmpGrps(filterPredicate.Expand(), includes);
        } 
        #endregion
        #region GetEmployeeGroupsInIntervalForIds

        internal List<EmployeeGroupsInIntervalResult> GetEmployeeGroupsInIntervalForIds(
                List<int> filterEmpNos, bool isActiveOnly, int startDate, int endDate, bool isForCompositeEmployee
            )
        {
            // A null or empty filter means every reachable employee. Otherwise only the overlap is
            // kept: reachable {1,2,3} with filter {2,5} gives {2}, and Intersect also drops
            // duplicates.
            var finallEmpNos = (filterEmpNos.IsCollectionNullOrEmpty()) ? GetEmployeeIds(isActiveOnly, isForCompositeEmployee)
                : GetEmployeeIds(isActiveOnly, isForCompositeEmployee).Intersect(filterEmpNos).ToList();

            return this.GetEmployeeGroupsInInterval(finallEmpNos, startDate, endDate);

        }
        #endregion
    }
}
