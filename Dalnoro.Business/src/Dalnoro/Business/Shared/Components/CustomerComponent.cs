/*
 * Saves customer feedback through an external customer service, choosing the service from the
 * financial software type in the cached system configuration. The feedback is stamped with the
 * internal application id, a token is requested from the chosen service, and the feedback is sent
 * with that token. Exceptions from the token or send steps go to ProcessException with a detail
 * message.
 */
using System;
using Dalnoro.ExternalResouces.CustomerService;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto.DtoCustomer;
using Dalnoro.Business.Shared.Cache;

namespace Dalnoro.Business.Shared.Components
{
    public class CustomerComponent
    {
        #region fields
        /// <summary>
        /// Assigned on each SaveFeedback call before the token and send steps use it.
        /// </summary>
        private ICustomerServices customerService;
        #endregion

        #region ctor
        public CustomerComponent()
        {
        }
        #endregion

        public void SaveFeedback(DtoSaveCustomerFeedback feedback)
        {
            feedback.ThrowExceptionIfNull("feedback");
            DtoSaveCustomerFeedback feed = feedback;
            int appId = DalnoroRegistration.InternalAppId;
            int? internalAppId = appId;
            feed.InternalAppId = internalAppId;

            using (var sharedParam = new SharedParamFileComponent())
            {
                var param = sharedParam.GetSystemConfigCache();
                // With no configured software type no service can be resolved, so the method
                // returns without sending.
                if (param.FinancialSoftwareTypeGuid.IsNullOrEmpty())
                {
                    return;
                }
                customerService = DalnoroAccountingAppContext.GetCustomerService(param.FinancialSoftwareTypeGuid);
            }

            try
            {
                var apiC = customerService;
                // The Application value joins the internal app id, 13 and the software type guid
                // with commas, then appends a fixed suffix.
                var getTokenDto = new DtoSendCustomerToken
                {
                    Application = $"{DalnoroRegistration.InternalAppId},13,{DalnoroRegistration.InternalSoftwareTypeGuid}" + "LICENCE_KEY_PLACEHOLDER"
                };
                Result<DtoGetToken> getToken = apiC.GetToken(getTokenDto);
                Result<string> result = customerService.SetFeedback(feedback, getToken.Entity.Token);
            }
            catch (Exception ex)
            {
                ex.ProcessException(detail: $"Error while save feedback");
            }
        }
    }
}
