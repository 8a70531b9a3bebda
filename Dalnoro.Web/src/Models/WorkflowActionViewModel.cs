/*
 * Plain data holder for one workflow action's flags and limits, built with the parameterless
 * constructor and filled through setters. Unassigned bools read false and unassigned ints read
 * zero.
 */
using Dalnoro.Common;
namespace Dalnoro.Web.Models
{
    public class WorkflowActionViewModel
    {

        public WorkflowActionViewModel()
        { }

        public int ActionId { get; set; }
        public string Fdesc { get; set; }
        public bool IsPermission { get; set; }
        public bool IsShow { get; set; }
        public int RequestValidDays { get; set; }
        public int LimitCount { get; set; }
        public bool PrintAccess { get; set; }
        public bool SendEmail { get; set; }
        public bool IsSelected { get; set; }
    }
}
