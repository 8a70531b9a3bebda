/*
 * Plain data holder for one workflow action: id and description, flags for permission, showing,
 * printing and email, and day and count limits.
 */
namespace Dalnoro.ServiceShared.Dto.Workflow
{
    public class NewWorkflowAction
    {
        public int ActionId { get; set; }
        public string Fdesc { get; set; }
        public bool IsPermission { get; set; }
        public bool IsShow { get; set; }
        public int RequestValidDays { get; set; }
        public int LimitCount { get; set; }
        public bool PrintAccess { get; set; }
        public bool SendEmail { get; set; }
    }
}
