/*
 * Wraps the survey-service calls of a resource information service client: each method awaits one
 * client call, and on any exception passes it to the inherited TranslateFault and, if that
 * returns, yields a fallback instead of throwing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices {
    public class SurveyService : BaseService
    {
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        public SurveyService(ResourceInformationServiceClient resourceInformationServiceClient) {
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        public async Task<List<DtoSurveyServ>> GetSurveyServGetList(bool isActive)
        {
            try
            {
                return await _resourceInformationServiceClient.SurveyServGetListAsync(isActive);
            }
            catch (System.Exception ex)
            {
                TranslateFault(ex);
                // Null rather than an empty list, so callers must check for null after a fault.
                return null;
            }
        }

        public async Task<int> GetSurveyServGetCount(bool isActive)
        {
            try
            {
                return await _resourceInformationServiceClient.SurveyServGetCountAsync(isActive);
            }
            catch (System.Exception ex)
            {
                TranslateFault(ex);
                // Reached only if TranslateFault returns after a failed count call.
                return 0;
            }
        }


        public async Task<DtoSurveyServ> SaveAsync(DtoSurveyServ dtoSurveyServ)
        {
            try
            {
                DtoSurveyServ result = null;
                // An Id above zero goes to edit and 0 or below goes to add, so Id 5 edits and Id 0
                // adds; a null argument throws here and lands in the catch.
                if (dtoSurveyServ.Id > 0)
                    result = await _resourceInformationServiceClient.SurveyServEditAsync(dtoSurveyServ);
                else
                    result = await _resourceInformationServiceClient.SurveyServAddAsync(dtoSurveyServ);
                return result;
            }
            catch (System.Exception ex)
            {
                TranslateFault(ex);
            }
            // Reached only after the catch block, since the try returns on success.
            return null;
        }
    }
}
