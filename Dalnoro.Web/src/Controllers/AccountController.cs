/*
 * Handles local sign-in, password change and SAML sign-in for the web site. The GET Login action
 * first decides where the user goes: a development redirect, the swipe-card login, a
 * CasOldAuthAsync shortcut, or an external SAML/OAuth2 identity provider. Otherwise it registers
 * the ASP.NET session with the resource information service and renders the login form. The POST
 * Login action keeps a failed-attempt counter in the ASP.NET session and demands a reCAPTCHA
 * answer once the counter reaches the threshold. It then authenticates through UserService,
 * records a start activity and issues the forms cookie. FillModelForLoginPage is shared by both
 * actions, so the form's captcha and offline flags always follow the current counter.
 */
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WcfCustomization;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Web.Security;

namespace Dalnoro.Web.Controllers
{
    public class AccountController : BaseController
    {
        /// <summary>
        /// Services are supplied once through the constructor and are never reassigned afterwards.
        /// </summary>
        private readonly UserService _userService;
        private readonly UserActivityService _userActivityService;
        private readonly SoftwareInformationService _softwareInformationService;
        private readonly ParamFileService _paramFileService;
        private readonly SessionService _sessionService;


        /// <summary>
        /// Key for the failed-attempt counter. The counter lives in the per-user ASP.NET session,
        /// so it starts again from zero whenever a new session begins.
        /// </summary>
        private const string NumberOfLoginAttemptSessionName = "NumberOfLoginAttemptSessionName";


        public AccountController(UserService userService, SoftwareInformationService softwareInformationService, UserActivityService userActivityService, ParamFileService paramFileService, SessionService sessionService)
        {
            _userService = userService;
            _softwareInformationService = softwareInformationService;
            _userActivityService = userActivityService;
            _paramFileService = paramFileService;
            _sessionService = sessionService;
        }

        /// <summary>
        /// Reads 0 while nothing has been stored under the key. The cast to int holds because only
        /// the setter writes this key, and it always stores an int.
        /// </summary>
        private int NumberOfLoginAttempt
        {
            get { return (int)(Session[NumberOfLoginAttemptSessionName] ?? 0); }
            set { Session[NumberOfLoginAttemptSessionName] = value; }
        }

        /// <summary>
        /// Sets ShowCaptcha by comparing the attempt counter with a threshold. The threshold is the
        /// static CaptchacCount, or the CapC value from the Dalnoro config in cloud mode. Example:
        /// with threshold 3, the captcha appears once three failures have been counted (3 &gt;= 3).
        /// </summary>
        private void FillModelForLoginPage(LoginModel loginModel)
        {
            int captc = StaticAssets.CaptchacCount;

            if (StaticAssets.IsCloud)
            {
                var dalnoroConfig = _paramFileService.GetDalnoroConfig();
                captc = dalnoroConfig.CapC;
            }

            loginModel.ShowCaptcha = NumberOfLoginAttempt >= captc;
            // Overrides the comparison above: with a threshold of 0, every counter would pass ">=
            // 0", so 0 is treated as turning the captcha off.
            if (captc == 0)
                loginModel.ShowCaptcha = false;

            // Calls the service on every render of the form, so the page reflects whether
            // IsServiceOnline reports false at that moment.
            loginModel.IsAttendanceServiceIsOffline = _softwareInformationService.IsServiceOnline() == false;
        }

        /// <summary>
        /// Builds the reCAPTCHA siteverify URL from the secret key, the user's token and the client
        /// IP, each URL-escaped, with null replaced by an empty string. It returns true only when
        /// the JSON reply holds a boolean "success" equal to true; a null parse result, a missing
        /// key or a non-boolean value gives false. Network errors are not caught here and reach the
        /// caller.
        /// </summary>
        private static async Task<bool> IsCaptchaVerifiedAsync(string captchaResponse, string ip)
        {
            string url = "https://www.google.com/recaptcha/api/siteverify?secret=" + Uri.EscapeDataString(StaticAssets.ReCaptchaKey ?? "") + "&response=" +
                         Uri.EscapeDataString(captchaResponse ?? "") + "&remoteip=" + Uri.EscapeDataString(ip ?? "");
            using (var client = new WebClient())
            {
                string json = await client.DownloadStringTaskAsync(url);
                var result = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json);
                object success;
                return result != null && result.TryGetValue("success", out success) && success is bool && (bool)success;
            }
        }

        [AllowAnonymous]
        public async Task<ActionResult> Login()
        {
            // TempData keeps the open type only until the next request reads it.
            TempData["UmcOpenType"] = OpenUmcType.Normal;

            DevelopmentContextHelper devGuard = new DevelopmentContextHelper();

            // Development servers are redirected before any session registration or model setup
            // runs.
            if (devGuard.IsThisServerSiteAboutDevelopment())
            {
                return Redirect("http://203.0.113.10:5444/Account/Login");
            }
            var resourseInformationServiceClient = new ResourceInformationServiceClient(ServiceFinder.GetResourceInformationServiceUrl(), StaticAssets.WcfLicenceCode);
            ServiceGlobalParameter serviceGlobalParameter = StaticAssets.ServiceGlobalParameter;

            // On swipe-card sites, every user who is not a sysadmin goes to the swipe-card login;
            // sysadmins fall through to the normal flow.
            if (StaticAssets.IsSwipeCartable && !StaticAssets.IsSysAdmin())
            {
                return RedirectToAction("SwipeCardLogin", "DalnoroSwipe");
            }

            // On non-cloud sites, a Successful result from CasOldAuthAsync restarts this action
            // with a new GET request instead of rendering the form.
            if (StaticAssets.IsCloud == false)
            {
                var casOldAuthResult = await _userService.CasOldAuthAsync(serviceGlobalParameter.ThisSiteUserName, serviceGlobalParameter.SiteUserName);
                if (casOldAuthResult == OperationResultStatus.Successful)
                    return RedirectToAction("Login");
            }

            // The None initialiser is always overwritten: first by the site's use type, then by
            // Limited for cloud deployments.
            var casType = CasTypeEnumeration.None;

            casType = StaticAssets.SiteUseType;

            if (StaticAssets.IsCloud)
                casType = CasTypeEnumeration.Limited;

            // Registers the current ASP.NET session ID under the chosen CAS type. The returned
            // DalnoroId is kept in TempData for the following request.
            var sessionService = resourseInformationServiceClient.SessionServices.Create(SessionServices.CreateSession);
            DtoSession session = sessionService.Sessions.Add(HttpContext.Session.SessionID, casType);

            TempData["DalnoroSessionGuid"] = session.DalnoroId;

            LoginModel loginModel = new LoginModel();

            // The model is filled before the identity-provider branch, but only the final View
            // call uses it.
            FillModelForLoginPage(loginModel);

            // Non-local identity handling skips the form. SAML goes to the CAS SamlLogin page with
            // either the shared or the non-shared back URL, and OAuth2 goes to the CAS
            // authorization address asking for an authorization code.
            if (StaticAssets.IdentityHandling == IdentityHandling.Saml)
                if (StaticAssets.IsShared)
                    return ReturnRedirectResult(StaticAssets.CasWebAddress + "/Account/SamlLogin?AppGuid=" + StaticAssets.AppGuid + "&ReturnUrl=" + StaticAssets.CasSaml2SharedBackUrl);
                else
                    return ReturnRedirectResult(StaticAssets.CasWebAddress + "/Account/SamlLogin?AppGuid=" + StaticAssets.AppGuid + "&ReturnUrl=" + StaticAssets.CasSaml2BackUrl);
            else if (StaticAssets.IdentityHandling == IdentityHandling.OAuth2)
                return ReturnRedirectResult(StaticAssets.CasWebAddress + StaticAssets.CasOAuthAddress + "?client_id=" + StaticAssets.CasOAuthClientId + "&response_type=code");
            return View(loginModel);
        }

        [LoginAntiforgeryHandleError]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Login(LoginModel model)
        {
            // Only Local identity handling accepts posted credentials. Other modes are sent back
            // to the GET action, which redirects them to their provider.
            if (StaticAssets.IdentityHandling != IdentityHandling.Local)
                return RedirectToAction("Login");
            try
            {
                // The captcha is enforced only when all three conditions hold: the threshold is
                // non-zero, the counter has reached it, and the request does not come from the
                // IPv6 or IPv4 loopback address. Here the threshold is always the static
                // CaptchacCount.
                if (StaticAssets.CaptchacCount != 0 && NumberOfLoginAttempt >= StaticAssets.CaptchacCount &&
                    !(Request.ServerVariables["REMOTE_ADDR"].Equals("::1") ||
                      Request.ServerVariables["REMOTE_ADDR"].Equals("127.0.0.1")))
                {
                    // A missing token fails at once, without calling the verification service. A
                    // failed check re-renders the form without increasing the counter.
                    var inputCaptcha = Request.Params["g-recaptcha-response"] != null;
                    if (inputCaptcha == false ||
                        await IsCaptchaVerifiedAsync(Request.Params["g-recaptcha-response"], Request.UserHostAddress) == false)
                    {
                        ModelState.AddModelError("", Resources.CaptchaValueIsRequired);
                        FillModelForLoginPage(model);
                        return View(model);
                    }
                }

                // With HashPassword set, the password is replaced by its SHA-512 form, so
                // authentication receives the hash rather than the typed text.
                if (StaticAssets.HashPassword)
                    model.Password = model.Password.ToSha512();

                ServiceGlobalParameter serviceGlobalParameter = new ServiceGlobalParameter
                {
                    SiteUserName = StaticAssets.SiteUserName,
                    ThisSiteUserName = null,
                    TicketInfo = model.UserName + ':' + model.Password,
                    WindowsUserName = Environment.MachineName
                };

                if (StaticAssets.LogInfo)
                    LoggingSystem.LogInfo("AuthenticateUserAsync");

                // Successful signs the user in; every other status is treated as a failed attempt
                // below.
                OperationResultStatus authenticateUserResult = await _userService.AuthenticateUserAsync(model.UserName, model.Password);

                if (StaticAssets.LogInfo)
                    LoggingSystem.LogInfo("after AuthenticateUserAsync: " + authenticateUserResult);

                if (authenticateUserResult == OperationResultStatus.Successful)
                {
                    // Errors while recording the activity or setting the security context are only
                    // logged. The user still gets the auth cookie and the redirect afterwards.
                    try
                    {
                        if (StaticAssets.LogInfo)
                            LoggingSystem.LogInfo("Get software info");

                        DtoSoftwareInformation softwareInformation = await _softwareInformationService.FindVersion();
                        // The start activity is stamped with the current software version and the
                        // UTC time. AddAsync must finish first, because its UserActivityId is
                        // passed to SetSecurityContextSession.
                        DtoUserActivity userActivity = new DtoUserActivity
                        {
                            ApplicationVersionId = softwareInformation.SoftwareInformationId,
                            ApplicationSituation = ApplicationSituation.Start,
                            DateTimeIssue = DateTime.UtcNow,
                            ActivationState = ActivationState.Active
                        };

                        ResourceInformationServiceClient resourseInformationServiceClient = new ResourceInformationServiceClient(ServiceFinder.GetResourceInformationServiceUrl(), StaticAssets.WcfLicenceCode);

                        if (StaticAssets.LogInfo)
                            LoggingSystem.LogInfo("_userActivityService.Add");

                        var dtoUserActivity = await _userActivityService.AddAsync(userActivity);

                        if (StaticAssets.LogInfo)
                            LoggingSystem.LogInfo("SetSecurityContextSession");

                        await resourseInformationServiceClient.Commit();
                        SecurityContext.SetSecurityContextSession(model.UserName, dtoUserActivity.UserActivityId, true);
                        LoggingSystem.LogInfo("after SetSecurityContextSession");
                    }
                    catch (Exception exception)
                    {
                        LoggingSystem.LogError(exception);
                    }

                    // A successful login sets the counter back to zero, so the captcha disappears
                    // for the rest of the session. The auth cookie is non-persistent.
                    NumberOfLoginAttempt = 0;
                    FormsAuthentication.SetAuthCookie(model.UserName, false);

                    if (StaticAssets.LogInfo)
                        LoggingSystem.LogInfo("Redirect to Home/Index");
                    // Cloud users land on the Home page of the CurrentUser area; other deployments
                    // use the root Home page.
                    if (StaticAssets.IsCloud)
                    {
                        return RedirectToAction("Index", "Home", new { Area = "CurrentUser" });
                    }
                    else
                    {
                        return RedirectToAction("Index", "Home");
                    }
                }
                else
                {
                    // The form is refilled after the increment, so the captcha can appear on the
                    // very next render. Example: with threshold 3, a counter of 2 becomes 3 and
                    // ShowCaptcha turns true.
                    NumberOfLoginAttempt++;
                    FillModelForLoginPage(model);

                    // Each status below adds at most one message. A status not listed re-renders
                    // the form with no error text.
                    if (authenticateUserResult == OperationResultStatus.UserSchedule)
                        ModelState.AddModelError("", Resources.CannotLoginOutOfScheduleAndProtectedDays);
                    if (authenticateUserResult == OperationResultStatus.Unsuccessful)
                        ModelState.AddModelError("", Resources.UserNameOrPasswordIsIncorrect);
                    if (authenticateUserResult == OperationResultStatus.UserIsNotLicensed)
                        ModelState.AddModelError("", Resources.YourConnectionIsNotLicensedPleaseContactVendor);
                    if (authenticateUserResult == OperationResultStatus.UserIsNotActive)
                        ModelState.AddModelError("", Resources.YourConnectionIsNotActive);
                    if (authenticateUserResult == OperationResultStatus.MaximumAuthenticationCountReached)
                        ModelState.AddModelError("", Resources.MaximumAuthenticationCountReached);
                    if (authenticateUserResult == OperationResultStatus.AttendanceServiceIsOffline)
                    {
                        ModelState.AddModelError("", "سیستم مدیریت خدمات تردد خاموش است");
                        // Sets the offline flag from the authentication result, even if
                        // IsServiceOnline reported the service as online.
                        model.IsAttendanceServiceIsOffline = true;
                    }
                    if (authenticateUserResult == OperationResultStatus.NoAccessToHours)
                        ModelState.AddModelError("", Resources.NoAccessToHours);
                    if (authenticateUserResult == OperationResultStatus.UserIsDisabled)
                        ModelState.AddModelError("", Resources.UserIsDisabled);
                    if (authenticateUserResult == OperationResultStatus.NoAccessToNetworkAddress)
                        ModelState.AddModelError("", Resources.NoAccessToNetworkAddress);
                    if (authenticateUserResult == OperationResultStatus.ParkingTimeOver)
                        ModelState.AddModelError("", Resources.ParkingTimeOver);
                    if (authenticateUserResult == OperationResultStatus.ProvisionalPassword)
                        ModelState.AddModelError("", Resources.ProvisionalPassword);
                    if (authenticateUserResult == OperationResultStatus.ExpiredPassword)
                        ModelState.AddModelError("", Resources.ExpiredPassword);
                    if (authenticateUserResult == OperationResultStatus.UserIsOnLeave)
                        ModelState.AddModelError("", Resources.UserIsOnLeave);
                    if (authenticateUserResult == OperationResultStatus.UserStateCannotBeValidated)
                        ModelState.AddModelError("", Resources.UserStateCannotBeValidated);

                    return View(model);
                }
            }
            catch (DalnoroValidationException kaex)
            {
                // Validation failures also count as failed attempts, and the form shows the
                // exception's message.
                NumberOfLoginAttempt++;
                FillModelForLoginPage(model);

                ModelState.AddModelError("", kaex.Message);
                return View(model);
            }
            catch (Exception exception)
            {
                // Other exceptions leave the counter and the captcha flags untouched. The helper
                // decides whether the messages go into ModelState or TempData.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exception, ModelState, TempData);
                return View("Login", model);
            }
        }

        public ActionResult LogOutInfo()
        {
            return View();
        }
        
        /// <summary>
        /// Hashes the current password with SHA-512, whatever the HashPassword setting, and
        /// validates it for the signed-in user. A wrong password or any other model error returns
        /// the form. On success it stores the SHA-512 hash of the new password, puts a success
        /// message in TempData and redirects to Login.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser]
        public async Task<ActionResult> ChangePassword(ChangePasswordModel model)
        {
            try
            {
                var isCurrentPasswordCorrect = await _userService.ValidateUserAsync(SecurityContext.CurrentUser.Username, model.CurrentPassword.ToSha512());

                if (!isCurrentPasswordCorrect)
                    ModelState.AddModelError("", Resources.CurrentPasswordIsWrong);

                if (!ModelState.IsValid)
                    return View(model);

                await _userService.ChangePasswordAsync(SecurityContext.CurrentUser.Username, model.NewPassword.ToSha512());

                TempData["SuccessMessage"] = Resources.ChangePasswordDoneSuccessfulMessage;
                return RedirectToAction("Login");

            }
            catch (Exception exception)
            {
                // The exception messages are added, and execution falls through to re-render the
                // same form.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exception, ModelState, TempData);
            }

            return View(model);
        }

        /// <summary>
        /// Receives the SAML response posted to this site. Any failure, including an invalid
        /// response or an exception, ends in a redirect to Login rather than an error page.
        /// </summary>
        [HttpPost]
        public ActionResult SamlConsume()
        {
            try
            {
                if (StaticAssets.IsSAMLCas == false)
                    return RedirectToAction("Login");

                if (StaticAssets.LogInfo)
                    LoggingSystem.LogInfo("CSPK: " + StaticAssets.CasSAMLPublicKey + ", SR: " + Request.Form["SAMLResponse"]);
                // The posted response is checked against the CAS public key, and its attributes
                // are read only if it is valid.
                Saml.Response samlResponse = new Saml.Response(StaticAssets.CasSAMLPublicKey, Request.Form["SAMLResponse"]);
                if (samlResponse.IsValid())
                {
                    string personnelId = samlResponse.GetCustomAttribute("personnelId");
                    if (StaticAssets.LogInfo)
                        LoggingSystem.LogInfo("SUN: " + personnelId);

                    // The personnelId attribute becomes the forms-authentication user name; if it
                    // is empty, the sign-in is abandoned.
                    if (personnelId.IsNullOrEmpty())
                        return RedirectToAction("Login");

                    // The session, the cached parameters and the security context are cleared
                    // before the new cookie is issued, so nothing from an earlier sign-in carries
                    // over.
                    Session.Clear();
                    CachedParams.RemoveAllCache();

                    SecurityContext.ClearSecurityContextSession();
                    FormsAuthentication.SetAuthCookie(personnelId, false);
                    return RedirectToAction("Index", "Home");
                }

                return RedirectToAction("Login");
            }
            catch (Exception exception)
            {
                LoggingSystem.LogError(exception, "Error while try to login with SAML");
                return RedirectToAction("Login");
            }
        }

    }
}
