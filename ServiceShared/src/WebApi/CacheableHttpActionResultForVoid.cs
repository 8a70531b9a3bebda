using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace ServiceShared.WebApi
{
    /// <summary>
    /// Chached http result for vooid
    /// </summary>
    /// <seealso cref="System.Web.Http.IHttpActionResult" />
    public class CacheableHttpActionResultForVoid : IHttpActionResult
    {
        #region Fields

        private readonly int cacheTime;
        private readonly HttpRequestMessage request;
        private readonly OperationResultStatus[] operationStatuses;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheableHttpActionResultForVoid"/> class.
        /// </summary>
        /// <param name="request">The request.</param>
        public CacheableHttpActionResultForVoid(HttpRequestMessage request)
            : this(request, new[] { OperationResultStatus.Success }, 180)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheableHttpActionResultForVoid"/> class.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="cacheTime">The cachetime.</param>
        public CacheableHttpActionResultForVoid(HttpRequestMessage request, int cacheTime)
            : this(request, new[] { OperationResultStatus.Success }, cacheTime)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheableHttpActionResultForVoid"/> class.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="operationStatuses">The operation statuses.</param>
        public CacheableHttpActionResultForVoid(HttpRequestMessage request, params OperationResultStatus[] operationStatuses)
            : this(request, operationStatuses, 180)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheableHttpActionResultForVoid"/> class.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="operationStatuses">The operation statuses.</param>
        /// <param name="cachetime">The cachetime.</param>
        public CacheableHttpActionResultForVoid(HttpRequestMessage request, OperationResultStatus[] operationStatuses, int cachetime)
        {
            this.request = request;
            this.cacheTime = cachetime;
            // A null or empty status array is replaced with Success then UserAreadyRegistered,
            // which makes index 0 always present and the result successful.
            this.operationStatuses = CollectionHelper.IsCollectionNullOrEmpty(operationStatuses) == false ? operationStatuses : new[] { OperationResultStatus.Success, OperationResultStatus.UserAreadyRegistered};
        }
        #endregion

        /// <summary>
        /// Creates an <see cref="T:System.Net.Http.HttpResponseMessage" /> asynchronously.
        /// </summary>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        /// <returns>
        /// A task that, when completed, contains the <see cref="T:System.Net.Http.HttpResponseMessage" />.
        /// </returns>
        public Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
        {
            const string failedMessageErrorCode = "Error Code={0}, Error Message ={1}";

            // Only the first status picks between success and failure; every status is included in
            // the failure text.
            if ((int)operationStatuses[0] == (int)OperationResultStatus.Success)
            {
                HttpResponseMessage rsp = request.CreateResponse(System.Net.HttpStatusCode.OK);
                HttpResponseHeaders headers = rsp.Headers;
                CacheControlHeaderValue cachePolicy = new CacheControlHeaderValue();
                // The cache time counts in seconds; the default 180 gives a max-age of 180
                // seconds.
                cachePolicy.MaxAge = new TimeSpan(0, 0, cacheTime);
                headers.CacheControl = cachePolicy;

                return Task.FromResult(rsp);
            }
            else
            {
                var stringBuilder = new StringBuilder();

                foreach (var operationStatus in operationStatuses)
                {

                    stringBuilder.Append(string.Format(failedMessageErrorCode, (int)operationStatus, operationStatus));

                }

                // Unlike the generic result, this response is built without the request; as there,
                // a 204 carries no body, so the codes travel in the ErrorMessage header.
                HttpResponseMessage notfullfilledStatus =
                    new HttpResponseMessage(System.Net.HttpStatusCode.NoContent);
                notfullfilledStatus.Headers.Add("ErrorMessage",
                    new ServiceMessageFormatter().FormatResponseMessageString(stringBuilder.ToString()));

                notfullfilledStatus.ReasonPhrase = "Error On Action";

              // The exception is thrown directly from ExecuteAsync rather than returned as a
              // faulted task.
              throw new HttpResponseException(notfullfilledStatus);

            }
        }
    }
}
