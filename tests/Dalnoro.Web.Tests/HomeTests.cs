/*
 * Tests HomeController's shortcut links, its workflow request cards and its employee file
 * download. The signed-in user is set through the session and the static SecurityContext before
 * the action runs. The download test hosts a WCF service under the resource-information contract
 * and reaches it through ResourceInformationServiceClient wrapped in EmployeeService.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class HomeTests
    {
        [Fact]
        public void AShortcutIsDrawnOnlyForAMenuTheUserMayOpenOrForNoMenu()
        {
            // The shortcuts read no service, so the controller is built with none.
            var home = Routed.Controller(() => new HomeController(null, null, null, null, null, null, null, null, null), "ShortcutMenu", "GET");
            // Function 12 is visible and 13 hidden; 14 is not in the list.
            HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel
            {
                AccessDomain = (short)AccessDomainEnumeration.OnlySelf,
                UserFunctions = new List<UserFunctionModel>
                {
                    new UserFunctionModel { FunctionId = 12, AccessType = (int)UserFunctionAccessTypeEnumeration.View },
                    new UserFunctionModel { FunctionId = 13, AccessType = (int)UserFunctionAccessTypeEnumeration.Hidden },
                }
            };
            SecurityContext.IsUserAuthenticated = true;

            // A viewable menu draws the link view and passes its URL in ViewBag; a hidden or
            // unlisted menu gives EmptyResult, while menu 0 draws the image link.
            var shown = Assert.IsType<ViewResult>(home.ShortcutMenu("Employees", "/Employee", "fa-users", 12));
            Assert.Equal("~/Views/Home/_ShortcutMenuLink.cshtml", shown.ViewName);
            Assert.Equal("/Employee", home.ViewBag.ActionLink);
            Assert.IsType<EmptyResult>(home.ShortcutMenu("Devices", "/Device", "fa-clock", 13));
            Assert.IsType<EmptyResult>(home.ShortcutMenuImage("Gates", "/Gate", 14));
            Assert.IsType<ViewResult>(home.ShortcutMenuImage("Help", "/Page", 0));
        }
    
        [Fact]
        public void TheHomeRequestCardsAreThoseOfTheWorkflowMenusTheUserHolds()
        {
            var home = Routed.Controller(() => new HomeController(null, null, null, null, null, null, null, null, null), "GetUserCardsFromMenuCodes", "GET");
            // The user holds three workflow menus; daily leave and in-out correction give cards 1
            // and 4, and the cartable gives none.
            SecurityContext.WFCurrentUser = new Dalnoro.SharedConcepts.DtoMobile.DtoWFUser
            {
                WFAccessMenu = new List<int> { (int)WFAccessMenuEnum.DailyLeave, (int)WFAccessMenuEnum.InOutCorrection, (int)WFAccessMenuEnum.Cartable }
            };

            var cards = (List<object>)((JsonResult)home.GetUserCardsFromMenuCodes()).Data;

            // The cards come back as plain objects, so Url is read by reflection.
            Assert.Equal(new[] { "/WorkFlow/WFRequests/1", "/WorkFlow/WFRequests/4" }, cards.Select(card => (string)card.GetType().GetProperty("Url").GetValue(card)));
        }

        // The file operations, as 022's IResourceInformationService declares them.
        [System.ServiceModel.ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IEmployeeFileListService
        {
            [System.ServiceModel.OperationContract]
            Dalnoro.SharedConcepts.Dto.DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber);

            [System.ServiceModel.OperationContract]
            Dalnoro.SharedConcepts.Dto.DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName);
        }

        // Each employee lists two files, but only the one named by his number (holding it) is found.
        [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
        public class EmployeeFileListService : IEmployeeFileListService
        {
            public Dalnoro.SharedConcepts.Dto.DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber)
                => new Dalnoro.SharedConcepts.Dto.DtoEmployeeFileList { Emp_No = employeeNumber, FilesList = new[] { employeeNumber.ToString(), employeeNumber + ".pdf" } };

            /// <summary>
            /// The content is the name's ASCII bytes, so a download can be matched to the file
            /// asked for.
            /// </summary>
            public Dalnoro.SharedConcepts.Dto.DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName)
                => fileName.EndsWith(".pdf") ? null : new Dalnoro.SharedConcepts.Dto.DtoEmployeeFileInfo { FileName = fileName, FileContent = System.Text.Encoding.ASCII.GetBytes(fileName) };
        }

        [Fact]
        public void AnEmployeeDownloadsOnlyAFileOfHisOwnList()
        {
            Routed.Hosting<IEmployeeFileListService>(new EmployeeFileListService(), "http://127.0.0.1:28743/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new Dalnoro.ServiceProxy.ResourceInformationService.ResourceInformationServiceClient(new System.ServiceModel.BasicHttpBinding(), address))
                {
                    // EmployeeService gets the client as its second argument; the others are null.
                    var employees = new Dalnoro.Web.Assets.ClientsServices.EmployeeService(null, client, null);
                    var home = Routed.Controller(() => new HomeController(null, null, null, null, employees, null, null, null, null), "DownloadEmployeeFile", "GET");
                    // The signed-in employee is 1017.
                    HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel { Emp_No = 1017 };
                    SecurityContext.IsUserAuthenticated = true;

                    // Another employee's number gives EmptyResult and 1017 returns its own
                    // content; 1017.pdf is listed, but the service finds no file for it, so it
                    // also gives EmptyResult.
                    Assert.IsType<EmptyResult>(home.DownloadEmployeeFile("1018").Result);
                    var own = Assert.IsType<FileContentResult>(home.DownloadEmployeeFile("1017").Result);
                    Assert.Equal("1017", System.Text.Encoding.ASCII.GetString(own.FileContents));
                    Assert.IsType<EmptyResult>(home.DownloadEmployeeFile("1017.pdf").Result);
                }
            });
        }
    }
}
