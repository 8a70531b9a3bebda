using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Xunit;

namespace Dalnoro.Tests.ServiceProxy
{
    public class WorkFlowServiceClientTests
    {
        // The service side of the one operation used here, as 022's IWorkFlowService declares it.
        [ServiceContract(Name = "IWorkFlowService")]
        public interface IRequestListService
        {
            [OperationContract]
            List<DtoMobileRequest> GetRequests(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class RequestListService : IRequestListService
        {
            /// <summary>
            /// Holds the filter as received, to check that EmpNo crossed the wire.
            /// </summary>
            public RequestFilter AskedFilter;

            public List<DtoMobileRequest> GetRequests(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts)
            {
                AskedFilter = filter;
                return new List<DtoMobileRequest>
                {
                    new DtoMobileRequest { RequestId = 41, EmpNo = filter.EmpNo ?? 0, ActionId = ActionEnum.TimeLeave, StartTime = 930, StartDate = new DateTime(2024, 3, 20) },
                    new DtoMobileRequest { RequestId = 42, EmpNo = filter.EmpNo ?? 0, ActionId = ActionEnum.DailyLeave, WF_CardType = (int)WFCardTypeEnum.DataFile, StartDate = new DateTime(2024, 3, 20), EndDate = new DateTime(2024, 3, 22) },
                };
            }
        }

        [Fact]
        public void RequestsOfAnEmployeeComeFromTheServiceWithTheirTimesDatesAndTitles()
        {
            // The report test's workflow host uses the same port, so only one of them can hold it
            // at a time.
            var address = new EndpointAddress("http://127.0.0.1:28553/Dalnoro/WorkFlowService/");
            var service = new RequestListService();
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IRequestListService), new BasicHttpBinding(), address.Uri);
            host.Open();
            try
            {
                using (var client = new WorkFlowServiceClient(new BasicHttpBinding(), address))
                {
                    var requests = client.GetRequests(new RequestFilter { EmpNo = 1007 }, new CurrentPageInfo { PageNumber = 1, ItemPerPage = 20 }, new List<RequestSort>());

                    Assert.Equal(1007, service.AskedFilter.EmpNo);
                    // The rows keep the order the service sent them in.
                    Assert.Equal(new[] { 41, 42 }, new[] { requests[0].RequestId, requests[1].RequestId });
                    Assert.Equal(ActionEnum.TimeLeave, requests[0].ActionId);
                    // 930 is packed as hour*100+minute and shows as 09:30.
                    Assert.Equal("09:30", requests[0].StartTimeStr);
                    // The time leave sets no end date, so its Persian end date stays null.
                    Assert.Null(requests[0].PersianEndDate);
                    // Gregorian 2024-03-22 is Persian 1403/01/03.
                    Assert.Equal(14030103, requests[1].PersianEndDate);
                    // Only this request sets WF_CardType, to DataFile. The title is checked
                    // against that card.
                    Assert.Equal("اضافه کار تردد", requests[1].CardTitle);
                }
            }
            finally
            {
                host.Close();
            }
        }
    }
}
