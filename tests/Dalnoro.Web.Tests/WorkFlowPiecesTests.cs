/*
 * Checks WorkFlowController actions: who may save a mobile review, how the settings page saves
 * expiry limits and tolerance, how a request's flow and reviews are read, how a vehicle type is
 * added, and who may delete or revoke a request. Services answering fixed data are hosted with
 * Routed.Hosting. WorkflowWCFService wraps the workflow client in the twelfth constructor slot,
 * and ParamFileService takes the thirteenth where the settings lookup is read. The signed-in user
 * is written into the session by SignIn or SignInAs, which need HttpContext.Current and so work
 * only after Routed.Controller. Picked asks MVC which action it would choose for a given method
 * and script header, so the tests also cover the selectors that a direct call bypasses.
 */
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class WorkFlowPiecesTests
    {
        /// <summary>
        /// Stores a user with the given access domain and application flags under the session key
        /// the site reads, and marks the user authenticated; a session must already be current,
        /// which only Routed.Controller leaves in place.
        /// </summary>
        private static void SignIn(AccessDomainEnumeration domain, ApplicationEnum applications)
        {
            HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel { AccessDomain = (short)domain, ApplicationId = (int)applications };
            SecurityContext.IsUserAuthenticated = true;
        }

        /// <summary>
        /// Reads a property of the anonymous object in a JSON result by reflection; for a missing
        /// property GetProperty returns null and the call throws.
        /// </summary>
        private static object Member(JsonResult result, string name) => result.Data.GetType().GetProperty(name).GetValue(result.Data);

        [Fact]
        public void AReviewIsTakenOnlyFromAUserOfTheWebWorkflowOrAnAdminAndOnlyForARequest()
        {
            // Every service is null, so each call below has to be answered by the controller's own
            // checks.
            var controller = Routed.Controller(() => new WorkFlowController(null, null, null, null, null, null, null, null, null, null, null, null, null), "SaveMobileReview");

            SignIn(AccessDomainEnumeration.SomeEmployees, ApplicationEnum.WebDalnoro);
            // A user without WebWorkflow is refused with Error, even for a real request number.
            Assert.Equal(true, Member(controller.SaveMobileReview(new DtoMobileReviewForSave { RequestID = 5 }).Result, "Error"));

            SignIn(AccessDomainEnumeration.SomeEmployees, ApplicationEnum.WebDalnoro | ApplicationEnum.WebWorkflow);
            // With WebWorkflow the access check passes, but a review with no request number is
            // still not saved.
            Assert.Equal(false, Member(controller.SaveMobileReview(new DtoMobileReviewForSave()).Result, "m_SuccessResult"));

            SignIn(AccessDomainEnumeration.Admin, ApplicationEnum.WebDalnoro);
            // An administrator passes without WebWorkflow, and the missing request number again
            // gives m_SuccessResult false.
            Assert.Equal(false, Member(controller.SaveMobileReview(new DtoMobileReviewForSave()).Result, "m_SuccessResult"));
        }
        // The operation the settings page saves through, as 022's IWorkFlowService declares it.
        [ServiceContract(Name = "IWorkFlowService")]
        public interface ISettingsService
        {
            /// <summary>
            /// The Name, with WCF's default namespace, has to agree with the workflow proxy's
            /// contract for the host to dispatch its calls.
            /// </summary>
            [OperationContract]
            DtoParamFile ParamFileConfigEdit(DtoParamFile entity);

            [OperationContract]
            System.Collections.Generic.List<DtoMobileReview> GetReview(int requestId);

            [OperationContract]
            DtoRequestFlow GetFlow(int requestId);

            [OperationContract]
            Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType VehicleTypeAdd(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class SettingsService : ISettingsService
        {
            /// <summary>
            /// The last settings record saved; it stays null while the controller saves nothing.
            /// </summary>
            public DtoParamFile Saved;

            public DtoParamFile ParamFileConfigEdit(DtoParamFile entity)
            {
                Saved = entity;
                return entity;
            }

            // A vehicle type is stored with the next number; a second one of the same title is refused.
            public Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType VehicleTypeAdd(Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType vehicleType)
            {
                // A FaultException reaches the client as a fault, which is the refusal the
                // controller turns into model errors.
                if (vehicleType.Title == "Bus")
                    throw new FaultException("The title Bus is taken.");
                // Every other title gets Id 5, which the test looks for to know the reply came
                // from the service.
                vehicleType.Id = 5;
                return vehicleType;
            }

            // Request 40 went through two hands.
            public DtoRequestFlow GetFlow(int requestId) => new DtoRequestFlow
            {
                RequestFlows = requestId != 40 ? new System.Collections.Generic.List<DtoMobileFlow>()
                    : new System.Collections.Generic.List<DtoMobileFlow> { new DtoMobileFlow { EMP_NO = 1007 }, new DtoMobileFlow { EMP_NO = 1017 } }
            };

            // Request 40 has one review, written on 1403/01/05.
            public System.Collections.Generic.List<DtoMobileReview> GetReview(int requestId) => requestId != 40
                ? new System.Collections.Generic.List<DtoMobileReview>()
                : new System.Collections.Generic.List<DtoMobileReview> { new DtoMobileReview { Id = 7, RequestId = 40, FullName = "Sara Rahimi", ReviewDate = new System.DateTime(2024, 3, 24) } };
        }

        // The settings lookup, as 022's IResourceInformationService declares it: the stored record keeps a title.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IParamFileLookup
        {
            [OperationContract]
            DtoParamFile ParamFileForYearAndMonthWithNearestReplace(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class ParamFileLookup : IParamFileLookup
        {
            /// <summary>
            /// Every branch, year and month get the same record, whose title must be carried into
            /// the one saved.
            /// </summary>
            public DtoParamFile ParamFileForYearAndMonthWithNearestReplace(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth)
                => new DtoParamFile { WF_MamCntrTitle1 = "Stored title" };
        }

        [Fact]
        public void ADayBasedExpirySavesTheDayCountOfTheSecondInputAndTheToleranceAsDigits()
        {
            var service = new SettingsService();
            // Both hosts stay open for the whole body; the inner one closes first, since each
            // Hosting closes in its own finally.
            Routed.Hosting<ISettingsService>(service, "http://127.0.0.1:28565/Dalnoro/WorkFlowService/", address =>
            Routed.Hosting<IParamFileLookup>(new ParamFileLookup(), "http://127.0.0.1:28613/Dalnoro/ResourceInformationService/", lookupAddress =>
            {
                using (var client = new WorkFlowServiceClient(new BasicHttpBinding(), address))
                using (var lookup = new Dalnoro.ServiceProxy.ResourceInformationService.ResourceInformationServiceClient(new BasicHttpBinding(), lookupAddress))
                {
                    // One construction routed either way: given Routed.OutsideRequest, the
                    // controller is left with no request or session; given Routed.Controller, it
                    // keeps both.
                    WorkFlowController Controller(System.Func<System.Func<WorkFlowController>, string, WorkFlowController> routed) => routed(() => new WorkFlowController(null, null, null, null, null, null, null, null, null, null, null,
                        new WorkflowWCFService(client), new ParamFileService(lookup, null)), "ParamFile");
                    // Two different limits, 31 and 5, show which input is saved for each expiry
                    // type.
                    ParamFileViewModel Posted(WFDayExpireTypeEnum type) => new ParamFileViewModel
                    {
                        ParamFile = new ParamFileModel { WF_DayExpireType = (short)type, WF_ExpireLimitDays = 31, WF_ExpireLimitDays1 = 5, WF_ToleranceFormatted = "01:30" }
                    };

                    // With no signed-in user the stored record is not found, and nothing is saved over it.
                    var unsigned = Controller(Routed.OutsideRequest);
                    unsigned.ParamFile(Posted(WFDayExpireTypeEnum.ExpireDay)).Wait();
                    Assert.Null(service.Saved);
                    // The failed lookup is reported as a model error.
                    Assert.False(unsigned.ModelState.IsValid);

                    // Routed.Controller has an optional third parameter, so it is wrapped in a
                    // lambda to fit the two-argument delegate Controller expects.
                    var controller = Controller((create, action) => Routed.Controller(create, action));
                    // Only the branch code is set; the hosted lookup answers the stored record.
                    HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel { BranchCode = 3 };
                    controller.ParamFile(Posted(WFDayExpireTypeEnum.ExpireDay)).Wait();
                    // A day-based expiry saves the second limit, 5, in WF_ExpireLimitDays.
                    Assert.Equal(5, service.Saved.WF_ExpireLimitDays);
                    // "01:30" is saved with the colon dropped: "0130" read as the number 130.
                    Assert.Equal(130, service.Saved.WF_Tolerance);
                    // The title was not in the form; it comes from the stored record.
                    Assert.Equal("Stored title", service.Saved.WF_MamCntrTitle1);

                    // Same controller, now with a month-based expiry: the first limit, 31, is
                    // saved over the previous save.
                    controller.ParamFile(Posted(WFDayExpireTypeEnum.ExpireMonth)).Wait();
                    Assert.Equal(31, service.Saved.WF_ExpireLimitDays);
                }
            }));
        }
        [Fact]
        public void ARequestsFlowAndItsReviewsWithTheirPersianDatesComeFromTheWorkflowService()
        {
            Routed.Hosting<ISettingsService>(new SettingsService(), "http://127.0.0.1:28569/Dalnoro/WorkFlowService/", address =>
            {
                using (var client = new WorkFlowServiceClient(new BasicHttpBinding(), address))
                {
                    // Only the workflow wrapper is given, since reading reviews and flows touches
                    // no other service.
                    var controller = Routed.OutsideRequest(() => new WorkFlowController(null, null, null, null, null, null, null, null, null, null, null,
                        new WorkflowWCFService(client), null), "GetReviewByRequestId");
                    // The JSON "data" is a list of dictionaries, one per review, keyed by field
                    // name.
                    var rows = (System.Collections.Generic.List<System.Collections.Generic.Dictionary<object, object>>)Member(controller.GetReviewByRequestId(40).Result, "data");
                    var review = Assert.Single(rows);
                    Assert.Equal("Sara Rahimi", review["FullName"]);
                    // The expected Persian date goes through ToCurrentCultureNumber as the site's
                    // value does, so the comparison holds whatever digits the current culture
                    // uses.
                    Assert.Equal("1403/01/05".ToCurrentCultureNumber(), review["ReviewDatePersian"]);

                    // "items" holds the service's DtoRequestFlow itself.
                    var flow = (DtoRequestFlow)Member(controller.GetFlowByRequestId(40).Result, "items");
                    // The steps keep the service's order; EMP_NO is cast to int for the
                    // comparison.
                    Assert.Equal(new[] { 1007, 1017 }, flow.RequestFlows.Select(step => (int)step.EMP_NO));
                }
            });
        }
        [Fact]
        public void AVehicleTypeIsAddedThroughTheServiceAndItsRefusalComesBackAsTheModelErrors()
        {
            Routed.Hosting<ISettingsService>(new SettingsService(), "http://127.0.0.1:28570/Dalnoro/WorkFlowService/", address =>
            {
                using (var client = new WorkFlowServiceClient(new BasicHttpBinding(), address))
                {
                    var controller = Routed.OutsideRequest(() => new WorkFlowController(null, null, null, null, null, null, null, null, null, null, null,
                        new WorkflowWCFService(client), null), "InsertVehicleType");
                    // This action is synchronous and returns the added type as the JSON data.
                    var added = (JsonResult)controller.InsertVehicleType(new Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType { Title = "Van" });
                    // The service set Id 5, so the data is the service's reply rather than the
                    // posted object.
                    Assert.Equal(5, ((Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType)added.Data).Id);

                    var refused = (JsonResult)controller.InsertVehicleType(new Dalnoro.SharedConcepts.WorkflowDto.DtoVehicleType { Title = "Bus" });
                    // The fault becomes exactly one ModelError with a non-empty message.
                    Assert.NotEmpty(Assert.Single((System.Collections.Generic.List<ModelError>)refused.Data).ErrorMessage);
                }
            });
        }

        // The request operations, as 022's IWorkFlowService declares them.
        [ServiceContract(Name = "IWorkFlowService")]
        public interface IRequestOwnerService
        {
            [OperationContract]
            DtoRequestInfo GetDataById(int requestId);

            [OperationContract]
            int DeleteRequest(int requestId);

            [OperationContract]
            int InsertRevokeRequest(int requestId);

            [OperationContract]
            int InsertCancelRevokeRequest(int requestId);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class RequestOwnerService : IRequestOwnerService
        {
            /// <summary>
            /// Records each change operation with its request number, in call order, so the tests
            /// see both what ran and that nothing ran.
            /// </summary>
            public System.Collections.Generic.List<string> Done = new System.Collections.Generic.List<string>();

            // Every request is employee 1018's.
            public DtoRequestInfo GetDataById(int requestId) => new DtoRequestInfo { RequestId = requestId, EmpNo = 1018 };

            public int DeleteRequest(int requestId)
            {
                Done.Add("delete " + requestId);
                return 1;
            }

            public int InsertRevokeRequest(int requestId)
            {
                Done.Add("revoke " + requestId);
                return 1;
            }

            public int InsertCancelRevokeRequest(int requestId)
            {
                Done.Add("cancel revoke " + requestId);
                return 1;
            }
        }

        /// <summary>
        /// Only Emp_No is set; every other UserModel field keeps its default.
        /// </summary>
        private static void SignInAs(int empNo)
        {
            HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel { Emp_No = empNo };
            SecurityContext.IsUserAuthenticated = true;
        }

        // The action the site picks for a request of this method, sent by script or not.
        private static ActionDescriptor Picked(Controller controller, string action, string method, bool script)
        {
            var request = new FakeRequest("~/WorkFlow/" + action, method);
            // The header that MVC's IsAjaxRequest looks for.
            if (script)
                request.Headers["X-Requested-With"] = "XMLHttpRequest";
            var context = new ControllerContext(new FakeHttpContext(request), new System.Web.Routing.RouteData(), controller);
            // FindAction applies the selector attributes of the methods with this action name to
            // the request and returns null when none accepts it, so null means the site would not
            // run the action for this request.
            return new ReflectedControllerDescriptor(controller.GetType()).FindAction(context, action);
        }

        [Fact]
        public void ARequestIsDeletedOnlyByAScriptPostOfTheEmployeeWhoMadeIt()
        {
            var service = new RequestOwnerService();
            Routed.Hosting<IRequestOwnerService>(service, "http://127.0.0.1:28741/Dalnoro/WorkFlowService/", address =>
            {
                using (var client = new WorkFlowServiceClient(new BasicHttpBinding(), address))
                {
                    // Each controller gets a new wrapper around the same client.
                    WorkFlowController Create() => new WorkFlowController(null, null, null, null, null, null, null, null, null, null, null, new WorkflowWCFService(client), null);

                    // With no signed-in user nothing is deleted.
                    Routed.OutsideRequest(Create, "DeleteRequestById").DeleteRequestById(5).Wait();
                    // With no request there is no session and no user, and nothing reached the
                    // service.
                    Assert.Empty(service.Done);

                    var controller = Routed.Controller(Create, "DeleteRequestById");
                    // Each of the three delete actions must refuse a GET even from script and a
                    // POST not from script, and accept only a script POST.
                    foreach (var action in new[] { "DeleteRequestById", "DeleteFileById", "DeleteGroupRequest" })
                    {
                        Assert.Null(Picked(controller, action, "GET", true));
                        Assert.Null(Picked(controller, action, "POST", false));
                        Assert.NotNull(Picked(controller, action, "POST", true));
                    }

                    SignInAs(1017);
                    // Employee 1017 did not make request 5, since the service gives every request
                    // to 1018, so the delete is refused.
                    Assert.Equal(true, Member(controller.DeleteRequestById(5).Result, "Error"));
                    Assert.Empty(service.Done);

                    SignInAs(1018);
                    // The owner's delete reaches the service once.
                    Assert.Equal(true, Member(controller.DeleteRequestById(5).Result, "success"));
                    Assert.Equal(new[] { "delete 5" }, service.Done);
                }
            });
        }

        [Fact]
        public void ARevocationIsAskedOrCancelledOnlyByAScriptPost()
        {
            var service = new RequestOwnerService();
            Routed.Hosting<IRequestOwnerService>(service, "http://127.0.0.1:28742/Dalnoro/WorkFlowService/", address =>
            {
                using (var client = new WorkFlowServiceClient(new BasicHttpBinding(), address))
                {
                    WorkFlowController Create() => new WorkFlowController(null, null, null, null, null, null, null, null, null, null, null, new WorkflowWCFService(client), null);

                    var controller = Routed.Controller(Create, "SaveRevokeRequest");
                    foreach (var action in new[] { "SaveRevokeRequest", "CancelRevokeRequest" })
                    {
                        Assert.Null(Picked(controller, action, "GET", true));
                        Assert.Null(Picked(controller, action, "POST", false));
                        Assert.NotNull(Picked(controller, action, "POST", true));
                    }

                    SignInAs(1018);
                    // The service's answer, 1, comes back as the JSON data.
                    Assert.Equal(1, Member(controller.SaveRevokeRequest(5).Result, "data"));
                    Assert.Equal(1, Member(controller.CancelRevokeRequest(5).Result, "data"));
                    // Both calls reached the service, in the order made.
                    Assert.Equal(new[] { "revoke 5", "cancel revoke 5" }, service.Done);
                }
            });
        }
    }
}
