using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Reflection.Emit;
using System.ServiceModel;
using System.Web;
using Dalnoro.SharedConcepts;
using Dalnoro.Web.Properties;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Newtonsoft.Json;
using Exception = System.Exception;

namespace Dalnoro.Web {
    public partial class WebExceptionHelper {
        /// <summary>
        /// Only a FaultException carrying an OperationResultInformation detail is wrapped. Any
        /// other exception is returned unchanged.
        /// </summary>
        private static Exception HandleFaultException(Exception e) {
            var fault = e as FaultException<OperationResultInformation>;
            if (fault == null || fault.Detail == null)
                return e;

            var exx = new DalnoroWebException {
                ExceptionMessages = new List<string>()
            };
            // The wrapper holds exactly one message, taken from the detail's status.
            exx.ExceptionMessages.Add(fault.Detail.GetStatusMessage());

            return exx;
        }

        public static string GetAllExceptionMessageAsString(Exception exception) {
            var strMessage = string.Empty;
            // Messages are requested with "<br />" as the separator, because the result is meant
            // for HTML output.
            foreach (var str in GetAllExceptionMessages(exception, "<br />")) {
                strMessage = str;
            }

            return strMessage;
        }

        /// <summary>
        /// Only Unauthorized produces a message, taken from resources. Every other status code
        /// returns an empty string.
        /// </summary>
        public static string RequestException(HttpStatusCode statusCode, string responseBody, string description, long? ErrorCode) {
            var message = "";
            switch (statusCode) {
                case HttpStatusCode.Unauthorized: {
                        message += Resources.Unauthorized;
                        // For Unauthorized, ErrorCode must have a value. Reading Value on null
                        // throws InvalidOperationException.
                        ErrorCode = (int)ErrorCode.Value;
                        break;
                    }
                default: {
                        // responseBody must be valid JSON. Json.NET throws on malformed text.
                        var tmp = JsonConvert.DeserializeObject<dynamic>(responseBody);
                        break;
                    }
            }

            return message;
        }
    }
}
