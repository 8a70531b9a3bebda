/*
 * Builds the reemployment list for one page of employee search results: it runs the reemployment
 * query, converts the rows to summaries, then loads the last employment histories for those ids in
 * one batch and copies their dates onto each summary. The count is computed separately from the
 * same search info.
 */
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts;
using Dalnoro.Data;
using Dalnoro.Common;
using System.Data.Entity.Spatial;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent
{

		public List<NewEmployeeReemployment> GetListForReemployment(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
		{
			var entityInformation = SearchWithReemploymentQuery(searchInfo);
            // An empty result returns at once, so the history lookup never runs with an empty id
            // list.
            if (!entityInformation.Any())
                return new List<NewEmployeeReemployment>();

			var reempoymentEmployee = ConvertSummaryList<NewEmployeeReemployment>(entityInformation);

			var reempolymentIds = reempoymentEmployee.Select(x => x.Id).ToList();
			var lastEmployeeHistory = GetUncacheableEmployeeLastHistories(reempolymentIds);

			foreach (var employee in reempoymentEmployee)
			{
				// A summary with no matching history keeps the dates it got from conversion.
				var lastEmphisotry = lastEmployeeHistory.FirstOrDefault(x => x.HistoryId == employee.Id);
				if (lastEmphisotry != null)
				{
					// A reemployment date, when present, takes the place of the original
					// employment date.
					employee.EmploymentDateTime = lastEmphisotry.ReemploymentDateTime ?? lastEmphisotry.EmploymentDateTime;
					employee.TerminatedDateTime = lastEmphisotry.TerminatedDateTime;
				}
			}

			return reempoymentEmployee;
		}

		public int GetCountForReemployment(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
		{
			return SearchCount(searchInfo);
		}
	}
}
