/*
 * Bundles the overwork permits page: an OverModel, the grid view, and a submission wrapper whose
 * only field is a JSON string.
 */
using Support;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class OverworkPermitsViewModel
    {
        public OverModel Over { get; set; }

        public OverWorkSubmissionModel Submission { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }

    public class OverWorkSubmissionModel
    {
        public string OverWorkSubmissionModelsInJsonFormat { get; set; }
    }

    /// <summary>
    /// One employee's overwork entry keyed by EmpNo, with the date and all three times held as
    /// formatted strings.
    /// </summary>
    public class OverWorkSubmissionForOnePersonModel
    {
        public int EmpNo { get; set; }

        public string OverDateFormatted { get; set; }

        public string OverTimeFormatted { get; set; }
        
        public string BeforeTimeOverTimeFormatted { get; set; }

        public string AfterTimeOverTimeFormatted { get; set; }
    }
}
