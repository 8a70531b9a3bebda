/*
 * Builds a daily troubleshooting list for the employees matched by a paged search. The search is
 * narrowed by employee type, and the matching employees' user numbers are collected. Those numbers
 * go to BuildDailyTroubleshootings together with the Persian date range, the manual and complete
 * work flags and the conditions.
 */
#region

using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;
using FilterDefinition = Dalnoro.SharedConcepts.FilterDefinition;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents {
    public partial class NewCalculationEngineComponent : NewBaseComponent {
        public List<DtoNewCalculationDailyTrubleshooting> DailyTroubleshooting(
            PagingData<FilterDefinition.NewEmployeeFilter, FilterDefinition.NewEmployeeSortEnumeration>
                searchInfo,
            PersianDateTime startDatePersian,
            PersianDateTime endDatePersian, bool filterManualWork, bool filterCompleteWork,
            List<DtoNewCalculationDailyTrubleshootingCondition> conditions) {
            // Reassigns searchInfo so that the employee-type filter is part of the search used to
            // fetch employees below.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);

            // A null conditions list falls back to the default set, while an empty list is passed
            // on unchanged.
            if (conditions == null) {
                conditions = new DtoNewCalculationDailyTrubleshootingCondition().GetDefaultConditions();
            }


            var ids =
                NewDalnoroEmployeeComponent.GetFullData(searchInfo, ChangedDate, IsSimorghVersion, ServiceConfigIdentifier);
            var userNos = ids.Select(e => e.UserNo).ToList();

            // Callers get null rather than an empty list when the search matches no employees.
            if (!userNos.Any()) {
                return null;
            }

            var res = BuildDailyTroubleshootings(userNos, startDatePersian, endDatePersian, filterManualWork, filterCompleteWork,
                conditions);
            return res;
        }

    }
}
