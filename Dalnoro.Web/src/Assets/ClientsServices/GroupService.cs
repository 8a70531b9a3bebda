/*
 * Wraps the resource information service client for group records, with async and sync calls that
 * list, count, look up, add, edit and delete groups and read or change their cycle and shift work
 * programs. Most methods build a ServicePredicateBuilder over DtoGroup, pass it to the client, and
 * shape the reply, such as number/title pairs or a single first match. In most methods a caught
 * exception goes to the inherited TranslateFault, after which the method returns null, zero, false
 * or the result it already holds. Saving a group also records a user activity through the injected
 * UserActivityService, after the add or edit call.
 */
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class GroupService : BaseService
    {
        /// <summary>
        /// Client for every remote group call in this class, received through the constructor.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        /// <summary>
        /// Used only by SaveGroupAsync to log the add or edit it just performed.
        /// </summary>
        private readonly UserActivityService _userActivityService;

        public GroupService(ResourceInformationServiceClient resourceInformationServiceClient, UserActivityService userActivityService)
        {
            _resourceInformationServiceClient = resourceInformationServiceClient;
            _userActivityService = userActivityService;
        }

        #region Async Methods
        /// <summary>
        /// The title sort is sent to the service in the SortCondition, so rows are ordered by their
        /// stored titles before the titles are trimmed here.
        /// </summary>
        public async Task<List<KeyValuePair<short, string>>> GetAllGroupsNumbersTitleAsync()
        {
            try
            {
                var criteria = new Common.Predicate.ServicePredicateBuilder<DtoGroup>
                {
                    Criteria = Common.Predicate.Criteria<DtoGroup>.True(),
                    SortCondition = Common.Predicate.SortCondition<DtoGroup>.OrderBy(q => q.Title)

                };
                var result = await _resourceInformationServiceClient.GroupSummaryInformationGetListAsync(criteria);
                // Each summary becomes a pair of group number and trimmed title, for example
                // number 3 with title "Day " giving (3, "Day").
                return result.Select(q => new KeyValuePair<short, string>(q.Grp_No, q.Title.Trim())).ToList();
            }
            catch (Exception exception)
            {
                // If TranslateFault returns instead of throwing, callers get null rather than an
                // empty list.
                TranslateFault(exception);
                return null;
            }
        }


        /// <summary>
        /// Passes the caller's criteria through unchanged; GetGroupByNumberAsync relies on this
        /// method's null-on-fault result.
        /// </summary>
        public async Task<List<DtoGroup>> GroupGetListAsync(Common.Predicate.ServicePredicateBuilder<DtoGroup> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationServiceClient.GroupGetListAsync(servicePredicateBuilder);

            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }
        /// <summary>
        /// The isEdit flag chooses between the edit and add calls and also sets the logged action
        /// type.
        /// </summary>
        public async Task<DtoGroup> SaveGroupAsync(DtoGroup dtoGroup, bool isEdit, int menuCode = 1415)
        {
            DtoGroup result = null;
            try
            {
                if (isEdit)
                {
                    result = await _resourceInformationServiceClient.GroupEditAsync(dtoGroup);
                }
                else
                {
                    result = await _resourceInformationServiceClient.GroupAddAsync(dtoGroup);
                }
                // Reached only when the add or edit call did not throw. The entity id is taken
                // from the input DtoGroup, not from the returned one.
                var dtoUserActivity = new DtoUserActivity
                {
                    ActionType = (isEdit) ? (byte)ActionTypeEnumeration.Edit : (byte)ActionTypeEnumeration.New,
                    EntityType = (byte)EntityTypeEnumeration.Group,
                    EntityId = dtoGroup.Grp_No,
                    MenuCode = menuCode
                };
                // If logging the activity throws, result is already set, so the saved group is
                // still returned once TranslateFault comes back.
                await _userActivityService.SaveAsync(dtoUserActivity);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }
            return result;
        }

        public async Task<DtoGroup> GetGroupByNumberAsync(short groupNumber)
        {
            try
            {
                // Filters on an exact group number and passes an empty navigation property list.
                var criteria = new Common.Predicate.ServicePredicateBuilder<DtoGroup>
                {
                    Criteria = Common.Predicate.Criteria<DtoGroup>.True().And(q => q.Grp_No, Common.Predicate.OperatorEnum.Equal, groupNumber),
                    IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoGroup, object>>>()
                };
                // Goes through GroupGetListAsync, so a fault there can come back as null;
                // FirstOrDefault on null then throws and lands in this method's own catch.
                var result = await GroupGetListAsync(criteria);
                // Gives null when no group has that number.
                return result.FirstOrDefault();
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        /// <summary>
        /// There is no try/catch here, so service exceptions reach the caller without
        /// TranslateFault.
        /// </summary>
        public async Task<short> GetNextGroupNumberAsync()
        {
            return await _resourceInformationServiceClient.GroupGetNextGroupNumberAsync();
        }

        public async Task<int> GroupGetCountAsync(Common.Predicate.ServicePredicateBuilder<DtoGroup> servicePredicateBuilder)
        {
            try
            {
                // A fault yields 0, which callers cannot tell apart from a real empty count.
                return await _resourceInformationServiceClient.GroupGetCountAsync(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return 0;
            }
        }

        /// <summary>
        /// Exceptions from the delete call are not caught here.
        /// </summary>
        public async Task GroupDeleteAsync(short groupNumber)
        {
            await _resourceInformationServiceClient.GroupDeleteAsync(groupNumber);
        }

        public async Task<bool> GroupCheckIdExistentAsync(short groupNumber)
        {
            try
            {
                // A fault yields false, the same value as a number that does not exist.
                return await _resourceInformationServiceClient.GroupCheckIdExistentAsync(groupNumber);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return false;
            }
        }

        /// <summary>
        /// Exceptions from the edit call are not caught here.
        /// </summary>
        public async Task GroupEditCycleProgramAsync(DtoGroupCycleProgram dtoGroupCycleProgram)
        {
            await _resourceInformationServiceClient.GroupEditCycleProgramAsync(dtoGroupCycleProgram);
        }

        public async Task<DtoGroupCycleProgram> GetCycleProgramByGroupNumberAsync(short groupNumber)
        {
            try
            {
                var criteria = new Common.Predicate.ServicePredicateBuilder<DtoGroup>
                {
                    Criteria = Common.Predicate.Criteria<DtoGroup>.True().And(q => q.Grp_No, Common.Predicate.OperatorEnum.Equal, groupNumber),

                };
                // Uses the cycle-program list call with an exact number filter and takes the first
                // match, or null if none.
                var dtoGroup = await _resourceInformationServiceClient.GroupGetListForCycleProgramAsync(criteria);
                return dtoGroup.FirstOrDefault();
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        /// <summary>
        /// Each date becomes a one-day interval whose start and end are equal, for example two
        /// dates give two intervals. Service exceptions are not caught here.
        /// </summary>
        public async Task<DtoWorkDataGroupWorkProgram> GrpShiftGetGroupWorkProgram(short groupNumber, List<DateTime> dates)
        {
            var dateInterval = dates.Select(q => new DtoDateInterval
            {
                StartDate = q,
                EndDate = q
            }).ToList();
            return await _resourceInformationServiceClient.GrpShiftGetGroupWorkProgramAsync(groupNumber, dateInterval);
        }
        #endregion Async Methods

        #region Sync Methods
        /// <summary>
        /// Unlike the async version, no sort is sent to the service; pairs are ordered here by the
        /// trimmed title after the call returns.
        /// </summary>
        public List<KeyValuePair<short, string>> GetAllGroupsNumbersTitle()
        {
            try
            {
                var criteria = new Common.Predicate.ServicePredicateBuilder<DtoGroup>
                {

                    Criteria = Common.Predicate.Criteria<DtoGroup>.True()
                };
                var result = _resourceInformationServiceClient.GroupSummaryInformationGetList(criteria);
                return result.Select(q => new KeyValuePair<short, string>(q.Grp_No, q.Title.Trim())).OrderBy(q => q.Value).ToList();
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        public List<DtoGroup> GroupGetList(Common.Predicate.ServicePredicateBuilder<DtoGroup> servicePredicateBuilder)
        {
            try
            {
                return _resourceInformationServiceClient.GroupGetList(servicePredicateBuilder);

            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        /// <summary>
        /// Builds an In filter on the group number from the given ids, so only groups whose numbers
        /// appear in the list are returned.
        /// </summary>
        public List<DtoGroupSummaryInformation> GroupSummaryInformationGetList(List<int> groupIds)
        {
            try
            {
                var criteria = new Common.Predicate.ServicePredicateBuilder<DtoGroup>();
                criteria.Criteria = Common.Predicate.Criteria<DtoGroup>.True().And(q => q.Grp_No, Common.Predicate.OperatorEnum.In, groupIds);
                return _resourceInformationServiceClient.GroupSummaryInformationGetList(criteria);

            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        /// <summary>
        /// Same service call as the id-list overload, but with criteria supplied by the caller.
        /// </summary>
        public List<DtoGroupSummaryInformation> GroupSummaryInformationGetList(Common.Predicate.ServicePredicateBuilder<DtoGroup> servicePredicateBuilder)
        {
            try
            {
                return _resourceInformationServiceClient.GroupSummaryInformationGetList(servicePredicateBuilder);

            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        public int GroupGetCount(Common.Predicate.ServicePredicateBuilder<DtoGroup> servicePredicateBuilder)
        {
            try
            {
                // As in the async count, a fault yields 0.
                return _resourceInformationServiceClient.GroupGetCount(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return 0;
            }
        }
        /// <summary>
        /// Returns only group numbers for the criteria; exceptions are not caught here.
        /// </summary>
        public List<short> GroupGetListForGroupNumber(Common.Predicate.ServicePredicateBuilder<DtoGroup> servicePredicateBuilder)
        {
            return _resourceInformationServiceClient.GroupGetListForGroupNumber(servicePredicateBuilder);

        }
        /// <summary>
        /// Takes no criteria; the client call alone decides which groups belong to the current
        /// user's employees.
        /// </summary>
        public List<DtoGroupSummaryInformation> GroupGetCurrentUserEmployeesGroup()
        {

            try
            {
                return _resourceInformationServiceClient.GroupGetCurrentUserEmployeesGroup();
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        #endregion Sync Methods
    }
}
