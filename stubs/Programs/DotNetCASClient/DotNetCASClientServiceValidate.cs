// Stand-in for the CAS single sign-on client library, which is not served here: no CAS server is
// reached; logging out ends the local forms sign-in only.
using System.Web;
using System.Web.Security;

namespace DotNetCASClient
{
    public class DotNetCASClientServiceValidate
    {
        public void Logout(HttpRequest request, HttpResponse response)
        {
            FormsAuthentication.SignOut();
        }
    }
}
