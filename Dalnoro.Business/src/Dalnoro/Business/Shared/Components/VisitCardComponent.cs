/*
 * Handles visit cards: issuing a card and creating its visitor record, counting meals handed out
 * against a card, cancelling them, and searching cards. DeliverVisitCard validates a card, then
 * saves it and creates a matching Visitor through VisitorComponent. DeliverFood and CancelFood
 * first find the card by number with FindVisitCards, then move meal counts between the card and
 * one visitor. Each of these three methods saves its changes in a new TransactionScope, and change
 * logging is skipped while SharedParameters.IsMehmanCardMigration is set. The search methods pass
 * a VisitCardFilter through ToExpression to VisitCardRepository.
 */
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Linq.Expressions;
using Dalnoro.Common;
using Dalnoro.Data.Shared;
using System.Transactions;
using Dalnoro.SharedConcepts;

namespace Dalnoro.Business.Shared.Components
{
    /// <summary>
    /// Keeps no state of its own: every method creates its repositories and components from
    /// RepositoryFactory and CurrentCallSharedParameter for that call.
    /// </summary>
    public class VisitCardComponent : NewBaseComponent
    {
        public VisitCardComponent(ISharedRepositoryFactory repositoryFactory, global::ServiceShared.SharedParameters currentCallSharedParameter)
            : base(repositoryFactory, currentCallSharedParameter)
        {
        }

        public void DeliverVisitCard(VisitCard entity)
        {
            // Validation throws before any object is built or saved, so an invalid card leaves
            // nothing behind.
            ValidateForDelivery(entity);

            // The visitor copies the card's person, category, guild and namayandegi fields.
            // CardCount starts at 0 and the card's DeliveredCount is copied. VisitCardNumber
            // becomes VisitCardNo, the value DeliverFood later searches visitors by.
            Visitor visitor = new Visitor();
            visitor.ProvinceGUID = entity.ProvinceGUID;
            visitor.ArrivalDateTime = DateTime.Now;
            visitor.DeliveryDateTime = entity.DeliveryDateTime;
            visitor.CardCount = 0;
            visitor.DeliveredCount = entity.DeliveredCount;
            visitor.CategoryID = entity.CategoryID;
            visitor.NamayandegiID = entity.NamayandegiID;
            visitor.GuildID = entity.GuildID;
            visitor.NationalCode = entity.NationalCode;
            visitor.Firstname = entity.Firstname;
            visitor.Lastname = entity.Lastname;
            visitor.FirstnameEnglish = entity.FirstnameEnglish;
            visitor.LastnameEnglish = entity.LastnameEnglish;
            visitor.FathersName = entity.FathersName;
            visitor.Mobile = entity.Mobile;
            visitor.TelNo = entity.TelNo;
            visitor.Job = entity.Job;
            visitor.Position = entity.Position;
            visitor.Address = entity.Address;
            visitor.PostalCode = entity.PostalCode;
            visitor.Descriptions = entity.Descriptions;
            visitor.MainCardNo = entity.MainCardNo;
            visitor.VisitCardNo = entity.VisitCardNumber;
            VisitorComponent visitorComponent = new VisitorComponent(this.RepositoryFactory, this.CurrentCallSharedParameter);

            // RequiresNew runs the card save, its log entry and the visitor creation in a fresh
            // transaction apart from any ambient one. If DeliverVisitor throws, Complete is never
            // reached and the card save rolls back.
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                new VisitCardRepository(this.RepositoryFactory).Save(entity);
                if (!global::ServiceShared.SharedParameters.IsMehmanCardMigration)
                    this.RepositoryFactory.GetLogger().InsertNewLog<VisitCard>(entity, ChangeTypesForLog.Insert, this.CurrentCallSharedParameter);
                visitorComponent.DeliverVisitor(visitor);
                scope.Complete();
            }


        }

        /// <summary>
        /// Moves deliveredCount meals from the card's remaining DeliveredCount to the latest
        /// matching visitor's CardCount. Example: the card has 10 left, deliveredCount is 3 and the
        /// visitor has CardCount 2, so the card ends at 7 and the visitor at 5.
        /// </summary>
        public void DeliverFood(long visitCardNumber, int deliveredCount)
        {
            List<long> visitCardNumbers = new List<long>();
            visitCardNumbers.Add(visitCardNumber);
            var visitCards = FindVisitCards(visitCardNumbers);
            VisitCard visitCard = visitCards.FirstOrDefault();
            if (visitCard == null)
                throw ThrowHelper.GetDalnoroException(OperationResultStatus.Not_Found_Visit_Card_With_This_Number);
            // A null DeliveredCount skips this limit check, and the next line keeps it null. A
            // card with 2 left and a request for 3 throws here.
            if (visitCard.DeliveredCount != null && visitCard.DeliveredCount < deliveredCount)
                throw ThrowHelper.GetDalnoroException(OperationResultStatus.Not_Enough_Visit_Card_In_Visit_Cards_For_Delivery);
            visitCard.DeliveredCount = visitCard.DeliveredCount == null ? default(int?) : visitCard.DeliveredCount.Value - deliveredCount;

            VisitorComponent visitorComponent = new VisitorComponent(this.RepositoryFactory, this.CurrentCallSharedParameter);

            // The visitor search always filters on this card number. Category, guild and
            // namayandegi filters are added only when the card has those values.
            PagingData<VisitorFilter, VisitorSortEnumeration> visitorPageInfo = new PagingData<VisitorFilter, VisitorSortEnumeration>();
            VisitorFilter visitorFilter = new VisitorFilter();
            visitorFilter.VisitCardNumbers = new List<long>();
            visitorFilter.VisitCardNumbers.Add(visitCardNumber);
            visitorPageInfo.Filters = visitorFilter;
            if (visitCard.CategoryID != null)
            {
                VisitorFilter tmpVisitorFilter = visitorPageInfo.Filters;
                List<int> tmpCategoryIDs = new List<int>();
                tmpCategoryIDs.Add(visitCard.CategoryID.Value);
                tmpVisitorFilter.CategoryIDs = tmpCategoryIDs;

            }

            if (visitCard.GuildID != null)
            {
                VisitorFilter tmpVisitorFilter = visitorPageInfo.Filters;
                List<int> tmpGuildIDs = new List<int>();
                tmpGuildIDs.Add(visitCard.GuildID.Value);
                tmpVisitorFilter.GuildIDs = tmpGuildIDs;
            }

            if (visitCard.NamayandegiID != null)
            {
                VisitorFilter tmpVisitorFilter = visitorPageInfo.Filters;
                List<int> tmpNamayandegiIDs = new List<int>();
                tmpNamayandegiIDs.Add(visitCard.NamayandegiID.Value);
                tmpVisitorFilter.NamayandegiIDs = tmpNamayandegiIDs;
            }

            // Both the minimum and the maximum delivery time are set to the card's own
            // DeliveryDateTime, so the range covers only that one moment.
            if (visitCard.DeliveryDateTime != null)
            {
                VisitorFilter tmpVisitorFilter = visitorPageInfo.Filters;
                tmpVisitorFilter.MinimumDeliveryDateTime = visitCard.DeliveryDateTime.Value;
            }
            if (visitCard.DeliveryDateTime != null)
            {
                VisitorFilter tmpVisitorFilter = visitorPageInfo.Filters;
                tmpVisitorFilter.MaximumDeliveryDateTime = visitCard.DeliveryDateTime.Value;
            }
            var visitors = visitorComponent.SearchInVisitor(visitorPageInfo);

            // If several visitors match, the one with the latest ArrivalDateTime is chosen. If
            // none match, the call throws Napazirofteie_For_This_Card before anything is saved.
            Visitor visitor = visitors.OrderBy(p => p.ArrivalDateTime).LastOrDefault();
            if (visitor == null)
                throw ThrowHelper.GetDalnoroException(OperationResultStatus.Napazirofteie_For_This_Card);

            // A null CardCount stays null, so the meals taken from the card are not added to the
            // visitor.
            visitor.CardCount = visitor.CardCount == null ? default(int?) : visitor.CardCount.Value + deliveredCount;
            // The card and the visitor are saved in one new transaction, so a failure in either
            // save rolls back both.
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                new VisitCardRepository(this.RepositoryFactory).Save(visitCard);
                if (!global::ServiceShared.SharedParameters.IsMehmanCardMigration)
                    this.RepositoryFactory.GetLogger().InsertNewLog<VisitCard>(visitCard, ChangeTypesForLog.Update, this.CurrentCallSharedParameter);
                visitorComponent.SaveChanges(visitor);
                scope.Complete();
            }
        }
        /// <summary>
        /// Undoes the meals counted for one visitor. The caller must pass the visitor's id together
        /// with both of its card numbers, and they must match.
        /// </summary>
        public void CancelFood(int visitorId, long mehmanCardNumber, long visitCardNumber)
        {
            VisitorComponent visitorComponent = new VisitorComponent(this.RepositoryFactory, this.CurrentCallSharedParameter);
            List<int> ids = new List<int>();
            ids.Add(visitorId);
            var visitors = visitorComponent.GetVisitorsByCodes(ids);

            Visitor visitor = visitors.FirstOrDefault();
            if (visitor == null)
                throw ThrowHelper.GetDalnoroException(OperationResultStatus.Not_Found_Visitor_For_This_VisitCard);

            // Both numbers must equal the ones stored on the visitor. A visitor found by id but
            // with a different MainCardNo or VisitCardNo is rejected.
            if (visitor.MainCardNo != mehmanCardNumber || visitor.VisitCardNo != visitCardNumber)
                throw ThrowHelper.GetDalnoroException(OperationResultStatus.Wrong_Parameter_For_CancelFood);


            List<long> visitCardNumbers = new List<long>();
            visitCardNumbers.Add(visitCardNumber);
            var visitCards = FindVisitCards(visitCardNumbers);
            VisitCard visitCard = visitCards.FirstOrDefault();
            if (visitCard == null)
                throw ThrowHelper.GetDalnoroException(OperationResultStatus.Not_Found_Visit_Card_With_This_Number);

            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                // A visitor with no counted meals (null or 0) is deleted. Otherwise its
                // DeliveredCount is set to its CardCount and it is kept. Example: the card has 7
                // left and the visitor's CardCount is 3, so the card goes back to 10. No log entry
                // is written here, unlike in DeliverVisitCard and DeliverFood.
                if (visitor.CardCount == null || visitor.CardCount == 0)
                    visitorComponent.DeleteVisitor(visitor);
                else
                {
                    visitor.DeliveredCount = visitor.CardCount;
                    visitorComponent.SaveChanges(visitor);
                }
                // Cancelling gives the visitor's booked meals back to the card's remaining count.
                // A null count stays null, as in DeliverFood.
                visitCard.DeliveredCount = visitCard.DeliveredCount == null ? default(int?) : visitCard.DeliveredCount.Value + (visitor.CardCount ?? 0);

                new VisitCardRepository(this.RepositoryFactory).Save(visitCard);
                scope.Complete();
            }
        }

        /// <summary>
        /// The count, plain search and extended search all build their query the same way through
        /// ToExpression, so one filter gives matching totals and rows for paging.
        /// </summary>
        public int SearchVisitCardCount(PagingData<VisitCardFilter, VisitCardSortEnumeration> searchInfo)
        {
            return (new VisitCardRepository(this.RepositoryFactory)).SearchCount(ToExpression(searchInfo));
        }
        public List<VisitCard> SearchInVisitCard(PagingData<VisitCardFilter, VisitCardSortEnumeration> searchInfo)
        {
            return (new VisitCardRepository(this.RepositoryFactory)).Search(ToExpression(searchInfo));
        }
        public List<VisitCardExtended> SearchInVisitCardExtended(PagingData<VisitCardFilter, VisitCardSortEnumeration> searchInfo)
        {
            return (new VisitCardRepository(this.RepositoryFactory)).SearchExtended(ToExpression(searchInfo));
        }

        /// <summary>
        /// Passes the whole list to the repository in one call and returns the integer the
        /// repository reports.
        /// </summary>
        public int UpdateSCN(List<VisitCard> visitCards)
        {
            var visitCardRepository = new VisitCardRepository(this.RepositoryFactory);
            return visitCardRepository.UpdateSCN(visitCards);
        }

        /// <summary>
        /// Fills in a null searchInfo or null Filters, so callers may pass either. Outside
        /// migration, BranchID is always overwritten with the current user's branch from the
        /// account cache, replacing any branch the caller set. The caller's object is changed in
        /// place and then returned.
        /// </summary>
        public PagingData<VisitCardFilter, VisitCardSortEnumeration> AddCurrentBranch(PagingData<VisitCardFilter, VisitCardSortEnumeration> searchInfo)
        {
            if (searchInfo == null)
            {
                searchInfo = new PagingData<VisitCardFilter, VisitCardSortEnumeration>();
                searchInfo.Filters = new VisitCardFilter();
            }

            if (searchInfo.Filters == null)
            {
                searchInfo.Filters = new VisitCardFilter();
            }

            if (!global::ServiceShared.SharedParameters.IsMehmanCardMigration)
            {
                // AccountComponent is created only for this lookup and is disposed by the using
                // block.
                using (AccountComponent accountComponent =
                new AccountComponent(RepositoryFactory,
                                     this.CurrentCallSharedParameter))
                {

                    searchInfo.Filters.BranchID = accountComponent.GetUserCache().BranchID;
                }
            }

            return searchInfo;
        }

        /// <summary>
        /// Searches on the card numbers alone and does not call AddCurrentBranch. An empty list
        /// yields a filter with no numbers, and what that returns is up to ToExpression.
        /// </summary>
        internal List<VisitCard> FindVisitCards(List<long> visitCardNumbers)
        {
            PagingData<VisitCardFilter, VisitCardSortEnumeration> searchInfo = new PagingData<VisitCardFilter, VisitCardSortEnumeration>();
            VisitCardFilter visitCardFilter = new VisitCardFilter();
            visitCardFilter.VisitCardNumbers = visitCardNumbers;
            searchInfo.Filters = visitCardFilter;
            return SearchInVisitCard(searchInfo);
        }

        #region private Method
        /// <summary>
        /// A null entity throws at once. All other missing fields are collected first, so a single
        /// exception reports every one of them, and its message carries the card number.
        /// </summary>
        private static void ValidateForDelivery(VisitCard entity)
        {
            if (entity == null)
                throw ThrowHelper.GetDalnoroException(OperationResultStatus.Entity_Null);
            List<OperationResultStatus> validationResult = new List<OperationResultStatus>();
            if (entity.VisitCardNumber == null)
                validationResult.Add(OperationResultStatus.VisitCard_VisitCardNumber_Null_Or_Empty_Or_Invalid);
            if (entity.CategoryID == null)
                validationResult.Add(OperationResultStatus.VisitCard_CategoryID_Null_Or_Empty_Or_Invalid);
            if (entity.NamayandegiID == null)
                validationResult.Add(OperationResultStatus.VisitCard_NamayandegiID_Null_Or_Empty_Or_Invalid);
            if (entity.GuildID == null)
                validationResult.Add(OperationResultStatus.VisitCard_GuildID_Null_Or_Empty_Or_Invalid);
            if (entity.NationalCode == null)
                validationResult.Add(OperationResultStatus.VisitCard_NationalCode_Null_Or_Empty_Or_Invalid);
            if (entity.DeliveryDateTime == null)
                validationResult.Add(OperationResultStatus.VisitCard_DeliveryDateTime_Null_Or_Empty_Or_Invalid);
            // The collected statuses are merged into one result, and the message is built from
            // SaveOperationFailed.
            if (!CollectionHelper.IsCollectionNullOrEmpty(validationResult))
                throw ThrowHelper.GetDalnoroException(global::Dalnoro.SharedConcepts.Util.BusinessExceptionHelper.AggregateOperationResult(validationResult), string.Format(CommonGlobalization.SaveOperationFailed, (object)entity.VisitCardNumber));
        }
        #endregion
    }
}
