/*
 * Checks MorMamController actions by building the controller through Routed, either inside a
 * routed request with a session (Routed.Controller) or with the request dropped once it is built
 * (Routed.OutsideRequest). Each constructor service the action leaves unread is passed as null.
 * Where an action reaches the resource information service, a small WCF service class answering
 * fixed data is hosted on a local port with Routed.Hosting, and a ResourceInformationServiceClient
 * is pointed at it, so the site's proxy and service wrappers run for real. The hosted classes
 * count or keep what they receive in public fields, which the test reads afterwards. Session
 * values the action reads are stored after the controller is built and before the action runs,
 * because only then is HttpContext.Current set.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class MorMamTests
    {
        // The operation the submission page reads, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IEmployeeSummaryService
        {
            /// <summary>
            /// The operation name and the contract's Name and Namespace have to agree with what the
            /// generated proxy sends, since WCF dispatches an incoming message on the action formed
            /// from them; a mismatch makes the call fail with a fault.
            /// </summary>
            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate);
        }

        /// <summary>
        /// ServiceHost accepts an existing object only in single-instance mode, and that one object
        /// then serves every call, which is what lets the test read Calls afterwards.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class EmployeeSummaryService : IEmployeeSummaryService
        {
            /// <summary>
            /// Raised once for each call that reaches the service; the test reads it to tell
            /// whether the controller asked at all.
            /// </summary>
            public int Calls;

            public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate)
            {
                Calls++;
                // The predicate is not looked at, so the same employee comes back whichever number
                // the controller asks for; the test can check the names shown, not which employee
                // was requested.
                return new List<DtoEmployeeSummaryInformation>
                {
                    new DtoEmployeeSummaryInformation { Emp_No = 1017, NameFamily = "Sara Rahimi", SectionTitle = "Finance" },
                };
            }
        }

        // The pages here read no service but the employee one, so no other is given.
        private static MorMamController MorMam(string action, EmployeeService employeeService)
        {
            // Only the third constructor argument is given. The request is dropped after the
            // controller is made, so the client's HTTP calls run with no HttpContext.Current.
            return Routed.OutsideRequest(() => new MorMamController(null, null, employeeService, null, null, null, null), action);
        }

        [Fact]
        public void TheManualKardexFormOpensOnTodayAndOffersOnlyTheManualTypesForDeleting()
        {
            // The action returns a task and Result waits for it; no service is given, so opening
            // the form must read none.
            var part = Assert.IsType<PartialViewResult>(MorMam("GetManualIncrementDecrementKardexInvoice", null).GetManualIncrementDecrementKardexInvoice().Result);
            Assert.Equal("_ManualIncrementDecrementKardexInvoice", part.ViewName);
            var model = Assert.IsType<ManualIncrementDecrementKardexModel>(part.Model);

            var today = MD.PersianDateTime.PersianDateTime.Now;
            Assert.Equal(today.ToShortDateString(), model.SubmitDateFormatted);
            Assert.Equal(today.ToShortDateInt(), model.TodayIntDate);
            Assert.True(model.SaveMorMamForExpiredContractEmployees);
            // Both sides are put in order, so only the set of types counts. Each item's Value must
            // hold a short number or short.Parse throws. An extra or repeated item makes the
            // counts differ and fails the comparison.
            Assert.Equal(new[]
                {
                    IncTypeEnumeration.ManualIncrementReward, IncTypeEnumeration.ManualIncrementCompensationOfQualificationAcknowledgement,
                    IncTypeEnumeration.ManualDecreaseOfAbsence, IncTypeEnumeration.ManualOtherIncrement, IncTypeEnumeration.ManualDecrementOfLackOfMission,
                }.OrderBy(type => type),
                model.DeleteManualIncrementDecrementKardex.IncTypesSelectListItems.Select(item => (IncTypeEnumeration)short.Parse(item.Value)).OrderBy(type => type));
        }

        [Fact]
        public void TheSubmissionPageNamesTheChosenEmployeeAndSectionAndAsksNothingWithoutOne()
        {
            var service = new EmployeeSummaryService();
            Routed.Hosting<IEmployeeSummaryService>(service, "http://127.0.0.1:28562/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    var controller = MorMam("VeiwMorMamCommonData", new EmployeeService(null, client, null));

                    // With employee number 0 the checks below expect no service call and no name
                    // in ViewBag.
                    controller.VeiwMorMamCommonData(new DailyMorMamSubmissionManagementModel { MorMamModel = new MorMamModel { Emp_No = 0 } }).Wait();
                    Assert.Equal(0, service.Calls);
                    Assert.Null(controller.ViewBag.FullName);

                    // The same controller is used again, so the null checks above have to come
                    // before this call fills ViewBag.
                    controller.VeiwMorMamCommonData(new DailyMorMamSubmissionManagementModel { MorMamModel = new MorMamModel { Emp_No = 1017 } }).Wait();
                    Assert.Equal(1, service.Calls);
                    Assert.Equal("Sara Rahimi", controller.ViewBag.FullName);
                    Assert.Equal("Finance", controller.ViewBag.SectionTitle);
                }
            });
        }
        [Fact]
        public void AKardexDateWithinTheLastThreeMonthsIsRefusedAndAnOlderOneIsHandedToTheService()
        {
            // Built inside the request because the action reads the month's parameter file from
            // the session; every service is null.
            var controller = Routed.Controller(() => new MorMamController(null, null, null, null, null, null, null), "ChangeMorMamDate");
            var now = MD.PersianDateTime.PersianDateTime.Now;
            var mainDate = now.AddMonths(-12);
            // The key is built from the current Persian year and month. The main date is set
            // twelve months back, so both dates tried below lie after it and only the three-month
            // rule decides the first one.
            System.Web.HttpContext.Current.Session[string.Format("ParamFile_{0}_{1}", now.Year, now.Month)] = new DtoParamFile { M_M_Date_Main = mainDate.ToShortDateInt() };

            // Within the last three months: refused with its own message before the service is asked (there is none).
            var recent = Assert.IsType<ModelError>(controller.ChangeMorMamDate(null, now.AddMonths(-1).ToShortDateString(), null).Result.Data);
            // ModelError keeps an empty string for a null message, so a missing resource is
            // compared as "".
            Assert.Equal(Dalnoro.Web.Properties.Resources.MmDateMustBeLessThan3ManthsAgo ?? "", recent.ErrorMessage);

            // Far enough back and after the main date: handed to the parameter service, here absent, so its fault comes back.
            var handedOn = Assert.IsType<ModelError>(controller.ChangeMorMamDate(null, now.AddMonths(-6).ToShortDateString(), null).Result.Data);
            // Only a different message is checked: with the parameter service null, the text comes
            // from the failure that follows, not from the three-month rule.
            Assert.NotEqual(recent.ErrorMessage, handedOn.ErrorMessage);
        }
        // The list operation a leave is looked up through, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IMorMamListService
        {
            [OperationContract]
            List<DtoMor_Mam> MorMamGetList(ServicePredicateBuilder<DtoMor_Mam> predicate);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class MorMamListService : IMorMamListService
        {
            public List<DtoMor_Mam> MorMamGetList(ServicePredicateBuilder<DtoMor_Mam> predicate)
            {
                // Dates are yyyymmdd integers. No end date is set, so the test expects
                // EndDateFormatted to be an empty string.
                return new List<DtoMor_Mam> { new DtoMor_Mam { RefNumber = 9, Emp_No = 1017, S_Date = 14030105, Issue_Date = 14030101, Card = new DtoCard { Card_No = 4 } } };
            }
        }

        [Fact]
        public void ALeaveIsShownWithItsCardAndPersianStartAndIssueDatesAndNoEndDateWhenItHasNone()
        {
            Routed.Hosting<IMorMamListService>(new MorMamListService(), "http://127.0.0.1:28566/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    Dalnoro.Tests.TestAppConfig.Use();
                    // Built from the site's own ConfigureMapper, so the DTO-to-model mapping
                    // checked below is the one the site uses.
                    var mapper = new AutoMapper.MapperConfiguration(MvcApplication.ConfigureMapper).CreateMapper();
                    // The service wrapper is the first argument and the mapper the sixth;
                    // everything else is null.
                    var controller = Routed.OutsideRequest(() => new MorMamController(new MorMamService(client, null), null, null, null, null, mapper, null), "GetMorMam");

                    // The service answers the same record for any predicate, so the reference
                    // number passed is not matched against it here.
                    var leave = Assert.IsType<MorMamModel>(controller.GetMorMam(9).Result.Data);
                    Assert.Equal(1017, leave.Emp_No);
                    Assert.Equal("1403/01/05", leave.StartDateFormatted);
                    Assert.Equal("1403/01/01", leave.IssueDateFormatted);
                    Assert.Equal("", leave.EndDateFormatted);
                    Assert.Equal(4, leave.Card.Card_No);
                }
            });
        }

        [Fact]
        public void ABulkSaveOrDeleteIsRefusedToAUserLimitedToHisOwnDataBeforeAnythingIsAsked()
        {
            // Calling the action method directly runs no MVC filters, so this reflection check
            // covers the filter path; false means the attribute must be declared on the method
            // itself.
            Assert.True(typeof(MorMamController).GetMethod("MorMamBulkSave").IsDefined(typeof(Dalnoro.Web.Filters.AuthorizeUserAttribute), false));

            var controller = Routed.Controller(() => new MorMamController(null, null, null, null, null, null, null), "MorMamBulkSave");
            System.Web.HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel { AccessDomain = (short)AccessDomainEnumeration.OnlySelf };
            Dalnoro.Web.SecurityContext.IsUserAuthenticated = true;
            // Each operation type the bulk action takes must be refused the same way.
            foreach (var operation in new[] { "submit", "delete", "gift" })
            {
                // The cast throws if the action returns anything but a list of ModelError.
                var errors = (List<ModelError>)controller.MorMamBulkSave(new ManualIncrementDecrementKardexModel { OperationType = operation }).Result.Data;
                Assert.Equal(Dalnoro.Web.Properties.Resources.YouDontHaveAccessToThisMenuErrorMessage ?? "", Assert.Single(errors).ErrorMessage);
                // The controller is reused, so its model state is cleared to keep one operation's
                // error from reaching the next, where Assert.Single expects exactly one.
                controller.ModelState.Clear();
            }
        }
    }
}
