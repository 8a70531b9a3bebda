/*
 * Saves, deletes and searches overtime records for the unit of work's branch. SaveOverTime sends
 * records with no positive Id to insert and the rest to update. Both paths validate, check for
 * overlaps, write through an algorithm on GetOverTimeQuery, and then send an auto-calculation
 * notice with the employee and the overtime's Persian date. The current-user queries need a branch
 * code on Database and AND an extra filter onto the caller's predicate. The expression form adds
 * GetSecurityFilter, and the ServicePredicateBuilder form adds BuildActiveHourlyEmployeeCriteria.
 * Deletion by predicate gathers Ids through that filtered query and then deletes by Id list.
 */
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Logic;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using LinqKit;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class OversComponent : BaseComponent
    {
        /// <summary>
        /// Applies date-time standardization to target and then copies source values onto it. Both
        /// steps skip Id and BranchCode, so target keeps its own key and branch.
        /// </summary>
        private static void CopyEzReasonValuesExceptKeys(EzReason source, EzReason target)
        {
            #region DalnoroOverhoodWriting

            List<string> exceptThese = new List<string>();
            exceptThese.Add("Id");
            exceptThese.Add("BranchCode");

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(target, exceptThese);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(target, source, exceptThese);
            #endregion DalnoroOverhoodWriting
        }

        public OverTime SaveOverTime(OverTime entity)
        {
            // An Id of zero or less marks a new record. For example, Id 0 is inserted and Id 15 is
            // updated.
            if (entity.Id <= 0)
            {
                return InsertOverTime(entity);

            }
            else
            {
                return UpdateOverTime(entity);
            }
        }

        public int DeleteOverTimeByPredicate(ServicePredicateBuilder<OverTime> predicate)
        {

            // The Ids come from the filtered current-user query, so only rows that pass its
            // criteria are deleted. If nothing matches, an empty list is passed on.
            IQueryable<OverTime> query = BuildCurrentUserOverTimeQuery(predicate);
            List<int> ids;
            ids = query.Select(row => row.Id).ToList();
            return DeleteOverTimeById(ids, true, true);
        }

        public void DeleteOverTimeById(List<int> ids)
        {
            int i = DeleteOverTimeById(ids, true, true);
        }

        public List<OverTime> PublicSearchForCurrentUserOverTime(ServicePredicateBuilder<OverTime> predicate)
        {
            return BuildCurrentUserOverTimeQuery(predicate).ToList();
        }

        public int PublicSearchForCurrentUserOverTimeCount(ServicePredicateBuilder<OverTime> predicate)
        {
            // Only the count path calls Validate before the query runs.
            predicate.Validate();
            return BuildCurrentUserOverTimeQuery(predicate).Count();
        }

        internal IQueryable<OverTime> BuildOverTimeQuery(Expression<Func<OverTime, bool>> predicate, List<string> includeForEntity = null)
        {
            // Expand inlines LinqKit-composed sub-expressions so the query provider gets one plain
            // expression tree.
            return (GetOverTimeQuery(Helper, Database)).Where(predicate.Expand(), includeForEntity);
        }

        internal IQueryable<OverTime> BuildOverTimeQuery(ServicePredicateBuilder<OverTime> predicate)
        {
            return ((GetOverTimeQuery(Helper, Database)).Where(predicate));
        }

        internal IQueryable<OverTime> BuildCurrentUserOverTimeQuery(Expression<Func<OverTime, bool>> predicate, List<string> includeForEntity = null)
        {
            if (predicate == null)
                throw MainBuilder.CreateResult(OperationResultStatus.TargetNotProvided);
            // Current-user queries throw when the unit of work has no branch code.
            Guid? unitOfWorkBranchCode = Database.BranchCode;
            if (!unitOfWorkBranchCode.HasValue)
                throw MainBuilder.CreateResult(OperationResultStatus.UnitOfWorkBranchCodeMustBeNotNull);
            // The always-true seed lets the caller's predicate and the security filter be joined
            // as (true AND predicate) AND filter. The result is expanded again before querying.
            Expression<Func<OverTime, bool>> expression = LinqKit.PredicateBuilder.And<OverTime>(LinqKit.PredicateBuilder.And<OverTime>(q => true, predicate.Expand()), GetSecurityFilter().Expand());

            return BuildOverTimeQuery(expression.Expand(), includeForEntity);
        }

        internal IQueryable<OverTime> BuildCurrentUserOverTimeQuery(ServicePredicateBuilder<OverTime> predicate)
        {
            if (predicate == null)
                throw MainBuilder.CreateResult(OperationResultStatus.TargetNotProvided);
            Guid? unitOfWorkBranchCode = Database.BranchCode;
            if (!unitOfWorkBranchCode.HasValue)
                throw MainBuilder.CreateResult(OperationResultStatus.UnitOfWorkBranchCodeMustBeNotNull);
            // This changes the caller's builder in place. If the same builder is reused, the
            // active hourly-employee criteria are ANDed onto it again.
            predicate.Criteria = predicate.Criteria.And(BuildActiveHourlyEmployeeCriteria());
            return BuildOverTimeQuery(predicate);
        }

        internal List<OverTime> SearchOverTimesByDateRange(List<int> employeeId,
                                            PersianDateTime startDate,
                                                            PersianDateTime endDate)
        {

            // These range searches run on GetOverTimeQuery directly, without the current-user
            // filter or the branch-code check.
            return (GetOverTimeQuery(Helper, Database)).GetOverTimeAlgorithm(employeeId,
                                                            startDate,
                                                                endDate);
        }

        internal List<OverTimeSummary> SearchOverTimeSummariesByDateRange(List<int> employeeId, PersianDateTime startDate, PersianDateTime endDate)
        {
            return (GetOverTimeQuery(Helper, Database)).GetOverTimeSummaryAlgorithm(employeeId, startDate, endDate);

        }

        private OverTime InsertOverTime(OverTime entity)
        {
            if (entity == null)
            {
                throw MainBuilder.CreateResult(OperationResultStatus.TargetNotProvided);
            }
            // Audit fields are set before the employee check, so the check sees the normalized
            // entity.
            SetOverTimeAuditFields(entity);

            EmployeeComponent employeeComponent = new EmployeeComponent(Helper, SharedParameter);
            // The finally block disposes the employee component even when the check throws.
            try
            {
                var employes = employeeComponent.GetEmployee(new List<int>() { entity.EmployeeId });
                var employee = employes.FirstOrDefault();
                // The save is rejected when the employee is missing, deleted, archived or not
                // active.
                if (employee == null || employee.IsDeleted || employee.IsArchived || employee.IsActive == false)
                {
                    throw MainBuilder.CreateResult(OperationResultStatus.CouldNotSavedEmployeeOfOverTimeNotExists);
                }
            }
            finally
            {
                if (employeeComponent != null)
                {
                    employeeComponent.Dispose();
                }
            }
            List<OperationResultStatus> validationResults = ValidateOverTime(entity, true);
            // The overlap check runs after field validation and before the write.
            ValidateOverlappingOverTimes(entity);
            // The current user becomes the record's owner before insertion.
            entity.UserId = GetCurrentUserId();
            var overtimes = (GetOverTimeQuery(Helper, Database)).InsertOverTimeAlgorithm(entity);
            // Recalculation is triggered only after the write succeeds. It gets the employee and
            // the Persian form of the overtime date.
            NewLiveMadule newLiveMadule = new NewLiveMadule();
            AutoCalcEventData autoCalcEventData = new AutoCalcEventData();
            autoCalcEventData.EmployeeId = entity.EmployeeId;
            autoCalcEventData.Date = new PersianDateTime(entity.Date);
            newLiveMadule.NotifyToCalc(autoCalcEventData);
            return overtimes;
        }

        private OverTime UpdateOverTime(OverTime entity)
        {
            // The incoming entity is stamped before the stored copy is looked up.
            StampOverTime(entity);
            // The lookup goes through the current-user query, so a record outside its filter is
            // reported as not found. The empty include list loads no related entities.
            OverTime existing = BuildCurrentUserOverTimeQuery(row => row.Id == entity.Id, new List<string>()).FirstOrDefault();
            if (existing == null)
            {
                throw MainBuilder.CreateResult(OperationResultStatus.EntityNotFound, string.Format("Over time {0} was not found.", entity.Id));
            }
            // After the fields are copied between the stored record and the incoming one,
            // validation, the overlap check, the write and the notice all use existing.
            CopyOverTimeFields(existing, entity);
            List<OperationResultStatus> validationResults = ValidateOverTime(existing, false);
            ValidateOverlappingOverTimes(existing);
            var overtimes = (GetOverTimeQuery(Helper, Database)).UpdateOverTimeAlgorithm(existing);
            NewLiveMadule newLiveMadule = new NewLiveMadule();
            AutoCalcEventData autoCalcEventData = new AutoCalcEventData();
            autoCalcEventData.EmployeeId = existing.EmployeeId;
            autoCalcEventData.Date = new PersianDateTime(existing.Date);
            newLiveMadule.NotifyToCalc(autoCalcEventData);
            return overtimes;
        }

        /// <summary>
        /// Prepares a new record: it normalizes StartTime, resets Status to 0, derives PersianDate
        /// from Date, sets ModifiedDate to local now and takes BranchCode from the unit of work.
        /// </summary>
        private void SetOverTimeAuditFields(OverTime entity)
        {
            entity.StartTime = DalnoroDateAndTimeMethods.ToStandardDateTime(entity.StartTime);
            entity.Status = 0;
            entity.PersianDate = new PersianDateTime(entity.Date);
            entity.ModifiedDate = DateTime.Now;
            Guid? unitOfWorkBranchCode = Database.BranchCode;
            entity.BranchCode = unitOfWorkBranchCode.Value;
        }
    }
}
