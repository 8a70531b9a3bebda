/*
 * Checks UserController actions that go through the resource information service: reading and
 * saving the logging settings, bulk user creation, a manager's sections, and the end-date and
 * expiry page. Each test hosts a WCF service class with Routed.Hosting on its own local port and
 * points a ResourceInformationServiceClient at it. It wraps that client in the site's service
 * class for the constructor slot the action reads, leaving every other slot null. The hosted
 * classes keep their arguments or a count in public fields, so a test can check both what the page
 * shows and what the controller sent. Actions that check the signed-in user are built with
 * Routed.Controller and get a UserModel in the session; the others use Routed.OutsideRequest.
 */
using System.Linq;
using Dalnoro.Common;
using System.ServiceModel;
using System.Web.Mvc;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class UserTests
    {
        // The operation the logging settings read, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface ILoggingConfigurationService
        {
            /// <summary>
            /// The operation name has to match the proxy's for the host to dispatch the client's
            /// call here.
            /// </summary>
            [OperationContract]
            DtoDalnoroConfig ParamFileGetLoggingConfiguration();
        }

        /// <summary>
        /// Single-instance mode lets ServiceHost take this existing object and route every call to
        /// it.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class LoggingConfigurationService : ILoggingConfigurationService
        {
            public DtoDalnoroConfig ParamFileGetLoggingConfiguration()
            {
                // Fixed values the test expects to find unchanged in the partial view's model
                // after the trip through the client.
                return new DtoDalnoroConfig { Id = 3, SaveRealTimeData = true, MonitoringUrl = "http://localhost/monitor" };
            }
        }

        [Fact]
        public void TheLoggingSettingsPartShowsTheSettingsTheServiceHolds()
        {
            Routed.Hosting<ILoggingConfigurationService>(new LoggingConfigurationService(), "http://127.0.0.1:28563/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    // The part reads only the parameter-file service, so no other is given.
                    var controller = Routed.OutsideRequest(() => new UserController(null, null, null, null, null, null, null, null, new ParamFileService(client, null), null, null), "GetLoggingConfiguration");

                    // This action is synchronous, so its result is used directly with no Result.
                    var part = Assert.IsType<PartialViewResult>(controller.GetLoggingConfiguration());
                    Assert.Equal("_LoggingConfigurationPartial", part.ViewName);
                    // The model is the DTO the client deserialized, so these checks show each
                    // field survives the round trip.
                    var config = Assert.IsType<DtoDalnoroConfig>(part.Model);
                    Assert.Equal(3, config.Id);
                    Assert.True(config.SaveRealTimeData);
                    Assert.Equal("http://localhost/monitor", config.MonitoringUrl);
                }
            });
        }

        // The operation the logging settings are saved through, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface ILoggingConfigurationUpdateService
        {
            [OperationContract]
            void ParamFileUpdateLoggingConfiguration(DtoDalnoroConfig config);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class LoggingConfigurationUpdateService : ILoggingConfigurationUpdateService
        {
            /// <summary>
            /// Counts the saves that reached the service; it stays 0 when the controller refuses.
            /// </summary>
            public int Updates;

            /// <summary>
            /// The configuration sent is ignored; only the fact of the call matters.
            /// </summary>
            public void ParamFileUpdateLoggingConfiguration(DtoDalnoroConfig config) => Updates++;
        }

        [Fact]
        public void OnlyAnAdministratorChangesTheLoggingSettings()
        {
            var service = new LoggingConfigurationUpdateService();
            Routed.Hosting<ILoggingConfigurationUpdateService>(service, "http://127.0.0.1:28617/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    // Routed.Controller keeps the request and session, because the action checks
                    // the signed-in user's access domain.
                    var controller = Routed.Controller(() => new UserController(null, null, null, null, null, null, null, null, new ParamFileService(client, null), null, null), "ParamFileUpdateLoggingConfiguration");
                    System.Web.HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel { AccessDomain = (short)AccessDomainEnumeration.OnlySelf };
                    SecurityContext.IsUserAuthenticated = true;

                    // The reply's data is an anonymous object whose Error property is read by
                    // reflection below.
                    var reply = controller.ParamFileUpdateLoggingConfiguration(new DtoDalnoroConfig { Id = 3 }).Result;
                    // A refused user must not reach the service.
                    Assert.Equal(0, service.Updates);
                    // The ?. gives null for a reply without Error, which then fails against true
                    // instead of throwing.
                    Assert.Equal(true, reply.Data.GetType().GetProperty("Error")?.GetValue(reply.Data));

                    // Same session and controller, now holding an administrator, so the access
                    // domain is the only thing that changes between the two calls.
                    System.Web.HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel { AccessDomain = (short)AccessDomainEnumeration.Admin };
                    controller.ParamFileUpdateLoggingConfiguration(new DtoDalnoroConfig { Id = 3 }).Wait();
                    Assert.Equal(1, service.Updates);
                }
            });
        }

        // The operations the bulk user creation reads, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IUserCreationService
        {
            [OperationContract]
            int UserCountOfUserNotDefined();

            [OperationContract]
            int UserCreateBulk(ApplicationEnum applicationEnum, OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class UserCreationService : IUserCreationService
        {
            /// <summary>
            /// Each field keeps the arguments of the last UserCreateBulk call for the checks after
            /// the action.
            /// </summary>
            public ApplicationEnum Applications;
            public OnlyUdaEnumeration Accesses;
            public bool BaseOnNationalCode;
            public string Password;

            /// <summary>
            /// Both operations answer 40, so EmpNoCount below is 40 whichever of them fills it.
            /// </summary>
            public int UserCountOfUserNotDefined() => 40;

            public int UserCreateBulk(ApplicationEnum applicationEnum, OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password)
            {
                Applications = applicationEnum;
                Accesses = onlyUda;
                BaseOnNationalCode = baseOnNationalCode;
                Password = password;
                return 40;
            }
        }

        [Fact]
        public void BulkCreatedUsersGetTheChosenApplicationsAndReportsAndAHashedPassword()
        {
            var service = new UserCreationService();
            Routed.Hosting<IUserCreationService>(service, "http://127.0.0.1:28573/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    // UserService takes the first slot; no other service is given.
                    var controller = Routed.OutsideRequest(() => new UserController(new UserService(client), null, null, null, null, null, null, null, null, null, null), "Create");
                    controller.ViewBag.IsPostBack = true;

                    // Two application boxes and two report boxes are ticked, and SetUsername "2"
                    // is posted with a plain password.
                    var model = new UserDefineGroupModel
                    {
                        AccessToWorkflowSystem = true, AccessToDalnoroMobile = true, AccessToKarkardReport = true,
                        AccessToTaradod = true, SetUsername = "2", Password = "secret",
                    };
                    var view = Assert.IsType<ViewResult>(controller.Create(model).Result);

                    Assert.Same(model, view.Model);
                    Assert.Equal(40, model.EmpNoCount);
                    // WebDalnoro is in the flags although no box for it was posted; the two ticked
                    // application boxes add WebWorkflow and MobileApps.
                    Assert.Equal(ApplicationEnum.WebDalnoro | ApplicationEnum.WebWorkflow | ApplicationEnum.MobileApps, service.Applications);
                    // The two ticked report boxes reach the service as these two OnlyUda flags
                    // combined.
                    Assert.Equal(OnlyUdaEnumeration.DailyReport | OnlyUdaEnumeration.AccessToTradModCard, service.Accesses);
                    // With SetUsername "2", the controller asks for users named from the national
                    // code.
                    Assert.True(service.BaseOnNationalCode);
                    // The service receives the form made by the same ToSha512 extension, not the
                    // posted text.
                    Assert.Equal("secret".ToSha512(), service.Password);
                }
            });
        }

        // The operation the manager's section list reads, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface ISectionListService
        {
            [OperationContract]
            System.Collections.Generic.List<DtoSection> SectionGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoSection> conditions);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class SectionListService : ISectionListService
        {
            /// <summary>
            /// Keeps the predicate builder as deserialized on the service side, so the test can
            /// check the filter and sort the controller built.
            /// </summary>
            public Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoSection> Asked;

            public System.Collections.Generic.List<DtoSection> SectionGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoSection> conditions)
            {
                Asked = conditions;
                // One section managed by employee 501 comes back, whatever was asked.
                return new System.Collections.Generic.List<DtoSection> { new DtoSection { Sec_No = 12, Title = "Finance", ManagerEmp_No = 501 } };
            }
        }

        [Fact]
        public void AManagersSectionsAreThoseHeManagesInSectionOrder()
        {
            var service = new SectionListService();
            // The client uses whatever address it is given, so this path only has to match the
            // host's.
            Routed.Hosting<ISectionListService>(service, "http://127.0.0.1:28591/Dalnoro/Sections/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    // SectionService takes the eleventh slot, with the client as its second
                    // argument.
                    var controller = Routed.OutsideRequest(() => new UserController(null, null, null, null, null, null, null, null, null, null, new SectionService(null, client, null)), "GetSectionsForManagerSection");

                    var result = controller.GetSectionsForManagerSection(501).Result;
                    var sections = Assert.IsType<System.Collections.Generic.List<DtoSection>>(Assert.IsType<JsonResult>(result).Data);

                    Assert.Equal("Finance", Assert.Single(sections).Title);
                    // The criteria arrive as a serialized expression. Compiling them gives a
                    // function that shows which sections the filter keeps: manager 501 in, 502
                    // out.
                    var keeps = service.Asked.Criteria.ToExpression().Compile();
                    Assert.True(keeps(new DtoSection { ManagerEmp_No = 501 }));
                    Assert.False(keeps(new DtoSection { ManagerEmp_No = 502 }));
                    // Exactly one sort item, on Sec_No.
                    Assert.Equal("Sec_No", Assert.Single(service.Asked.SortCondition.Items).PropertySelector);
                }
            });
        }

        // The operations the end-date and expiry page reads, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IExpiryService
        {
            [OperationContract]
            System.Collections.Generic.List<DtoUserExpireDate> UserGetListForExpireDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoUser> predicate);

            [OperationContract]
            int UserGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoUser> predicate);

            [OperationContract]
            System.Collections.Generic.List<DtoEmployeeEndDate> EmployeeGetListForEndDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate);

            [OperationContract]
            int EmployeeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class ExpiryService : IExpiryService
        {
            public System.Collections.Generic.List<DtoUserExpireDate> UserGetListForExpireDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoUser> predicate)
            {
                return new System.Collections.Generic.List<DtoUserExpireDate>
                {
                    new DtoUserExpireDate { Emp_No = 3, Username = "rahimi", ExpireDate = 14021229, IsActive = true },
                    new DtoUserExpireDate { Emp_No = 4, Username = "karimi", ExpireDate = null },
                };
            }

            /// <summary>
            /// This count, not the two rows returned, drives TotalPages below.
            /// </summary>
            public int UserGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoUser> predicate) => 11;

            public System.Collections.Generic.List<DtoEmployeeEndDate> EmployeeGetListForEndDate(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate)
            {
                return new System.Collections.Generic.List<DtoEmployeeEndDate> { new DtoEmployeeEndDate { Emp_No = 9, Family = "Nazari", Name = "Mina", End_Date = 14030631 } };
            }

            public int EmployeeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicate) => 1;
        }

        [Fact]
        public void TheExpiryPageListsUsersAndEmployeesWithTheirDatesAndOffersTodayForAll()
        {
            Routed.Hosting<IExpiryService>(new ExpiryService(), "http://127.0.0.1:28593/Dalnoro/Expiry/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    // The page reads both users and employees, so UserService and EmployeeService
                    // are given the same client.
                    var controller = Routed.OutsideRequest(() => new UserController(new UserService(client), new EmployeeService(null, client, null), null, null, null, null, null, null, null, null, null), "EndDateAndExpireDate");
                    controller.ViewBag.IsPostBack = false;

                    var model = Assert.IsType<EndDateAndExpireDateViewModel>(Assert.IsType<ViewResult>(controller.EndDateAndExpireDate().Result).Model);

                    var users = model.UsersGridViewModel;
                    // Grid rows are read by column name, and the users keep the order the service
                    // returned them in.
                    Assert.Equal(new object[] { "rahimi", "karimi" }, users.Rows.Select(row => row["Username"]));
                    Assert.NotEqual("", users.Rows[0]["ExpireDate"]);
                    // A null ExpireDate becomes an empty cell.
                    Assert.Equal("", users.Rows[1]["ExpireDate"]);
                    // Eleven users counted give two pages, though only two rows were listed.
                    Assert.Equal(2, users.TotalPages);
                    var employee = Assert.Single(model.EmployeesGridViewModel.Rows);
                    // FullName joins Family and then Name with one space.
                    Assert.Equal("Nazari Mina", employee["FullName"]);
                    Assert.NotEqual("", employee["EndDate"]);
                    // The date offered for all is today's Persian date as a short string.
                    Assert.Equal(MD.PersianDateTime.PersianDateTime.Now.ToShortDateString(), model.ExpireDateForAll);
                }
            });
        }
    }
}
