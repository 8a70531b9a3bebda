/*
 * Turns exceptions from Web API actions into 400 responses with JSON error bodies. A
 * FaultException<OperationResultInformation> from a WCF call yields a JSON array with one entry
 * per status in its Errors, each sharing the fault's message. Any other exception is mapped by
 * ToOperationResultStatus to a single JSON object, and a TaskCanceledException is left to default
 * handling.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Web.Http;
using System.Web.Http.Filters;
using System.Net.Http;
using System.Net;
using Newtonsoft.Json;

namespace ServiceShared.WebApi
{
    public class WcfServiceClientHandleErrorAttribute : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext actionExecutedContext)
        {
            var exception = actionExecutedContext.Exception;

            if (exception is TaskCanceledException)
                return;

            var wcfServiceClientException = exception as FaultException<OperationResultInformation>;
            if (null != wcfServiceClientException)
            {
                var operationResultInformation = wcfServiceClientException.Detail;

                var errorDescripts = new List<ErrorDesciption>();
                // Each entry takes the enum's number as ErrorCode and its name as AdditionalInfo;
                // an empty Errors list sends "[]".
                foreach (OperationResultStatus item in operationResultInformation.Errors)
                {
                    errorDescripts.Add(new ErrorDesciption(){ ErrorCode=(int)item, AdditionalInfo= item.ToString(), ErrorMessage = operationResultInformation.ErrorMessage});
                }
                var respError = new HttpResponseMessage(HttpStatusCode.BadRequest);
                respError.Content = new StringContent(JsonConvert.SerializeObject(errorDescripts));
                throw new HttpResponseException(respError);
            }

            var statusOfAnyKindOfException = exception.ToOperationResultStatus();
            var errorDescriptAnyKindOfException = new ErrorDesciption()
            {
                ErrorCode = (int)statusOfAnyKindOfException,
                AdditionalInfo = statusOfAnyKindOfException.ToString(),
                ErrorMessage = exception.Message
            };

            var respErrorAnyKindOfException = new HttpResponseMessage(HttpStatusCode.BadRequest);
            // Unlike the fault case, this body is one object rather than an array, so clients must
            // handle both shapes.
            respErrorAnyKindOfException.Content = new StringContent(JsonConvert.SerializeObject(errorDescriptAnyKindOfException));
            throw new HttpResponseException(respErrorAnyKindOfException);
        }
    }
}
