using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.SortEnum;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class ReceptionTests
    {
        // The operation the reception desk reads, as the workflow service's contract declares it.
        [ServiceContract(Name = "IWorkFlowService")]
        public interface IRequestService
        {
            [OperationContract]
            List<DtoMobileRequest> GetRequests(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class RequestService : IRequestService
        {
            public RequestFilter Filter;
            public CurrentPageInfo Page;
            public RequestSort Sort;

            public List<DtoMobileRequest> GetRequests(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts)
            {
                Filter = filter;
                Page = pageInfo;
                // Single() throws unless exactly one sort is sent, which fails the call.
                Sort = sorts.Single();
                return new List<DtoMobileRequest>
                {
                    new DtoMobileRequest { RequestId = 51, EmpNo = 1017, Name = "Sara", Family = "Rahimi", MissionTools = "Mr. Guest", Description = "Meeting" },
                };
            }
        }

        // The employees the desk names the host's section from, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IEmployeeSummaryService
        {
            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class EmployeeSummaryService : IEmployeeSummaryService
        {
            public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate) =>
                new List<DtoEmployeeSummaryInformation> { new DtoEmployeeSummaryInformation { Emp_No = 1017, SectionTitle = "Finance" } };
        }

        [Fact]
        public void TheDeskListsAnEmployeesConfirmedGuestsNotYetReceivedNewestFirstWithTheHostsSection()
        {
            var requests = new RequestService();
            // The two hosts are nested, so both are open for the whole test.
            Routed.Hosting<IRequestService>(requests, "http://127.0.0.1:28587/WorkFlowService/", workflowAddress =>
            Routed.Hosting<IEmployeeSummaryService>(new EmployeeSummaryService(), "http://127.0.0.1:28588/Dalnoro/ResourceInformationService/", resourceAddress =>
            {
                using (var workflowClient = new WorkFlowServiceClient(new BasicHttpBinding(), workflowAddress))
                using (var resourceClient = new ResourceInformationServiceClient(new BasicHttpBinding(), resourceAddress))
                {
                    var controller = Routed.OutsideRequest(() => new ReceptionController(new EmployeeService(null, resourceClient, null), null, new WorkflowWCFService(workflowClient), null, null, null), "GetRequestByEmployeeIdList");

                    var guests = (List<ReceiveReceptionModalViewModel>)controller.GetRequestByEmployeeIdList(1017).Result.Data;

                    Assert.Equal(1017, requests.Filter.EmpNo);
                    // Only confirmed requests are asked for.
                    Assert.Equal("Confirm", requests.Filter.ActionList.Single().ToString());
                    Assert.True(requests.Filter.JustNotReceiptedRequests);
                    Assert.Equal(RequestSortEnum.RequestId, requests.Sort.SortEnum);
                    Assert.Equal(SortTypeEnum.Decending, requests.Sort.SortType);
                    // The desk asks for 10 requests per page.
                    Assert.Equal(10, requests.Page.ItemPerPage);
                    var guest = Assert.Single(guests);
                    // The name is the first name and family name joined by a space.
                    Assert.Equal("Sara Rahimi", guest.NameFamily);
                    Assert.Equal("Finance", guest.SectionTitle);
                    Assert.Equal("Mr. Guest", guest.GuestName);
                    Assert.Equal(51, guest.RequestId);
                }
            }));
        }
    }
}
