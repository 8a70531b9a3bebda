using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class EmployeeRoleTests
    {
        // The operation the role list reads, as the workflow service's contract declares it.
        [ServiceContract(Name = "IWorkFlowService")]
        public interface IEmployeeRoleService
        {
            [OperationContract]
            List<DtoWorkflowEmployeeRole> GetAllEmployeeRole(WorkflowEmployeeRoleFilter filter);
        }

        /// <summary>
        /// A single instance makes the host call this very object, so the test can read AskedRoles
        /// after the request.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class EmployeeRoleService : IEmployeeRoleService
        {
            public List<int> AskedRoles;

            public List<DtoWorkflowEmployeeRole> GetAllEmployeeRole(WorkflowEmployeeRoleFilter filter)
            {
                // Records the role ids the controller put in the filter, so the test can check
                // that exactly the requested role was asked for.
                AskedRoles = filter.RoleIds;
                // The holders are sent with id 3 first, so any other order in the result comes
                // from the controller. Sara has one of two actions selected and Ali both. Only Ali
                // has a start date.
                return new List<DtoWorkflowEmployeeRole>
                {
                    new DtoWorkflowEmployeeRole { Id = 3, Emp_No = 1017, FullName = "Sara Rahimi", RoleId = 6,
                        Actions = new List<DtoWorkflowAction> { new DtoWorkflowAction { ActionId = 1, IsSelected = true }, new DtoWorkflowAction { ActionId = 2 } } },
                    new DtoWorkflowEmployeeRole { Id = 8, Emp_No = 2040, FullName = "Ali Karimi", RoleId = 6, StartDate = new System.DateTime(2024, 3, 20),
                        Actions = new List<DtoWorkflowAction> { new DtoWorkflowAction { ActionId = 1, IsSelected = true }, new DtoWorkflowAction { ActionId = 2, IsSelected = true } } },
                };
            }
        }

        [Fact]
        public void TheRoleListShowsTheNewestHoldersFirstWithTheCountOfTheirChosenActions()
        {
            var service = new EmployeeRoleService();
            // Each hosting test uses its own port so that two hosts never clash when tests run
            // together.
            Routed.Hosting<IEmployeeRoleService>(service, "http://127.0.0.1:28585/WorkFlowService/", address =>
            {
                using (var client = new WorkFlowServiceClient(new BasicHttpBinding(), address))
                {
                    // The mapper the site's start configures.
                    var mapper = new MapperConfiguration(MvcApplication.ConfigureMapper).CreateMapper();
                    var controller = Routed.OutsideRequest(() => new EmployeeRoleController(new WorkflowWCFService(client), mapper, null), "ListEmployeeRole");

                    var list = Assert.IsType<ViewResult>(controller.ListEmployeeRole(6));

                    // The filter carries only the role id passed to ListEmployeeRole.
                    Assert.Equal(new List<int> { 6 }, service.AskedRoles);
                    var roles = ((IEnumerable<WorkflowEmployeeRoleViewModel>)list.Model).ToList();
                    // Ali (8) comes first, although the service sent Sara (3) first.
                    Assert.Equal(new[] { 8, 3 }, roles.Select(role => role.Id));
                    // Only selected actions count: Ali has 2 of 2 and Sara 1 of 2.
                    Assert.Equal(new[] { 2, 1 }, roles.Select(role => role.CountPermissions));
                    Assert.Equal("Ali Karimi", roles[0].FullName);
                    // The holder's start day shows in the Persian calendar; one with none shows nothing.
                    Assert.Equal(new MD.PersianDateTime.PersianDateTime(new System.DateTime(2024, 3, 20)).ToShortDateString(), roles[0].StartPersianDateTime1);
                    Assert.Equal("", roles[1].StartPersianDateTime1);
                }
            });
        }
    }
}
