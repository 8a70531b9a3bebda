using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class DalnoroReportsTests
    {
        // The operation the special-property report reads, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface ILogEmployeeService
        {
            [OperationContract]
            List<DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate(DateTime date, ServicePredicateBuilder<DtoViewLogEmployee> predicate);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class LogEmployeeService : ILogEmployeeService
        {
            public DateTime AskedDate;

            public List<DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate(DateTime date, ServicePredicateBuilder<DtoViewLogEmployee> predicate)
            {
                AskedDate = date;
                return new List<DtoLogEmployeeSummaryInformation>
                {
                    new DtoLogEmployeeSummaryInformation { Emp_No = 1017, NameFamily = "Sara Rahimi", SectionTitle = "Finance" },
                    new DtoLogEmployeeSummaryInformation { Emp_No = 1042, NameFamily = "Mina Karimi", SectionTitle = "Finance" },
                };
            }
        }

        [Fact]
        public void TheSpecialPropertyReportShowsTheEmployeesTheServiceGivesForTheChosenDate()
        {
            Dalnoro.Tests.TestAppConfig.Use();
            // The controllers look at the request as they are made. The report action reads no client
            // service of the controller's, only the report engine's.
            var current = new HttpContext(new HttpRequest("", "http://localhost/DalnoroReports/EmployeesWithSpecialPropertyStimulsoftReport", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = current;
            var controller = new DalnoroReportsController(null, null, null, null, null, null, null, null);
            HttpContext.Current = null;
            // A request put System.Web's configuration in place; this assembly's goes first again.
            Dalnoro.Tests.TestAppConfig.Use();
            controller.ControllerContext = new ControllerContext(new FakeHttpContext(new FakeRequest("~/DalnoroReports/EmployeesWithSpecialPropertyStimulsoftReport", "POST")), new RouteData(), controller);
            var date = new PersianDateTime(1403, 2, 10);
            // BaseReportModel's constructor reads an embedded constant this build does not carry, so the
            // model the page posts is made here without it.
            var model = (EmployeesWithSpecialPropertyReportModel)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(EmployeesWithSpecialPropertyReportModel));
            model.PersianDateTime = date;
            model.SpecialProperty = EmployeeSpecialPropertyEnum.Female;
            model.IsReportContinuous = true;
            controller.TempData["ReportTempDataName"] = model;

            var service = new LogEmployeeService();
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(ILogEmployeeService), new BasicHttpBinding(), "http://127.0.0.1:28554/Dalnoro/ResourceInformationService/");
            host.Open();
            try
            {
                var html = Assert.IsType<ContentResult>(controller.EmployeesWithSpecialPropertyStimulsoftReport()).Content;

                Assert.Equal(date.ToDateTime().Date, service.AskedDate.Date);
                Assert.Contains("Sara Rahimi", html);
                Assert.Contains("1042", html);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
