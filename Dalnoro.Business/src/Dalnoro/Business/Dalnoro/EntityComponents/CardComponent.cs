/*
 * Provides card, branch-card, card-cache and card-type queries for the current user, plus helpers
 * that validate branch cards and move the head office's cards to another branch. Most current-user
 * searches go through the QueryCurrentUser methods. These reject a null predicate or a missing
 * UserSerial, then AND a permission filter (GetCardPermit, IsBranchCardPermit, IsCardPermit or
 * IsCardCachePermit) onto the caller's filter before a business object runs it over the shared
 * Database. Several methods build Card_No lists from CardNumberEnumeration or
 * GetOnBranchCardNumbers and intersect them with the user's card caches. AssignBranchCode copies
 * the head office's card settings onto its branch cards and saves them in a transaction scope tied
 * to CurrentTransaction. Builders passed in are changed in place, so a caller that reuses one also
 * keeps the sorts and filters added here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Dalnoro.Data;

using Dalnoro.Common.Predicate;
using Dalnoro.Common;

using ServiceShared;

using LinqKit;

using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using System.Transactions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CardComponent : BaseComponent
    {
        /// <summary>
        /// Set on the first Dispose call, so later calls return early and base.Dispose runs once
        /// per instance.
        /// </summary>
        private bool mDisposed;

        /// <summary>
        /// The shared parameters carry the UserSerial that the current-user queries require before
        /// they run.
        /// </summary>
        public CardComponent(DalnoroEntities database, SharedParameters sharedParameter)
        : base(database, sharedParameter)
        {
        }

        /// <summary>
        /// Public search for current user
        /// </summary>
        /// <param name="predicate">where predicate</param>
        /// <returns>List Of BranchCard</returns>
        public List<BranchCard> PublicSearchForCurrentUserBranchCard(ServicePredicateBuilder<BranchCard> predicate)
        {
            // x and predicate are the same builder instance, so the added sort reaches the query
            // and stays on the caller's builder; each call appends one more entry.
            ServicePredicateBuilder<BranchCard> x = predicate;
            x.Sorts.Add(p => p.Card.CardTypeInfo);
            // Goes through the permission-filtered query, which throws when the builder is null or
            // no UserSerial is set.
            return QueryCurrentUserBranchCards(predicate).ToList();
        }

        public List<Card> PublicSearchForCurrentUserZaltaVelCard()
        {
            // Returns the business object's full card list; no current-user filter is applied
            // here.
            return new CardBusinessObject(this.Database).GetList();
        }

        public List<BranchCard> GetCurrentUserCertificationCards(List<int> branchCodes, PermitTypeEnumeration? permitType, bool? isActive)
        {
            // Allowed numbers are every CardNumberEnumeration value followed by every on-branch
            // card number, all cast to short to match Card_No.
            List<short> cardNumbers = new List<short>();
            cardNumbers.AddRange(Enum.GetValues(typeof(CardNumberEnumeration)).Cast<CardNumberEnumeration>().Select(x => (short)x));
            cardNumbers.AddRange(GetOnBranchCardNumbers().Select(x => (short)x));

            Criteria<BranchCard> predicate = new Criteria<BranchCard>();
            predicate = predicate.And(x => x.BranchCode, Predicate.OperatorEnum.Equal, branchCodes);
            // 1 == 1 evaluates to true, so only cards whose Card is flagged as a certification
            // card match.
            predicate = predicate.And(x => x.Card.IsCertification, Predicate.OperatorEnum.Equal, 1 == 1);
            predicate = predicate.And(x => x.Card_No, Predicate.OperatorEnum.Equal, cardNumbers);

            // A null permitType or isActive adds no condition, so passing both as null keeps every
            // certification card of the listed branches and card numbers.
            if (permitType != null)
            {
                // The permit type's numeric value is compared with the linked card's IsDay field.
                predicate = predicate.And(x => x.Card.IsDay, Predicate.OperatorEnum.Equal, (short)permitType);
            }

            if (isActive != null)
            {
                predicate = predicate.And(x => x.Sys_Active, Predicate.OperatorEnum.Equal, (bool)isActive);
            }

            // The criteria are wrapped in a new builder with the CardTypeInfo sort;
            // PublicSearchForCurrentUserBranchCard then appends the same sort once more and
            // applies the user's permission filter.
            ServicePredicateBuilder<BranchCard> servicePredicate = new ServicePredicateBuilder<BranchCard>();
            servicePredicate.SetPredicate(predicate);
            servicePredicate.Sorts = new List<Expression<Func<BranchCard, object>>> { p => p.Card.CardTypeInfo };
            return PublicSearchForCurrentUserBranchCard(servicePredicate);
        }

        public int PublicSearchForCurrentUserBranchCardCount(ServicePredicateBuilder<BranchCard> predicate)
        {
            predicate.ValidateForPublicSearch();
            // Count runs the same permission-filtered query as the list search, so both see the
            // same rows for the same filter.
            return QueryCurrentUserBranchCards(predicate).Count();
        }

        public List<Card> PublicSearchForCurrentUserCard(ServicePredicateBuilder<Card> predicate)
        {
            UtilityComponent.ValidatePredicate<Card>(predicate);
            CardBusinessObject companyObject = new CardBusinessObject(this.Database);
            // The account component is disposed when the block ends, so the search is materialised
            // with ToList inside it.
            using (AccountComponent accountsController = new AccountComponent(this.Database, this.SharedParameter))
            {
                // A missing UserSerial becomes 0 through GetValueOrDefault instead of throwing as
                // the QueryCurrentUser methods do.
                var accountTypeList = accountsController.GetUserCardNumbers(this.SharedParameter.UserSerial.GetValueOrDefault());
                // When the user has no card numbers, no card is returned.
                if (!accountTypeList.IsCollectionNotNullOrEmpty())
                {
                    return new List<Card>();
                }

                if (accountTypeList.IsCollectionNotNullOrEmpty())
                {
                    // The card-number restriction is ANDed onto the caller's own builder, so the
                    // builder keeps it after the call.
                    predicate.SetPredicate(predicate.GetPredicate().And(row => row.Card_No, OperatorEnum.Equal, accountTypeList));
                }

                return companyObject.PublicSearch(predicate).ToList();
            }
        }
        /// <summary>
        /// Function for common LinqKit use
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        internal IQueryable<Card> QueryCards(Expression<Func<Card, bool>> predicate, List<string> includes = null)
        {
            // Expand inlines the LinqKit invocation nodes so the query provider can translate the
            // combined expression; no user permission filter is added here.
            return new CardBusinessObject(this.Database).PublicSearch(predicate.Expand(), includes);
        }

        internal IQueryable<Card> QueryCardsWithUserFilter(Expression<Func<Card, bool>> predicate, List<string> includes = null)
        {
            // The null predicate is checked before the user, so a null predicate reports the
            // predicate status even when UserSerial is also missing.
            if (predicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Card_OPR_PredictNullValue);
            }

            if (!this.SharedParameter.UserSerial.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.Card_OPR_UserIdNotExist);
            }
            CardBusinessObject companyObject = new CardBusinessObject(this.Database);

            // Seeding with q => true gives PredicateBuilder.And a start expression; rows must
            // satisfy both the caller's predicate and IsCardPermit.
            predicate = PredicateBuilder.And(PredicateBuilder.And<Card>(q => true, predicate), IsCardPermit());

            return companyObject.PublicSearch(predicate.Expand(), includes);
        }

        internal List<BranchCard> GetBranchCard(int branchCode, List<CardNumberEnumeration> cardNumbers)
        {
            Expression<Func<BranchCard, bool>> e = q => true;

            // Only active cards of the given branch are considered.
            e = e.And(row => row.BranchCode == branchCode && row.Sys_Active);
            // A null or empty cardNumbers list adds no card-number condition, so every active card
            // of the branch that the user may see is returned.
            if (cardNumbers != null)
            {
                if (cardNumbers.Any())
                {
                    IEnumerable<short> selectedCardNumbers = cardNumbers.Select(x => (short)x);
                    // The captured short sequence is used in Contains, which turns into a
                    // membership test on Card_No in the query.
                    e = e.And(row => selectedCardNumbers.Contains(row.Card_No));
                }
            }

            List<string> includes = new List<string>();
            // This joins "Card" and "CardTypeInfo" with a dot separator, giving the include
            // path "Card.CardTypeInfo".
            includes.Add(string.Join(".", new[] { "Card", "CardTypeInfo" }));
            // The current-user overload also ANDs IsBranchCardPermit, so cards outside the user's
            // permission are dropped.
            return this.QueryCurrentUserBranchCards(e, includes).ToList();
        }
        /// <summary>
        /// Moves every branch card of the head office to branchCode, after first refreshing each
        /// card's fields from its linked Card.
        /// </summary>
        internal void AssignBranchCode(int branchCode)
        {
            var networkCardList = GetAllNetworkCardType();
            var database = new BranchCardBusinessObject(this.Database);
            // The scope is built from CurrentTransaction, so this work runs inside that
            // transaction; if an update or SaveChanges throws, Complete is skipped and disposal
            // does not commit.
            using (TransactionScope transaction = new TransactionScope(this.CurrentTransaction))
            {
                foreach (var networkCard in networkCardList)
                {
                    networkCard.BranchCode = branchCode;
                    // Each update is only staged here; all of them are written together by the
                    // single SaveChanges call after the loop.
                    database.PublicUpdate(networkCard);
                }

                database.DataBaseObjectContext().SaveChanges();

                // Complete must come after SaveChanges; without it the scope's work is not
                // committed when it is disposed.
                transaction.Complete();
            }
        }

        internal CardCache FindCardCacheById(int cacheId)
        {
            // Returns null when no cache entry has this Id.
            return QueryCardCaches(row => row.Id == cacheId).FirstOrDefault();
        }

        internal CardCache FindCurrentUserCardCacheById(int cacheId)
        {
            // Goes through the permission filter, so an entry the user may not see also yields
            // null, and a missing UserSerial throws.
            return QueryCurrentUserCardCaches(row => row.Id == cacheId).FirstOrDefault();
        }

        internal List<CardCache> QueryCardCaches(Expression<Func<CardCache, bool>> predicate)
        {
            // Filters the card cache and materialises the matches into a new list.
            return GetCardCache().Where(predicate).ToList();
        }
        internal List<CardCache> QueryCurrentUserCardCaches(Expression<Func<CardCache, bool>> predicate)
        {
            if (!this.SharedParameter.UserSerial.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.Card_OPR_UserIdNotExist);
            }
            // The caller's predicate is ANDed with IsCardCachePermit, so only cache rows the user
            // may see are returned.
            Expression<Func<CardCache, bool>> expr = PredicateBuilder.And(PredicateBuilder.And<CardCache>(q => true, predicate), IsCardCachePermit());

            return QueryCardCaches(expr);
        }
        #region Card / BranchCard
        /// <summary>
        /// Adds the permission criteria to the caller's builder in place, so calling twice with the
        /// same builder adds them twice.
        /// </summary>
        internal IQueryable<BranchCard> QueryCurrentUserBranchCards(ServicePredicateBuilder<BranchCard> predicate)
        {
            if (predicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Card_OPR_PredictNullValue);
            }
            if (!this.SharedParameter.UserSerial.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.Card_OPR_UserIdNotExist);
            }
            BranchCardBusinessObject companyObject = new BranchCardBusinessObject(this.Database);

            predicate.SetPredicate(predicate.GetPredicate().And(GetCardPermit()));
            // This overload runs through the business object's GetList, while the expression
            // overload below uses PublicSearch with Expand.
            return companyObject.GetList(predicate);
        }

        internal IQueryable<BranchCard> QueryBranchCards(ServicePredicateBuilder<BranchCard> predicate)
        {
            return new BranchCardBusinessObject(this.Database).PublicSearch(predicate);
        }

        /// <summary>
        /// No permission filter is applied; GetAllNetworkCardType uses this overload to read the
        /// head office's cards regardless of the current user.
        /// </summary>
        internal IQueryable<BranchCard> QueryBranchCards(Expression<Func<BranchCard, bool>> predicate, List<string> includes = null)
        {
            return new BranchCardBusinessObject(this.Database).PublicSearch(predicate, includes);
        }

        internal IQueryable<BranchCard> QueryCurrentUserBranchCards(Expression<Func<BranchCard, bool>> predicate, List<string> includes = null)
        {
            BranchCardBusinessObject companyObject = new BranchCardBusinessObject(this.Database);
            if (predicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Card_OPR_PredictNullValue);
            }
            if (!this.SharedParameter.UserSerial.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.Card_OPR_UserIdNotExist);
            }

            // The result matches only rows satisfying both the caller's predicate and
            // IsBranchCardPermit.
            predicate = PredicateBuilder.And(PredicateBuilder.And<BranchCard>(q => true, predicate), IsBranchCardPermit());

            return companyObject.PublicSearch(predicate.Expand(), includes);
        }

        internal CardNumberEnumeration[] GetCurrentUserCardNumbers()
        {
            // Returns the on-branch card numbers for which the user has a permitted cache row, in
            // the order the cache query yields them.
            IEnumerable<short> cardNumbers = GetOnBranchCardNumbers().Select(x => (short)x);
            return QueryCurrentUserCardCaches(row => cardNumbers.Contains(row.Card_No))
                .Select(x => (CardNumberEnumeration)x.Card_No)
                .ToArray();
        }

        internal CardNumberEnumeration[] GetCurrentUserCardNumberList()
        {
            IEnumerable<short> cardNumbers = Enum.GetValues(typeof(CardNumberEnumeration)).Cast<CardNumberEnumeration>().Select(x => (short)x);
            // Every enumeration value is a candidate here, not only the on-branch numbers used by
            // GetCurrentUserCardNumbers.
            List<CardNumberEnumeration> result = QueryCurrentUserCardCaches(row => cardNumbers.Contains(row.Card_No))
                .Select(x => (CardNumberEnumeration)x.Card_No)
                .ToList();
            // OnNetwork is appended unconditionally, so it is present even with no matching cache
            // rows, and appears twice if a matching row already carries it.
            result.Add(CardNumberEnumeration.OnNetwork);
            return result.ToArray();
        }

        internal CardNumberEnumeration[] GetCurrentUserActiveCardNumbers()
        {
            IEnumerable<short> cardNumbers = GetOnBranchCardNumbers().Select(x => (short)x);
            // Same as GetCurrentUserCardNumbers, but the cache row must also have Sys_Active set.
            return QueryCurrentUserCardCaches(row => cardNumbers.Contains(row.Card_No) && row.Sys_Active)
                .Select(x => (CardNumberEnumeration)x.Card_No)
                .ToArray();
        }

        internal CardNumberEnumeration[] GetCurrentUserActiveCardNumberList()
        {
            IEnumerable<short> cardNumbers = Enum.GetValues(typeof(CardNumberEnumeration)).Cast<CardNumberEnumeration>().Select(x => (short)x);
            List<CardNumberEnumeration> result = QueryCurrentUserCardCaches(row => cardNumbers.Contains(row.Card_No) && row.Sys_Active)
                .Select(x => (CardNumberEnumeration)x.Card_No)
                .ToList();
            // As in GetCurrentUserCardNumberList, OnNetwork is always appended, even if no active
            // row matched.
            result.Add(CardNumberEnumeration.OnNetwork);
            return result.ToArray();
        }

        private Criteria<BranchCard> GetCardPermit()
        {
            Criteria<BranchCard> criteria = new Criteria<BranchCard>();
            // Restricts Card_No to the numbers returned by GetPermittedCardNumbers.
            criteria = criteria.And(row => row.Card_No, Predicate.OperatorEnum.Equal, GetPermittedCardNumbers());
            return criteria;
        }

        private static void RefreshCardCache(BranchCard branchCard)
        {
            // Refreshes the cached entry keyed by the branch card's Id.
            GetCardCache().Refresh(branchCard.Id);
        }
        private List<BranchCard> GetAllNetworkCardType()
        {
            var branch = new BranchComponent(this.Database, this.SharedParameter);
            List<BranchCard> onNetworkList;
            using (branch)
            {
                // Takes the first cached branch flagged as head office; if there is none, the
                // method throws before any card query runs.
                var branchCache = branch.SearchCachedBranches(row => row.IsHeadOffice).FirstOrDefault();
                if (branchCache == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.Card_OPR_UnDefineHeadOffice);
                }

                Expression<Func<BranchCard, bool>> predicate1 = (row => row.BranchCode == branchCache.BranchCode);
                // Card is included because the loop below reads each row's Card properties.
                onNetworkList = QueryBranchCards(predicate1, new List<string>() { "Card" }).ToList();

                // Copies the linked Card's flags, type code, description and active state onto
                // each branch card, so AssignBranchCode saves them with the new branch code.
                foreach (var networkCard in onNetworkList)
                {
                    networkCard.ExportUsed = networkCard.Card.ExportUsed;
                    networkCard.ImportUsed = networkCard.Card.ImportUsed;
                    networkCard.IsCertification = networkCard.Card.IsCertification;
                    networkCard.IsDay = networkCard.Card.IsDay;
                    networkCard.CardTypeCode = networkCard.Card.CardTypeCode;
                    networkCard.Description = networkCard.Card.Description;
                    networkCard.Sys_Active = networkCard.Card.Sys_Active;
                }
            }
            return onNetworkList;
        }
        /// <summary>
        /// ویرایش کارت های هر شعبه
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void UpdateBranchCardData(BranchCard source, BranchCard target)
        {
            // Card_No and BranchCode form the exception list given to both calls below, so the
            // same two names govern the timestamp write and the copy from source to target.
            var notDefaultFields = new List<string>();
            notDefaultFields.Add("Card_No");
            notDefaultFields.Add("BranchCode");
            target.WriteStandardDateTimeToOriginalFieldsWithException(notDefaultFields);

            target.OverWriteValuesWithExceptionList(source, notDefaultFields);
        }

        /// <summary>
        /// تصحیح اطلاعات روي فيلدهاي استاندارد
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void UpdateBranchCardStandardFields(BranchCard source, BranchCard target)
        {
            var notDefaultFields = new List<string>();

            // PropertyName takes the BranchCode name from the lambda, so BranchCode is the only
            // name in the included list passed to both calls.
            notDefaultFields.Add(Extensions.PropertyName((BranchCard p) => p.BranchCode));

            target.WriteStandardDateTimeToOriginalFieldsWithIncluded(notDefaultFields);

            target.OverWriteValuesWithIncludedList(source, notDefaultFields);
        }

        /// <summary>
        /// بررسی وجود رکودها
        /// </summary>
        /// <param name="branchCard"></param>
        private void CheckEntityData(BranchCard branchCard)
        {
            // Validation has two stages: field and custom-validator errors are collected and
            // thrown together, and the branch and card existence checks run only when there are
            // none.
            if (branchCard == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Card_OPR_PredictNullValue);
            }
            List<OperationResultStatus> exceptionMessages = new List<OperationResultStatus>();

            //Card_No
            if (branchCard.Card_No < (int)CardNumberEnumeration.OnNetwork)
            {
                exceptionMessages.Add(OperationResultStatus.CardData_Card_No_LessThan_IsRange);
            }
            if (branchCard.BranchCode < 0)
            {
                exceptionMessages.Add(OperationResultStatus.CardData_Card_No_LessThan_InRange);
            }
            if (branchCard.Card_No.IsNullOrEmpty())
            {
                exceptionMessages.Add(OperationResultStatus.CardData_Card_No_NullOrEmpty);
            }
            // ExportUsed and ImportUsed are checked only when present; for example, an ExportUsed
            // value above NotCover adds CardData_ExportUsed_IsRange.
            if (branchCard.ExportUsed.IsNotNullOrEmpty())
            {
                if (branchCard.ExportUsed.ToInt16() > (int)ExportUsedEnumeration.NotCover)
                {
                    exceptionMessages.Add(OperationResultStatus.CardData_ExportUsed_IsRange);
                }
            }
            if (branchCard.ImportUsed.IsNotNullOrEmpty())
            {
                if (branchCard.ImportUsed.ToInt16() > (int)ImportUsedEnumeration.NotCover)
                {
                    exceptionMessages.Add(OperationResultStatus.CardData_ImportUsed_IsRange);
                }
            }

            //If not Valid
            StringBuilder exceptionData = new StringBuilder();
            // Each custom validator result adds its status and appends its text, on a new line, to
            // the exception data.
            foreach (var errorResult in CustomValidatorChecker.CheckValidity(branchCard))
            {
                exceptionMessages.Add(errorResult.OperationResult);
                exceptionData.Append(Environment.NewLine + errorResult.ToExceptionString() + errorResult.CustomValidationPrimitiveResults.ToExceptionString());
            }

            // The entity's description is appended after all error texts, and one exception
            // carries every collected status.
            if (CollectionHelper.IsCollectionNotNullOrEmpty<OperationResultStatus>(exceptionMessages))
            {
                var messageInfo = new StringBuilder();
                messageInfo.Append(Extensions.GetDescription(branchCard));
                exceptionData.Append(messageInfo);
                throw new InputParameterValidationException((exceptionMessages.ToArray()), (exceptionData.ToString()));
            }

            //Branch Sys_Uniqe
            var branch = new BranchComponent(this.Database, this.SharedParameter);
            using (branch)
            {
                // The branch must be among the current user's cached branches, or a
                // DalnoroException is thrown.
                var existingUnique = branch.FindCurrentUserCachedBranchByCode(branchCard.BranchCode);
                if (existingUnique == null)
                {
                    throw new DalnoroException(OperationResultStatus.Card_OPR_BranchCode_NotDefine, Extensions.GetDescription(branchCard));
                }

                // The card is looked up by Id through the permission-filtered query, so a card the
                // user may not see fails the same way as a missing one.
                Expression<Func<BranchCard, bool>> predicate1 = (row => row.Id == branchCard.Id);
                var entityForRelation = QueryCurrentUserBranchCards(predicate1).FirstOrDefault();
                if (entityForRelation == null)
                {
                    throw new DalnoroException(OperationResultStatus.Card_OPR_Card_No_NotDefine, Extensions.GetDescription(branchCard));
                }
            }
        }

        #endregion
        #region CardType
        public List<CardType> PublicSearchForCardType(ServicePredicateBuilder<CardType> predicate)
        {
            // Returns card types in the business object's default order.
            return QueryCardTypes(predicate).ToList();
        }
        public int PublicSearchForCardTypeCount(ServicePredicateBuilder<CardType> predicate)
        {
            // The builder is validated for public search before the count is taken.
            predicate.ValidateForPublicSearch();

            return QueryCardTypes(predicate).Count();
        }

        internal IQueryable<CardType> QueryCardTypes(Expression<Func<CardType, bool>> predicate, List<string> includes = null)
        {
            // Expand inlines LinqKit invocations before the default-ordered search; no user
            // permission filter applies to card types.
            return new CardTypeBusinessObject(this.Database).PublicSearchDefaultOrder(predicate.Expand(), includes);
        }
        internal IQueryable<CardType> QueryCardTypes(ServicePredicateBuilder<CardType> predicate)
        {
            return new CardTypeBusinessObject(this.Database).PublicSearchDefaultOrder(predicate);
        }
        private static void UpdateCardTypeData(CardType source, CardType target)
        {
            var notDefaultFields = new List<string>();
            // CardTypeCode is the only name in the exception list used by both the timestamp write
            // and the value copy.
            notDefaultFields.Add("CardTypeCode");
            target.WriteStandardDateTimeToOriginalFieldsWithException(notDefaultFields);
            target.OverWriteValuesWithExceptionList(source, notDefaultFields);
        }

        private void CheckEntityData(CardType cardType)
        {
            if (cardType == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.CardType_OPR_PredictNullValue);
            }
            List<OperationResultStatus> exceptionMessages = new List<OperationResultStatus>();

            if (cardType.CardTypeInfo.IsNullOrEmpty())
            {
                exceptionMessages.Add(OperationResultStatus.CardType_CardTypeInfo_NullOrEmpty);
            }

            //If not Valid
            StringBuilder exceptionData = new StringBuilder();
            foreach (var errorResult in CustomValidatorChecker.CheckValidity(cardType))
            {
                exceptionMessages.Add(errorResult.OperationResult);
                exceptionData.Append(Environment.NewLine + errorResult.ToExceptionString() + errorResult.CustomValidationPrimitiveResults.ToExceptionString());
            }

            // With no collected status the card type is valid, and the method returns without
            // throwing.
            if (CollectionHelper.IsCollectionNullOrEmpty<OperationResultStatus>(exceptionMessages))
            {
                return;
            }
            var messageInfo = new StringBuilder();
            messageInfo.Append(Extensions.GetDescription(cardType));
            exceptionData.Append(messageInfo);
            // Every status is thrown together, with the card type's description appended after the
            // validator texts.
            throw new InputParameterValidationException((exceptionMessages.ToArray()), (exceptionData.ToString()));
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (mDisposed)
            {
                return;
            }
            mDisposed = true;
            // The flag is set before the base call, so a repeat Dispose returns early even if the
            // base call throws.
            base.Dispose(disposing);
        }
    }
}
