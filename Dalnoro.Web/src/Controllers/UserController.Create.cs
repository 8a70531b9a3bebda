/*
 * Creates users in bulk. It saves the chosen group definition and checks the model, then turns the
 * form's access checkboxes into two flag sets and hashes any supplied password. The user service
 * then creates the users, and the same view is returned with either the created count or the
 * exception messages.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class UserController : BaseController
    {
        public async Task<ActionResult> Create(UserDefineGroupModel userModel)
        {
            // The group definition is saved before ModelState is checked, so this runs even when
            // the form is invalid.
            await SaveDefineGroup(userModel);
            if (!ModelState.IsValid)
                return View(userModel);
            try
            {
                // WebDalnoro is always granted. Checking both workflow and mobile yields all three
                // flags.
                ApplicationEnum applicationEnum = ApplicationEnum.WebDalnoro;
                if (userModel.AccessToWorkflowSystem)
                    applicationEnum |= ApplicationEnum.WebWorkflow;
                if (userModel.AccessToDalnoroMobile)
                    applicationEnum |= ApplicationEnum.MobileApps;
                OnlyUdaEnumeration onlyUdaEnumeration = OnlyUdaEnumeration.None;
                if (userModel.AccessToKarkardReport)
                    onlyUdaEnumeration |= OnlyUdaEnumeration.DailyReport;
                if (userModel.AccessToDailyPermits)
                    onlyUdaEnumeration |= OnlyUdaEnumeration.DailyPermits;
                if (userModel.AccessToKardexReport)
                    onlyUdaEnumeration |= OnlyUdaEnumeration.Kardex;
                if (userModel.AccessToTaradod)
                    onlyUdaEnumeration |= OnlyUdaEnumeration.AccessToTradModCard;
                // Null or empty passwords pass through unhashed.
                var password = !string.IsNullOrEmpty(userModel.Password) ? userModel.Password.ToSha512() : userModel.Password;
                var createdCount = await userService.UserCreateBulkAsync(applicationEnum, onlyUdaEnumeration,
                    userModel.SetUsername == "2", password);
                TempData["SuccessMessage"] =
                    string.Format(Resources.CreateSuccessMessage, $"{createdCount.ToCurrentCultureNumber()} {Resources.User}");
                return View(userModel);
            }
            catch (Exception exp)
            {
                // Exception messages go into ModelState or TempData for the redisplayed view.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exp, ModelState, TempData);
            }

            return View(userModel);
        }
    }
}
