/*
 * Fetches and saves month spec title records through the resource information service client. Each
 * lookup builds a ServicePredicateBuilder that starts from an always-true criterion, sorts by
 * SpecCode, narrows the result with And filters and sends it to the client. The lookups hand any
 * exception to TranslateFault and return null. The list pass-through and the save let exceptions
 * reach the caller. Saving clears a cached spec list before the edit is sent.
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
    public class MonthSpecService : BaseService
    {
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        public MonthSpecService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            this._resourceInformationServiceClient = resourceInformationServiceClient;
        }

        /// <summary>
        /// Forwards the predicate unchanged and catches nothing, so its failures land in the
        /// callers' catch blocks.
        /// </summary>
        public async Task<List<DtoMonthSpecTitle>> MonthSpecGetListAsync(ServicePredicateBuilder<DtoMonthSpecTitle> servicePredicateBuilder)
        {
            return await _resourceInformationServiceClient.MonthSpecGetListAsync(servicePredicateBuilder);
        }

        public async Task<DtoMonthSpecTitle> GetMonthSpecByCodeAsync(int specCode)
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoMonthSpecTitle>();
                // Starting from an always-true criterion lets each filter be added with And, with
                // no special case for the first one.
                servicePredicateBuilder.Criteria = Criteria<DtoMonthSpecTitle>.True();
                servicePredicateBuilder.SortCondition = SortCondition<DtoMonthSpecTitle>.OrderBy(q => q.SpecCode);

                servicePredicateBuilder.Criteria = servicePredicateBuilder.Criteria.And(q => q.SpecCode, OperatorEnum.Equal, specCode);

                var dtos = await this.MonthSpecGetListAsync(servicePredicateBuilder);

                // The null-conditional covers a null list. An empty list, or no record with this
                // code, also gives null.
                return dtos?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task SaveMonthSpecAsync(DtoMonthSpecTitle dtoMonthSpecTitle)
        {
            // The cache is cleared before the edit is sent, so it stays cleared even if the edit
            // then throws.
            CachedParams.ActivePersonnelKarkardMonthlySpecs = null;
            await _resourceInformationServiceClient.MonthSpecEditAsync(dtoMonthSpecTitle);
        }

        public async Task<List<DtoMonthSpecTitle>> GetAlMonthSpecsTitlesAsync(bool? justActive)
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoMonthSpecTitle>();
                servicePredicateBuilder.Criteria = Criteria<DtoMonthSpecTitle>.True();
                servicePredicateBuilder.SortCondition = SortCondition<DtoMonthSpecTitle>.OrderBy(q => q.SpecCode);

                // A null flag applies no filter, true keeps only active specs, and false keeps
                // only inactive ones.
                if (justActive != null)
                    servicePredicateBuilder.Criteria = servicePredicateBuilder.Criteria.And(q => q.SysActive, OperatorEnum.Equal, justActive);

                var dtos = await this.MonthSpecGetListAsync(servicePredicateBuilder);

                return dtos;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<DtoMonthSpecTitle> GetMonthSpecTitleByCodeAsync(int specCode)
        {
            try
            {
                // Only active specs are searched, and the match is made in memory, so the code of
                // an inactive spec yields null.
                var dtos = await this.GetAlMonthSpecsTitlesAsync(true);

                return dtos.FirstOrDefault(l => l.SpecCode == specCode);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public List<DtoMonthSpecTitle> GetAllMonthSpecsTitles(bool justActive)
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoMonthSpecTitle>();
                servicePredicateBuilder.Criteria = Criteria<DtoMonthSpecTitle>.True();
                servicePredicateBuilder.SortCondition = SortCondition<DtoMonthSpecTitle>.OrderBy(q => q.SpecCode);

                // Unlike the async version, false means no filter here, so this method cannot
                // return only the inactive specs.
                if (justActive)
                    servicePredicateBuilder.Criteria = servicePredicateBuilder.Criteria.And(q => q.SysActive, OperatorEnum.Equal, true);

                // Uses the client's blocking call rather than the async one.
                return _resourceInformationServiceClient.MonthSpecGetList(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }
    }
}
