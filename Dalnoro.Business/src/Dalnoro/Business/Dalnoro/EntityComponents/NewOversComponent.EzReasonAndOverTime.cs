/*
 * Handles two kinds of records: ez reasons (lookup by id, input validation, uniqueness of Day,
 * overwriting a stored entity from input) and overtimes (create-or-update dispatch, deletion,
 * searches and counts). The public overtime searches, count and filter-based delete first pass the
 * filter through ApplyEmployeeScope with true, then reach the OverTimes data context. The internal
 * period queries build their own filter from day ids and do not apply that scope. Validation
 * reports problems by throwing rather than by returning a status.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewOversComponent : NewBaseComponent
    {
        /// <summary>
        /// The ids are wrapped in an EzReasonFilter with no sort or paging set, and the query is
        /// run by the data context.
        /// </summary>
        public List<NewEzReason> SearchInEzReasons(List<int> ids)
        {
            var searchInfo = new PagingData<EzReasonFilter, EzReasonSortEnumeration>()
            {
                Filter = new EzReasonFilter
                {
                    Id = ids
                }
            };
            return GetContext().EzReasons.SearchInEzReasons(searchInfo);
        }
        /// <summary>
        /// Null input and an invalid Day throw at once, while a blank title is only collected and
        /// thrown at the end. So an entity with a blank title and Day 0 fails with
        /// InputDayValueIsNotValid, not with the title error.
        /// </summary>
        private static void ValidateInputEzReasonEntity(NewEzReason entity)
        {
            if(entity == null)
                throw new InputParameterValidationException(OperationResultStatus.EntityCanNotBeNull);

            var errors = new List<OperationResultStatus>();
            if (string.IsNullOrWhiteSpace(entity.Title))
            {
                errors.Add(OperationResultStatus.OvertimeTitleCanNotBeNu);
            }
            if (entity.Day <= 0)
            {
                throw new InputParameterValidationException(OperationResultStatus.InputDayValueIsNotValid);
            }
            if (errors.Count > 0)
            {
                var sb = new StringBuilder();
                // The message is built from the InInputEntity prefix followed by the entity's
                // string form.
                sb.Append(string.Concat(AppErrorMessageHelper.InInputEntity, entity));
                // All collected error codes are joined with the shared separator into one
                // exception message.
                throw new KhrApplicationLogicalException(string.Join(DalnoroBaseConstants.OperationResultListStringSeperator, errors), sb.ToString());
            }
        }
        /// <summary>
        /// Uniqueness is checked on Day, not Title. The first existing ez reason with the same Day
        /// rejects the entity, and Ids are not compared.
        /// </summary>
        private void CheckDuplicateTitle(NewEzReason entity)
        {
            var searchInfo = new PagingData<EzReasonFilter, EzReasonSortEnumeration>()
            {
                Filter = new EzReasonFilter
                {
                    Day = new List<int>(){entity.Day}
                }
            };
            var ezreasonWithDuplicateTitle = SearchInEzReasons(searchInfo).FirstOrDefault();
            if (ezreasonWithDuplicateTitle != null)
            {
                throw new InputParameterValidationException(OperationResultStatus.DuplicateInputDay, string.Concat(AppErrorMessageHelper.InInputEntity, entity.Day));
            }
        }
        /// <summary>
        /// This uses the same Day search, but a match is accepted when it is the entity itself. For
        /// example, updating Id 5 with Day 3 passes if the Day 3 record found is Id 5 and fails if
        /// it is Id 7. Only the first result is checked.
        /// </summary>
        private void UpdateDuplicateTitleValidation(NewEzReason entity)
        {
            var searchInfo = new PagingData<EzReasonFilter, EzReasonSortEnumeration>()
            {
                Filter = new EzReasonFilter
                {
                    Day = new List<int>(){entity.Day}
                }
            };
            var ezreasonWithDuplicateTitle = SearchInEzReasons(searchInfo).FirstOrDefault();
            if (ezreasonWithDuplicateTitle != null)
            {
                if (ezreasonWithDuplicateTitle.Id != entity.Id)
                {
                    throw new InputParameterValidationException(OperationResultStatus.DuplicateInputDay, string.Concat(AppErrorMessageHelper.InInputEntity, entity.Day));
                }
            }
        }
        /// <summary>
        /// Id is on the exception list, so serverEntity keeps its own identity. The input entity
        /// goes through the date/time helper before its values are copied, so the copy includes
        /// what that helper wrote.
        /// </summary>
        private static void OverWriteNewEzReason(NewEzReason serverEntity, NewEzReason inputEntity)
        {
            var exceptions = new List<string>();
            exceptions.Add("Id");

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(inputEntity, exceptions);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(inputEntity, serverEntity, exceptions);
        }
        /// <summary>
        /// This method and the two below have empty bodies, so calling them does nothing.
        /// </summary>
        private static void BeforeDataLayerSave(NewEzReason entity)
        {
        }
        private static void AfterDataLayerSave(NewEzReason entity)
        {
        }
        private static void BeforeDataLayerCreate(NewEzReason entity)
        {
        }
        public NewOverTime SaveOverTime(NewOverTime entity)
        {
            // An Id of zero or less creates a new record; a positive Id updates the existing one.
            return entity.Id <= 0 ? CreateOverTime(entity) : UpdateOverTime(entity);
        }
        public int DeleteOverTime(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo)
        {
            // This search is narrowed to the current user's staff, so only rows in that scope
            // are deleted.
            var getToBeDeletedIdsQuery = SearchInOverTimes(ApplyEmployeeScope(searchInfo, true));
            // Only the ids of the matched rows are kept, and the rows are then deleted by id. The
            // returned value is the result of DeleteOverTimesByIds.
            var getToBeDeletedIds = getToBeDeletedIdsQuery.Select(item => item.Id).ToList();
            return DeleteOverTimesByIds(getToBeDeletedIds, true, true);
        }
        public void DeleteOverTimeById(List<int> ids)
        {
            // The row count returned by the delete is discarded.
            var delRowCount = DeleteOverTimesByIds(ids, true, true);
        }
        public List<NewOverTime> SearchInCurrentUserOverTime(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo)
        {
            // The same employee scope as the delete is applied, so users see only the rows they
            // could delete.
            return SearchInOverTimes(ApplyEmployeeScope(searchInfo, true)).ToList();
        }
        public List<NewOverTimeSummary> SearchInCurrentUserOverTimeSummary(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo)
        {
            return SearchInOverTimeSummaries(ApplyEmployeeScope(searchInfo, true)).ToList();
        }
        public int GetOverTimeCount(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo)
        {
            // The count uses the same scoped filter as the searches, so it agrees with what they
            // return.
            return GetContext().OverTimes.GetOverTimeCount(ApplyEmployeeScope(searchInfo, true));
        }
        internal List<NewOverTime> GetOverTimeInPeriodByUserTypes(List<long> organizationIds, PersianDateTime begin, PersianDateTime end)
        {
            // Both Persian dates are converted to day ids, and the filter uses only those two
            // bounds, with no employee scope.
            var startDate = PeriodDayMaster.GetDayIdFromPersianDateTime(ref begin);
            var endDate = PeriodDayMaster.GetDayIdFromPersianDateTime(ref end);
            var searchInfo = new PagingData<OverTimeFilter, OverTimeSortEnumeration>();
            var overTimeFilter = new OverTimeFilter();
            overTimeFilter.BeginTimeDayId = startDate;
            overTimeFilter.EndTimeDayId = endDate;
            searchInfo.Filter = overTimeFilter;

            return SearchInOverTimes(searchInfo);
        }

        internal List<NewOverTimeSummary> GetOverTimeSummaryInPeriodByUserTypes(List<long> organizationIds, PersianDateTime begin, PersianDateTime end)
        {
            // This builds the same day-id range filter as the method above but returns summaries
            // instead.
            var startDate = PeriodDayMaster.GetDayIdFromPersianDateTime(ref begin);
            var endDate = PeriodDayMaster.GetDayIdFromPersianDateTime(ref end);
            var searchInfo = new PagingData<OverTimeFilter, OverTimeSortEnumeration>();
            var overTimeFilter = new OverTimeFilter();
            overTimeFilter.BeginTimeDayId = startDate;
            overTimeFilter.EndTimeDayId = endDate;
            searchInfo.Filter = overTimeFilter;

            return SearchInOverTimeSummaries(searchInfo);
        }
        internal List<NewOverTime> SearchInOverTimes(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo)
        {
            // This is a pass-through to the data context and applies no scoping of its own.
            return GetContext().OverTimes.SearchInOverTimes(searchInfo);
        }
        internal List<NewOverTimeSummary> SearchInOverTimeSummaries(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo)
        {
            return GetContext().OverTimes.SearchInOverTimeSummaries(searchInfo);
        }
    }
}
