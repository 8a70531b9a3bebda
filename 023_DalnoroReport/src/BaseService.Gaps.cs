using System.Collections.Generic;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace Dalnoro.Report
{
    public partial class BaseService
    {
        /// <summary>
        /// When set, the workflow reports take only the card types marked IsPermission (the request
        /// types the site offers); otherwise every card type. Shared like the other report settings.
        /// </summary>
        public static bool IsPermission { get; set; }
    }

    /// <summary>The one order the workflow reports list card types in: by card type code.</summary>
    public static class WorkflowCardTypeSortListCache
    {
        public static List<WorkflowCardTypeSort> WorkflowCardTypeSortList { get; } = new List<WorkflowCardTypeSort>
        {
            new WorkflowCardTypeSort { SortType = SortTypeEnum.Asc, Sort = WorkflowCardTypeSortEnumeration.CardTypeCode }
        };
    }
}
