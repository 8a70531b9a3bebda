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
    /// <seealso cref="System.Web.Http.IHttpActionResult" />
    public class CacheableHttpActionResult<T> : IHttpActionResult
    {
        #region Fields

        private readonly T content;
        private readonly int cacheTime;
        private readonly HttpRequestMessage request;
        private readonly OperationResultStatus[] operationStatuses;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheableHttpActionResult{T}"/> class.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="content">The content.</param>
        public CacheableHttpActionResult(HttpRequestMessage request, T content)
            : this(request, content, new[] {OperationResultStatus.Success}, 180)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheableHttpActionResult{T}"/> class.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="content">The content.</param>
        /// <param name="cachetime">The cachetime.</param>
        public CacheableHttpActionResult(HttpRequestMessage request, T content, int cachetime)
            : this(request, content, new[] {OperationResultStatus.Success}, cachetime)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheableHttpActionResult{T}"/> class.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="operationStatuses">The operation statuses.</param>
        public CacheableHttpActionResult(HttpRequestMessage request, params OperationResultStatus[] operationStatuses)
            : this(request, default(T), operationStatuses, 180)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheableHttpActionResult{T}"/> class.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="operationStatuses">The operation statuses.</param>
        /// <param name="cachetime">The cachetime.</param>
        public CacheableHttpActionResult(HttpRequestMessage request, OperationResultStatus[] operationStatuses, int cachetime)
            : this(request, default(T), operationStatuses, cachetime)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheableHttpActionResult{T}"/> class.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="content">The content.</param>
        /// <param name="operationStatuses">The operation statuses.</param>
        /// <param name="cachetime">The cachetime.</param>
        private CacheableHttpActionResult(HttpRequestMessage request, T content, OperationResultStatus[] operationStatuses, int cachetime)
        {
            this.content = content;
            this.request = request;
            this.cacheTime = cachetime;
            // A null or empty status array falls back to Success followed by UserAreadyRegistered,
            // so ExecuteAsync always has an element at index 0 and takes the success path.
            this.operationStatuses = CollectionHelper.IsCollectionNullOrEmpty(operationStatuses) == false ? operationStatuses : new[] { OperationResultStatus.Success, OperationResultStatus.UserAreadyRegistered };
        }
        #endregion

        #region IHttpActionResult implimentation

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

            // Only the first status decides the outcome; later statuses are ignored on success but
            // are all listed in the failure message.
            if ((int) operationStatuses[0] == (int) OperationResultStatus.Success)
            {

                HttpResponseMessage rsp = request.CreateResponse(System.Net.HttpStatusCode.OK, content);
                HttpResponseHeaders headers = rsp.Headers;
                CacheControlHeaderValue cachePolicy = new CacheControlHeaderValue();
                // The cache time is read as whole seconds, so the default 180 gives a max-age of
                // three minutes; a negative value is passed to the TimeSpan unchecked.
                cachePolicy.MaxAge = new TimeSpan(0, 0, cacheTime);
                headers.CacheControl = cachePolicy;

                return Task.FromResult(rsp);
            }
            else
            {
                var stringBuilder = new StringBuilder();

                foreach (var operationStatus in operationStatuses)
                {

                    // Each status adds one entry with its numeric code and its enum name, with no
                    // separator between entries.
                    stringBuilder.Append(string.Format(failedMessageErrorCode, (int) operationStatus,
                        operationStatus));

                }

                // The failure carries 204 No Content, so the codes travel in the ErrorMessage
                // header rather than in a body.
                HttpResponseMessage notfullfilledStatus =
                    request.CreateResponse(System.Net.HttpStatusCode.NoContent);
                notfullfilledStatus.Headers.Add("ErrorMessage",
                    new ServiceMessageFormatter().FormatResponseMessageString(stringBuilder.ToString()));

                notfullfilledStatus.ReasonPhrase = "Error On Action";

                // Failure throws instead of returning a faulted task, so the caller sees the
                // exception synchronously from ExecuteAsync.
                throw new HttpResponseException(notfullfilledStatus);
            }
        }

        #endregion
    }
}
