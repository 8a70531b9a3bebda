/*
 * Records and queries user activity entries through a ResourceInformationServiceClient proxy. The
 * two save methods fill in the user, client IP, timestamp and application id on a DtoUserActivity
 * before sending it. The read methods pass a predicate builder or an id straight through. Every
 * method catches any exception and hands it to the inherited TranslateFault; if that returns, the
 * method yields null or zero.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;



namespace Dalnoro.Web.Assets.ClientsServices
{
    public class UserActivityService
        : BaseService
    {
        /// <summary>
        /// Injected proxy used by every call; the class holds no other state.
        /// </summary>
        private readonly ResourceInformationServiceClient _client;

        public UserActivityService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _client = resourceInformationServiceClient;
        }

        public async Task<DtoUserActivity> SaveAsync(DtoUserActivity dtoUserActivity)
        {
            try
            {
                // A missing current user, or one whose id is Guid.Empty, is saved with a null
                // UserId, so anonymous activity is still recorded.
                Guid? userId = SecurityContext.CurrentUser == null || SecurityContext.CurrentUser.UserId == Guid.Empty ? (Guid?)null : SecurityContext.CurrentUser.UserId;
                dtoUserActivity.UserId = userId;
                // Any IP or timestamp the caller set on the DTO is overwritten; DateTime.Now is
                // server local time.
                dtoUserActivity.ClientIp = Common.ExtentionsAndUtilities.NetworkHelper.GetCurrentIpAddress();
                dtoUserActivity.ActivityDate = DateTime.Now;
                dtoUserActivity.ApplicationId = 48;

                return await _client.UserActivitySaveAsync(dtoUserActivity);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return null;
            }
        }

        /// <summary>
        /// Builds the DTO from the arguments, storing the enums as their integer codes, and stamps
        /// ApplicationId 16 rather than the 48 used by SaveAsync. Here CurrentUser is read
        /// directly, so a null user throws and ends in the catch block.
        /// </summary>
        public DtoUserActivity Save(string IpAddress, ActionTypeEnumeration ActionType, EntityTypeEnumeration EntityType, long? EntityId = null, int MenuCode = 0, string Description = null)
        {
            try
            {
                var dtoUserActivity = new DtoUserActivity
                {
                    UserId = SecurityContext.CurrentUser.UserId,
                    ActivityDate = DateTime.Now,
                    ClientIp = IpAddress,
                    ActionType = (int)ActionType,
                    ApplicationId = 16,
                    Description = Description,
                    EntityType = (int)EntityType,
                    MenuCode = MenuCode,
                    EntityId = EntityId,
                };
                return _client.UserActivitySave(dtoUserActivity);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return null;
            }
        }

        public async Task<List<DtoUserActivity>> UserActivityGetList(ServicePredicateBuilder<DtoUserActivity> servicePredicateBuilder)
        {
            try
            {
                return await _client.UserActivityGetListAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                // The default for a list is null, not an empty list.
                return default(List<DtoUserActivity>);
            }
        }

        public DtoUserActivityDetail UserActivityGetDetail(int id)
        {
            try
            {
                return _client.UserActivityGetDetail(id);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return default(DtoUserActivityDetail);
            }
        }

        public async Task<int> UserActivityGetCountAsync(ServicePredicateBuilder<DtoUserActivity> servicePredicateBuilder)
        {
            try
            {
                return await _client.UserActivityGetCountAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                // A failed count reads as zero, the same as an empty result.
                return 0;
            }
        }

    }
}
