/*
 * Provides queries and validation for Over records, their change logs and EzReason entries as one
 * part of OversComponent. Employee numbers come from a short-lived employee component, and the
 * data layer loads Over sums for a set of employees and a date range. ValidateOver collects every
 * rule that fails into a list instead of stopping at the first one. BuildOverCriteria adds an
 * employee filter to Over queries only when two employee cache counts differ. AddEzReason runs its
 * checks before any write, then saves the entity and its log entry together in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data;
using Dalnoro.Business.Shared.Cache;
using System.Data.Entity;
using Dalnoro.Common.Predicate;
using Dalnoro.Business.Shared;
using MD.PersianDateTime;
using System.Transactions;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class OversComponent : BaseComponent
    {
        /// <summary>
        /// Returns the Emp_No of each employee summary that matches the predicate. ToList runs
        /// inside the using block, so the list is complete before the employee component is
        /// disposed.
        /// </summary>
        private List<int> SelectEmployeeNumbers(ServicePredicateBuilder<EmployeeSummaryInformation> empPredicate)
        {
            using (var empCmp = MyInstanceCmpHelper.CreateMyInstance())
            {
                empPredicate.PreEvaluateExpression();
                var empInfo = empCmp.QuerySummaries(empPredicate);
                return empInfo.Select(row => row.Emp_No).ToList();
            }
        }

        /// <summary>
        /// Passes its arguments to the data layer unchanged; the grouping and the employee and date
        /// filtering happen there.
        /// </summary>
        private List<SumOfOversWithFiledGroupingResult> GetSumOfOversByField(List<int> empSet, PersianDateTime fromDate, PersianDateTime toDate, GeoupingFieldForOverSumEnumeration geoupingIn)
        {
            return MyDataLayer.LoadSumOfOversByFieldGrouping(empSet, fromDate, toDate, geoupingIn);
        }

        private List<SumOfOversWithDateGroupingResult> GetSumOfOversByDate(List<int> empSet, PersianDateTime fromDate, PersianDateTime toDate)
        {
            return MyDataLayer.LoadSumOfOversByFieldDateGrouping(empSet, fromDate, toDate);
        }

        /// <summary>
        /// A null Over throws, while every other failed rule adds a status and checking continues,
        /// so the result can hold several statuses or be empty when the Over is valid.
        /// </summary>
        private static List<OperationResultStatus> ValidateOver(Over over)
        {
            if (over == null)
                throw new InputParameterValidationException(OperationResultStatus.ErrorInputParameter);
            var result = new List<OperationResultStatus>();
            if (over.ExecuteTime <= 0)
            {
                result.Add(OperationResultStatus.ExecuteTimeZero);
            }

            // For example, an ExecuteTime of 40 is above zero but not a multiple of 15, so only
            // this second status is added.
            if (!over.ExecuteTime.IsMultipleOf(15))
            {
                result.Add(OperationResultStatus.ExecuteTimeNotMultipleOfFifteen);
            }
            // Each of the four date pairs follows the same pattern. A null difference skips the
            // pair. A difference outside the IsWithinMaximumDayDiff bound adds the "GreaterThan"
            // status, and only a difference inside that bound is also tested against the range 0
            // to 6. At most one status is added per pair.
            var myDiff = over.ExecuteDateFix.GetDiffDayWith(over.EffectDateFix);
            if (myDiff != null)
            {
                myDiff = over.ExecuteDateFix.GetDiffDayWith(over.EffectDateFix);
                if (myDiff.HasValue == false || !IsWithinMaximumDayDiff(myDiff.Value))
                {
                    result.Add(OperationResultStatus.ExecuteTimeGreaterThanNineDaysComparedToEffectTime);
                }
                else
                {
                    myDiff = over.ExecuteDateFix.GetDiffDayWith(over.EffectDateFix);
                    if (myDiff.HasValue == false || !myDiff.Value.IsBetweenRange(0, 6))
                    {
                        result.Add(OperationResultStatus.ExecuteTimeMaximumSevenDaysComparedToEffectTime);
                    }
                }
            }

            myDiff = over.ExecuteDateFix.GetDiffDayWith(over.CreationDateFix);
            if (myDiff != null)
            {
                myDiff = over.ExecuteDateFix.GetDiffDayWith(over.CreationDateFix);
                if (myDiff.HasValue == false || !IsWithinMaximumDayDiff(myDiff.Value))
                {
                    result.Add(OperationResultStatus.ExecuteTimeGreaterThanNineDaysComparedToCreationTime);
                }
                else
                {
                    myDiff = over.ExecuteDateFix.GetDiffDayWith(over.CreationDateFix);
                    if (myDiff.HasValue == false || !myDiff.Value.IsBetweenRange(0, 6))
                    {
                        result.Add(OperationResultStatus.ExecuteTimeMaximumSevenDaysComparedToCreationTime);
                    }
                }
            }

            myDiff = over.EffectDateFix.GetDiffDayWith(over.CreationDateFix);
            if (myDiff != null)
            {
                myDiff = over.EffectDateFix.GetDiffDayWith(over.CreationDateFix);
                if (myDiff.HasValue == false || !IsWithinMaximumDayDiff(myDiff.Value))
                {
                    result.Add(OperationResultStatus.EffectTimeGreaterThanNineDaysComparedToCreationTime);
                }
                else
                {
                    myDiff = over.EffectDateFix.GetDiffDayWith(over.CreationDateFix);
                    if (myDiff.HasValue == false || !myDiff.Value.IsBetweenRange(0, 6))
                    {
                        result.Add(OperationResultStatus.EffectTimeMaximumSevenDaysComparedToCreationTime);
                    }
                }
            }

            myDiff = over.ExecuteDateFix.GetDiffDayWith(over.LetterDateFix);
            if (myDiff != null)
            {
                myDiff = over.ExecuteDateFix.GetDiffDayWith(over.LetterDateFix);
                if (myDiff.HasValue == false || !IsWithinMaximumDayDiff(myDiff.Value))
                {
                    result.Add(OperationResultStatus.ExecuteTimeGreaterThanNineDaysComparedToLetterTime);
                }
                else
                {
                    myDiff = over.ExecuteDateFix.GetDiffDayWith(over.LetterDateFix);
                    if (myDiff.HasValue == false || !myDiff.Value.IsBetweenRange(0, 6))
                    {
                        result.Add(OperationResultStatus.ExecuteTimeMaximumSevenDaysComparedToLetterTime);
                    }
                }
            }

            // ExecuteDayCount is a plain number, not a date difference, so it is always checked
            // with the same two-step test as the date pairs, and at most one of its two statuses
            // is added.
            if (!IsWithinMaximumDayDiff(over.ExecuteDayCount))
            {
                result.Add(OperationResultStatus.ExecuteDayCountInvalid);
            }
            else if (!over.ExecuteDayCount.IsBetweenRange(0, 6))
            {
                result.Add(OperationResultStatus.ExecuteDayCountOutOfRange);
            }
            return result;
        }

        /// <summary>
        /// Starts from an always-true criteria, so the caller gets back an unfiltered criteria
        /// unless the condition below adds a filter.
        /// </summary>
        private Criteria<Over> BuildOverCriteria()
        {
            Criteria<Over> fullExpr = CriteriaExpression.True<Over>();
            using (var empCmp = MyInstanceCmpHelper.CreateMyInstance())
            {
                var employeeNos = empCmp.GetEmployeeCaches(e => true).Select(e => e.Emp_No).ToList();
                var employeeCount = employeeNos.Count();
                // An In filter on the cached employee numbers is added only when the
                // GetEmployeeCaches count differs from the ToCacheList count. When the counts
                // match, no filter is added and the criteria stays a plain true.
                if (employeeCount != empCmp.ToCacheList(e => true).Count())
                {
                    fullExpr = fullExpr.And(empNo => empNo.Emp_No, OperatorEnum.In, employeeNos);
                }
            }
            return fullExpr;
        }

        /// <summary>
        /// Applies the predicate straight to the LogOver set in the log context and materializes
        /// every matching row.
        /// </summary>
        public List<LogOver> GetOverLogs(ServicePredicateBuilder<LogOver> predicate)
        {
            var result = DataLayerContext.LogContext.LogOver.ApplySearchPredicate(predicate);
            return result.ToList();
        }

        public List<EzReason> PublicSearchEzReason(ServicePredicateBuilder<EzReason> predicate)
        {
            var result = FindReasons(predicate);
            return result.ToList();
        }

        /// <summary>
        /// Calls PreEvaluateExpression on the predicate before FindReasons and returns only the
        /// count of matches.
        /// </summary>
        public int PublicSearchEzReasonCount(ServicePredicateBuilder<EzReason> predicate)
        {
            predicate.PreEvaluateExpression();
            var result = FindReasons(predicate);
            return result.Count();
        }      

        /// <summary>
        /// A null entity throws at once. ValidateReason and EnsureReasonCodeUnique run before the
        /// transaction opens, so if either throws, nothing has been added. The creator id is set
        /// before the entity is added, so it is included in the data passed to the log and the
        /// save.
        /// </summary>
        public EzReason AddEzReason(EzReason entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.ErrorInputParameter);
            ValidateReason(entity);
            EnsureReasonCodeUnique(entity);
            entity.CreatorUserId = GetCurrentUserId();

            // ثبت لاگ و ذخیره سازی
            using (var trans = new TransactionScope())
            {
                DataLayerContext.EntityContext.EzReason.Add(entity);

                // The log entry is written in the same scope as the entity, so both are kept
                // together or both are lost.
                DataLayerContext.LogContext.AddNewLog(entity, ChangeTypesForLog.Insert);
                DataLayerContext.SaveSuctionLevel();
                // Without this call, disposing the scope rolls back both the entity and its log
                // entry, for example when the save throws.
                trans.Complete();
            }

            return entity;
        }
    }
}
