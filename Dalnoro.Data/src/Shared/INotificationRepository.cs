using System.Collections.Generic;
using System.Data.SqlClient;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations NotificationRepository offers to its callers.
    /// </summary>
    public interface INotificationRepository
    {
        List<NewNotification> Search(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo);

        /// <summary>
        /// Same as Search, with an extra list of employee numbers.
        /// </summary>
        List<NewNotification> SearchForEmployee(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo ,List<long> employeeNumbers);

        List<NewNotificationSummary> SearchSummary(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo);

        /// <summary>
        /// The summary counterpart of SearchForEmployee.
        /// </summary>
        List<NewNotificationSummary> SearchSummaryForEmployee(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo ,List<long> employeeNumbers);

        /// <summary>
        /// Use GetCount with Search and GetCountForEmployee with SearchForEmployee, so that each
        /// count matches its search.
        /// </summary>
        int GetCount(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo);

        int GetCountForEmployee(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo ,List<long> employeeNumbers);

        void Insert(NewNotification entity);

        void Update(NewNotification entity);

        /// <summary>
        /// Deletes by int id.
        /// </summary>
        void Delete(int id);
    }
}
