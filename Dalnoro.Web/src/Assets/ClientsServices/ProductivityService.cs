/*
 * Forwards hospital productivity requests, edits, list and count queries and yearly calculations,
 * to an injected ResourceInformationServiceClient and returns its results. All methods except the
 * bulk edit catch any exception, pass it to the inherited TranslateFault, and then return null or
 * 0 instead of rethrowing. No state is kept besides the client, so the methods can be called in
 * any order.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class ProductivityService : BaseService
    {
        /// <summary>
        /// The single client every method forwards to; it is assigned only in the constructor from
        /// the injected instance.
        /// </summary>
        readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        public ProductivityService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        /// <summary>
        /// Unlike the other methods this has no try/catch, so any exception from the client reaches
        /// the caller directly without passing through TranslateFault.
        /// </summary>
        public async Task<List<DtoHospitalProductivity>> HospitalProductivityBulkEditAsync(List<DtoHospitalProductivity> dtoHospitalProductivitys)
        {
            return await _resourceInformationServiceClient.HospitalProductivityBulkEditAsync(dtoHospitalProductivitys);
        }

        public async Task<DtoHospitalProductivity> HospitalProductivityEditAsync(DtoHospitalProductivity dtoHospitalProductivity)
        {
            try
            {
                return await _resourceInformationServiceClient.HospitalProductivityEditAsync(dtoHospitalProductivity);

            }
            catch (Exception exp)
            {
                // If TranslateFault returns, the caller receives null, so callers must check the
                // result for null rather than rely on an exception.
                TranslateFault(exp);
                return null;
            }
        }

        public async Task<List<DtoHospitalProductivity>> HospitalProductivityGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoHospitalProductivity> predicate)
        {
            try
            {
                return await _resourceInformationServiceClient.HospitalProductivityGetListAsync(predicate);
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }

        public async Task<List<DtoHospitalProductivitySummaryInformation>> HospitalProductivitySummaryInformationGetListAsync()
        {
            try
            {
                // The predicate is built here rather than taken from the caller, with its criteria
                // set from Criteria.True() before it is sent.
                Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoHospitalProductivity> predicate = new Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoHospitalProductivity>();
                predicate.Criteria = Dalnoro.Common.Predicate.Criteria<Dalnoro.SharedConcepts.Dto.DtoHospitalProductivity>.True();
                return await _resourceInformationServiceClient.HospitalProductivitySummaryInformationGetListAsync(predicate);
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }

        public async Task<int> HospitalProductivityGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoHospitalProductivity> predicate)
        {
            try
            {
                return await _resourceInformationServiceClient.HospitalProductivityGetCountAsync(predicate);
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                // On failure this yields 0, which a caller cannot tell apart from a predicate that
                // matched no rows.
                return 0;
            }
        }

        public async Task<List<DtoYearlyHospitalProductivity>> HospitalProductvityCaculateYearProductvityAsync(int yearPersian)
        {
            try
            {
                // yearPersian is forwarded unchanged; no range check or calendar conversion
                // happens here.
                return await _resourceInformationServiceClient.HospitalProductvityCaculateYearProductvityAsync(yearPersian);
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }

        public async Task<List<DtoYearlyHospitalProductivity>> HospitalProductvityCaculateYearProductvityForBranchAsync(int yearPersian,int branchCode)
        {
            try
            {
                // Both yearPersian and branchCode are forwarded unchanged in that order; failures
                // are handled as in the yearly call above.
                return await _resourceInformationServiceClient.HospitalProductvityCaculateYearProductvityForBranchAsync(yearPersian, branchCode);
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }
    }
}
