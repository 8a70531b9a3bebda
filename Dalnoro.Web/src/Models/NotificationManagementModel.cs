
/*
 * Carries a notification with its grid, an attachment path and removal flag, and the chosen
 * employees as a filter string and a JSON list of employee numbers.
 */
namespace Dalnoro.Web.Models
{
    public class NotificationManagementModel
    {
        public NotificationManagementModel()
        {
        }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }

        public NotificationModel Notification { get; set; }

        public string AttachmentFilePath { get; set; }

        public bool AttachmentFileRemoved { get; set; }

        public string SelectedEmployeesFiltering { get; set; }

        public string SelectedEmployeesEmpNoInJsonFormat { get; set; }
    }
}
