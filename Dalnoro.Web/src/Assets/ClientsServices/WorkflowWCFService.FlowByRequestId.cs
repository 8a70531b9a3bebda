using System.Threading.Tasks;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class WorkflowWCFService
    {
        /// <summary>
        /// A request's flow, as GetFlowByRequestId gives it, without holding the request thread; faults
        /// are not caught here and reach the caller.
        /// </summary>
        public Task<DtoRequestFlow> GetFlowByRequestIdAsync(int RequestId)
        {
            return workFlowServiceClient.GetFlowAsync(RequestId);
        }
    }
}
