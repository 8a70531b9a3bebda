using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web.Mvc;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models.ViewModels;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class WardenControlTests
    {
        // The two operations a request's flow reads, as 022's IWorkFlowService declares them.
        [ServiceContract(Name = "IWorkFlowService")]
        public interface IFlowService
        {
            [OperationContract]
            DtoRequestFlow GetFlow(int requestId);

            [OperationContract]
            List<DtoMobileReview> GetReview(int requestId);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class FlowService : IFlowService
        {
            /// <summary>
            /// Records the request id of every call to either operation, in call order.
            /// </summary>
            public List<int> Asked = new List<int>();

            public DtoRequestFlow GetFlow(int requestId)
            {
                Asked.Add(requestId);
                return new DtoRequestFlow
                {
                    RequestFlows = new List<DtoMobileFlow> { new DtoMobileFlow { EMP_NO = 1007, FromEmpName = "Hosseini" } },
                    ParallelApproveState = new List<DtoParallelApproveState>(),
                };
            }

            public List<DtoMobileReview> GetReview(int requestId)
            {
                Asked.Add(requestId);
                return new List<DtoMobileReview> { new DtoMobileReview { Id = 5, RequestId = requestId } };
            }
        }

        [Fact]
        public void ARequestsFlowShowsItsStepsAndReviewsAndNoRequestIsAnError()
        {
            var service = new FlowService();
            Routed.Hosting<IFlowService>(service, "http://127.0.0.1:28592/Dalnoro/WorkFlowService/", address =>
            {
                using (var client = new WorkFlowServiceClient(new BasicHttpBinding(), address))
                {
                    var controller = Routed.OutsideRequest(() => new WardenControlController(null, new WorkflowWCFService(client), null), "GetFlow");

                    // A missing request id answers 500.
                    Assert.Equal(500, Assert.IsType<HttpStatusCodeResult>(controller.GetFlow(null)).StatusCode);
                    // An empty record proves that no service call was made for it.
                    Assert.Empty(service.Asked);

                    var part = Assert.IsType<PartialViewResult>(controller.GetFlow(41));
                    Assert.Equal("_FlowPartial", part.ViewName);
                    var flow = Assert.IsType<FlowViewModel>(part.Model);
                    Assert.Equal("Hosseini", Assert.Single(flow.RequestFlows).FromEmpName);
                    Assert.Equal(41, Assert.Single(flow.MobileReview).RequestId);
                    // Two calls, both for 41: the steps and the reviews are fetched separately.
                    // Each source is shown by its own assertion above.
                    Assert.Equal(new[] { 41, 41 }, service.Asked);
                }
            });
        }
    }
}
