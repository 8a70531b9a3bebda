using MD.PersianDateTime;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web
{
    // Stays out of the build: it filters by PermissionFilteringParams (EnterUserId, EnterCompanyId),
    // names of another product that nothing here declares. Nothing calls it.
    public static partial class CachedParams
    {
        #region MdsKnockoutKeepSelection
        private static ServicePredicateBuilder<TPredicate> BuildMdsKnockoutKeepSelectionPredicate<TPredicate>(MdsKnockoutKeepSelectionGridViewModel viewModel, string mustAppearedParameterName)
            where TPredicate : class
        {
            // The starting criteria match nothing, so a null view model yields a query that
            // returns no rows.
            var criteria = new ServicePredicateBuilder<TPredicate>
                        { Criteria = Criteria<TPredicate>.False() };
            if (viewModel == null) return criteria;
            criteria = MdsGridViewHelper.CreateGridViewCriteria<TPredicate>(viewModel.FilteringString, string.Empty,
                PermissionFilteringParams.EnterUserId, PermissionFilteringParams.EnterCompanyId, new List<string>());
            // Paging is removed so that every row matching the filter comes back, not just one
            // page.
            criteria.PaginationData = null;
            // Blank ids are skipped and duplicates removed; any other entry that is not a whole
            // number makes int.Parse throw.
            var selectedIds =
                viewModel.SelectedIds.Where(s => string.IsNullOrWhiteSpace(s) == false)
                    .Select(int.Parse)
                    .Distinct()
                    .ToList();
            // When ids are selected, the grid filter is replaced by a match on those ids alone;
            // with none selected, the grid filter stays.
            if (selectedIds.Count > 0)
                criteria.Criteria = Criteria<TPredicate>.True()
                    .And(mustAppearedParameterName, OperatorEnum.In, selectedIds);
            return criteria;
        }
        #endregion MdsKnockoutKeepSelection
    }
}
