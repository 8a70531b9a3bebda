/*
 * Validates and merges branch card records, and updates workflow card types, for the card
 * component. ValidateBranchCard collects length and mandatory-field failures and throws the first
 * one with a message naming the branch code. It then requires that the branch is in the cached
 * branch list and that Search returns at least one card row for that branch. Two static helpers
 * copy values from an incoming branch card onto the stored one, using either an exclusion list or
 * an explicit inclusion list. UpdatWorkflowCardType loads the stored rows by id, checks the ids,
 * merges and validates each row, and writes the rows plus a log entry in one transaction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Business.Dalnoro.SearchParameters;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Logic;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCardComponent : NewBaseComponent
    {
        private void ValidateBranchCard(NewBranchCard entity)
        {
            // A null entity or a null Card_No throws before any rule is collected, because the
            // later checks read Card_No.Length directly.
            if (entity == null) throw new InputParameterValidationException(OperationResultStatus.ExceptionToBeIgnore);
            var errors = new StringBuilder();
            var validityStatuses = new List<OperationResultStatus>();

            if (entity.Card_No == null) throw new InputParameterValidationException(OperationResultStatus.ExceptionToBeIgnore);

            if (entity.Card_No.Length > 16)
            {
                validityStatuses.Add(OperationResultStatus.InputStringValueMoreThanMaximumLength);
            }

            if (entity.ExDateCard.Length > 6)
            {
                validityStatuses.Add(OperationResultStatus.InputStringValueLessThanMinimumLength);
            }

            if (string.IsNullOrEmpty(entity.NameCard))
            {
                validityStatuses.Add(OperationResultStatus.Input_Value_Mandatory);
            }

            if (string.IsNullOrEmpty(entity.Converter_Code))
            {
                validityStatuses.Add(OperationResultStatus.Input_Value_Mandatory);
            }

            if (entity.CSVCode != null)
            {
                if (entity.CSVCode.Length > 10)
                {
                   validityStatuses.Add(OperationResultStatus.InputStringValueMoreThanMaximumLength);
                }
            }

            if (entity.IdentiCard1 != null)
            {
                if (entity.IdentiCard1.Length > 20)
                {
                    validityStatuses.Add(OperationResultStatus.InputStringValueMoreThanMaximumLength);
                }
            }

            // Only the first collected status is thrown, in check order. For example, a
            // 17-character Card_No together with an empty NameCard raises
            // InputStringValueMoreThanMaximumLength, because the length check added its status
            // first.
            if (validityStatuses.Count > 0)
            {
                errors.Append(DalnoroStatus.BusinessLayerName + BusinessStatus.ValidInputNotFound + "کد شعبه " + entity.BranchCode);
                throw new DalnoroBusinessException(validityStatuses.First(), errors.ToString());
            }

            // The branch lookup goes through the cached branches of a new NewBranchComponent built
            // with this component's configuration. FirstOrDefault gives null when no cached branch
            // has the code.
            var branchComponent = new NewBranchComponent(this.PackaggingConfiguration);
            var branchInformation = branchComponent.FindCachedBranches(row => row.BranchCode == entity.BranchCode).FirstOrDefault();

            if (branchInformation == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidValue, DalnoroStatus.BusinessLayerName + BusinessStatus.ValidInputNotFound + "کد شعبه " + entity.BranchCode);
            }

            // The filter holds only the branch code, so the check passes when any card row exists
            // for that branch, whatever this entity's Card_No is.
            var filter = new BranchCardSearchInformation()
            {
                PagingData = new PagingData<BranchCardFilter, BranchCardSortEnumeration>()
                {
                    Filter = new BranchCardFilter()
                    {
                        BranchCode = new List<int>{entity.BranchCode}
                    }
                }
            };

            if (this.Search(filter).FirstOrDefault() == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidValue,
                    DalnoroStatus.BusinessLayerName + BusinessStatus.ValidInputNotFound + "کد شعبه " + entity.BranchCode);
            }
        }

        /// <summary>
        /// Copies every field of newEntity onto originalEntity except Card_No, BranchCode and the
        /// names from IgnoreUpdateChangeFields, so the stored row keeps its keys. The date-time
        /// writer runs on newEntity first, with the same ignore list.
        /// </summary>
        private static void UpdateBranchCardExcept(NewBranchCard originalEntity, NewBranchCard newEntity)
        {
            var exceptionalFields = new List<string>();
            exceptionalFields.Add("Card_No");
            exceptionalFields.Add("BranchCode");

            var allIgnoreFields = new List<string>(exceptionalFields);
            allIgnoreFields.AddRange(DalnoroDateAndTimeMethods.IgnoreUpdateChangeFields());

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(newEntity, allIgnoreFields);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(newEntity, originalEntity, allIgnoreFields);
        }

        /// <summary>
        /// Works the other way from the exclusion helper: only the listed names are written onto
        /// originalEntity. Any field not listed, Card_No and BranchCode included, keeps its stored
        /// value.
        /// </summary>
        private static void UpdateBranchCardIncluded(NewBranchCard originalEntity, NewBranchCard newEntity)
        {
            var includedFields = new List<string>();
            includedFields.Add("NameCommercial");
            includedFields.Add("NameEconomic");
            includedFields.Add("ArsalType");
            includedFields.Add("Converter_Code");
            includedFields.Add("CSVCode");
            includedFields.Add("ExDateCard");
            includedFields.Add("NameActive");
            includedFields.Add("NameBank");
            includedFields.Add("NameCard");
            includedFields.Add("OperationMoney");
            includedFields.Add("DailyAccountBalance");
            includedFields.Add("StartDatePersian");
            includedFields.Add("StartTime");
            includedFields.Add("StateCart");
            includedFields.Add("Type_Card");
            includedFields.Add("BranchNoPrint");
            includedFields.Add("Office_Code");
            includedFields.Add("IdentiCard1");
            includedFields.Add("StatusActive1");
            includedFields.Add("Account_No");
            includedFields.Add("StopCash");

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithIncluded(newEntity, includedFields);
            DalnoroReflectionHelper.OverWriteValuesWithIncludedList(newEntity, originalEntity, includedFields);
        }

        /// <summary>
        /// Throws on a null list. The returned list holds the stored rows after merging, not the
        /// input objects.
        /// </summary>
        public List<NewWorkflowCardType> UpdatWorkflowCardType(List<NewWorkflowCardType> entities)
        {
            if (entities == null) throw new InputParameterValidationException(OperationResultStatus.ExceptionToBeIgnore);

            // Distinct loads each id once. With duplicate ids in the input, the loop applies each
            // duplicate in turn to the same stored row, so the last one's values win.
            var prevListIds = entities.Select(row => row.Id).Distinct().ToList();
            var prevEntries = this.GetWorkflowCardTypesByIds(prevListIds).ToList();

            // Compares the requested ids with the ids actually found and reports InvalidValueList
            // through the shared check.
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(prevListIds, prevEntries.Select(row => row.Id).ToList(),
                OperationResultStatus.InvalidValueList);

            foreach (var entity in entities)
            {
                var entityId = entity.Id;
                // First throws if no stored row matches. It relies on the id check above having
                // rejected such ids.
                var prevEntity = prevEntries.First(row => row.Id == entityId);
                UpdateWorkflowCardTypeFields(prevEntity, entity);
                // Validation runs on the merged stored row, after the copy, so it sees the values
                // that will be saved.
                ValidateEditParameter(prevEntity);
            }

            var originRepository = NewPackagingFactory.CreateOriginRepository(PackaggingConfiguration);
            var commandRunnerRepository = NewPackagingFactory.CreateCommandRunnerRepository(PackaggingConfiguration);

            // The permission-command update and the log insert commit together. If either throws
            // before Complete, disposing the scope rolls both back.
            using (var scope = new TransactionScope())
            {
                NewPackagingFactory.CreatePermissionCommand(PackaggingConfiguration).UpdateWorkflowCardType(prevEntries);
                commandRunnerRepository.Run(originRepository.GetInsertCommand(prevEntries, ChangeTypesForLog.Update, PackaggingConfiguration));
                scope.Complete();
            }

            return prevEntries;
        }

        public List<NewWorkflowCardType> SearchInWorkflowCardType(PagingData<NewWorkflowCardTypeFilter, NewWorkflowCardTypeSortEnumeration> searchInfo)
        {
            return NewPackagingFactory.CreatePermissionCommand(PackaggingConfiguration).SearchAsList(searchInfo);
        }

        /// <summary>
        /// A null or empty list returns an empty list without searching. The given values are
        /// matched against CardTypeCode.
        /// </summary>
        internal List<NewWorkflowCardType> GetWorkflowCardTypesByIds(List<short> cardTypeCodes)
        {
            if (cardTypeCodes.IsCollectionNullOrEmpty())
            {
                return new List<NewWorkflowCardType>();
            }

            var searchInfo = new PagingData<NewWorkflowCardTypeFilter, NewWorkflowCardTypeSortEnumeration>();
            var filter = new NewWorkflowCardTypeFilter();
            filter.CardTypeCode = cardTypeCodes;
            searchInfo.Filter = filter;

            return this.SearchInWorkflowCardType(searchInfo);
        }

        /// <summary>
        /// CardTypeCode and Title are never overwritten. Unlike the branch card exclusion helper,
        /// no IgnoreUpdateChangeFields names are added, so every other field, date fields included,
        /// is copied from newEntity.
        /// </summary>
        private static void UpdateWorkflowCardTypeFields(NewWorkflowCardType originalEntity, NewWorkflowCardType newEntity)
        {
            var exceptionalFields = new List<string>();
            exceptionalFields.Add("CardTypeCode");
            exceptionalFields.Add("Title");

            var allIgnoreFields = new List<string>(exceptionalFields);

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(newEntity, allIgnoreFields);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(newEntity, originalEntity, allIgnoreFields);
        }

    }
}
