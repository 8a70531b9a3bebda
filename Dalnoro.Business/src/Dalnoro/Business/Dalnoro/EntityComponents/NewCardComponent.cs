/*
 * Handles card types and card searches. An update of card types loads the stored rows for the
 * distinct codes it is given and rejects unknown codes. It then copies the incoming values onto
 * those rows and validates them, and in one transaction it bulk-writes the rows and runs a
 * change-log insert command. A user card search first narrows the filter's card type ids to the
 * types the current user is allowed. It then runs the repository search and can attach card type
 * and default workflow objects to the results, using one batched lookup for each.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using System.Transactions;
using Dalnoro.Business.Dalnoro.SearchParameters;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Logic;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCardComponent : NewBaseComponent
    {
        public NewCardComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory,
            SharedParameters currentCallSharedParameter)
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
        }

        #region CardType
        public List<NewCardType> UpdatCardType(List<NewCardType> entities)
        {
            if (entities == null)
                throw new InputParameterValidationException(OperationResultStatus.InputParameterWasNull);

            // Duplicate codes in the input collapse here, but the loop below still applies every
            // entry. Two entries with code 5 are both copied onto the same stored row in order, so
            // the later entry's values win.
            var IdList = entities.Select(c => c.CardTypeCode).Distinct().ToList();

            var validEntities = GetCardTypesByIds(IdList).ToList();
            // Throws if any requested code has no stored row, before any field is changed.
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(IdList,
                validEntities.Select(c => c.CardTypeCode).ToList(), OperationResultStatus.UpdateOperationIncludeIdsThatIsNotExists);

            var logChangeRepository = SharedRepoFactory.GetLogChangeDataRepository(this.GetType().Name);

            var commandRunner = SharedRepoFactory.GetCommandRunnerRepository(this.GetType().Name);

            // Copying and validation happen before the transaction opens. A validation failure
            // therefore throws before anything is written.
            foreach (var entity in entities)
            {
                var changedValue = entity;
                var destinationEntity = validEntities.First(c => c.CardTypeCode == changedValue.CardTypeCode);
                OverwriteCardTypeFields(destinationEntity, changedValue);
                ValidateCardType(destinationEntity);
            }

            ILogChangeDataRepository logChangeDataRepository = logChangeRepository;
            ICommandRunnerRepository commandRunnerRepository = commandRunner;
            // The bulk update and the log insert commit together. If either one throws, Complete
            // is never reached and disposing the scope rolls both back.
            using (var trans = new TransactionScope())
            {
                NewCardTypeDataRepository.BulkUpdateNewCardType(this.CreateNewCardTypeDataRepository(), validEntities);

                commandRunnerRepository.RunCommand(logChangeDataRepository.GetInsertCommand(validEntities,
                    ChangeTypesForLog.Update, this.GetType().Name));

                trans.Complete();
            }
            // Returns the stored rows with the new values applied, not the caller's list.
            return validEntities;
        }

        public int PublicSearchForCardTypeCount(PagingData<CardTypeFilter, CardTypeSortEnumeration> searchInfo)
        {
            return NewCardTypeDataRepository.SearchInNewCardTypeCount(this.CreateNewCardTypeDataRepository(), searchInfo);
        }

        public List<NewCardType> SearchInCardType(PagingData<CardTypeFilter, CardTypeSortEnumeration> searchInfo)
        {
            return NewCardTypeDataRepository.SearchInNewCardType(this.CreateNewCardTypeDataRepository(), searchInfo);
        }


        internal List<NewCardType> GetCardTypesByIds(List<short> cardTypeIdList)
        {
            // A null or empty list skips the search and yields an empty list.
            if (cardTypeIdList.IsCollectionNullOrEmpty())
                return new List<NewCardType>();

            var searchInfo = new PagingData<CardTypeFilter, CardTypeSortEnumeration>
            {
                Filter = new CardTypeFilter { CardTypeCodeValues = cardTypeIdList }
            };

            return this.SearchInCardType(searchInfo);
        }

        /// <summary>
        /// CardTypeCode is excluded so the key of the stored row is never overwritten. The
        /// date/time helper is called on the incoming entity before its values are copied.
        /// </summary>
        private static void OverwriteCardTypeFields(NewCardType destinationEntity, NewCardType changedValue)
        {
            var exceptionlist = new List<string>
            {
                "CardTypeCode"
            };
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(changedValue, exceptionlist);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(changedValue, destinationEntity, exceptionlist);
        }

        /// <summary>
        /// Rejects a card type whose last modified date and time, combined, is later than the local
        /// DateTime.Now. If the combined value is one hour ahead, the status is added and a
        /// BusinessException is thrown with a message such as " ***7 : " for code 7.
        /// </summary>
        private static void ValidateCardType(NewCardType cardTypeForUpdate)
        {
            if (cardTypeForUpdate == null)
                throw new InputParameterValidationException(OperationResultStatus.InputParameterWasNull);

            var returnedValue = new StringBuilder();
            var validationResults = new List<OperationResultStatus>();

            if (cardTypeForUpdate == null)
                throw new InputParameterValidationException(OperationResultStatus.InputParameterWasNull);
            //validate For Update

            if (DalnoroDateAndTime.GetStandardDateTimeFromDateAndTime(cardTypeForUpdate.LastModifiedOnDayDate, cardTypeForUpdate.LastModifiedOnTime).CompareTo(DateTime.Now) > 0)
            {
                validationResults.Add(OperationResultStatus.LastModifyTimeCanNotBeGreaterThanCurrentTime);
            }
            if (validationResults.Count > 0)
            {
                returnedValue.Append(" ***" + cardTypeForUpdate.CardTypeCode + " : ");
                throw new BusinessException(validationResults, returnedValue.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Unlike SearchCards, this entry point restricts the card type ids to those the user is
        /// allowed before searching.
        /// </summary>
        public List<NewCard> SearchInCurrentUserCards(CardSearchInformation param)
        {
            var cardSearchInformation = NormalizeSearchInformation(param);
            return SearchCards(cardSearchInformation);
        }


        /// <summary>
        /// Applies no user restriction of its own and passes the criteria to the repository as
        /// given. A null param is replaced with default options.
        /// </summary>
        internal List<NewCard> SearchCards(CardSearchInformation param)
        {
            if (param == null)
                param = new CardSearchInformation();

            var result = DalnoroRepoFactory.GetNewCardDataRepository(this.GetType().Name).SearchInCurrentUserCard(param.CardSearchCriteria);

            if (param.LoadCardType)
            {
                // Loads all the needed types in one query and then matches them to cards. A card
                // whose type is not found gets a null CardType.
                var cardTypeList = GetCardTypesByIds(result.Select(c => c.CardTypeCode).Distinct().ToList());
                foreach (var card in result)
                {
                    card.CardType = cardTypeList.
                        FirstOrDefault(c => c.CardTypeCode == card.CardTypeCode);
                }
            }
            if (param.LoadWorkflow)
            {
                // Only cards that have a DefaultWorkflowId contribute ids. Cards without one keep
                // DefaultWorkflow unchanged.
                var newWorkflowCardTypeList = GetWorkflowCardTypesByIds(result.Where(c => c.DefaultWorkflowId != null).
                                                          Select(c => c.DefaultWorkflowId.Value).Distinct().ToList());
                foreach (var card in result)
                {
                    if (card.DefaultWorkflowId != null)
                        card.DefaultWorkflow = newWorkflowCardTypeList.
                            FirstOrDefault(c => c.WorkflowId == card.DefaultWorkflowId);
                }

            }
            return result;
        }

        /// <summary>
        /// Searches by card type ids through SearchCards, so the ids are not narrowed to the user's
        /// allowed types.
        /// </summary>
        internal List<NewCard> SearchCards(List<short> cardTypeId, bool loadCardType, bool loadWorkflowCard)
        {
            var param = new CardSearchInformation();
            var filter = new PagingData<CardFilter, CardSortEnumeration> { Filter = new CardFilter { CardTypeIdValues = cardTypeId } };

            param.CardSearchCriteria = filter;
            param.LoadCardType = loadCardType;
            param.LoadWorkflow = loadWorkflowCard;


            return SearchCards(param);
        }

        /// <summary>
        /// Goes through SearchInCurrentUserCards, so the ids are intersected with the allowed
        /// types. LoadWorkflow keeps its default value.
        /// </summary>
        internal List<NewCard> SearchCardsByTypeIds(List<short> cardTypeId, bool loadCardType)
        {
            var param = new CardSearchInformation();
            var filter = new PagingData<CardFilter, CardSortEnumeration> { Filter = new CardFilter { CardTypeIdValues = cardTypeId } };

            param.CardSearchCriteria = filter;
            param.LoadCardType = loadCardType;


            return SearchInCurrentUserCards(param);
        }
        /// <summary>
        /// Modifies and returns the same object the caller passed in. A new one is created only
        /// when the caller passes null.
        /// </summary>
        private CardSearchInformation NormalizeSearchInformation(CardSearchInformation param)
        {
            if (param == null)
                param = new CardSearchInformation();
            param.CardSearchCriteria = NormalizePagingData(param.CardSearchCriteria);
            return param;
        }

        /// <summary>
        /// Existing paging data is kept, and only its filter is normalized. Null paging data is
        /// replaced by a new instance with a normalized filter.
        /// </summary>
        private PagingData<CardFilter, CardSortEnumeration> NormalizePagingData(PagingData<CardFilter, CardSortEnumeration> param)
        {
            if (param != null)
            {
                param.Filter = NormalizeCardFilter(param.Filter);
                return param;
            }
            var returnValue = new PagingData<CardFilter, CardSortEnumeration>();
            returnValue.Filter = NormalizeCardFilter(null);
            return returnValue;
        }

        private CardFilter NormalizeCardFilter(CardFilter cardFilter)
        {
            var returnedValue = cardFilter;
            if (returnedValue == null)
                returnedValue = new CardFilter();
            // With no requested ids, the filter becomes every type the user is allowed. Otherwise
            // it keeps only the requested ids that are also allowed. For example, requested {1, 2,
            // 9} with allowed {1, 2, 3} gives {1, 2}, and requested {9} gives an empty list.
            if (CollectionHelper.IsCollectionNullOrEmpty(returnedValue.CardTypeIdValues))
            {
                returnedValue.CardTypeIdValues = GetUserAllowedCardType();
            }
            else
            {
                returnedValue.CardTypeIdValues = returnedValue.CardTypeIdValues.
                        Intersect(GetUserAllowedCardType()).ToList();
            }
            return returnedValue;
        }
    }
}
