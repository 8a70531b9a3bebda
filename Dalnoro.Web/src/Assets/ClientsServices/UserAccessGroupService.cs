/*
 * Wraps a resource-information service client so the web layer can list, count, look up, save,
 * delete and merge user access groups. Query methods build a ServicePredicateBuilder whose
 * criteria chain starts from Criteria.True(), pass it to the list or count calls, and map the DTO
 * results through the injected mapper. GetAllUserAccessGroupsSelectListItemsAsync builds on
 * GetAllUserAccessGroupsAsync, which builds on UserAccessGroupGetListAsync. Read and count methods
 * send any exception to TranslateFault from the base class and return null, 0 or false if that
 * call returns, while save, delete and merge let exceptions reach the caller.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class UserAccessGroupService : BaseService
    {

        /// <summary>
        /// Turns DTO lists into web models and select list items.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// The remote client that every method here calls.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        /// <summary>
        /// Both dependencies are set once here and read by all methods.
        /// </summary>
        public UserAccessGroupService(IMapper mapper, ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _mapper = mapper;
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        /// <summary>
        /// دریافت تمام گروه های دسترسی
        /// </summary>
        /// <param name="servicePredicateBuilder"></param>
        /// <returns></returns>
        public async Task<List<DtoUserAccessGroup>> UserAccessGroupGetListAsync(
            ServicePredicateBuilder<DtoUserAccessGroup> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationServiceClient.UserAccessGroupGetListAsync(servicePredicateBuilder);
            }
            catch (System.Exception exception)
            {
                // If TranslateFault returns instead of throwing, the caller gets null rather than
                // an empty list.
                TranslateFault(exception);
                return null;
            }
        }

        /// <summary>
        /// دریافت تمام گروه های دسترسی
        /// </summary>
        /// <param name="servicePredicateBuilder"></param>
        /// <returns></returns>
        public List<DtoUserAccessGroup> UserAccessGroupGetList(
            ServicePredicateBuilder<DtoUserAccessGroup> servicePredicateBuilder)
        {
            try
            {
                // This is the blocking counterpart of UserAccessGroupGetListAsync, with the same
                // criteria and the same fault handling.
                return _resourceInformationServiceClient.UserAccessGroupGetList(servicePredicateBuilder);
            }
            catch (System.Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        /// <summary>
        /// دریافت تمام گروه های دسترسی
        /// </summary>
        /// <returns></returns>
        public async Task<List<UserAccessGroupModel>> GetAllUserAccessGroupsAsync()
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoUserAccessGroup>();
                {
                    // A criteria of True with nothing added applies no filter, so every access
                    // group is requested.
                    servicePredicateBuilder.Criteria = Criteria<DtoUserAccessGroup>.True();
                }

                // The DTO list is fetched through the wrapper above, so a remote fault goes to
                // TranslateFault once there before the mapping runs.
                var result = _mapper.Map<List<UserAccessGroupModel>>(await UserAccessGroupGetListAsync(servicePredicateBuilder));
                return result;
            }
            catch (System.Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        public async Task<List<SelectListItem>> GetAllUserAccessGroupsSelectListItemsAsync()
        {
            try
            {
                // The select list is mapped from the web models, not the DTOs, so it depends on
                // the mapping from UserAccessGroupModel to SelectListItem.
                var result = _mapper.Map<List<SelectListItem>>(await GetAllUserAccessGroupsAsync());
                return result;
            }
            catch (System.Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        public async Task<DtoUserAccessGroup> GetUserAccessGroupByIdAsync(int id)
        {
            try
            {
                var dtoUserAccessGroup = new ServicePredicateBuilder<DtoUserAccessGroup>();

                // The filter is Id equal to id, so at most the groups with that id match.
                dtoUserAccessGroup.Criteria = Criteria<DtoUserAccessGroup>.True().And(q => q.Id, OperatorEnum.Equal, id);
                // The week times are requested as a navigation property, so the returned DTO
                // carries UagWeekTimes along with the group.
                dtoUserAccessGroup.IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<System.Func<DtoUserAccessGroup, object>>>
                {
                    q => q.UagWeekTimes
                };
                // If no group has this id, FirstOrDefault gives null.
                return (await UserAccessGroupGetListAsync(dtoUserAccessGroup)).FirstOrDefault();
            }
            catch (System.Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        /// <summary>
        /// ذخیره گروه دسترسی
        /// </summary>
        /// <param name="dtoUserAccessGroup"></param>
        /// <returns></returns>
        public async Task<DtoUserAccessGroup> SaveUserAccessGroupAsync(DtoUserAccessGroup dtoUserAccessGroup)
        {
            // An Id above zero is taken to mean an existing record and is sent as an edit. Zero or
            // a negative Id is sent as an add.
            if (dtoUserAccessGroup.Id > 0)
            {
                return await _resourceInformationServiceClient.UserAccessGroupEditAsync(dtoUserAccessGroup);
            }

            // No try block wraps either call, so a failed add or edit throws to the caller instead
            // of going to TranslateFault.
            return await _resourceInformationServiceClient.UserAccessGroupAddAsync(dtoUserAccessGroup);
        }

        /// <summary>
        /// تعداد گروه های دسترسی
        /// </summary>
        /// <param name="servicePredicateBuilder"></param>
        /// <returns></returns>
        public async Task<int> UserAccessGroupGetCountAsync(ServicePredicateBuilder<DtoUserAccessGroup> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationServiceClient.UserAccessGroupGetCountAsync(servicePredicateBuilder);
            }
            catch (System.Exception exception)
            {
                TranslateFault(exception);
                // After a translated fault this returns 0, which the caller cannot tell apart from
                // a real count of zero.
                return 0;
            }
        }

        /// <summary>
        /// تعداد گروه های دسترسی
        /// </summary>
        /// <param name="servicePredicateBuilder"></param>
        /// <returns></returns>
        public int UserAccessGroupGetCount(ServicePredicateBuilder<DtoUserAccessGroup> servicePredicateBuilder)
        {
            try
            {
                return _resourceInformationServiceClient.UserAccessGroupGetCount(servicePredicateBuilder);
            }
            catch (System.Exception exception)
            {
                TranslateFault(exception);
                return 0;
            }
        }

        /// <summary>
        /// بررسی یکتایی عنوان
        /// </summary>
        /// <param name="id"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public async Task<bool> IsTitleUniqueAsync(int id, string title)
        {
            try
            {
                var dtoUserAccessGroup = new ServicePredicateBuilder<DtoUserAccessGroup>();

                // This counts groups that have the same title and a different id, so the record
                // being edited is not counted against itself. For example, if group 5 is renamed
                // to a title that group 7 already has, the count is 1.
                dtoUserAccessGroup.Criteria = Criteria<DtoUserAccessGroup>.True()
                    .And(q => q.Title, OperatorEnum.Equal, title)
                    .And(q => q.Id, OperatorEnum.NotEqual, id);

                var result = await UserAccessGroupGetCountAsync(dtoUserAccessGroup);

                // A count of 0 means no other group has the title. In the example above the count
                // is 1, so the title is not unique.
                return result == 0;
            }
            catch (System.Exception exception)
            {
                TranslateFault(exception);
                // If a fault occurs, the title is reported as not unique.
                return false;
            }
        }

        /// <summary>
        /// حذف گروه دسترسی
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task UserAccessGroupDeleteAsync(int id)
        {
            // Exceptions from the delete are not caught here and go straight to the caller.
            await _resourceInformationServiceClient.UserAccessGroupDeleteAsync(id);
        }

        /// <summary>
        /// ادغام گروههای دسترسی
        /// </summary>
        /// <param name="sourceAccessGroupId"></param>
        /// <param name="destinationAccessGroupId"></param>
        /// <returns></returns>
        public async Task UserAccessGroupMergeAsync(int sourceAccessGroupId, int destinationAccessGroupId)
        {
            // Argument order matters: the first id is the source group and the second is the
            // destination, as the client receives them. Exceptions are not caught here.
            await _resourceInformationServiceClient.UserAccessGroupMergeAsync(sourceAccessGroupId, destinationAccessGroupId);
        }
    }
}
