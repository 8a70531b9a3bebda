/*
 * Summarises a notification by id, number and title, with its issue date stored as a plain int.
 */
#region using ...

#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewNotificationSummary
    {
        #region Public Properties ....

        public int Id { get; set; }

        public string NotificationNumber { get; set; }

        public int IssueDate { get; set; }

        public string Title { get; set; }

        #endregion
    }
}
