using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class WorkFlowReviewTests
    {
        private static void SignIn(AccessDomainEnumeration domain, ApplicationEnum applications)
        {
            HttpContext.Current.Session["UserSecurityContextSessionName"] = new UserModel { AccessDomain = (short)domain, ApplicationId = (int)applications };
            SecurityContext.IsUserAuthenticated = true;
        }

        private static object Member(JsonResult result, string name) => result.Data.GetType().GetProperty(name).GetValue(result.Data);

        [Fact]
        public void AReviewIsTakenOnlyFromAUserOfTheWebWorkflowOrAnAdminAndOnlyForARequest()
        {
            var controller = Routed.Controller(() => new WorkFlowController(null, null, null, null, null, null, null, null, null, null, null, null, null), "SaveMobileReview");

            SignIn(AccessDomainEnumeration.SomeEmployees, ApplicationEnum.WebDalnoro);
            Assert.Equal(true, Member(controller.SaveMobileReview(new DtoMobileReviewForSave { RequestID = 5 }).Result, "Error"));

            SignIn(AccessDomainEnumeration.SomeEmployees, ApplicationEnum.WebDalnoro | ApplicationEnum.WebWorkflow);
            Assert.Equal(false, Member(controller.SaveMobileReview(new DtoMobileReviewForSave()).Result, "m_SuccessResult"));

            SignIn(AccessDomainEnumeration.Admin, ApplicationEnum.WebDalnoro);
            Assert.Equal(false, Member(controller.SaveMobileReview(new DtoMobileReviewForSave()).Result, "m_SuccessResult"));
        }
    }
}
