/*
 * Validates and copies device deactivation-time entities, updates a device's function-key data,
 * and lists, counts and saves the special cards of a device. The function-key update loads the
 * stored device by the input's ParentForIntervalFunctionId, merges the input into it, then writes
 * a log row and the update in one new transaction before assigning the device to the current
 * session. Saving special cards loads the stored cards that match the input TraceIds, sorts each
 * input into insert, edit or delete lists by the requested field flags and IsValidSpecialCard, and
 * writes all three lists in one new transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Common;
using ServiceShared.ServiceLayerShared;
// ReSharper disable once CheckNamespace
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDeviceComponent : NewBaseComponent
    {

        #region -Pre Method-

        private static void ValidateDeactiveTime(NewDeviceDeactiveTime entity)
        {
            // Problems are collected rather than thrown one at a time, so one exception carries
            // every failed status; only a null entity throws at once.
            var sb = new StringBuilder();
            var detailOfResultStatus = new List<OperationResultStatus>();
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UpdateEntityPreMethodEmptyContainerUpdateForFunctionKeyMethod);
            }
            // Equal From and To times pass; this check adds a status but no line to the message
            // text.
            if (entity.FromDateTime > entity.ToDateTime)
            {
                detailOfResultStatus.Add(OperationResultStatus.UpdateEntityPreMethodFromDayCanNotBeBiggerThanToDayMethod);
            }
            var result = CustomValidatorChecker.CheckValidity(entity);
            foreach (var item in result)
            {
                detailOfResultStatus.Add(item.Status);
                sb.AppendLine((string.Format("errorCode: {0}, references: {1}", item.Status, item.PropertyName)));
            }
            if (detailOfResultStatus.Count > 0)
            {
                // The Id line is appended last, after any validator lines, and the message is only
                // built when at least one status was collected.
                var detailResultMessage = sb.AppendLine(string.Format("Id: {0}", entity.Id)).ToString();
                throw new SaloonsBaseException(detailOfResultStatus, detailResultMessage);
            }
        }

        #endregion
         #region -Post Method-

        private static void CopyDeactiveTimeValues(NewDeviceDeactiveTime entityForEdit,NewDeviceDeactiveTime entityForReplace)
        {
            // Date fields of entityForReplace are standardized before the reflection copy, so the
            // copy works on the standardized values.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entityForReplace);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entityForReplace,entityForEdit);
        }

        #endregion

        #region -Outer Method-

        public NewDevice UpdateFunctionKey(NewDevice entity)
        {
            return UpdateFunctionKeyCore(entity);
        }
        
        internal NewDevice UpdateFunctionKeyCore(NewDevice entity)
        {
            // The stored device is looked up by ParentForIntervalFunctionId rather than Id, and
            // only the first match of SearchDevices2 is used.
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UpdateEntityPreMethodNullContainerForTheGivenIdForUpdateCallMethod);
            }
            var parents = new List<int>();
            parents.Add(entity.ParentForIntervalFunctionId);
            var entityForEdit = SearchDevices2(parents, true, true).FirstOrDefault();
           
            if (entityForEdit == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UpdateEntityPreMethodContainsNoDataInContainerForTheGivenIdForUpdateCallMethod, string.Format("Id: {0}", entity.ParentForIntervalFunctionId));
            }

            // Values are merged into the loaded instance before the transaction opens, so a
            // failure here happens before any log or update is written.
            CopyDeviceValuesWithDateFields(entityForEdit, entity);
            // RequiresNew gives the log insert and the update their own transaction: if either
            // throws, Complete is skipped and disposing the scope rolls back both, whatever
            // ambient transaction the caller has.
            using (var transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew, TransactionScopeAsyncFlowOption.Enabled))
            {
                DatabaseContext.GetNewDeviceRepository().InsertNewLog(entity, ChangeTypesForLog.Update, DataAccessController);
                DatabaseContext.GetNewDeviceRepository().UpdateEntity(entityForEdit, entity);
                transactionScope.Complete();
            }
            // Session assignment runs after the commit, so when it throws the database update
            // stays saved and the caller gets an InputParameterValidationException wrapping the
            // inner exception details.
            try
            {
                AssignDeviceToCurrentSession(entity);
            }
            catch (Exception e)
            {
                LogSavedDataUpdateFunctionKeyFail();
                throw new InputParameterValidationException(OperationResultStatus.PreMethodFailedToSaveInFile, string.Format(OperationResultStatus.PreMethodRiseException.ToString(),"NewDevice",e.ParsHierarchyExceptionDetails(),entity.ParentForIntervalFunctionId));
            }
            // The loaded and merged instance is returned, not the input entity.
            return entityForEdit;
        }

        public List<NewDeviceSpecialCard> SearchInCurrentUserDeviceSpecialCards(PagingData<DeviceSpecialCardFilter, DeviceSpecialCardSortEnumeration> searchInfo)
        {
            // ResolvePaging is applied in both the list and the count methods, so one searchInfo
            // resolves the same way for each.
            return ListSpecialCards(ResolvePaging(searchInfo));
        }
        
        public int PublicSearchForCurrentUserDeviceSpecialCardCount(PagingData<DeviceSpecialCardFilter, DeviceSpecialCardSortEnumeration> searchInfo)
        {
            return DatabaseContext.GetDeviceSpecialCardRepository().GetCountBySearchTerms(ResolvePaging(searchInfo));
        }

        public void SaveSpecialCard(int deviceNumber, List<NewDeviceSpecialCard> entitiesForSave, DeviceSpecialCardsFieldEnumeration filedForSave)
        {
            // A null list is treated as empty, so no order records are created and nothing is
            // added or edited.
            if (entitiesForSave == null)
            {
                entitiesForSave = new List<NewDeviceSpecialCard>();
            }
            var parents = new List<int>();
            parents.Add(deviceNumber);
            var devices = LoadDevicesAndValidate(parents);
            var allOrderIds = new List<long>();
            if (entitiesForSave.Any())
            {
                var orderComponent = new NewDalnoroEmployeeComponent(DatabaseContext,this,DataAccessController);
                // TraceIds are made distinct before CreateOrderRecords, which runs outside this
                // method's transaction scope, so those records stay even if the card writes below
                // roll back.
                allOrderIds.AddRange(entitiesForSave.Select(x => x.TraceId).Distinct().ToList());
                orderComponent.CreateOrderRecords(allOrderIds);
            }
            var toAdd = new List<NewDeviceSpecialCard>();
            var toEdit = new List<NewDeviceSpecialCard>();
            var toDelete = new List<NewDeviceSpecialCard>();
            var filter = new PagingData<DeviceSpecialCardFilter, DeviceSpecialCardSortEnumeration>();
            var deviceSpecialCardFilter = new DeviceSpecialCardFilter();
            var deviceNumbersKeys = new List<int>();
            deviceNumbersKeys.Add(deviceNumber);
            // Stored cards are loaded only for this device and only for the TraceIds present in
            // the input.
            deviceSpecialCardFilter.ParentIdEquals = deviceNumbersKeys;
            deviceSpecialCardFilter.TraceIdIn = allOrderIds;
            filter.Filter = deviceSpecialCardFilter;
            var deviceSpecialCards = ListSpecialCards(filter).ToList();
            foreach (var item in entitiesForSave)
            {
                // Each input is matched to a stored card by TraceId alone; with duplicate TraceIds
                // on a stored card, the same loaded instance is changed twice and listed twice.
                var deviceSpecialCard = deviceSpecialCards.FirstOrDefault(x => x.TraceId == item.TraceId);
                bool noPenetrationIsSet;
                NewDeviceSpecialCard newDeviceSpecialCard;
                // noPenetrationIsSet is true only for cards not found in storage; their flags
                // start false, the editor id starts empty and ParentId comes from the input item,
                // not deviceNumber.
                if (deviceSpecialCard == null)
                {
                    newDeviceSpecialCard = new NewDeviceSpecialCard();
                    newDeviceSpecialCard.TraceId = item.TraceId;
                    newDeviceSpecialCard.ParentId = item.ParentId;
                    newDeviceSpecialCard.UserCardNotFoundFlag = false;
                    newDeviceSpecialCard.EquipmentExistedFlag = false;
                    newDeviceSpecialCard.LastEditorEmployeeId = "";
                    newDeviceSpecialCard.DeleteOrRemoveFlag = false;
                    newDeviceSpecialCard.NoPenetration = false;
                    noPenetrationIsSet = true;
                }
                else
                {
                    newDeviceSpecialCard = deviceSpecialCard;
                    noPenetrationIsSet = false;
                }
                // HasFlag is true only when every bit of AllFields is set in filedForSave, in
                // which case the editor is stamped with the current user.
                if (filedForSave.HasFlag(DeviceSpecialCardsFieldEnumeration.AllFields))
                {
                    newDeviceSpecialCard.LastEditorEmployeeId = CurrentUser.CurrentUserId;
                }
                if (filedForSave.HasFlag(DeviceSpecialCardsFieldEnumeration.NoPenetration))
                {
                    newDeviceSpecialCard.NoPenetration = item.NoPenetration;
                    // The editor is stamped here only when NoPenetration is set to true; clearing
                    // it leaves the previous editor.
                    if (item.NoPenetration)
                    {
                        newDeviceSpecialCard.LastEditorEmployeeId = CurrentUser.CurrentUserId;
                    }
                }
                if (filedForSave.HasFlag(DeviceSpecialCardsFieldEnumeration.DeleteOrRemoveFlag))
                {
                    newDeviceSpecialCard.DeleteOrRemoveFlag = item.DeleteOrRemoveFlag;
                }
                if (filedForSave.HasFlag(DeviceSpecialCardsFieldEnumeration.EquipmentExistedFlag))
                {
                    newDeviceSpecialCard.EquipmentExistedFlag = item.EquipmentExistedFlag;
                }
                if (filedForSave.HasFlag(DeviceSpecialCardsFieldEnumeration.UserCardNotFoundFlag))
                {
                    newDeviceSpecialCard.UserCardNotFoundFlag = item.UserCardNotFoundFlag;
                }
                // A new card is inserted only when IsValidSpecialCard returns false; when it
                // returns true the card is dropped and nothing is stored for it.
                if (noPenetrationIsSet)
                {
                    if (!IsValidSpecialCard(newDeviceSpecialCard))
                    {
                        toAdd.Add(newDeviceSpecialCard);
                    }
                }
                else if (IsValidSpecialCard(newDeviceSpecialCard))
                {
                    toDelete.Add(newDeviceSpecialCard);
                }
                else
                {
                    toEdit.Add(newDeviceSpecialCard);
                }
            }

            // Every loaded card whose TraceId is absent from the input is also queued for
            // deletion.
            foreach (var item in deviceSpecialCards)
            {
                if (entitiesForSave.FirstOrDefault(x => x.TraceId == item.TraceId) == null)
                {
                    toDelete.Add(item);
                }
            }

            var repository = DatabaseContext.GetDeviceSpecialCardRepository();
            // Inserts, updates and deletes share one new transaction: an exception in any of them
            // skips Complete, and all three roll back; empty lists skip their repository call.
            using (var transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew, TransactionScopeAsyncFlowOption.Enabled))
            {
                if (CollectionHelper.IsCollectionNotNullOrEmpty(toAdd))
                {
                    repository.InsertNewArchive(toAdd);
                }
                if (CollectionHelper.IsCollectionNotNullOrEmpty(toEdit))
                {
                    repository.Update(toEdit);
                }
                if (CollectionHelper.IsCollectionNotNullOrEmpty(toDelete))
                {
                    repository.Delete(toDelete);
                }
                transactionScope.Complete();
            }
        }
        #endregion
    }
}
