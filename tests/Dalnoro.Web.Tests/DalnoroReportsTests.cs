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
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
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

        // The operation the user's settings are kept through, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IUserProfileService
        {
            [OperationContract]
            List<DtoUserProfile> UserProfileSave(List<DtoUserProfile> userProfiles);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class UserProfileStore : IUserProfileService
        {
            public readonly System.Collections.Concurrent.BlockingCollection<DtoUserProfile> Saved = new System.Collections.Concurrent.BlockingCollection<DtoUserProfile>();

            public List<DtoUserProfile> UserProfileSave(List<DtoUserProfile> userProfiles)
            {
                userProfiles.ForEach(Saved.Add);
                return userProfiles;
            }
        }

        private static readonly Guid UserId = new Guid("5e0c1c2a-7a51-4f5e-9b1d-2f6a0c3d4e17");

        [Fact]
        public void AReportAskedForAMonthCoversThatMonthAsTheParameterFileStartsItAndHandsItToTheViewer()
        {
            Dalnoro.Tests.TestAppConfig.Use();
            var store = new UserProfileStore();
            Routed.Hosting<IUserProfileService>(store, "http://127.0.0.1:28571/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    var controller = Routed.Controller(() => new DalnoroReportsController(null, null, new UserProfileService(null, client), null, null, null, null, null), "WorkflowsFlowReport");
                    var now = PersianDateTime.Now;
                    // The signed-in user and this month's parameter file (its months start on the 21st), as the
                    // session holds them once read.
                    HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel { UserId = UserId };
                    HttpContext.Current.Session[string.Format("ParamFile_{0}_{1}", now.Year, now.Month)] = new DtoParamFile { Start_Day = 21 };
                    HttpContext.Current.Session["EmpNoTitleSessionName"] = "No.";
                    var model = (WorkflowReportModel)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(WorkflowReportModel));
                    // A month below 10 makes the start field name the month.
                    model.Month = 2;
                    model.StartDate = "1403/02/10";

                    Assert.IsType<ViewResult>(controller.WorkflowsFlowReport(model, null).Result);

                    Assert.Equal(new PersianDateTime(1403, 3, 21), model.StartPersianDateTime);
                    Assert.Equal(new PersianDateTime(1403, 4, 20), model.EndPersianDateTime);
                    Assert.Same(model, controller.TempData["ReportTempDataName"]);
                    // The range is kept under the setting code the report names (the sorting box goes beside it).
                    DtoUserProfile kept;
                    do
                        Assert.True(store.Saved.TryTake(out kept, 10000));
                    while (kept.SettingCode != (short)WebUserProfileSettingCodesEnumeration.AmareHozoorGhiabConvertTimeToMinutesInKarkardReport);
                    Assert.Equal(UserId, kept.UserId);
                    Assert.Contains("1403/03/21", kept.SettingValue);
                }
            });
        }
    }
}
