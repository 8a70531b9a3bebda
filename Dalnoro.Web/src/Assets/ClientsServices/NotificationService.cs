/*
 * Wraps a ResourceInformationServiceClient so the web layer can list, count, read, save and delete
 * notifications. Each method forwards to the matching client call inside try/catch and hands any
 * exception to TranslateFault from BaseService. If TranslateFault returns, the method gives back a
 * fallback instead: an empty list, zero or null. Filtering comes from a ServicePredicateBuilder,
 * which callers pass in; the lookups by id and by employee number build their own. The injected
 * client is the only state the methods share.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class NotificationService:BaseService
    {
        /// <summary>
        /// Set once in the constructor. Every method sends its request through this client.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationService;

        public NotificationService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _resourceInformationService = resourceInformationServiceClient;
        }
        public async Task<System.Collections.Generic.List<DtoNotification>> NotificationGetListAsync(
            ServicePredicateBuilder<DtoNotification> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationService.NotificationGetListAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // Reached only when TranslateFault returns rather than throws. Callers then get an
                // empty list instead of null, so they can enumerate the result without a null
                // check.
                return new System.Collections.Generic.List<DtoNotification>();
            }
        }

        public async Task<int> NotificationGetCountAsync(
            ServicePredicateBuilder<DtoNotification> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationService.NotificationGetCountAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // On failure, a count of zero looks the same to callers as "no matching
                // notifications".
                return 0;
            }
        }

        public async Task NotificationDeleteAsync(int notificationId)
        {
            try
            {
                // Nothing is returned here, so a failed delete leaves the caller with no sign of
                // failure once TranslateFault returns.
                await _resourceInformationService.NotificationDeleteAsync(notificationId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        public DtoNotification GetNotificationById(int notificationId)
        {
            try
            {
                // The criteria start from True() and add an equality on Id. For example, id 42
                // gives True AND Id == 42. The include list asks the service to load EmpNots with
                // the notification.
                ServicePredicateBuilder<DtoNotification> servicePredicateBuilder =
                    new ServicePredicateBuilder<DtoNotification>
                    {
                        Criteria = Criteria<DtoNotification>.True().And(q=>q.Id,OperatorEnum.Equal,notificationId),
                        IncludedNavigationPropertiesExpression= new System.Collections.Generic.List< Expression<Func<DtoNotification, object>>>
                        {q => q.EmpNots }
                    };
                // Uses the synchronous client call, so the calling thread blocks until it
                // finishes. FirstOrDefault gives null when no notification has that id.
                return _resourceInformationService.NotificationGetList(servicePredicateBuilder).FirstOrDefault();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public DtoNotification GetNotificationByIdForView(int notificationId)
        {
            try
            {
                // Uses the same Id filter as GetNotificationById but no include list, so EmpNots
                // is not requested for the view.
                ServicePredicateBuilder<DtoNotification> servicePredicateBuilder =
                    new ServicePredicateBuilder<DtoNotification>
                    {
                        Criteria = Criteria<DtoNotification>.True().And(q => q.Id, OperatorEnum.Equal, notificationId),
                    };
                return _resourceInformationService.NotificationGetList(servicePredicateBuilder).FirstOrDefault();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }
        public async Task<DtoNotification> NotificationSave(DtoNotification dtoNotification, bool hasAttachment)
        {
            try
            {
                // Replaces any BranchCode the caller set with the current user's branch. This runs
                // inside the try, so an exception while reading SecurityContext also goes to
                // TranslateFault.
                dtoNotification.BranchCode = SecurityContext.CurrentUser.BranchCode;
                return await _resourceInformationService.NotificationSaveAsync(dtoNotification, hasAttachment);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<System.Collections.Generic.List<DtoNotificationSummaryInfo>> GetNotificationsByEmpNoAsync(int empNo)
        {
            try
            {
                // True() with no further conditions leaves the employee number and date as the
                // only narrowing passed to the service.
                ServicePredicateBuilder<DtoNotification> servicePredicateBuilder = new ServicePredicateBuilder<DtoNotification>()
                {
                    Criteria = Criteria<DtoNotification>.True()
                };
                // DateTime.Now is the server's local time at the moment of the call.
                return await _resourceInformationService.NotificationGetListSummaryInfoForEmployeeInDateAsync(servicePredicateBuilder,empNo,DateTime.Now);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new System.Collections.Generic.List<DtoNotificationSummaryInfo>();
            }
        }
        public async  Task<System.Collections.Generic.List<DtoNotification>> NotificationGetListForEmployeeInDateAsync(
            ServicePredicateBuilder<DtoNotification> servicePredicateBuilder,int empno,DateTime dateTime)
        {
            try
            {
                // The caller's filter, employee number and date go to the service unchanged.
                return await _resourceInformationService.NotificationGetListForEmployeeInDateAsync(servicePredicateBuilder, empno,dateTime);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new System.Collections.Generic.List<DtoNotification>();
            }
        }

        public async Task<int> NotificationGetCountForEmployeeInDateAsync(
            ServicePredicateBuilder<DtoNotification> servicePredicateBuilder, int currentUserEmpNo, DateTime dateTime)
        {
            try
            {
                // This is the count counterpart of the list method above and takes the same three
                // arguments. It can be paired with it for paging.
                return await _resourceInformationService.NotificationGetCountForEmployeeInDateAsync(servicePredicateBuilder, currentUserEmpNo, dateTime);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }
        
    }
}
