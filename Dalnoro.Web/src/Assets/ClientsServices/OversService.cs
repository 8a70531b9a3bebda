/*
 * Wraps the over-related calls of the injected ResourceInformationServiceClient for the web layer.
 * Each method forwards its arguments to one client call and returns that result. Any exception
 * goes to TranslateFault from BaseService, and the method then returns a default if that call
 * comes back. The only state is the client, which is set once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class OversService : BaseService
    {
        /// <summary>
        /// The only dependency; every method reads it and nothing reassigns it after construction.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        public OversService(ResourceInformationServiceClient resourceInformationServiceClient) => _resourceInformationServiceClient = resourceInformationServiceClient;

        #region Over

        public async Task<int> OversGetCountAsync(ServicePredicateBuilder<DtoOver> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationServiceClient.OversGetCountAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                // The 0 below is only reached if TranslateFault returns normally, so a caller then
                // sees the same value as a filter that matched nothing.
                TranslateFault(ex);
                return 0;
            }
        }

        public async Task<List<DtoOver>> OversGetListAsync(ServicePredicateBuilder<DtoOver> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationServiceClient.OversGetListAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // On a caught failure the caller gets an empty list, indistinguishable from an
                // empty result set.
                return new();
            }
        }

        public async Task<DtoOver> GetOverById(int id)
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoOver>();

                // Starts from an always-true criteria and ANDs an Id equality, so an id of 7
                // yields True AND Id == 7, matching at most the over with that Id.
                servicePredicateBuilder.Criteria = Criteria<DtoOver>.True().And(q => q.Id, OperatorEnum.Equal, id);
                
                // A single lookup reuses the list call with the Id filter, not a dedicated
                // fetch-by-id call.
                var result = await _resourceInformationServiceClient.OversGetListAsync(servicePredicateBuilder);

                // Gives null when no over has the requested Id.
                return result.FirstOrDefault();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // On a caught failure this returns a fresh DtoOver rather than null, so a null
                // check alone does not reveal the failure.
                return new();
            }
        }

        public async Task OversDeleteAsync(int id)
        {
            try
            {
                // The single id is wrapped in a one-element collection, because the client call
                // takes a collection of ids.
                await _resourceInformationServiceClient.OversDeleteByIdAsync(new() { id });
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        #endregion

        #region Goal Function

        /// <summary>
        /// The predicate and both interval bounds are forwarded unchanged, with no check here that
        /// the start precedes the end.
        /// </summary>
        public async Task<List<KeyValuePair<int, int>>> OversGetCountForEmployeesInIntervalSepratedByEmployeeAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder,
                                                                                                     DateTime startDateTime,
                                                                                                     DateTime endDateTime)
        {
            try
            {
                return await _resourceInformationServiceClient.OversGetCountForEmployeesInIntervalSepratedByEmployeeAsync(servicePredicateBuilder,
                                                                                                         startDateTime,
                                                                                                         endDateTime);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new();
            }
        }

        /// <summary>
        /// Saves the given records as they are; the overload below is chosen when a predicate and
        /// interval are passed instead of a list.
        /// </summary>
        public async Task OversSaveBulkAsync(List<DtoOver> dtoOvers)
        {
            try
            {
                await _resourceInformationServiceClient.OversSaveBulkAsync(dtoOvers);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// Shares its name with the list overload but calls OversSaveBulkWithPredicateAsync; the
        /// four nullable ints are passed through as is, null included.
        /// </summary>
        public async Task OversSaveBulkAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder,
                                             DateTime startDateTime,
                                             DateTime endDateTime,
                                             int? overWork,
                                             int? prevTime,
                                             int? bainTime,
                                             int? afterTime)
        {
            try
            {
                await _resourceInformationServiceClient.OversSaveBulkWithPredicateAsync(servicePredicateBuilder,
                                                                                        startDateTime,
                                                                                        endDateTime,
                                                                                        overWork,
                                                                                        prevTime,
                                                                                        bainTime,
                                                                                        afterTime);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        public async Task<DtoOverDeleteInIntervalResult> OversDeleteInIntervalAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder,
                                                                                    DateTime startDateTime,
                                                                                    DateTime endDateTime)
        {
            try
            {
                // The fourth argument is fixed to true, so callers of this method cannot choose
                // another value.
                return await _resourceInformationServiceClient.OversDeleteInIntervalAsync(servicePredicateBuilder, startDateTime, endDateTime, true);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // On a caught failure this returns a newly constructed result object instead of
                // null.
                return new();
            }
        }

        #endregion
    }
}
