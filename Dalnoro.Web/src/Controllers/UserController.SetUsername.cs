/*
 * Prepares the username-setup view and saves logging settings. SetUsername creates an empty group
 * model, lets SaveDefineGroup fill in the count of undefined users and, outside a postback,
 * default access flags, then marks both set flags before rendering. The logging update accepts
 * only administrators and answers with a JSON success message.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Security;
using log4net;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using System.IO;
using static Dalnoro.Web.Models.UserDefineGroupModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.Report;
using TextBox = System.Web.UI.WebControls.TextBox;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class UserController : BaseController
    {
        public virtual async Task<ActionResult> SetUsername()
        {
            var model = new UserDefineGroupModel();
            // Runs before the flags below are set, so the view receives both the user count and
            // the defaults.
            await SaveDefineGroup(model);
            model.SetUsername = "1";
            model.SetPassword = "1";
            return View(model);
        }

        #region ------------------ Edit

        
        [AjaxOnly]
        public virtual async Task<JsonResult> ParamFileUpdateLoggingConfiguration(DtoDalnoroConfig model)
        {
            // Non-admins get the access-denied JSON result, and the service is never called.
            if (!SecurityContext.IsAdmin) return AccessDeniedWFJsonResult();
            model.LoggingControlType = Convert.ToByte(model.LoggingControlType);
            await paramFileService.ParamFileUpdateLoggingConfigurationAsync(model);

            var resultMessage = Resources.SuccessOperationMessage;
            return Json(new { SuccessMessage = resultMessage });
        }

        #endregion


        #region Helper Methods

        private async Task SaveDefineGroup(UserDefineGroupModel model)
        {
            // The option keeps its default when the cached parameter is null; otherwise it mirrors
            // that parameter's value.
            if (!CachedParams.IsPersNoEqualsWithEmpNo.IsNull()) model.ShowSetPersNoAsUsernamePassword = (bool)CachedParams.IsPersNoEqualsWithEmpNo == true;
            model.EmpNoCount = await userService.UserCountOfUserNotDefinedAsync();
            // On a postback, only the option and the count are filled; the access defaults below
            // are skipped.
            if (ViewBag.IsPostBack) return;

            if (StaticAssets.HasSoftwareWorkFlow == true) model.AccessToWorkflowSystem = true;
            model.AccessToKardexReport = true;
            model.AccessToKarkardReport = true;
            model.AccessToTaradod = true;
            model.AccessToDailyPermits = true;
        }

        #endregion

    }

}
