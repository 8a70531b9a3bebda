/*
 * Reads and updates branch cards within the current user's scope. UpdateBranchCardRepActive loads
 * the requested cards through the scoped search and checks that all of them were found. It copies
 * only the RepActive flags onto those loaded cards, then saves them and a change-log entry in one
 * transaction before publishing each card. Scoped searches call InitializeSearchInformation and
 * then SearchBranchCards. SearchBranchCards loads branch cards and attaches the matching card
 * record from SearchCards as LinkedPermit. All queries and writes go through the shared
 * StaticUnitofWork.
 */
using Dalnoro.Data.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Business.Dalnoro.SearchParameters;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Logic;
using MD.PersianDateTime;
using System.Transactions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCardComponent : Shared.Components.NewBaseComponent
    {
        #region CUD

        public void UpdateBranchCardRepActive(List<NewBranchCard> entities)
        {
            // A null list is rejected, but an empty list goes on and runs the search, update and
            // log with no ids.
            if (entities == null)
            {
                throw new Shared.BusinessLayerException(OperationResultStatus.NullInputParameter);
            }

            // Duplicate ids are removed, so input [5, 5, 7] becomes [5, 7] and matches the two
            // cards the search can return.
            var entitiesIds = entities.Select(entity => entity.Id).Distinct().ToList();

            // The search is filtered to the requested ids and runs through the current-user scope,
            // so cards outside that scope do not come back.
            var branchCardsToBeChecked = SearchInCurrentUserBranchCards(new BranchCardSearchInformation
            {
                PagingData = new SharedConcepts.GeneralDefinitions.PagingData
                    <SharedConcepts.FilterDefinition.BranchCardFilter, SharedConcepts.FilterDefinition.BranchCardSortEnumeration>
                { Filter = new SharedConcepts.FilterDefinition.BranchCardFilter { Id = entitiesIds } }
            });

            var currentListAffectedIds = branchCardsToBeChecked.Select(entity => entity.Id).ToList();

            // Compares the requested ids with the ids found in the user's scope, with
            // UpdateOutOfUserAccess as the status for a mismatch.
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(entitiesIds, currentListAffectedIds, SharedConcepts.DalnoroDefinitions.OperationResultStatus.UpdateOutOfUserAccess);

            foreach (var entity in entities)
            {
                // Only RepActive is taken from the input, and the loaded entities are the ones
                // saved, so other fields sent by the caller are ignored. If the same id appears
                // twice, the last entry's value wins. First throws if no loaded card has the id.
                branchCardsToBeChecked.First(input => input.Id == entity.Id).RepActive = entity.RepActive;
            }

            //Insert

            var logRepository = new LogChangeDataRepository(StaticUnitofWork);
            var commandRunnerRepository = new CommandRunnerRepository(StaticUnitofWork);

            // The update and the log insert share one scope; if either throws, Complete is skipped
            // and Dispose rolls both back.
            TransactionScope trans = new TransactionScope();
            try
            {
                GenericBusinessMethod.Update(StaticUnitofWork, branchCardsToBeChecked);

                commandRunnerRepository.Run(logRepository.GetInsertCommand(branchCardsToBeChecked, SharedConcepts.DalnoroDefinitions.ChangeTypesForLog.BranchCardRepActive, StaticUnitofWork));

                trans.Complete();
            }
            finally
            {
                if (trans != null)
                    trans.Dispose();
            }

            // Publishing runs after the transaction has committed, so a publish failure does not
            // undo the saved flags. The error message joins the model name, "Card", the exception
            // text and "Not Verified" with no separators.
            try
            {
                foreach (var branchCard in branchCardsToBeChecked)
                {
                    PublishNewBranchCard(branchCard);
                }
            }
            catch (Exception e)
            {
                UnsafePersistenceManager.Dispose();
                throw new Shared.BusinessLayerException(SharedConcepts.DalnoroDefinitions.OperationResultStatus.ServerErrorInTransaction,
                                string.Concat(NewBranchCard.ModelMetaData.ModelName, "Card", e.Message, "Not Verified"));

            }
        }

        #endregion

        /// <summary>
        /// Limits the search to verified cards whose numbers are in CardNumberEnumeration or in the
        /// valid card-number values. Paging is off so every match is returned, and LimitedScope is
        /// set only when a permit type is given.
        /// </summary>
        public List<NewBranchCard> GetCurrentUserCertificationCards(List<int> branchCodes, PermitTypeEnumeration? permitType, bool? isActive)
        {
            List<short> cardNumbers = new List<short>();
            cardNumbers.AddRange(((CardNumberEnumeration[])typeof(CardNumberEnumeration).GetEnumValues()).Select(num => (short)num).ToList());
            cardNumbers.AddRange(GenericEnumerationBusinessMethod.GetValidCardNumbersValues().Select(num => (short)num).ToList());

            var branchCardParams = new BranchCardSearchInformation()
            {
                PagingData = new SharedConcepts.GeneralDefinitions.PagingData<SharedConcepts.FilterDefinition.BranchCardFilter,
                            SharedConcepts.FilterDefinition.BranchCardSortEnumeration>()
                {
                    Filter = new SharedConcepts.FilterDefinition.BranchCardFilter()
                    {
                        BranchCode = branchCodes,
                        CardNumber = cardNumbers,
                        IsActive = isActive,
                        IsVerified = true
                    }
                },
                EnablePaging = (false),
                LimitedScope = permitType != null ? GenericEnumerationBusinessMethod.ConvertPermitTypeEnumToCardNumberEnum((PermitTypeEnumeration)permitType) : null,
            };
            // Goes through the scoped entry point, so the filter above is corrected for the
            // current user before searching.
            return SearchInCurrentUserBranchCards(branchCardParams);
        }

        public List<NewBranchCard> SearchInCurrentUserBranchCards(BranchCardSearchInformation param)
        {
            // The corrected parameters, not the caller's object, are what reach the query.
            var correctedParams = InitializeSearchInformation(param);

            return SearchBranchCards(correctedParams);


        }

        public int SearchInCurrentUserBranchCardsCount(BranchCardSearchInformation param)
        {
            // Applies the same correction as the list search, so the count matches the rows
            // SearchInCurrentUserBranchCards would return.
            var correctedParams = InitializeSearchInformation(param);

            return GenericBusinessMethod.SearchCount(StaticUnitofWork, correctedParams);
       }

        internal List<NewBranchCard> SearchBranchCards(BranchCardSearchInformation p)
        {
            if (p == null)
            {
                // A null argument becomes a default search object, meaning no filter is set.
                p = new BranchCardSearchInformation();
            }

            var branchCards = GenericBusinessMethod.Search<NewBranchCard, BranchCardSearchInformation, SharedConcepts.FilterDefinition.BranchCardSortEnumeration, NewBranchCardRepository>(StaticUnitofWork, p);
            // Collects every found card number so SearchCards runs once for the whole page instead
            // of once per branch card.
            var fishprintsCardNumber = branchCards.Select(branchCard => branchCard.CardNumber).ToList();
            var fishprints = SearchCards(fishprintsCardNumber, p.LimitedSearchEEGCards, p.LimitedSearchEMGCards);

            foreach (var branchCard in branchCards)
            {
                // LinkedPermit is null when no card record has the same number; when several
                // match, the first one is used.
                branchCard.LinkedPermit = fishprints.FirstOrDefault(card => card.CardNumber == branchCard.CardNumber);
            }



            return branchCards;
        }

        internal List<NewBranchCard> SearchBranchCardsByCodes(List<short> cardNumbers, bool searchEEGCards, bool searchEMGCards)
        {
            // Calls SearchBranchCards directly, skipping InitializeSearchInformation, so no
            // current-user correction is applied. The EEG and EMG flags reach SearchCards through
            // the search object.
            BranchCardSearchInformation p = new BranchCardSearchInformation();
            var branchCardPaging = new SharedConcepts.GeneralDefinitions.PagingData<SharedConcepts.FilterDefinition.BranchCardFilter,
                SharedConcepts.FilterDefinition.BranchCardSortEnumeration>();
            var branchCardFilter = new SharedConcepts.FilterDefinition.BranchCardFilter();
            branchCardFilter.CardNumber = cardNumbers;
            branchCardPaging.Filter = branchCardFilter;
            p.PagingData = branchCardPaging;
            p.LimitedSearchEMGCards = searchEMGCards;
            p.LimitedSearchEEGCards = searchEEGCards;
            return SearchBranchCards(p);

        }

        internal List<NewBranchCard> SearchBranchCardsByCodesWithStatus(List<short> cardNumbers, bool searchProbe)
        {
            // Unlike SearchBranchCardsByCodes, this goes through the scoped search and sets only
            // the probe flag.
            BranchCardSearchInformation p = new BranchCardSearchInformation();
            var branchCardPaging = new SharedConcepts.GeneralDefinitions.PagingData<SharedConcepts.FilterDefinition.BranchCardFilter,
                SharedConcepts.FilterDefinition.BranchCardSortEnumeration>();
            var branchCardFilter = new SharedConcepts.FilterDefinition.BranchCardFilter();
            branchCardFilter.CardNumber = cardNumbers;
            branchCardPaging.Filter = branchCardFilter;
            p.PagingData = branchCardPaging;
            p.LimitedSearchProbeCards = searchProbe;
            return SearchInCurrentUserBranchCards(p);

        }


        /// <summary>
        /// استفاده واحد صدور مجوز که بتواند کل کارتابل اقدامات خود را نسبت به شماره مجوز مورد نظر جستجو کند
        /// This function searches over a branch and the card numbers that are specified here
        /// </summary>
        internal List<NewBranchCard> SearchBranchCardsByBranchAndNumbers(int branchID, List<CardNumberEnumeration> cardNumbers)
        {
            BranchCardSearchInformation p = new BranchCardSearchInformation();
            var branchCardPaging = new SharedConcepts.GeneralDefinitions.PagingData<SharedConcepts.FilterDefinition.BranchCardFilter, SharedConcepts.FilterDefinition.BranchCardSortEnumeration>();
            var branchCardFilter = new SharedConcepts.FilterDefinition.BranchCardFilter();
            List<int> branchIDs = new List<int>();
            branchIDs.Add(branchID);
            branchCardFilter.BranchCode = branchIDs;
            // Enum values are cast to short to fit the filter's card-number list, and only active
            // cards are requested.
            branchCardFilter.CardNumber = cardNumbers.Select(num => (short)num).ToList();
            branchCardFilter.IsActive = true;
            branchCardPaging.Filter = branchCardFilter;
            p.PagingData = branchCardPaging;
            // The corrected object returned here is what gets searched; the scoped search then
            // applies InitializeSearchInformation to it as well.
            BranchCardSearchInformation corrected = SharedBusinessMethod.GetCorrectedUserValueCardGiver(p);


            return SearchInCurrentUserBranchCards(corrected);
        }


        internal void SaveBranchCardsWithLog(int branchCardID)
        {
            // Writes back the cards from GetHeadOfficeBranchCards as they come and logs them with
            // the same change type as UpdateBranchCardRepActive. There is no publish step.
            List<NewBranchCard> entity = GetHeadOfficeBranchCards();
            var logRepository = new LogChangeDataRepository(StaticUnitofWork);
            var commandRunnerRepository = new CommandRunnerRepository(StaticUnitofWork);
            // The update and the log insert commit together or roll back together when Dispose
            // runs without Complete.
            TransactionScope trans = new TransactionScope();
            try
            {
                GenericBusinessMethod.Update(StaticUnitofWork, entity);

                commandRunnerRepository.Run(logRepository.GetInsertCommand(entity, ChangeTypesForLog.BranchCardRepActive, StaticUnitofWork));

                trans.Complete();
            }
            finally
            {
                if (trans != null)
                    trans.Dispose();
            }
        }
    }
}
