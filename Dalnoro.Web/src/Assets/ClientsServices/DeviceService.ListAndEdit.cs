/*
 * Wraps the hardware client's device calls for listing, fetching one, counting, getting the next
 * id and saving. Each method with a try block hands any exception to TranslateFault and returns a
 * fallback instead of rethrowing: null for lists and saves, 0 for counts and ids. List and
 * single-device queries build a ServicePredicateBuilder whose criteria start from an always-true
 * predicate and which loads each device's Product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class DeviceService : BaseService
    {
        public async Task<List<DtoDevice>?> DeviceGetListAsync()
        {
            try
            {
                // With only the true criterion, no device is filtered out.
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoDevice>()
                {
                    Criteria = Criteria<DtoDevice>.True(),
                    IncludedNavigationPropertiesExpression = new()
                    {
                        q => q.Product,
                    }
                };
                return await hardwareClient.DeviceGetListAsync(servicePredicateBuilder);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return null;
            }
        }

        public async Task<DtoDevice?> DeviceGetAsync(int DeviceNumber)
        {
            // Adds one equality term, so DeviceNumber 42 matches only devices whose DeviceNumber
            // is 42.
            var servicePredicateBuilder = new ServicePredicateBuilder<DtoDevice>()
            {
                Criteria = Criteria<DtoDevice>.True().And(q => q.DeviceNumber, OperatorEnum.Equal, DeviceNumber),
                IncludedNavigationPropertiesExpression = new()
                {
                    q => q.Product,
                }
            };
            // Goes through the overload taking a builder and keeps the first match, or null when
            // none matches; this method has no catch of its own.
            return (await DeviceGetListAsync(servicePredicateBuilder)).FirstOrDefault();
        }

        /// <summary>
        /// A null predicate is passed on to the client as is.
        /// </summary>
        public async Task<int> DeviceGetCountAsync(ServicePredicateBuilder<DtoDevice>? predicate = null)
        {
            try
            {
                return await hardwareClient.DeviceGetCountAsync(predicate);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // A failed call and a true count of zero both return 0.
                return 0;
            }
        }

        public async Task<int> DeviceGetNextIdAsync()
        {
            try
            {
                return await hardwareClient.DeviceGetNextIdAsync();
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return 0;
            }
        }


        public async Task<DtoDevice?> DeviceEditAddAsync(DtoDevice? device, bool isNew)
        {
            try
            {
                // Runs before either client call, whichever branch isNew selects.
                InitializeCachedParams();
                if (isNew)
                {
                    return await hardwareClient.DeviceEditAsync(device);
                }
                else
                {
                    return await hardwareClient.DeviceAddAsync(device);
                }
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return null;
            }
        }
    }
}
