/*
 * Wraps ResourceInformationServiceClient for special groups and their values by building
 * ServicePredicateBuilder queries (criteria, included SpecialGroupValues, sort by Title) and
 * forwarding them to the remote client. The read methods catch every exception, hand it to
 * TranslateFault from BaseService and return null if that call returns. Save and delete methods
 * have no catch, so remote errors reach the caller. The single-item getters reuse list queries and
 * take the first match. Saving a group also resets CachedParams.ActivePersonnelSpecs.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class SpecialGroupService : BaseService
    {
        #region Constructor

        /// <summary>
        /// Set once in the constructor; every remote call in this class goes through this client.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;




        public SpecialGroupService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }
        #endregion


        #region Partial


        /// <summary>
        /// دریافت لیست گروه های خاص
        /// </summary>
        /// <param name="servicePredicateBuilder"></param>
        /// <returns></returns>
        public async Task<List<DtoSpecialGroup>> SpecialGroupGetListAsync(ServicePredicateBuilder<DtoSpecialGroup> servicePredicateBuilder)
        {
            try
            {
                // Replaces any include list the caller already set, so the returned groups are
                // requested with SpecialGroupValues loaded, while the caller's criteria and sort
                // are kept.
                servicePredicateBuilder.IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoSpecialGroup, object>>>()
                {
                    q=>q.SpecialGroupValues
                };

                return await _resourceInformationServiceClient.SpecialGroupGetListAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                // When TranslateFault returns instead of throwing, the method yields null rather
                // than an empty list, so callers must check for null.
                TranslateFault(ex);
                return null;
            }
        }


        public async Task<List<DtoSpecialGroupValue>> SpecialGroupValueGetList(ServicePredicateBuilder<DtoSpecialGroupValue> servicePredicateBuilder)
        {
            try
            {
                // The builder is forwarded unchanged, with no navigation properties added, unlike
                // the group list query above.
                return await _resourceInformationServiceClient.SpecialGroupValueGetListAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }


        /// <summary>
        /// دریافت گروه خاص مقدار با شناسه
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<DtoSpecialGroupValue> GetSpecialGroupValueByIdAsync(int id)
        {
            try
            {
                var predicateBuilder = new ServicePredicateBuilder<DtoSpecialGroupValue>();
                // Criteria starts from True() and adds a single Id equality; for id 7 the only
                // filter sent is Id == 7.
                predicateBuilder.Criteria = Criteria<DtoSpecialGroupValue>.True().And(q => q.Id, Common.Predicate.OperatorEnum.Equal, id);
                List<DtoSpecialGroupValue> list = await SpecialGroupValueGetList(predicateBuilder);
                // FirstOrDefault gives null when no value has that id; a null list from
                // SpecialGroupValueGetList makes FirstOrDefault throw ArgumentNullException, which
                // lands in the catch below.
                return list.FirstOrDefault();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }

        }

        /// <summary>
        /// فقط گروهای فعال
        /// </summary>
        /// <returns></returns>
        public async Task<List<DtoSpecialGroup>> GetActiveSpecialGroupAsync()
        {
            try
            {

                ServicePredicateBuilder<DtoSpecialGroup> servicePredicateBuilder = new ServicePredicateBuilder<DtoSpecialGroup>();

                // Only rows whose SysActive equals true are requested; the include and the
                // ascending sort by Title follow on the same builder.
                servicePredicateBuilder.Criteria = Criteria<DtoSpecialGroup>.True().And(q => q.SysActive, Common.Predicate.OperatorEnum.Equal, true);
                servicePredicateBuilder.IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoSpecialGroup, object>>>()
                {
                    q=>q.SpecialGroupValues
                };
                servicePredicateBuilder.SortCondition = SortCondition<DtoSpecialGroup>.OrderBy(q => q.Title);

                // Same remote list call as SpecialGroupGetListAsync, but with a builder built here
                // rather than supplied by the caller.
                return await _resourceInformationServiceClient.SpecialGroupGetListAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }



        /// <summary>
        /// ویرایش گروه خاص
        /// </summary>
        public async Task SaveSpecialGroupAsync(DtoSpecialGroup dtoSpecialGroup)
        {
            // The cache entry is cleared before the remote edit, so it is already null even if the
            // edit call then throws.
            CachedParams.ActivePersonnelSpecs = null;


            // No try/catch here: failures from the edit propagate to the caller instead of going
            // through TranslateFault.
            await _resourceInformationServiceClient.SpecialGroupsEditAsync(dtoSpecialGroup);
        }


        /// <summary>
        /// ویرایش مقدار گروه خاص
        /// </summary>
        public async Task SaveSpecialGroupValueAsync(DtoSpecialGroupValue dtoSpecialGroupValue)
        {
            // Like the group save, errors propagate, but no cached value is reset for value edits.
            await _resourceInformationServiceClient.SpecialGroupValueSaveAsync(dtoSpecialGroupValue);
        }

        /// <summary>
        /// فقط عنوان گروه های فعال را خروجی می دهد - سفارشی
        /// </summary>
        /// <returns></returns>
        public List<DtoSpecialGroup> GetActiveSpecialGroupsTitles()
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoSpecialGroup>();

                // Same active filter and Title sort as GetActiveSpecialGroupAsync, but no include
                // list is set and the call is synchronous.
                servicePredicateBuilder.Criteria = Criteria<DtoSpecialGroup>.True().And(q => q.SysActive, Common.Predicate.OperatorEnum.Equal, true);

                //سورت
                servicePredicateBuilder.SortCondition = SortCondition<DtoSpecialGroup>.OrderBy(q => q.Title);


                // Blocking call to the client's synchronous list method; the list is returned as
                // received.
                var specialGroups = _resourceInformationServiceClient.SpecialGroupGetList(servicePredicateBuilder);
                return specialGroups;

            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }
        /// <summary>
        /// گرفتن گروه های خاص با شناسه
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DtoSpecialGroup SpecialGroupGetById(int id)
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoSpecialGroup>();

                // The filter compares GroupCode, not Id, with the argument; for id 12 the query is
                // GroupCode == 12.
                servicePredicateBuilder.Criteria = Criteria<DtoSpecialGroup>.True().And(q => q.GroupCode, Common.Predicate.OperatorEnum.Equal, id);

                servicePredicateBuilder.IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoSpecialGroup, object>>>()
                {
                    q=>q.SpecialGroupValues
                };

                var specialGroups = _resourceInformationServiceClient.SpecialGroupGetList(servicePredicateBuilder);
                // Returns the first group with that GroupCode, or null when none matches.
                return specialGroups.FirstOrDefault();

            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }


        /// <summary>
        /// گرفتن گروه های خاص با شناسه
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<DtoSpecialGroup> SpecialGroupGetByIdAsync(int id)
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoSpecialGroup>();

                // Same GroupCode filter and include as SpecialGroupGetById, sent through the
                // asynchronous client call.
                servicePredicateBuilder.Criteria = Criteria<DtoSpecialGroup>.True().And(q => q.GroupCode, Common.Predicate.OperatorEnum.Equal, id);

                servicePredicateBuilder.IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoSpecialGroup, object>>>()
                {
                    q=>q.SpecialGroupValues
                };

                var specialGroups = await _resourceInformationServiceClient.SpecialGroupGetListAsync(servicePredicateBuilder);
                // A null result from the client would make FirstOrDefault throw, which the catch
                // below routes to TranslateFault.
                return specialGroups.FirstOrDefault();

            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// حذف مقدار گروه های خاص
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task DeleteSpecialGroupValue(int id)
        {
            // Sends only the id to the remote delete; exceptions are not caught here.
            await _resourceInformationServiceClient.SpecialGroupDeleteValueAsync(id);
        }

        #endregion
    }
}
