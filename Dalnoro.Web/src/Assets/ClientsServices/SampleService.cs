/*
 * Wraps the resource-information service client's sample operations for the web layer: listing,
 * counting, lookup by code, next id, id existence, save and delete. Read methods send a
 * ServicePredicateBuilder over DtoSample to the client. GetAllSampleProgramsAsync and
 * GetSampleByCodeAsync build their own criteria, and the former maps results to SampleModel with
 * AutoMapper. Read methods pass any exception to the inherited TranslateFault and, if it returns,
 * yield a fallback value, while save and delete let exceptions reach the caller.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class SampleService : BaseService
    {
        private readonly IMapper _mapper;
        private readonly ResourceInformationServiceClient _server;

        #region CTOR
        public SampleService(IMapper mapper, ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _mapper = mapper;
            _server = resourceInformationServiceClient;
        }

        #endregion

        #region SERVICE METHODS
        public async Task<List<DtoSampleStandardFormat>> SampleGetListAsync(ServicePredicateBuilder<DtoSample> servicePredicateBuilder)
        {
            try
            {
                return await _server.SampleGetListAsync(servicePredicateBuilder);
            }
            catch (Exception exc)
            {
                // If TranslateFault returns, callers get null rather than an empty list.
                TranslateFault(exc);
                return null;
            }
        }

        public async Task<List<SampleModel>> GetAllSampleProgramsAsync()
        {
            try
            {
                // Criteria True() with nothing joined to it places no filter on the list.
                ServicePredicateBuilder<DtoSample> servicePredicateBuilder = new ServicePredicateBuilder<DtoSample> { Criteria = Criteria<DtoSample>.True() };
                var mapper = _mapper;
                var resultDto = await _server.SampleGetListAsync(servicePredicateBuilder);
                // Needs an AutoMapper map from DtoSampleStandardFormat to SampleModel.
                var result = mapper.Map<List<DtoSampleStandardFormat>, List<SampleModel>>(resultDto);
                return result;
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
                return null;
            }
        }

        public async Task<int> SampleGetCountAsync(ServicePredicateBuilder<DtoSample> servicePredicateBuilder)
        {
            try
            {
                return await _server.SampleGetCountAsync(servicePredicateBuilder);
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
                // A failed count reads as zero records.
                return 0;
            }
        }

        public async Task SampleSaveAsync(DtoSampleStandardFormat dto, bool edit)
        {
            // The flag picks the call: true edits an existing sample, false adds a new one. There
            // is no catch here, so service exceptions propagate.
            var result = edit ? await _server.SampleEditAsync(dto) : await _server.SampleAddAsync(dto);
        }

        public async Task<DtoSampleStandardFormat> GetSampleByCodeAsync(int code)
        {
            try
            {
                ServicePredicateBuilder<DtoSample> servicePredicateBuilder = new ServicePredicateBuilder<DtoSample>();
                // Matches only samples whose Code equals the argument, for example code 7 gives
                // Code == 7.
                servicePredicateBuilder.Criteria =
                    Criteria<DtoSample>.True().And(q => q.Code, OperatorEnum.Equal, code);

                var predicateResult = await SampleGetListAsync(servicePredicateBuilder);

                // Yields null when no sample has that code. If several match, the first one
                // returned is used.
                var result = predicateResult.FirstOrDefault();
                return result;
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
                return null;
            }
        }

        public async Task SampleDeleteAsync(int code)
        {
            await _server.SampleDeleteAsync(code);
        }

        public async Task<int> SampleGetNextIdAsync()
        {
            try
            {
                return await _server.SampleGetNextIdAsync();
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
                // A failed lookup yields 0 as the next id.
                return 0;
            }
        }

        public async Task<bool> SampleCheckIdExistentAsync(int id)
        {
            try
            {
                return await _server.SampleCheckIdExistentAsync(id);
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
                // On failure the id is reported as existing, so a caller checking availability
                // treats it as taken.
                return true;
            }
        }

        #endregion
    }
}
