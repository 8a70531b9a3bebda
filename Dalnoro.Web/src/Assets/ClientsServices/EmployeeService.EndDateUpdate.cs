/*
 * Forwards employee updates to resourceInformationClient: per-record end-date saves, a bulk
 * end-date save that applies field changes to employees matched by a predicate, and
 * unique-productivity saves. Each method awaits its client call with no handling, so any client
 * failure reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Support;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {

        public async Task UpdateEmployeeForEndDate(List<DtoEmployeeEndDate> fieldsForUpdate)
        {
            await resourceInformationClient.EmployeeSaveForEndDateAsync(fieldsForUpdate);
        }

        public async Task RunEmployeeBulkUpdateForEndDate(List<KeyValuePair<string, object>> fieldsForUpdate,
            ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            // The client takes the predicate first and the field list second, the reverse of this
            // method's parameter order.
            await resourceInformationClient.EmployeeBulkSaveForEndDateAsync(wherePredicate, fieldsForUpdate);
        }


        /// <summary>
        /// This method sends only unique-productivity records.
        /// </summary>
        public async Task UpdateAsync(List<DtoEmployeeIsUniqueProductivity> fieldsForUpdate)
        {
            await resourceInformationClient.EmployeeSaveForIsUniqueProductivityAsync(fieldsForUpdate);
        }




    }
}
