/*
 * Applies partial updates from incoming branch cards onto the stored cards. Each public method
 * loads the stored cards by the distinct incoming ids and checks the found ids against the
 * requested ones. It then copies some fields onto the loaded objects and saves them, along with a
 * change-log record, inside one transaction. Only after that transaction completes are the saved
 * cards published one by one, so a publish failure is reported and rethrown while the committed
 * save stays in place.
 */
using Dalnoro.Business.Dalnoro.SearchParameters;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Business.Shared.Logic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Data.Shared;
using System.Transactions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    partial class NewCardComponent
    {
        /// <summary>
        /// Merges each incoming card into its stored copy, forces a Regular or unset process type
        /// to Recovery, and validates every merged card before anything is written.
        /// </summary>
        public List<NewBranchCard> UpdateBranchCardDalnoroRelatedInformation(List<NewBranchCard> entities)
        {

            if (entities == null)
                throw ThrowSingleException(OperationResultStatus.NullParameter);



            // Duplicates collapse for the query, e.g. incoming ids 5, 5, 9 become 5, 9, but the
            // merge loop below still visits both id-5 items against the same loaded card, so the
            // later one's values win.
            var cardIds = entities.Select(w => w.Id).Distinct().ToList();

            var searchInformation = new BranchCardSearchInformation();

            var pagingData = new PagingData<BranchCardFilter, BranchCardSortEnumeration>();

            var cardFilter = new BranchCardFilter
            {
                Ids = cardIds
            };

            pagingData.Filter = cardFilter;

            searchInformation.PagingData = pagingData;


            var existingCards = SaveGetManager(searchInformation);

            // Compares the requested ids with the ids actually loaded, raising
            // InvalidOperationOverCard through the shared helper.
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(cardIds, existingCards.Select(i => i.Id).ToList(), OperationResultStatus.InvalidOperationOverCard);



            // Both repositories come from the current container, whose unit of work is also passed
            // to the save call below.
            ILogChangeDataRepository logChangeDataRepository = SharedBusinessMethod.GetLogChangeDataRepository(GetCurrentContainer());
            ICommandRunnerRepository commandRunnerRepository = SharedBusinessMethod.GetCommandRunnerRepository(GetCurrentContainer());






            foreach (var item in entities)
            {
                var itemToSave = item;

                // First throws InvalidOperationException if no loaded card has this id.
                var existingCardToUpdate = existingCards.First(i => i.Id == itemToSave.Id);


                UpdateBranchCardExcept(existingCardToUpdate, itemToSave);


                // Any other value is left as is. For example, 0 or Regular becomes Recovery, while
                // a card already in Recovery is unchanged.
                if (existingCardToUpdate.ActiveRsProcessType == (int)RsTypeEnumeration.Regular || existingCardToUpdate.ActiveRsProcessType == 0)
                    existingCardToUpdate.ActiveRsProcessType = (int)RsTypeEnumeration.Recovery;


                // Validation runs on the merged stored card, not the incoming item. Because all
                // cards are merged and validated before the transaction, a failing card stops the
                // call with nothing saved.
                ValidateBranchCard(existingCardToUpdate);
            }






            // The card save and the log insert share one scope. If either throws, Complete is
            // never reached and disposing the scope rolls back both.
            using (TransactionScope updatingTransaction = new TransactionScope())
            {
                commandRunnerRepository.RunEntitySaveCommand(GetCurrentContainer().UnitOfWork, existingCards);
                commandRunnerRepository.RunEntitySaveCommand(logChangeDataRepository.GetInsertCommand(existingCards, ChangeTypesForLog.Update, GetCurrentContainer()));
                updatingTransaction.Complete();
            }



            try
            {

                // Publishing happens outside the transaction. An exception on one card ends the
                // loop, so later cards in the list are not published even though all were saved.
                foreach (var item in existingCards)
                {
                    PublishNewBranchCard(item);
                }

            }
            catch (Exception exception)
            {
                // The failure is first raised as a web event, then rethrown as a business error
                // carrying the original message.
                WebEventWrapper.Raise(new ApplicationException("Error In Clear Cache From Cache Component : " + exception.GetExceptionMessage()));
                throw ThrowSingleException(OperationResultStatus.InvalidOperationOverCard, string.Format(BusinessMessages.EntityOperationError, "Card", exception.GetExceptionMessage(), "Not Verified"));
            }


            // Returns the caller's own input list. The merged and saved state lives on the loaded
            // cards, which are not returned.
            return entities;





        }











        /// <summary>
        /// Same load, check, save, log and publish sequence as above. The only difference is that
        /// incoming fields are copied with UpdateBranchCardIncluded, and there is no process-type
        /// change or validation step.
        /// </summary>
        public List<NewBranchCard> UpdateBranchCardWorkflowRelatedInformation(List<NewBranchCard> entities)
        {

            if (entities == null)
                throw ThrowSingleException(OperationResultStatus.NullParameter);



            var cardIds = entities.Select(w => w.Id).Distinct().ToList();

            var searchInformation = new BranchCardSearchInformation();

            var pagingData = new PagingData<BranchCardFilter, BranchCardSortEnumeration>();

            var cardFilter = new BranchCardFilter
            {
                Ids = cardIds,
            };

            pagingData.Filter = cardFilter;

            searchInformation.PagingData = pagingData;


            var existingCards = SaveGetManager(searchInformation);

            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(cardIds, existingCards.Select(i => i.Id).ToList(), OperationResultStatus.InvalidOperationOverCard);



            ILogChangeDataRepository logChangeDataRepository = SharedBusinessMethod.GetLogChangeDataRepository(GetCurrentContainer());
            ICommandRunnerRepository commandRunnerRepository = SharedBusinessMethod.GetCommandRunnerRepository(GetCurrentContainer());


            foreach (var item in entities)
            {
                var itemToSave = item;

                var existingCardToUpdate = existingCards.First(i => i.Id == itemToSave.Id);


                // Changes are only applied to the loaded objects here. Nothing is persisted until
                // the transaction below.
                UpdateBranchCardIncluded(existingCardToUpdate, itemToSave);
            }




            using (TransactionScope updatingTransaction = new TransactionScope())
            {
                commandRunnerRepository.RunEntitySaveCommand(GetCurrentContainer().UnitOfWork, existingCards);
                commandRunnerRepository.RunEntitySaveCommand(logChangeDataRepository.GetInsertCommand(existingCards, ChangeTypesForLog.Update, GetCurrentContainer()));
                updatingTransaction.Complete();
            }


            try
            {

                foreach (var item in existingCards)
                {
                    PublishNewBranchCard(item);
                }
            }
            catch (Exception exception)
            {
                WebEventWrapper.Raise(new ApplicationException("Error In Clear Cache From Cache Component : " + exception.GetExceptionMessage()));
                throw ThrowSingleException(OperationResultStatus.InvalidOperationOverCard, string.Format(BusinessMessages.EntityOperationError, "Card", exception.GetExceptionMessage(), "Not Verified"));
            }

            return entities;



        }










        /// <summary>
        /// Copies only the active flag onto each stored card, then saves, logs and publishes like
        /// the methods above. It returns nothing and does no validation.
        /// </summary>
        public void UpdateBranchCardSysActive(List<NewBranchCard> entities)
        {

            if (entities == null)
                throw ThrowSingleException(OperationResultStatus.NullParameter);



            var cardIds = entities.Select(w => w.Id).Distinct().ToList();

            var searchInformation = new BranchCardSearchInformation();

            var pagingData = new PagingData<BranchCardFilter, BranchCardSortEnumeration>();

            var cardFilter = new BranchCardFilter
            {
                Ids = cardIds,
            };

            pagingData.Filter = cardFilter;

            searchInformation.PagingData = pagingData;


            var existingCards = SaveGetManager(searchInformation);

            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(cardIds, existingCards.Select(i => i.Id).ToList(), OperationResultStatus.InvalidOperationOverCard);



            ILogChangeDataRepository logChangeDataRepository = SharedBusinessMethod.GetLogChangeDataRepository(GetCurrentContainer());
            ICommandRunnerRepository commandRunnerRepository = SharedBusinessMethod.GetCommandRunnerRepository(GetCurrentContainer());


            foreach (var item in entities)
            {
                var itemToSave = item;

                var existingCardToUpdate = existingCards.First(i => i.Id == itemToSave.Id);


                // With duplicate ids, the last incoming item's flag is the one saved.
                existingCardToUpdate.SysIsActive = itemToSave.SysIsActive;
            }




            using (TransactionScope updatingTransaction = new TransactionScope())
            {
                commandRunnerRepository.RunEntitySaveCommand(GetCurrentContainer().UnitOfWork, existingCards);
                // The log entries are built from the loaded cards after the flag change, so they
                // record the updated values.
                commandRunnerRepository.RunEntitySaveCommand(logChangeDataRepository.GetInsertCommand(existingCards, ChangeTypesForLog.Update, GetCurrentContainer()));
                updatingTransaction.Complete();
            }


            try
            {

                foreach (var item in existingCards)
                {
                    // A publish failure here also leaves the flag change committed.
                    PublishNewBranchCard(item);
                }
            }
            catch (Exception exception)
            {
                WebEventWrapper.Raise(new ApplicationException("Error In Clear Cache From Cache Component : " + exception.GetExceptionMessage()));
                throw ThrowSingleException(OperationResultStatus.InvalidOperationOverCard, string.Format(BusinessMessages.EntityOperationError, "Card", exception.GetExceptionMessage(), "Not Verified"));
            }

        }




    }
}
