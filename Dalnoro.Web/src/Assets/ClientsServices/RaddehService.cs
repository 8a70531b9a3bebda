/*
 * Wraps the resource information service client's list and count calls for DtoRadeh records,
 * passing a predicate builder straight through and sending any exception to the inherited
 * TranslateFault handler.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class RaddehService : BaseService
    {
        readonly ResourceInformationServiceClient _ResourceInformationServiceClient;
        public RaddehService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _ResourceInformationServiceClient = resourceInformationServiceClient;
        }

        public async Task<List<DtoRadeh>> RadehGetList(ServicePredicateBuilder<DtoRadeh> servicePredicateBuilder = null)
        {
            try
            {
                // A missing builder is replaced by one using Criteria<DtoRadeh>.True(), so callers
                // may omit a filter.
                if (servicePredicateBuilder == null) servicePredicateBuilder = new ServicePredicateBuilder<DtoRadeh> { Criteria = Criteria<DtoRadeh>.True() };
                return await _ResourceInformationServiceClient.RadehGetListAsync(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                // If TranslateFault returns, callers get null and must check for it.
                return null;
            }
        }

        /// <summary>
        /// Unlike RadehGetList, no default builder is made here; the argument is passed on as
        /// given.
        /// </summary>
        public async Task<int> RadehGetCount(ServicePredicateBuilder<DtoRadeh> servicePredicateBuilder)
        {
            try
            {
                return await _ResourceInformationServiceClient.RadehGetCountAsync(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                // A fault yields 0, which callers cannot tell apart from a genuine empty count.
                return 0;
            }
        }
    }
}
