/*
 * Prepares the branch-card side of the card component. It lists the active owned card numbers that
 * match the card-number enumeration. It loads the head office branch's cards and fills each with
 * issue values from AsyncDelegate. It also normalises caller search input through a chain:
 * InitializeSearchInformation creates missing search information, InitializePagingData creates
 * missing paging data, and InitializeBranchCardFilter creates a missing filter. For branch users,
 * that last step also limits the filter's base companies to the user's own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.SearchParameters;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCardComponent : NewBaseComponent
    {
        internal CardNumberEnumeration[] GetCardNumbers()
        {
            // The enumeration values are cast to short so they can be compared directly with each
            // row's Card_No.
            var branchCardTypeIdList = ((CardNumberEnumeration[])Enum.GetValues(typeof(CardNumberEnumeration))).Select(row => (short)row);

            // Only active owned rows whose Card_No matches a defined enumeration value are kept
            // and then cast back to the enumeration.
            var result = GetOwnedCards(row => branchCardTypeIdList.Contains(row.Card_No) && row.Sys_Active).Select(row => (CardNumberEnumeration)row.Card_No).ToList();

            // List.Remove drops only the first None entry found, so None is filtered out of the
            // returned numbers.
            result.Remove(CardNumberEnumeration.None);

            return result.ToArray();
        }

        private static void PublishNewBranchCard(NewBranchCard targetBranchCard)
        {
            // SetBaseCompanyInformation is called once per id, in the order of BaseCompanyIdList.
            BaseCompanyIdList.ForEach(targetBranchCard.SetBaseCompanyInformation);
        }

        private List<NewBranchCard> GetHeadOfficeBranchCards()
        {
            using (var context = new DalnoroEntities())
            using (var branchComponent = new BranchComponent(context, SharedParameter))
            {
                var currentUserBranch = branchComponent.SearchCachedBranches(row => row.IsHeadOffice).FirstOrDefault();
                if (currentUserBranch == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.CurrentPersonnelIdOrBranchParameterNotSet);
                }

                // The search is narrowed to a single branch id, the head office's, and no sort or
                // paging values are set here.
                var branchCardSearchInformation = new BranchCardSearchInformation();
                {
                    var pagingData = new PagingData<BranchCardFilter, BranchCardSortEnumeration>();
                    {
                        var branchCardFilter = new BranchCardFilter();
                        {
                            var branchIdList = new List<int>();

                            branchIdList.Add(currentUserBranch.Id);

                            branchCardFilter.BranchId = branchIdList;
                        }

                        pagingData.Filter = branchCardFilter;
                    }

                    branchCardSearchInformation.PagingData = pagingData;
                }

                var result = SearchBranchCards(branchCardSearchInformation);

                // Each row gets seven issue values computed from that row's own BaseCompanyIdList.
                foreach (var row in result)
                {
                    row.MaluIssue = AsyncDelegate.MaluIssue(row.BaseCompanyIdList);
                    row.DalnoroAhrIssue = AsyncDelegate.DalnoroAhrIssue(row.BaseCompanyIdList);
                    row.NewDalnoroIssue = AsyncDelegate.NewDalnoroIssue(row.BaseCompanyIdList);
                    row.NewAhrIssue = AsyncDelegate.NewAhrIssue(row.BaseCompanyIdList);
                    row.UmraneIssue = AsyncDelegate.UmranIssue(row.BaseCompanyIdList);
                    row.UmraneHajjIssue = AsyncDelegate.UmranHajjIssue(row.BaseCompanyIdList);
                    row.FormislIssue = AsyncDelegate.FormislIssue(row.BaseCompanyIdList);
                }

                // The list is returned after the context and branch component are disposed at the
                // end of the using blocks.
                return result;
            }
        }

        private BranchCardSearchInformation InitializeSearchInformation(BranchCardSearchInformation branchCardSearchInformation)
        {
            if (branchCardSearchInformation == null)
            {
                branchCardSearchInformation = new BranchCardSearchInformation();
            }

            branchCardSearchInformation.PagingData = InitializePagingData(branchCardSearchInformation.PagingData);

            return branchCardSearchInformation;
        }

        private PagingData<BranchCardFilter, BranchCardSortEnumeration> InitializePagingData(
            PagingData<BranchCardFilter, BranchCardSortEnumeration> pagingData)
        {
            // Existing paging data is reused and changed in place, and only its filter is
            // replaced.
            if (pagingData != null)
            {
                pagingData.Filter = InitializeBranchCardFilter(pagingData.Filter);

                return pagingData;
            }
            else
            {
                var result = new PagingData<BranchCardFilter, BranchCardSortEnumeration>();

                result.Filter = InitializeBranchCardFilter(null);

                return result;
            }
        }

        private BranchCardFilter InitializeBranchCardFilter(BranchCardFilter branchCardFilter)
        {
            // A null filter is replaced by an empty one, so callers always get a non-null filter.
            branchCardFilter = branchCardFilter ?? new BranchCardFilter();

            // Users who are not branch users keep their filter unchanged.
            if (!IsBranchUser)
            {
                return branchCardFilter;
            }

            // For example, with BaseCompanyIdList {1,2,3}, a requested {2,5} becomes {2}, while a
            // null or empty request becomes {1,2,3}. A request of {5} ends as an empty list.
            branchCardFilter.BaseCompanyId = branchCardFilter.BaseCompanyId.IsCollectionNullOrEmpty() ? BaseCompanyIdList : branchCardFilter.BaseCompanyId.Intersect(BaseCompanyIdList).ToList();

            return branchCardFilter;
        }
    }
}
