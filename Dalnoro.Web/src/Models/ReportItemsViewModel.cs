/*
 * Groups BranchCardModel lists under a card type id and title, and holds two lists of such groups
 * plus a JSON string of changed data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class ReportItemsViewModel
    {
        public ReportItemsViewModel()
        {
        }

        public List<GroupedReportItemsModel> AllGroupedCards { get; set; }

        public List<GroupedReportItemsModel> AllActiveCards { get; set; }

        public string ChangedDataInJsonFormat { get; set; }
    }

    /// <summary>
    /// Marked serializable so that the lists in ReportItemsViewModel can be serialized along with
    /// it; the BranchCardModel items inside must be serializable too.
    /// </summary>
    [Serializable]
    public class GroupedReportItemsModel
    {
        public GroupedReportItemsModel()
        {
        }

        public Int16 CardTypeId { get; set; }

        public string CardTypeTitle { get; set; }

        public List<BranchCardModel> BranchCards { get; set; }
    }
}
