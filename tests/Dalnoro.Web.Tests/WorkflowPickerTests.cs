using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class WorkflowPickerTests
    {
        // The operations the two pickers read, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IPickerService
        {
            [OperationContract]
            List<DtoWorkflowAction> GetAction(WorkflowActionFilter filter, List<ActionSort> sorts);

            [OperationContract]
            List<DtoEzReason> EzReasonGetList(ServicePredicateBuilder<DtoEzReason> predicate);

            [OperationContract]
            int EzReasonGetCount(ServicePredicateBuilder<DtoEzReason> predicate);
        }

        /// <summary>
        /// A single instance lets the test read back what the service was asked.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class PickerService : IPickerService
        {
            public WorkflowActionFilter AskedFilter;
            public List<ActionSort> AskedSorts;
            public int Counts;

            // Twelve actions, numbered 1 to 12.
            public List<DtoWorkflowAction> GetAction(WorkflowActionFilter filter, List<ActionSort> sorts)
            {
                AskedFilter = filter;
                AskedSorts = sorts;
                return Enumerable.Range(1, 12).Select(id => new DtoWorkflowAction { ActionId = id, Fdesc = "Action " + id }).ToList();
            }

            public List<DtoEzReason> EzReasonGetList(ServicePredicateBuilder<DtoEzReason> predicate) =>
                new List<DtoEzReason> { new DtoEzReason { ReasonCode = 3, Title = "Illness" } };

            /// <summary>
            /// The count rises on every call, so any call at all would leave Counts above zero.
            /// </summary>
            public int EzReasonGetCount(ServicePredicateBuilder<DtoEzReason> predicate) => ++Counts;
        }

        /// <summary>
        /// Reads one column from every row of the grid the action returns.
        /// </summary>
        private static object Rows(JsonResult result, string column) => ((MdsKnockoutGridViewModel)result.Data).Rows.Select(row => row[column]).ToList();

        [Fact]
        public void ThePickersGiveAPageOfPermittedActionsSearchedByDescriptionAndTheLeaveReasons()
        {
            var service = new PickerService();
            Routed.Hosting<IPickerService>(service, "http://127.0.0.1:28568/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    var actions = Routed.OutsideRequest(() => new WorkflowActionController(new WorkflowActionService(client), null), "SelectableActionGridViewData");
                    // With ten rows to a page, page 2 skips the first 10 of the 12 actions and
                    // leaves 11 and 12.
                    var second = actions.SelectableActionGridViewData(2, "Fdesc=leave¤4", "Fdesc¶1");
                    Assert.Equal(new List<object> { 11, 12 }, Rows(second, "ActionId"));
                    Assert.Equal("leave", service.AskedFilter.FdescLike);
                    var sort = Assert.Single(service.AskedSorts);
                    Assert.Equal(WorkflowActionSortEnumeration.Fdesc, sort.Sort);
                    Assert.Equal(SortTypeEnum.Desc, sort.SortType);
                    // A page past the end shows the first.
                    Assert.Equal(Enumerable.Range(1, 10).Cast<object>().ToList(), Rows(actions.SelectableActionGridViewData(5, "", ""), "ActionId"));

                    var reasons = Routed.OutsideRequest(() => new EzReasonsController(new EzReasonService(client), null, null), "SelectableEzReasonsGridViewData");
                    var first = reasons.SelectableEzReasonsGridViewData(1, "", "");
                    Assert.Equal(new List<object> { "Illness" }, Rows(first, "Title"));
                    // One short first page holds every reason: the count is not asked.
                    Assert.Equal(0, service.Counts);
                }
            });
        }
    }
}
