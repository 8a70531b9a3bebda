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
        /// <summary>
        /// Returns the floating-type rows matching wherePredicate, or a fallback list when the
        /// remote read fails.
        /// </summary>
        public async Task<List<DtoEmployeeFloatingType>> GetFloatingTypeEmployeesAsync
            (ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForFloatingTypeAsync(wherePredicate);
            }
            catch (Exception x)
            {
                // TranslateFault reports the failure first; if it returns, the method falls back
                // to the shared fallback list instead of rethrowing.
                TranslateFault(x);
                // The fallback is a shared list from EmployeeFloatingTypeListStore, not a fresh
                // one per call, so a caller that edits it changes what later failed reads return.
                return EmployeeFloatingTypeListStore.EmployeeFloatingTypes;
            }
        }

        /// <summary>
        /// Unlike the read methods, the save methods catch nothing, so a remote failure reaches the
        /// caller as an exception.
        /// </summary>
        public async Task UpdateEmployeeForEndDate(List<DtoEmployeeEndDate> fieldsForUpdate)
        {
            await resourceInformationClient.EmployeeSaveForEndDateAsync(fieldsForUpdate);
        }

        public async Task RunEmployeeBulkUpdateForEndDate(List<KeyValuePair<string, object>> fieldsForUpdate,
            ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            // The remote call takes the predicate first and the field list second, the reverse of
            // this method's parameters.
            await resourceInformationClient.EmployeeBulkSaveForEndDateAsync(wherePredicate, fieldsForUpdate);
        }

        public async Task<List<DtoEmployeeIsUniqueProductivity>> GetForIsUniqueProductivityAsync
            (ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForIsUniqueProductivityAsync(wherePredicate);
            }
            catch (Exception x)
            {
                TranslateFault(x);
                return UniqueProductivityListHolder.UniqueProductivities;
            }
        }

        public async Task UpdateAsync(List<DtoEmployeeIsUniqueProductivity> fieldsForUpdate)
        {
            await resourceInformationClient.EmployeeSaveForIsUniqueProductivityAsync(fieldsForUpdate);
        }


        public async Task<List<DtoEmployeeEstehSave>> GetForEstehSaveAsync
            (ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForEstehSaveMainAsync(wherePredicate);
            }
            catch (Exception x)
            {
                TranslateFault(x);
                return EmployeeEstehSaveListHolder2.Value;
            }
        }

        public async Task<List<DtoEmployeeEndDate>> GetForEndDateAsync
            (ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForEndDateAsync(wherePredicate);
            }
            catch (Exception x)
            {
                TranslateFault(x);
                return EmployeeEndDateListHolder.Value;
            }
        }

        public async Task<int> CountAsync(ServicePredicateBuilder<DtoEmployee> wherePredicate)
        {
            try
            {
                return await resourceInformationClient.EmployeeCountAsync(wherePredicate);
            }
            catch (Exception x)
            {
                TranslateFault(x);
                // A failed count yields -1, never a valid count, so callers can tell a failure
                // from an empty result of 0.
                return -1;
            }
        }
    }
}
