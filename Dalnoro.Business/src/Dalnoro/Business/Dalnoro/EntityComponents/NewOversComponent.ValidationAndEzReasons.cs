/*
 * Narrows over filters to hourly-contract employees, builds per-employee save results, passes
 * employee searches and grouped over sums to other components, checks an over's fields against
 * defined enumerations, and adds, edits and deletes EzReason records. Each EzReason write runs its
 * checks first and then, inside one TransactionScope, does the repository write and a history log
 * entry, so both commit together or neither does. Edit and delete load the stored record by id
 * first and throw EzReasonNotExist if it is absent.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewOversComponent : NewBaseComponent
    {
        /// <summary>
        /// Loads the full employee list (no filter is passed), keeps only IDs whose
        /// IsHourlyContract is true, and limits the filter's WorkGroupIdList to them. A non-null
        /// searchInfo is the same object as mySearchInfo, so the caller's filter is changed in
        /// place.
        /// </summary>
        internal OverFilter ApplyEmployeeFilter(OverFilter searchInfo)
        {
            var mySearchInfo = searchInfo ?? new OverFilter();
            var employeeComponent = new NewDalnoroEmployeeComponent(CurrentUserSecurityInfo, TransactionInBusiness, CurrentUserDomainName);
            List<long> resultEmployeeIdList = employeeComponent.GetNewEmployeeList(searchInfo: null).Where(row => row.IsHourlyContract == true).Select(row => row.EmployeeID).ToList();
            // Example: a list of {3, 5, 9} with hourly IDs {5, 9, 12} becomes {5, 9}. With no
            // overlap the list becomes empty, not null.
            if (mySearchInfo.WorkGroupIdList.IsCollectionNotNullOrEmpty())
            {
                mySearchInfo.WorkGroupIdList = mySearchInfo.WorkGroupIdList.Intersect(resultEmployeeIdList).ToList();
            }
            else
            {
                // A null or empty list is replaced by every hourly-contract ID, so the result is
                // never left unrestricted.
                mySearchInfo.WorkGroupIdList = resultEmployeeIdList;
            }
            return mySearchInfo;
        }

        /// <summary>
        /// Packs one over's employee and year-month key with the status of its save, so a caller
        /// can report a result per record.
        /// </summary>
        private static NewOverSaveResult BuildSaveResult(NewOver newOver, OperationResultStatus saveResult)
        {
            var overSaveResult = new NewOverSaveResult();
            overSaveResult.YearMonth = YearMonthManipulator.MakeYearMonth(newOver);
            overSaveResult.EmployeeID = newOver.EmployeeID;
            overSaveResult.SaveResult = saveResult;
            return overSaveResult;
        }

        /// <summary>
        /// The employee-type filter is applied to the paging data before the query, so the returned
        /// IDs already respect it.
        /// </summary>
        private List<long> SearchEmployeeIds(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var employeeComponent = new NewDalnoroEmployeeComponent(CurrentUserSecurityInfo, TransactionInBusiness, CurrentUserDomainName);
            return employeeComponent.GetNewEmployeeListForQuery(searchInfo, true);
        }

        /// <summary>
        /// Passes the ID list and date range to the repository, which sums overs grouped by the
        /// chosen field.
        /// </summary>
        private List<NewSumOfOversWithFiledGroupingResult> SumOversByFieldGrouping(List<long> workGroupIdList, PersianDateTime fromDate, PersianDateTime toDate, GeoupingFieldForOverSumEnumeration fieldToGroupBy)
        {
            return oversRepository.GetNewOverListGroupedByFieldForQuery(workGroupIdList, fromDate, toDate, fieldToGroupBy);
        }

        /// <summary>
        /// Same range and IDs as the field grouping, but grouped by over date.
        /// </summary>
        private List<NewSumOfOversWithDateGroupingResult> SumOversByDateGrouping(List<long> workGroupIdList, PersianDateTime fromDate, PersianDateTime toDate)
        {
            return oversRepository.GetNewOverListGroupedByOverDateForQuery(workGroupIdList, fromDate, toDate);
        }        

        #region Validators

        /// <summary>
        /// A null over throws at once. Every other check adds a status to the list instead of
        /// stopping, so one call reports all problems, and an empty list means the over passed.
        /// </summary>
        private static List<OperationResultStatus> ValidateNewOver(NewOver newOver)
        {
            var errorMessages = new List<OperationResultStatus>();
            if (newOver == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NecessaryErrorsExistInNewOver);
            }
            if (newOver.EmployeeID < 0)
            {
                errorMessages.Add(OperationResultStatus.EmployeeIdIsLessThanZero);
            }
            if (!YearMonthManipulator.IsValidYearMonth(YearMonthManipulator.MakeYearMonth(newOver)))
            {
                errorMessages.Add(OperationResultStatus.YearMonthIsNotValid);
            }
            // For each optional type oid the format is checked with IsValidOid first; the enum
            // check runs only when that passes, so a value gets at most one of the two errors.
            if (newOver.ChangeTypeOid != null)
            {
                if (!DalnoroDefinitionHelper.IsValidOid(newOver.ChangeTypeOid.Value))
                {
                    errorMessages.Add(OperationResultStatus.ChangeTypeIsNotValid);
                }
                else
                {
                    // The cast to a nullable enum keeps the raw number, and Enum.IsDefined then
                    // says whether that number matches a declared member.
                    var changeType = (NewChangeTypeEnumeration?)newOver.ChangeTypeOid;
                    if (!Enum.IsDefined(typeof(NewChangeTypeEnumeration), changeType))
                    {
                        errorMessages.Add(OperationResultStatus.ChangeTypeNotDefined);
                    }
                }

            }
            if (newOver.ShiftTypeOid != null)
            {
                if (!DalnoroDefinitionHelper.IsValidOid(newOver.ShiftTypeOid.Value))
                {
                    errorMessages.Add(OperationResultStatus.ShiftTypeIsNotValid);
                }
                else
                {
                    var shiftType = (NewShiftType?)newOver.ShiftTypeOid;
                    if (!Enum.IsDefined(typeof(NewShiftType), shiftType))
                    {
                        errorMessages.Add(OperationResultStatus.ShiftTypeNotDefined);
                    }
                }

            }
            if (newOver.StartShiftEndType != null)
            {
                if (!DalnoroDefinitionHelper.IsValidOid(newOver.StartShiftEndType.Value))
                {
                    errorMessages.Add(OperationResultStatus.StartShiftEndTypeIsNotValid);
                }
                else
                {
                    var startShiftEndType = (NewShiftEndType?)newOver.StartShiftEndType;
                    if (!Enum.IsDefined(typeof(NewShiftEndType), startShiftEndType))
                    {
                        errorMessages.Add(OperationResultStatus.StartShiftEndTypeNotDefined);
                    }
                }

            }
            if (newOver.EndShiftEndType != null)
            {
                if (!DalnoroDefinitionHelper.IsValidOid(newOver.EndShiftEndType.Value))
                {
                    errorMessages.Add(OperationResultStatus.EndShiftEndTypeIsNotValid);
                }
                else
                {
                    var endShiftEndType = (NewShiftEndType?)newOver.EndShiftEndType;
                    if (!Enum.IsDefined(typeof(NewShiftEndType), endShiftEndType))
                    {
                        errorMessages.Add(OperationResultStatus.EndShiftEndTypeNotDefined);
                    }
                }

            }
            // OverStatusOid has no null check here, so it is checked on every call, using the same
            // two-step rule as the optional fields.
            if (!DalnoroDefinitionHelper.IsValidOid(newOver.OverStatusOid))
            {
                errorMessages.Add(OperationResultStatus.OverStatusTypeIsNotValid);
            }
            else if (!Enum.IsDefined(typeof(NewOverState), newOver.OverStatusOid))
            {
                errorMessages.Add(OperationResultStatus.OverStatusTypeNotDefined);
            }
            return errorMessages;
        }       

        #endregion

        /// <summary>
        /// The list and the count take the same paging filter, so a caller can use this method for
        /// a page and GetEzReasonCount for the total.
        /// </summary>
        public List<NewEzReason> SearchInEzReasons(PagingData<EzReasonFilter, EzReasonSortEnumeration> searchInfo)
        {
            var eReasons = EzReasonRepository;
            return eReasons.SearchInEzReasons(searchInfo);
        }

        public int GetEzReasonCount(PagingData<EzReasonFilter, EzReasonSortEnumeration> searchInfo)
        {
            var eReasons = EzReasonRepository;
            return eReasons.GetEzReasonCount(searchInfo);
        }

        /// <summary>
        /// A null entity throws before any check. The checks then run in order: field validation,
        /// conflicts with stored records, isolated changes, and null or empty properties. Any
        /// failure ends the call before the transaction opens, so nothing is written. The same
        /// instance is returned after the repository adds it.
        /// </summary>
        public NewEzReason AddEzReason(NewEzReason entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NecessaryErrorsExistInNewEzReason);
            }
            ValidateNewEzReason(entity);
            CheckConflictPropertyOnInsert(entity);
            EnsureLegalIsolatedChanges(entity);
            CheckPropertiesForNullOrEmptyOnInsert(entity);
            using (var transaction = new TransactionScope(TransactionHelper.DefaultScopeOption))
            {
                EzReasonRepository.AddNewEzReason(entity);
                // The log is written inside the same scope, so a failed log rolls back the insert.
                HistoryLogsRepository.InsertNewLog(entity, ChangeTypesForLog.Insert, CurrentUserDomainName);
                transaction.Complete();
            }
            return entity;
        }

        /// <summary>
        /// The incoming entity is checked, then the stored record is loaded by a one-item ID list.
        /// Incoming values are merged into the stored entity, and the later checks and the save run
        /// on that merged object, which is what the method returns rather than the argument.
        /// </summary>
        public NewEzReason EditEzReason(NewEzReason entity)
        {
            ValidateNewEzReason(entity);
            CheckConflictPropertyOnUpdate(entity);
            List<int> ezReasonIdList = new List<int> { entity.EzReasonId };
            var dbEzReasonEntity = GetEzReasonByIdList(ezReasonIdList).FirstOrDefault();

            if (dbEzReasonEntity == null)
            {
                // The exception carries the current Persian date and time together with the
                // requested ID.
                throw new DalnoroBusinessException(OperationResultStatus.EzReasonNotExist, DalnoroDefinitionHelper.GetInfoAsString(CurrentPersianDateTime.Now, entity.EzReasonId));
            }

            // Checks after this line see the merged entity, so rules that depend on stored fields
            // are applied to the result of the edit.
            ApplyModificationsToOtherPropertyOnUpdateNewEzReason(dbEzReasonEntity, entity);
            EnsureLegalIsolatedChanges(dbEzReasonEntity);
            CheckPropertiesForNullOrEmptyByEmployeeInJsonFormat(dbEzReasonEntity);
            using (var transaction = new TransactionScope(TransactionHelper.DefaultScopeOption))
            {
                // The merged entity is saved through the repository's update and logged as an
                // Update.
                EzReasonRepository.Update(dbEzReasonEntity);
                HistoryLogsRepository.InsertNewLog(dbEzReasonEntity, ChangeTypesForLog.Update, CurrentUserDomainName);
                transaction.Complete();
            }
            return dbEzReasonEntity;
        }

        /// <summary>
        /// The record is loaded before deleting, both to report EzReasonNotExist for an unknown ID
        /// and to give the history log the full stored entity.
        /// </summary>
        public void DeleteEzReason(int ezReasonId)
        {
            List<int> ezReasonIdList = new List<int> { ezReasonId };
            var dbEzReasonEntity = GetEzReasonByIdList(ezReasonIdList).FirstOrDefault();
            if (dbEzReasonEntity == null)
            {
                throw new DalnoroBusinessException(OperationResultStatus.EzReasonNotExist, DalnoroDefinitionHelper.GetInfoAsString(CurrentPersianDateTime.Now, ezReasonId));
            }
            using (var transaction = new TransactionScope(TransactionHelper.DefaultScopeOption))
            {
                EzReasonRepository.DeleteEzReason(ezReasonId);
                // The log uses the entity loaded before the delete, since the row no longer exists
                // at this point.
                HistoryLogsRepository.InsertNewLog(dbEzReasonEntity, ChangeTypesForLog.Delete, CurrentUserDomainName);
                transaction.Complete();
            }
        }
    }
}
