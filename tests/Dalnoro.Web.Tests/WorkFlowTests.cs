using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web.Mvc;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.SortEnum;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models.WorkFlow;
using Xunit;

namespace Dalnoro.Web.Tests
{
    /// <summary>
    /// Each page is built outside a live request, and its service calls go over plain HTTP to a
    /// host on the loopback address.
    /// </summary>
    public class WorkFlowTests
    {
        // The service side of the operations the pages here ask, as 022's IWorkFlowService declares them.
        [ServiceContract(Name = "IWorkFlowService")]
        public interface IRequestListService
        {
            [OperationContract]
            List<DtoMobileRequest> GetRequests(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts);

            [OperationContract]
            List<DtoMobileCard> GetValidCards(int empNo, bool isDay);
        }

        /// <summary>
        /// A single instance means every call lands on the object the test holds, so what the calls
        /// record can be read back afterwards.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class RequestListService : IRequestListService
        {
            public RequestFilter AskedFilter;
            public CurrentPageInfo AskedPage;
            public List<RequestSort> AskedSorts;

            public List<DtoMobileRequest> GetRequests(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts)
            {
                AskedFilter = filter;
                AskedPage = pageInfo;
                AskedSorts = sorts;
                return new List<DtoMobileRequest> { new DtoMobileRequest { RequestId = 77, ActionId = ActionEnum.Report, StartDate = DateTime.Today } };
            }

            public List<string> AskedCards = new List<string>();

            // Employee 1007 may take day cards 1 and 3 and hourly card 2.
            public List<DtoMobileCard> GetValidCards(int empNo, bool isDay)
            {
                // Records every lookup in order, so a test can tell how many lookups each check
                // made and whether each asked for day or hourly cards.
                AskedCards.Add(empNo + (isDay ? " day" : " hour"));
                return isDay
                    ? new List<DtoMobileCard> { new DtoMobileCard { Card_No = 1 }, new DtoMobileCard { Card_No = 3 } }
                    : new List<DtoMobileCard> { new DtoMobileCard { Card_No = 2 } };
            }
        }

        // The pages here read only the workflow service, so no other is given.
        private static WorkFlowController WorkFlow(string action, WorkFlowServiceClient client)
        {
            // The workflow service is the twelfth of thirteen constructor arguments; every other
            // argument is null.
            return Routed.OutsideRequest(() => new WorkFlowController(null, null, null, null, null, null, null, null, null, null, null,
                new WorkflowWCFService(client), null), action);
        }

        private static void WithService(RequestListService service, int port, Action<WorkFlowServiceClient> use)
        {
            Routed.Hosting<IRequestListService>(service, "http://127.0.0.1:" + port + "/Dalnoro/WorkFlowService/", address =>
            {
                using (var client = new WorkFlowServiceClient(new BasicHttpBinding(), address))
                    use(client);
            });
        }

        [Fact]
        public void TheReceptionPageListsTheReportsWaitingForApprovalNewestFirstUnderAnEmptyVisitorForm()
        {
            var service = new RequestListService();
            // Each test hosts on a port of its own, so two hosts never claim the same address.
            WithService(service, 28561, client =>
            {
                var view = Assert.IsType<ViewResult>(WorkFlow("Index", client).Index().Result);
                var model = Assert.IsType<ReceiveVisitorViewModel>(view.Model);

                // The list asks only for reports still waiting for approval, for every employee
                // (no EmpNo), newest request number first, on page one.
                Assert.Equal(ActionEnum.Report, Assert.Single(service.AskedFilter.ActionList));
                Assert.Equal(FinalApprovedEnum.WaitingForApproved, service.AskedFilter.FinalApproved);
                Assert.Null(service.AskedFilter.EmpNo);
                Assert.Equal(RequestSortEnum.RequestNO, service.AskedSorts[0].SortEnum);
                Assert.Equal(SortTypeEnum.Descending, service.AskedSorts[0].SortType);
                Assert.Equal(1, service.AskedPage.PageNumber);
                Assert.Equal(77, Assert.Single(model.Requests).RequestId);
                // The visitor form starts with a duration of 60 and an empty name.
                Assert.Equal(60, model.VisitDurtion);
                Assert.Equal("", model.NameFamily);
            });
        }

        [Fact]
        public void ACardIsValidOnlyWhenItIsAmongTheEmployeesCardsAndNoCardMeansDayCard1OrHourlyCard8()
        {
            var service = new RequestListService();
            WithService(service, 28564, client =>
            {
                var controller = WorkFlow("CheckEmployeeForValidCard", client);
                CheckEmployeeForValidCardResult Check(int cardNo, bool isDay) =>
                    Assert.IsType<CheckEmployeeForValidCardResult>(controller.CheckEmployeeForValidCard(
                        new CheckEmployeeForValidCard { EmpNo = 1007, CardNo = cardNo, IsDay = isDay }).Result.Data);

                // Card 0 with the day flag stands for day card 1, which employee 1007 holds. Card
                // 0 without it stands for hourly card 8, which he does not hold.
                Assert.True(Check(0, true).IsValid);
                Assert.True(Check(3, true).IsValid);
                Assert.True(Check(2, false).IsValid);
                var notHis = Check(0, false);
                Assert.False(notHis.IsValid);
                Assert.Equal(Dalnoro.Web.Properties.Resources.ErrorMessageInValidCard, notHis.Message);
                Assert.Null(Check(3, true).Message);
                Assert.Equal(new[] { "1007 day", "1007 day", "1007 hour", "1007 hour", "1007 day" }, service.AskedCards);
            });
        }
    }
}
