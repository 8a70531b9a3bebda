/*
 * Turns exceptions into display text for MVC. A WCF fault carrying OperationResultInformation is
 * first replaced by a DalnoroWebException holding its status message. The messages are then joined
 * into one string and placed in ModelState or TempData. RequestException builds a message from an
 * HTTP status code.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Reflection.Emit;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts;
using Dalnoro.Web.Properties;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Newtonsoft.Json;
using Exception = System.Exception;

namespace Dalnoro.Web {
    public partial class WebExceptionHelper {
        /// <summary>
        /// Only a FaultException&lt;OperationResultInformation&gt; with a Detail is converted;
        /// anything else, null included, is returned as it was.
        /// </summary>
        private static Exception HandleFaultException(Exception e) {
            var fault = e as FaultException<OperationResultInformation>;
            if (fault == null || fault.Detail == null)
                return e;

            var webException = new DalnoroWebException {
                ExceptionMessages = new List<string>()
            };
            webException.ExceptionMessages.Add(fault.Detail.GetStatusMessage());

            return webException;
        }

        /// <summary>
        /// The messages an exception carries: a DalnoroWebException's own list, otherwise the
        /// message of the exception and of each inner one, joined by the separator.
        /// </summary>
        public static IEnumerable<string> GetAllExceptionMessages(Exception exception, string separator) {
            // Runs lazily as an iterator and yields exactly one string on every path. A null
            // exception yields the empty string, since the loop below never starts.
            var handled = HandleFaultException(exception);
            var webException = handled as DalnoroWebException;
            if (webException != null && webException.ExceptionMessages != null) {
                yield return string.Join(separator, webException.ExceptionMessages);
                yield break;
            }
            var messages = new List<string>();
            // Walks from the outer exception inward, so the outermost message comes first.
            for (var current = handled; current != null; current = current.InnerException)
                messages.Add(current.Message);
            yield return string.Join(separator, messages);
        }

        /// <summary>
        /// Adds one model-level error under the empty key, with all messages on separate lines.
        /// </summary>
        public static void FillModelStateWithExceptionMessages(Exception exception, ModelStateDictionary modelState) {
            foreach (var message in GetAllExceptionMessages(exception, Environment.NewLine))
                modelState.AddModelError(string.Empty, message);
        }

        /// <summary>
        /// An ajax request gets the messages in ModelState (read back as JSON); a full page request
        /// gets them in TempData["ErrorMessage"], which outlives a redirect.
        /// </summary>
        public static void FillModelStateOrTempDataWithExceptionMessages(Exception exception, ModelStateDictionary modelState, TempDataDictionary tempData) {
            var context = HttpContext.Current;
            // When there is no current HttpContext, the messages go to ModelState.
            if (context != null && !new HttpRequestWrapper(context.Request).IsAjaxRequest())
                tempData["ErrorMessage"] = GetAllExceptionMessageAsString(exception);
            else
                FillModelStateWithExceptionMessages(exception, modelState);
        }

        public static ModelError GetModelErrorOfExceptionForJson(Exception exception) {
            return new ModelError(GetAllExceptionMessageAsString(exception));
        }

        /// <summary>
        /// Keeps the last string the iterator yields, which is its only one, with the messages
        /// joined by HTML line breaks.
        /// </summary>
        public static string GetAllExceptionMessageAsString(Exception exception) {
            var strMessage = string.Empty;
            foreach (var str in GetAllExceptionMessages(exception, "<br />")) {
                strMessage = str;
            }

            return strMessage;
        }

        /// <summary>
        /// Returns Resources.Unauthorized for a 401 and the empty string for every other status.
        /// </summary>
        public static string RequestException(HttpStatusCode statusCode, string responseBody, string description, long? ErrorCode) {
            var message = "";
            switch (statusCode) {
                case HttpStatusCode.Unauthorized: {
                        message += Resources.Unauthorized;
                        // ErrorCode must have a value here, because .Value on a null long? throws
                        // InvalidOperationException.
                        ErrorCode = (int)ErrorCode.Value;
                        break;
                    }
                default: {
                        // responseBody may not be JSON. Malformed text is ignored here.
                        try {
                            var tmp = JsonConvert.DeserializeObject<dynamic>(responseBody);
                        } catch (JsonException) {
                        }
                        break;
                    }
            }

            return message;
        }
    }
}
