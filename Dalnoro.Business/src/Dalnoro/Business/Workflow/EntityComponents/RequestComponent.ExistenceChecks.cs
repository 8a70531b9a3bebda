/*
 * Checks for existing requests and sums request and leave durations for an employee, mostly by
 * delegating to requestBusinessObject. Most lookups first create a short-lived AccountComponent to
 * read the current user's cache, then pass that user's cost center along. The two leave-sum
 * methods skip the user lookup entirely. CountMatchingDataFiles instead queries data files for one
 * employee, day and time window, and counts the unusable ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Data;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        /// <summary>
        /// Counts files for employee fName on date whose Time lies in the inclusive range
        /// firstTime..lastTime. For example, 480..600 includes both 480 and 600. Returns 0 when
        /// nothing matches.
        /// </summary>
        private int CountMatchingDataFiles(int fName, DateTime date, int firstTime, int lastTime)
        {
            var baseCriteria = PredicateBuilder.Create<DataFile>();

            baseCriteria.AndComplex(f => f.Emp_No == fName && f.Date == date && f.Time >= firstTime && f.Time <= lastTime);

            // Count runs inside the using block, so the fetched list is consumed before the
            // component is disposed.
            using (var dataFileComponent = new DataFileComponent(DbContext, UserInfo))
            {
                var dataFiles = dataFileComponent.GetListByPredicate(baseCriteria);

                return dataFiles.Count(f =>
                {
                    // A file counts when IsValid is false, or when ValidStatus is set and not
                    // equal to 1. A valid file with a null ValidStatus is not counted.
                    if (!f.IsValid || (f.ValidStatus != null && !f.ValidStatus.Equals((byte)1)))
                        return true;
                    return false;

                });
            }

        }

        /// <summary>
        /// The cached user's cost center scopes the overlap check. A null endTime is passed through
        /// unchanged.
        /// </summary>
        public RequestExistCountRow RequestsHourlyIsExist(DateTime startDate, double empNo, int startTime, int? endTime, int requestId)
        {
            using (var ac = new AccountComponent(DbContext, UserInfo))
            {
                var user = ac.GetUserCache();
                return requestBusinessObject.RequestsHourlyIsExist(startDate, empNo, startTime, endTime, requestId, user.CostCenter);
            }

        }

        private DtoMobileRequestDuration GetRequestDuration(int empNo, DateTime forTheTimeOf, short? requestType)
        {
            using (var ac = new AccountComponent(DbContext, UserInfo))
            {
                var user = ac.GetUserCache();
                return requestBusinessObject.GetSumRequestDurationByEmpNo(empNo, forTheTimeOf, requestType,
                    user.CostCenter);
            }
        }

        /// <summary>
        /// requestId defaults to 0 when the caller does not supply one.
        /// </summary>
        public RequestExistCountRow RequestsDailyIsExist(DateTime startDate, DateTime endDate, int empNo, short cardNo, int requestId = 0)
        {
            using (var ac = new AccountComponent(DbContext, UserInfo))
            {
                var user = ac.GetUserCache();
                return requestBusinessObject.RequestsDailyIsExist(startDate, endDate, empNo, cardNo, user.CostCenter, requestId);
            }
        }

        public RequestExistCountRow RequestsIsExistByAction(DateTime startDate, int empNo, int actionId, int startTime, int? endTime, int requestId)
        {
            using (var ac = new AccountComponent(DbContext, UserInfo))
            {
                var user = ac.GetUserCache();
                return requestBusinessObject.RequestsIsExistByAction(startDate, empNo, actionId, startTime, endTime, requestId);
            }
        }

        /// <summary>
        /// Unlike the lookups above, this delegates directly without reading the user cache or cost
        /// center.
        /// </summary>
        public int GetSumTimeLeaveDurationByEmpNo(int empNo, DateTime wfStartDate)
        {
            return requestBusinessObject.GetSumTimeLeaveDurationByEmpNo(empNo, wfStartDate);
        }
        public int GetSumDailyLeaveDurationByEmpNo(int empNo, DateTime wfStartDate)
        {
            return requestBusinessObject.GetSumDailyLeaveDurationByEmpNo(empNo, wfStartDate);
        }

        /// <summary>
        /// A user with no OrganizationId is sent as organization 0 through GetValueOrDefault.
        /// </summary>
        public DtoRequestInfo GetDataById(int requestId)
        {
            using (var ac = new AccountComponent(DbContext, UserInfo))
            {
                var user = ac.GetUserCache();
                return requestBusinessObject.GetRowByIdData(requestId, user.OrganizationId.GetValueOrDefault(), user.CostCenter);
            }
        }
    }
}
