/*
 * Wraps the employee-type operations of ResourceInformationServiceClient for the web layer, adding
 * filters and fallback values. Reads build or forward a ServicePredicateBuilder<DtoEmpType>, call
 * the client synchronously or asynchronously, and either return its result or reshape it into
 * key/value pairs. Writes (add, edit, delete) first clear CachedParams.AllEmpTypesKeyValuePairs
 * and then call the client. Every method catches any exception, passes it to the inherited
 * TranslateFault, and, if that returns, hands back an empty list, 0, false or null instead of
 * throwing.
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
    /// <summary>
    /// Stateless apart from the injected client, so each call builds its own predicate and does not
    /// depend on the order of earlier calls.
    /// </summary>
    public class EmpTypeService : BaseService
    {
        /// <summary>
        /// The single client that all reads and writes go through.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        public EmpTypeService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        /// <summary>
        /// Returns every employee type as (EmpType_No, Title) pairs, for example a type numbered 3
        /// titled "Manager" becomes (3, "Manager").
        /// </summary>
        public List<KeyValuePair<int, string>> GetAllEmpTypes()
        {
            try
            {
                // Criteria.True() applies no filter, so the summary list for all employee types is
                // requested.
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoEmpType>
                {
                    Criteria = Criteria<DtoEmpType>.True()
                };

                var entities =
                    _resourceInformationServiceClient.EmpTypeSummaryInformationGetList(servicePredicateBuilder);

                return entities
                    .Select(c => new KeyValuePair<int, string>(c.EmpType_No, c.Title)).ToList();
            }
            catch (Exception ex)
            {
                // If TranslateFault returns, the caller gets an empty list and cannot tell a
                // failure from having no employee types.
                TranslateFault(ex);

                return new List<KeyValuePair<int, string>>();
            }
        }

        /// <summary>
        /// Forwards the caller's predicate unchanged and falls back to an empty list when the call
        /// fails.
        /// </summary>
        public async Task<List<DtoEmpType>> EmpTypeGetListAsync(
            ServicePredicateBuilder<DtoEmpType> servicePredicateBuilder)
        {
            try
            {
                var result = await _resourceInformationServiceClient.EmpTypeGetListAsync(servicePredicateBuilder);
                return result;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return new List<DtoEmpType>();
            }
        }

        public List<DtoEmpTypeSummaryInformation> EmpTypeSummaryInformationGetList(
            ServicePredicateBuilder<DtoEmpType> servicePredicateBuilder)
        {
            try
            {
                return
                    _resourceInformationServiceClient.EmpTypeSummaryInformationGetList(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }

            return new List<DtoEmpTypeSummaryInformation>();
        }

        /// <summary>
        /// Limits the summary list to the numbers in empTypeIds through an In condition on
        /// EmpType_No.
        /// </summary>
        public List<DtoEmpTypeSummaryInformation> EmpTypeSummaryInformationGetList(List<int> empTypeIds)
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoEmpType>
                {
                    Criteria = Criteria<DtoEmpType>.True().And(q => q.EmpType_No, OperatorEnum.In,empTypeIds)
                };
                return
                    _resourceInformationServiceClient.EmpTypeSummaryInformationGetList(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }

            return new List<DtoEmpTypeSummaryInformation>();
        }

        public List<DtoEmpType> EmpTypeGetList(
            ServicePredicateBuilder<DtoEmpType> servicePredicateBuilder)
        {
            try
            {
                return _resourceInformationServiceClient.EmpTypeGetList(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }

            return new List<DtoEmpType>();
        }

        /// <summary>
        /// Same In filter as the summary overload, but returns the full DtoEmpType records.
        /// </summary>
        public List<DtoEmpType> EmpTypeGetList(List<int> emptypeNoes)
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoEmpType>
                {
                    Criteria = Criteria<DtoEmpType>.True().And(q => q.EmpType_No, OperatorEnum.In,emptypeNoes)
                };
                return _resourceInformationServiceClient.EmpTypeGetList(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }

            return new List<DtoEmpType>();
        }

        /// <summary>
        /// A failure yields 0, which looks the same as a filter that matched nothing.
        /// </summary>
        public async Task<int> EmpTypeGetCountAsync(ServicePredicateBuilder<DtoEmpType> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationServiceClient.EmpTypeGetCountAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }

            return 0;
        }

        public int EmpTypeGetCount(
            ServicePredicateBuilder<DtoEmpType> servicePredicateBuilder)
        {
            try
            {
                return
                    _resourceInformationServiceClient.EmpTypeGetCount(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }

            return 0;
        }

        /// <summary>
        /// The edit flag chooses the remote operation: false adds dtoEmpType as a new type, true
        /// edits the existing one.
        /// </summary>
        public async Task SaveEmpTypeAsync(DtoEmpType dtoEmpType, bool edit)
        {
            try
            {
                // The cached pairs are emptied before the remote call, so the cache is cleared
                // even if the add or edit then fails.
                CachedParams.AllEmpTypesKeyValuePairs = new List<KeyValuePair<int, string>>();
                if (edit == false)
                    await _resourceInformationServiceClient.EmpTypeAddAsync(dtoEmpType);
                else
                    await _resourceInformationServiceClient.EmpTypeEditAsync(dtoEmpType);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// Looks up one type by an Equal filter on EmpType_No and takes the first match.
        /// </summary>
        public async Task<DtoEmpType> GetEmpTypeByNumberAsync(int empTypeNumber)
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoEmpType>()
                {
                    Criteria = Criteria<DtoEmpType>.True().And(q => q.EmpType_No, OperatorEnum.Equal, empTypeNumber)
                };
                var entities =
                    await _resourceInformationServiceClient.EmpTypeGetListAsync(servicePredicateBuilder);

                // FirstOrDefault gives null when no type has that number, which is the same value
                // returned after a failure.
                var dtoEmpType = entities.FirstOrDefault();

                return dtoEmpType;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }

            return null;
        }

        /// <summary>
        /// Deletes the given type numbers one remote call at a time.
        /// </summary>
        public async Task EmpTypeDeleteAsync(List<int> empTypeNumbers)
        {
            try
            {
                CachedParams.AllEmpTypesKeyValuePairs = new List<KeyValuePair<int, string>>();
                // The try surrounds the whole loop, so if one delete fails the later numbers are
                // skipped while earlier deletions stay done.
                foreach (var dtoEmpTypeNumber in empTypeNumbers)
                    await _resourceInformationServiceClient.EmpTypeDeleteAsync(dtoEmpTypeNumber);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// Returns the id the service reports as next, or 0 when the call fails.
        /// </summary>
        public async Task<int> EmpTypeGetNextIdAsync()
        {
            try
            {
                return await _resourceInformationServiceClient.EmpTypeGetNextIdAsync();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }

            return 0;
        }

        /// <summary>
        /// A failure returns false, the same answer as a number that does not exist.
        /// </summary>
        public async Task<bool> EmpTypeCheckIdExistentAsync(int emTypeNo)
        {
            try
            {
                return await _resourceInformationServiceClient.EmpTypeCheckIdExistentAsync(emTypeNo);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }

            return false;
        }
    }
}
