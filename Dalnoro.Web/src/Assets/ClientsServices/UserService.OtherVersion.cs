using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using Dalnoro.Web.Assets.Helpers;
using Dalnoro.Web.Assets.Helpers.HttpClientService.Requests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    // Stays out of the build: it reads StaticAssets.EmployeeInformationMode, IsAssistance and
    // IsPersonnel, settings of another version whose values nothing here gives.
    public partial class UserService
    {
        public DtoSelfUser GetUserInfoFromSelf(string userName, string Token)
        {
            // The request carries the employee-information mode and the assistance and personnel
            // flags from StaticAssets along with the user name.
            var req = new SelfUserInfo(userName,
                StaticAssets.EmployeeInformationMode,
                StaticAssets.IsAssistance,
                StaticAssets.IsPersonnel);
            var webRequest = new WebRequest();
            var baseUrl = String.Format("{0}{1}/", StaticAssets.WebServicePath, "Account");
            Uri url = new Uri(baseUrl);
            var result = webRequest.MakeRequestAsync<DtoSelfUser>(req, url, Token);
            return result.Result;

        }
    }
}
