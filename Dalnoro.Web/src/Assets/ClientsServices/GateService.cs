/*
 * Wraps a hardware service client to read and change gate records: listing, counting, lookup by
 * id, next-id retrieval, add or edit, delete and an id existence check. Most read methods catch
 * exceptions, hand them to TranslateFault and then return null, 0 or false, so callers get a
 * fallback value instead of an exception. SaveGateAsync and GateDeleteAsync reset the shared
 * CachedParams gate values before calling the service and do not catch exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.HardwareServiceReference;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class GateService : BaseService
    {
        private readonly HardwareServiceClient _hardwareServiceClient;

        public GateService(HardwareServiceClient hardwareServiceClient)
        {
            _hardwareServiceClient = hardwareServiceClient;
        }

        #region HardwareService

        public async Task<List<DtoGate>> GateGetListAsync(ServicePredicateBuilder<DtoGate> servicePredicateBuilder)
        {
            try
            {
                return await _hardwareServiceClient.GateGetListAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Unlike the other read methods this call has no try/catch, so a service exception reaches
        /// the caller directly.
        /// </summary>
        public List<DtoGate> GateGetAllList()
        {
            // The criteria is seeded with True() and nothing is added, so no filter condition is
            // applied.
            var servicePredicate = new ServicePredicateBuilder<DtoGate> { Criteria = Criteria<DtoGate>.True() };
            return _hardwareServiceClient.GateGetList(servicePredicate);

        }

        public async Task<List<DtoGate>> GateGetListAsync()
        {
            try
            {
                var servicePredicate = new ServicePredicateBuilder<DtoGate> { Criteria = Criteria<DtoGate>.True() };
                return await _hardwareServiceClient.GateGetListAsync(servicePredicate);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<DtoGate> GetGateByNumberAsync(int gateId)
        {
            try
            {
                var servicePredicate = new ServicePredicateBuilder<DtoGate>();
                // Despite the method name, the filter matches on GateId: True() is extended with
                // GateId equal to the argument, e.g. gateId 5 gives a GateId == 5 condition.
                servicePredicate.Criteria = Criteria<DtoGate>.True().And(q => q.GateId, OperatorEnum.Equal, gateId);
                var res = await GateGetListAsync(servicePredicate);
                // Returns null when no gate matches. If the inner call returned null after a
                // fault, FirstOrDefault throws here and the catch below also yields null.
                return res.FirstOrDefault();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<int> GateGetCountAsync(ServicePredicateBuilder<DtoGate> servicePredicateBuilder)
        {
            try
            {
                return await _hardwareServiceClient.GateGetCountAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // A failed call returns 0, which a caller cannot tell apart from a real count of
                // zero.
                return 0;
            }
        }

        public int GateGetAllCount()
        {
            try
            {
                var servicePredicate = new ServicePredicateBuilder<DtoGate> { Criteria = Criteria<DtoGate>.True() };
                return _hardwareServiceClient.GateGetCount(servicePredicate);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        public async Task<int> GateGetNextIdAsync()
        {
            try
            {
                return await _hardwareServiceClient.GateGetNextIdAsync();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // On failure 0 is returned in place of a next id.
                return 0;
            }
        }

        public async Task SaveGateAsync(DtoGate dtoGate, bool edit)
        {
            // The cache is reset before the service call, so it stays reset even if the add or
            // edit throws.
            ClearCache();
            // A false edit flag adds a new gate; true updates an existing one.
            if (edit == false)
            {
                await _hardwareServiceClient.GateAddAsync(dtoGate);
            }
            else
            {
                await _hardwareServiceClient.GateEditAsync(dtoGate);
            }

        }

        public async Task GateDeleteAsync(int gateNumber)
        {
            ClearCache();
            await _hardwareServiceClient.GateDeleteAsync(gateNumber);
        }

        public async Task<bool> GateCheckIdExistentAsync(int empTypeNo)
        {
            try
            {
                return await _hardwareServiceClient.GateCheckIdExistentAsync(empTypeNo);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // A failed check returns false, the same value as an id that does not exist.
                return false;
            }
        }


        /// <summary>
        /// Resets the shared cached gate count to 0 and the cached gate select list to null after
        /// any save or delete.
        /// </summary>
        private static void ClearCache()
        {
            CachedParams.GetGatesCount = 0;
            CachedParams.AllGateSelectListItems = null;
        }
        #endregion
    }
}
