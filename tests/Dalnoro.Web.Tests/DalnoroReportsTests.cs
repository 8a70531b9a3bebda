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

        /// <summary>
        /// A host given an instance needs single instance mode, and AskedDate keeps the last date
        /// asked for.
        /// </summary>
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
            // The context gets an in-process session before it becomes the current one the
            // constructor sees.
            SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // HttpContext.Current is set only around the constructor, so nothing after it sees
            // this request.
            HttpContext.Current = current;
            var controller = new DalnoroReportsController(null, null, null, null, null, null, null, null);
            HttpContext.Current = null;
            // A request put System.Web's configuration in place; this assembly's goes first again.
            Dalnoro.Tests.TestAppConfig.Use();
            // The action itself runs against a fake POST request rather than the context the
            // constructor saw.
            controller.ControllerContext = new ControllerContext(new FakeHttpContext(new FakeRequest("~/DalnoroReports/EmployeesWithSpecialPropertyStimulsoftReport", "POST")), new RouteData(), controller);
            var date = new PersianDateTime(1403, 2, 10);
            // BaseReportModel's constructor reads an embedded constant this build does not carry, so the
            // model the page posts is made here without it.
            var model = (EmployeesWithSpecialPropertyReportModel)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(EmployeesWithSpecialPropertyReportModel));
            model.PersianDateTime = date;
            model.SpecialProperty = EmployeeSpecialPropertyEnum.Female;
            model.IsReportContinuous = true;
            // The action reads its model from TempData under this key, not from an argument.
            controller.TempData["ReportTempDataName"] = model;

            var service = new LogEmployeeService();
            // Hosted directly rather than through Routed.Hosting, so the host is closed in finally
            // even when an assertion fails.
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(ILogEmployeeService), new BasicHttpBinding(), "http://127.0.0.1:28554/Dalnoro/ResourceInformationService/");
            host.Open();
            try
            {
                var html = Assert.IsType<ContentResult>(controller.EmployeesWithSpecialPropertyStimulsoftReport()).Content;

                // Only the day is compared. The Shamsi 1403/02/10 must reach the service as its
                // Gregorian date.
                Assert.Equal(date.ToDateTime().Date, service.AskedDate.Date);
                Assert.Contains("Sara Rahimi", html);
                // Both the name and the employee number of the rows the service gives must reach
                // the HTML.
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
            /// <summary>
            /// A post may keep two settings at once, so saves can arrive concurrently; a concurrent
            /// queue takes them safely.
            /// </summary>
            public readonly System.Collections.Concurrent.ConcurrentQueue<DtoUserProfile> Saved = new System.Collections.Concurrent.ConcurrentQueue<DtoUserProfile>();

            public List<DtoUserProfile> UserProfileSave(List<DtoUserProfile> userProfiles)
            {
                // Each profile is queued on its own, so Setting can find one by its code.
                userProfiles.ForEach(Saved.Enqueue);
                return userProfiles;
            }
        }

        /// <summary>
        /// A fixed user is put in the session, so a kept setting can be checked as belonging to
        /// that user.
        /// </summary>
        private static readonly Guid UserId = new Guid("5e0c1c2a-7a51-4f5e-9b1d-2f6a0c3d4e17");

        /// <summary>
        /// A report post in a request whose session holds the signed-in user and this month's parameter
        /// file (its months start on the 21st); the user's settings are kept through store.
        /// </summary>
        private static void Posting(string action, Action<DalnoroReportsController> post, Action<UserProfileStore> kept)
        {
            Dalnoro.Tests.TestAppConfig.Use();
            var store = new UserProfileStore();
            Routed.Hosting<IUserProfileService>(store, "http://127.0.0.1:28597/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    // A post keeps two settings at once; Mono's client fills its serializer cache unguarded on an
                    // operation's first call, so two first calls at once may lose one. One call first fills it.
                    client.UserProfileSave(new List<DtoUserProfile>());
                    // Unlike OutsideRequest, this gives the controller a current request, whose
                    // session is filled next.
                    var controller = Routed.Controller(() => new DalnoroReportsController(null, null, new UserProfileService(null, client), null, null, null, null, null), action);
                    var now = PersianDateTime.Now;
                    HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel { UserId = UserId };
                    // The key is built from today's Shamsi year and month. Start_Day 21 makes a
                    // month run from the 21st to the 20th of the next one.
                    HttpContext.Current.Session[string.Format("ParamFile_{0}_{1}", now.Year, now.Month)] = new DtoParamFile { Start_Day = 21 };
                    HttpContext.Current.Session["EmpNoTitleSessionName"] = "No.";
                    // kept runs only after post returns, and Setting waits for saves that land
                    // late.
                    post(controller);
                    kept(store);
                }
            });
        }

        private static T Posted<T>() where T : BaseReportModel
        {
            // BaseReportModel's constructor reads an embedded constant this build does not carry.
            return (T)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(T));
        }

        /// <summary>The setting kept under code, as its JSON text (the sorting box is kept beside it).</summary>
        private static string Setting(UserProfileStore store, WebUserProfileSettingCodesEnumeration code)
        {
            DtoUserProfile kept = null;
            // Saves may land after the action returns, so this polls up to 100 times at 100 ms,
            // about 10 seconds, before failing.
            for (var wait = 0; kept == null && wait < 100; wait++, System.Threading.Thread.Sleep(100))
                kept = System.Linq.Enumerable.FirstOrDefault(store.Saved, profile => profile.SettingCode == (short)code);
            Assert.NotNull(kept);
            // The setting must be kept for the user in the session.
            Assert.Equal(UserId, kept.UserId);
            return kept.SettingValue;
        }

        [Fact]
        public void AReportAskedForAMonthCoversThatMonthAsTheParameterFileStartsItAndHandsItToTheViewer()
        {
            var model = Posted<WorkflowReportModel>();
            // A month below 10 makes the start field name the month.
            model.Month = 2;
            model.StartDate = "1403/02/10";
            Posting("WorkflowsFlowReport", controller =>
            {
                // A valid post returns a view and leaves the same model in TempData for the
                // viewer.
                Assert.IsType<ViewResult>(controller.WorkflowsFlowReport(model, null).Result);
                Assert.Same(model, controller.TempData["ReportTempDataName"]);
            }, store => Assert.Contains("1403/03/21", Setting(store, WebUserProfileSettingCodesEnumeration.AmareHozoorGhiabConvertTimeToMinutesInKarkardReport)));

            // The month runs from the 21st, as the parameter file sets, to the 20th of the next
            // month: 1403/03/21 to 1403/04/20.
            Assert.Equal(new PersianDateTime(1403, 3, 21), model.StartPersianDateTime);
            Assert.Equal(new PersianDateTime(1403, 4, 20), model.EndPersianDateTime);
        }

        [Fact]
        public void TheSelectiveKarkardReportRunsFromTheFirstMonthOfOneYearToTheLastOfTheNextAndKeepsItsColumns()
        {
            var model = Posted<SelectiveKarkardReportModel>();
            model.StartYear = 1402;
            model.StartMonth = 11;
            model.EndYear = 1403;
            model.EndMonth = 2;
            // The chosen columns arrive as JSON and are kept as a setting of their own.
            model.SelectedKarkardReportsColumns1InJsonFormat = "[{\"CardNo\":62,\"Title\":\"Overtime\",\"IsSelected\":true}]";
            Posting("SelectiveKarkard", controller =>
            {
                Assert.IsType<ViewResult>(controller.SelectiveKarkard(model, null).Result);
                Assert.Same(model, controller.TempData["ReportTempDataName"]);
            }, store =>
            {
                Assert.Contains("\"CardNo\":62", Setting(store, WebUserProfileSettingCodesEnumeration.SelectiveKarkardReportColumns));
                Assert.Contains("\"MonthSelector3EndYear\":1403", Setting(store, WebUserProfileSettingCodesEnumeration.MonthSelector3State));
            });

            // The range spans the year change: from the 1st of month 11 of 1402 to the 1st of
            // month 2 of 1403.
            Assert.Equal(new PersianDateTime(1402, 11, 1), model.StartPersianDateTime);
            Assert.Equal(new PersianDateTime(1403, 2, 1), model.EndPersianDateTime);
            // Only the employee number and the section are offered to separate by.
            Assert.Null(model.SortingItems);
            Assert.Equal(new[] { 1, 2 }, model.SeparationItems.ConvertAll(item => item.Key));
        }

        [Fact]
        public void AValidOverWorkLicensesReportIsHandedToTheViewer()
        {
            var model = Posted<OverWorkLicensesReportModel>();
            model.Month = 6;
            model.StartDate = "1403/02/10";
            model.EndDate = "1403/03/05";
            // Only the view and the TempData hand-over are checked; nothing is asserted on kept
            // settings.
            Posting("OverWorkLicensesReport", controller =>
            {
                Assert.IsType<ViewResult>(controller.OverWorkLicensesReport(model, null).Result);
                Assert.Same(model, controller.TempData["ReportTempDataName"]);
            }, store => { });
        }

        [Fact]
        public void APensionReportAskedBetweenTwoDatesCoversThemAndKeepsThemUnderItsOwnSetting()
        {
            var model = Posted<BaseReportModel>();
            // From month 6 on, both fields are dates.
            model.Month = 6;
            model.StartDate = "1403/02/10";
            model.EndDate = "1403/03/05";
            // The end date is kept under the pension report's own setting code.
            Posting("PensionReport", controller => Assert.IsType<ViewResult>(controller.PensionReport(model, null).Result),
                store => Assert.Contains("1403/03/05", Setting(store, WebUserProfileSettingCodesEnumeration.PensionReport_ReportLog)));

            // The dates are taken as given, with no shift to the parameter file's 21st.
            Assert.Equal(new PersianDateTime(1403, 2, 10), model.StartPersianDateTime);
            Assert.Equal(new PersianDateTime(1403, 3, 5), model.EndPersianDateTime);
        }
    }
}
