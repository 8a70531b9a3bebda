/*
 * Forwards outgoing mail and SMS requests from the web layer to the resource information service
 * client, handing any exception from either call to the inherited TranslateFault.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.ServiceProxy.ResourceInformationService;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class UtilityService : BaseService
    {
        /// <summary>
        /// Injected once through the constructor and shared by both send methods.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;


        public UtilityService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        public async Task SendMailAsync(string toAddress, string subject, string body)
        {
            try
            {
                await _resourceInformationServiceClient.SendMailAsync( toAddress,  subject, body);
            }
            catch (Exception ex)
            {
                // This method does not rethrow, so whether callers see the failure depends on
                // TranslateFault.
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// Sends the whole list in one remote call.
        /// </summary>
        public async Task SendSms(List<DtoShortMessageContent> shortMessageContents)
        {
            try
            {
                await _resourceInformationServiceClient.SendSmsAsync(shortMessageContents);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }
    }
}
