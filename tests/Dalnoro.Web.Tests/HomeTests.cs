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
            // Function 12 may be viewed, 13 is held but hidden, and 14 is not held at all.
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

            var shown = Assert.IsType<ViewResult>(home.ShortcutMenu("Employees", "/Employee", "fa-users", 12));
            Assert.Equal("~/Views/Home/_ShortcutMenuLink.cshtml", shown.ViewName);
            Assert.Equal("/Employee", home.ViewBag.ActionLink);
            // A hidden function draws nothing, the same as the unheld 14 below. Menu code 0 means
            // no menu, so Help is drawn.
            Assert.IsType<EmptyResult>(home.ShortcutMenu("Devices", "/Device", "fa-clock", 13));
            Assert.IsType<EmptyResult>(home.ShortcutMenuImage("Gates", "/Gate", 14));
            Assert.IsType<ViewResult>(home.ShortcutMenuImage("Help", "/Page", 0));
        }
    
        [Fact]
        public void TheHomeRequestCardsAreThoseOfTheWorkflowMenusTheUserHolds()
        {
            var home = Routed.Controller(() => new HomeController(null, null, null, null, null, null, null, null, null), "GetUserCardsFromMenuCodes", "GET");
            // Three workflow menus are held, but only two cards are expected back, so the cartable
            // yields none.
            SecurityContext.WFCurrentUser = new Dalnoro.SharedConcepts.DtoMobile.DtoWFUser
            {
                WFAccessMenu = new List<int> { (int)WFAccessMenuEnum.DailyLeave, (int)WFAccessMenuEnum.InOutCorrection, (int)WFAccessMenuEnum.Cartable }
            };

            var cards = (List<object>)((JsonResult)home.GetUserCardsFromMenuCodes()).Data;

            // The cards come back in the same order as the held menus are listed.
            Assert.Equal(new[] { "/WorkFlow/WFRequests/1", "/WorkFlow/WFRequests/4" }, cards.Select(card => (string)card.GetType().GetProperty("Url").GetValue(card)));
        }
    }
}
