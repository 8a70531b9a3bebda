/*
 * Wraps the resource information service client so web code can read, count, save and delete
 * services. Each read catches any exception, passes it to TranslateFault and returns a fallback
 * value (null, -1, 0, false or default) instead of throwing. The save and delete methods have no
 * catch, so their exceptions reach the caller, and both clear the cached list of all services
 * first. GetServiceByNumberAsync builds an equality filter and reuses ServiceGetListAsync rather
 * than calling the client itself.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class ServiceService : BaseService
    {
        private readonly Dalnoro.ServiceProxy.ResourceInformationService.ResourceInformationServiceClient _client;
        public ServiceService(Dalnoro.ServiceProxy.ResourceInformationService.ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _client = resourceInformationServiceClient;
        }

        public List<KeyValuePair<int, string>> GetAllServices()
        {
            try
            {
                // The filter starts from Criteria.True() with no other conditions added, so no
                // restriction is placed on which services come back.
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoService> { Criteria = Criteria<DtoService>.True() };
                // Each summary becomes a pair of service number and trimmed title, so a title of
                // "Audit  " is listed as "Audit".
                return _client.ServiceGetSummaryInformationList(servicePredicateBuilder).Select(x => new KeyValuePair<int, string>(x.ServiceNumber, x.Title.Trim())).ToList();
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }


        public async Task<List<DtoService>> ServiceGetListAsync(ServicePredicateBuilder<DtoService> servicePredicateBuilder)
        {
            try
            {

                var result = await _client.ServiceGetListAsync(servicePredicateBuilder);
                return result;

            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        public async Task SaveServiceAsync(DtoService dtoService, bool edit)
        {
            // The cache is cleared before the client call, so it is dropped even if the add or
            // edit then throws.
            CachedParams.AllServicesSelectListItems = null;
            // A false edit flag adds a new service and a true one updates an existing one.
            if (edit == false)
            {
                await _client.ServiceAddAsync(dtoService);
            }
            else
            {
                await _client.ServiceEditAsync(dtoService);
            }
        }

        public async Task<int> ServiceGetCountAsync(ServicePredicateBuilder<DtoService> servicePredicateBuilder)
        {
            try
            {
                var count = await _client.ServiceGetCountAsync(servicePredicateBuilder);

                return count;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                // A failure returns -1, which callers can tell apart from a real count of zero.
                return -1;
            }
        }
        public async Task<int> ServiceGetNextIdAsync()
        {
            try
            {
                return await _client.ServiceGetNextIdAsync();
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                // A failure returns 0 as the next id.
                return 0;
            }
        }

        public async Task ServiceDeleteAsync(int serviceNumber)
        {
            CachedParams.AllServicesSelectListItems = null;
            await _client.ServiceDeleteAsync(serviceNumber);
        }
        public async Task<bool> ServiceCheckIdExistentAsync(int id)
        {
            // Starts as false, so a failed call gives the same answer as an id that does not
            // exist.
            var result = false;
            try
            {
                result = await _client.ServiceCheckIdExistentAsync(id);

            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }
            return result;
        }
        public async Task<DtoService> GetServiceByNumberAsync(int id)
        {
            try
            {
                // The filter matches services whose ServiceNumber equals id; FirstOrDefault then
                // yields the first match, or null when nothing matches.
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoService> { Criteria = Criteria<DtoService>.True().And(q => q.ServiceNumber, OperatorEnum.Equal, id) };
                var result = await ServiceGetListAsync(servicePredicateBuilder);
                return result.FirstOrDefault();
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return default(DtoService);
            }
        }
    }
}
