/*
 * Creates, updates and soft-deletes overtime records for employees. Each write follows the same
 * path: set audit fields, check the data, adjust the live module's event list for the affected
 * employee and date, then save and log inside one transaction scope. An update loads the stored
 * record by Id, copies the incoming fields onto it, and then works only with that loaded record. A
 * delete loads the matching records first, so it can remove their events and return how many it
 * found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Logic;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewOversComponent : NewBaseComponent
    {
        #region Methods

        /// <summary>
        /// Rejects null input. Creation audit runs before the employee and field checks, so the
        /// caller's object has its Id and dates overwritten even when a later check throws.
        /// </summary>
        private NewOverTime CreateOverTime(NewOverTime over)
        {
            if (over == null)
                throw CreateNewCustomException(OperationResultStatus.DataIsNull);

            SetCreationAudit(over);
            // The employee component shares this component's data context and user context, so the
            // lookup runs against the same connection.
            var employeeComponent = new NewDalnoroEmployeeComponent(Dc, GetUserContextId, GetUserId);
            var employees = new List<long>();
            CustomBusinessHelper.AddItemIfNotExists(employees, over.EmployeeId);
            var employee = employeeComponent.GetEmployeeByFilter(employees)
                .FirstOrDefault();
            // The employee must exist, must not be ended or disabled, and must be active.
            // Otherwise EmployeeNotExistsOrIsNotValid is thrown.
            if (employee == null || employee.IsEnd || employee.IsDisable || !employee.IsActive)
                throw CreateNewCustomException(OperationResultStatus.EmployeeNotExistsOrIsNotValid);

            // The embedded flag decides whether ValidateOverTime throws or only returns its list.
            // ValidateOverTimeEntries runs afterwards in either case.
            var validationResult = ValidateOverTime(over, EmbeddedDataReader.ReadInt32(43052) != 0);
            ValidateOverTimeEntries(over);
            // The event for this employee and the overtime's Gregorian date is queued before the
            // database write, so it is added even if the insert later fails.
            var myModule = NewLiveMadule.GetNewInstance();
            var strEvent = new AutoCalcEventData();
            strEvent.EmployeeId = over.EmployeeId;
            strEvent.Date = DateTimeHelper.ToGregorianDate(over.OvtDate);
            myModule.AddToStrList(strEvent);

            // The insert and its log entry share one scope. If either throws, Complete is never
            // reached and the scope rolls back both.
            using (var tran = TransactionsHelper.CreateNewScopeAsRequired(TransactionsHelper.DefaultTimeout))
            {
                var overRepo = Dc.GetRepository<IOverTimeRepository>();
                var overList = new List<NewOverTime>();
                overList.Add(over);
                overRepo.InsertNewObject(overList);
                GetBaseLogLogic(Dc)
                    .InsertNewLog(over, ChangeTypesForLog.Insert, GetUserId);
                tran.Complete();
            }
            // Returns the same instance that was passed in, now carrying the audit values.
            return over;
        }

        private NewOverTime UpdateOverTime(NewOverTime over)
        {
            SetModificationAudit(over);
            var filter = BusinessArgumentsFactory.CreatePagingData<OverTimeFilter, OverTimeSortEnumeration>();
            var filterObject = new OverTimeFilter();
            var id = new List<int>();
            CustomBusinessHelper.AddItemIfNotExists(id, over.Id);

            filterObject.Id = id;
            filter.Filter = filterObject;

            var oldOver = this.GetOversByFilter(filter)
                .FirstOrDefault();

            // When no stored record matches the Id, the exception message gets that Id substituted
            // into it.
            if (oldOver == null)
                throw CreateNewCustomException(
                    OperationResultStatus.ForThisIdYoucanNotEditOverTimeBecauseOverTimeSearchTermEncountersWithProblem,
                    GeneralKeys.Id.ReplaceInMessage(over.Id));

            // Fields are copied onto the loaded record. Validation, the event, the update and the
            // log all use oldOver, and that is the object returned.
            CopyOverTimeFields(oldOver, over);
            var validationResult = ValidateOverTime(oldOver, EmbeddedDataReader.ReadInt32(43064) != 0);
            ValidateOverTimeEntries(oldOver);
            var myModule = NewLiveMadule.GetNewInstance();
            var strEvent = new AutoCalcEventData();
            strEvent.EmployeeId = oldOver.EmployeeId;
            strEvent.Date = DateTimeHelper.ToGregorianDate(oldOver.OvtDate);
            myModule.AddToStrList(strEvent);

            using (var tran = TransactionsHelper.CreateNewScopeAsRequired(TransactionsHelper.DefaultTimeout))
            {
                var overRepo = Dc.GetRepository<IOverTimeRepository>();
                var overList = new List<NewOverTime>();
                overList.Add(oldOver);
                overRepo.Update(overList);
                GetBaseLogLogic(Dc)
                    .InsertNewLog(oldOver, ChangeTypesForLog.Update, GetUserId);
                tran.Complete();
            }
            return oldOver;
        }

        /// <summary>
        /// Returns the number of records loaded. For a null or empty id list, or when nothing
        /// matches, it returns an embedded value instead.
        /// </summary>
        private int DeleteOverTimesByIds(List<int> id, bool withLog, bool checkValidity)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(id))
                return EmbeddedDataReader.ReadInt32(43072);

            var filter = BusinessArgumentsFactory.CreatePagingData<OverTimeFilter, OverTimeSortEnumeration>();
            var filterObject = new OverTimeFilter();
            filterObject.Id = id;
            filter.Filter = filterObject;

            List<NewOverTime> over;
            // With checkValidity, each requested id is checked against the ids actually found and
            // failures use the given status. Without it, records are loaded through the
            // non-logging query.
            if (checkValidity)
            {
                over = this.GetOversByFilter(filter);
                SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(id, over.Select(x => x.Id)
                    .ToList(), OperationResultStatus.ForThisIdYouCanNotDeleteOverTimeBecauseOverTimeSearchTermEncountersWithProblem);
            }
            else
            {
                over = this.GetOversByFilterWithoutLog(filter).ToList();
            }

            if (CollectionHelper.IsCollectionNullOrEmpty(over))
                return EmbeddedDataReader.ReadInt32(43080);

            // Each loaded record becomes one event, and these are removed from the live module's
            // list before the database change.
            var myModule = NewLiveMadule.GetNewInstance();
            var strEvents = over.Select(AccordionEventCreator.CreateStrEventForOverTime)
                .ToList();
            myModule.DeleteFromStrList(strEvents);

            using (var tran = TransactionsHelper.CreateNewScopeAsRequired(TransactionsHelper.DefaultTimeout))
            {
                var overRepo = Dc.GetRepository<IOverTimeRepository>();
                // Records are marked deleted using the requested id list, and the log entry is
                // written only when withLog is set.
                overRepo.SetIsDeleted(id);
                if (withLog)
                {
                    GetBaseLogLogic(Dc).InsertNewLog(over, ChangeTypesForLog.Delete, GetUserId);
                }
                tran.Complete();
            }
            // The count comes from the loaded records, not from the number of ids passed in.
            return over.Count;
        }

        /// <summary>
        /// Id is reset from embedded data, and the Gregorian date is derived from OvtDate so the
        /// two stay consistent.
        /// </summary>
        private void SetCreationAudit(NewOverTime over)
        {
            over.Id = EmbeddedDataReader.ReadInt32(43088);
            over.OvtGregorianDate = DateTimeHelper.ToGregorianDate(over.OvtDate);
            over.LastUpdateDate = DateTime.Now;
            over.LastUpdatePersonel = GetUserId().Value;
        }

        private void SetModificationAudit(NewOverTime over)
        {
            over.LastUpdateDate = DateTime.Now;
            over.LastUpdatePersonel = GetUserId().Value;
        }

        /// <summary>
        /// Collects every failed rule instead of stopping at the first one, so a single exception
        /// can report all problems together.
        /// </summary>
        private static List<OperationResultStatus> ValidateOverTime(NewOverTime over, bool throwOnError)
        {
            var validationResult = new List<OperationResultStatus>();

            if (over.EmployeeId < EmbeddedDataReader.ReadInt32(43092))
                validationResult.Add(OperationResultStatus.ForOverTimeEmployeeNumberMustBeGreaterThanZero);

            if (!DateTimeHelper.IsDateValid(over.OvtDate))
                validationResult.Add(OperationResultStatus.ForOverTimeOvtDateFormatIsNotValid);

            // The range check only runs when the format is valid, so one bad time gives at most
            // one status.
            if (!DateTimeHelper.IsTimeFormatValid(over.StartTime))
                validationResult.Add(OperationResultStatus.ForOverTimeStartTimeFormatIsNotValid);
            else if (!DateTimeHelper.IsTimeInRange(over.StartTime, EmbeddedDataReader.ReadInt32(43108), EmbeddedDataReader.ReadInt32(43112)))
                validationResult.Add(OperationResultStatus.ForOverTimeStartTimeIsNotValid);

            if (!DateTimeHelper.IsTimeFormatValid(over.EndTime))
                validationResult.Add(OperationResultStatus.ForOverTimeEndTimeFormatIsNotValid);
            else if (!DateTimeHelper.IsTimeInRange(over.EndTime, EmbeddedDataReader.ReadInt32(43124), EmbeddedDataReader.ReadInt32(43128)))
                validationResult.Add(OperationResultStatus.ForOverTimeEndTimeIsNotValid);

            if (over.EndDayOffset < EmbeddedDataReader.ReadInt32(43136) || over.EndDayOffset > EmbeddedDataReader.ReadInt32(43140))
                validationResult.Add(OperationResultStatus.ForOverTimeEndDayOffsetIsNotValid);

            // With no day offset the end must be strictly after the start: equal start and end
            // times fail here. With a nonzero offset, an end time earlier than the start is
            // accepted.
            if (over.EndDayOffset == 0)
            {
                if (over.StartTime >= over.EndTime)
                    validationResult.Add(OperationResultStatus.ForOverTimeEndTimeMustBeGreaterThanStartTime);
            }

            // When throwOnError is false, the failures are only returned to the caller.
            if (throwOnError)
            {
                if (validationResult.Any())
                    throw CreateNewValidationException(validationResult.ToArray());
            }
            return validationResult;
        }
        #endregion
    }
}
