/*
 * Saves user access settings either in bulk for every user matched by a grid filter or for an
 * explicit list of changed users sent as JSON. Each setting becomes a short code from
 * CalculateLogLevel, built from an ApplicationSettings value and a grant flag. The codes are split
 * into two groups: workflow, Veldemex and mobile go to the application-access save, while the
 * reports, permits, polls, card, employee-request and log settings go to the access-setting save.
 * Both branches answer with JSON and fall back to model-state errors when a service call throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Newtonsoft.Json;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class UserController : BaseController
    {
        /// <summary>
        /// submitType picks the branch: only an exact match with Resources.SubmitForAll runs the
        /// bulk path, and any other value, null included, saves per user from
        /// ChangedDataInJsonFormat.
        /// </summary>
        public async Task<ActionResult> AccessLevels(UserAccessLevelsViewModel accessLevel, string submitType)
        {
            // Invalid input is answered with its errors before any service is called.
            if (!ModelState.IsValid)
                return Json(GetModelStateErrors(ModelState));

            if (String.Equals(submitType, Resources.SubmitForAll, StringComparison.Ordinal))
            {
                // The criteria take the grid's filtering string with no sort, starting at 0 and
                // sized int.MaxValue, so the bulk save reaches every matching user rather than one
                // grid page.
                var filter = MdsGridViewHelper.CreateGridViewCriteria<DtoUser>(accessLevel.GridViewFilteringString, String.Empty, 0, int.MaxValue, new List<string>());
                var filterText = GenericReflectionHelper<DtoUser>.GetPropertyName<int>(q => q.OnlyUda);
                var sortText = GenericReflectionHelper<DtoUser>.GetPropertyName<int>(q => q.ApplicationId);

                var dtoUsersAccessLevels = new List<short>();

                // Each bulk field is three-way: zero or less leaves the setting untouched and adds
                // no code, 1 grants it, and any other positive value revokes it. For example,
                // AccessToDalnoroMobile = 2 passes 2 > 0 but fails == 1, so a revoking code for
                // DalnoroMobile is added.
                if (accessLevel.UserAccessSettingForAll.AccessToWorkflowSystem>0)
                {
                    // The workflow choice drives two settings, the workflow system and Veldemex
                    // access, so both always get the same flag.
                    var recordWorkflowSystem = CalculateLogLevel(
                        (int)ApplicationSettings.WorkflowSystem, accessLevel.UserAccessSettingForAll.AccessToWorkflowSystem ==1);

                    var recordVeldemex = CalculateLogLevel(
                        (int)ApplicationSettings.VeldemexAccess, accessLevel.UserAccessSettingForAll.AccessToWorkflowSystem == 1);

                    dtoUsersAccessLevels.Add(recordWorkflowSystem);
                    dtoUsersAccessLevels.Add(recordVeldemex);
                }

                if (accessLevel.UserAccessSettingForAll.AccessToDalnoroMobile > 0)
                {
                    var record = CalculateLogLevel(
                        (int)ApplicationSettings.DalnoroMobile, accessLevel.UserAccessSettingForAll.AccessToDalnoroMobile == 1);

                    dtoUsersAccessLevels.Add(record);
                }

                // Second group of codes, for the report and feature settings. It uses the same
                // zero-means-skip rule and is saved through the access-setting call below.
                var dtoUserApplicationAccesses = new List<short>();
                if (accessLevel.UserAccessSettingForAll.AccessToKarkardReport > 0)
                {
                    var record = CalculateLogLevel(
                        (int)ApplicationSettings.KarkardReport, accessLevel.UserAccessSettingForAll.AccessToKarkardReport == 1);
                    dtoUserApplicationAccesses.Add(record);
                }

                if (accessLevel.UserAccessSettingForAll.AccessToDailyPermits > 0)
                {
                    var record = CalculateLogLevel(
                        (int)ApplicationSettings.DailyPermits, accessLevel.UserAccessSettingForAll.AccessToDailyPermits == 1);
                    dtoUserApplicationAccesses.Add(record);
                }

                if (accessLevel.UserAccessSettingForAll.AccessToSubjectPolls > 0)
                {
                    var record = CalculateLogLevel(
                        (int)ApplicationSettings.SubjectPolls, accessLevel.UserAccessSettingForAll.AccessToSubjectPolls == 1);
                    dtoUserApplicationAccesses.Add(record);
                }

                if (accessLevel.UserAccessSettingForAll.AccessToResultPolls > 0)
                {
                    var record = CalculateLogLevel(
                        (int)ApplicationSettings.ResultPolls, accessLevel.UserAccessSettingForAll.AccessToResultPolls == 1);
                    dtoUserApplicationAccesses.Add(record);
                }

                if (accessLevel.UserAccessSettingForAll.AccessToKardexReport > 0)
                {
                    var record = CalculateLogLevel(
                        (int)ApplicationSettings.KardexReport, accessLevel.UserAccessSettingForAll.AccessToKardexReport == 1);
                    dtoUserApplicationAccesses.Add(record);
                }

                if (accessLevel.UserAccessSettingForAll.AccessToTradodCard > 0)
                {
                    var record = CalculateLogLevel(
                        (int)ApplicationSettings.TradodCard, accessLevel.UserAccessSettingForAll.AccessToTradodCard == 1);
                    dtoUserApplicationAccesses.Add(record);
                }

                if (accessLevel.UserAccessSettingForAll.AccessToIssueRequestOfEmployee > 0)
                {
                    var record = CalculateLogLevel(
                        (int)ApplicationSettings.IssueRequestOfEmployee, accessLevel.UserAccessSettingForAll.AccessToIssueRequestOfEmployee == 1);
                    dtoUserApplicationAccesses.Add(record);
                }

                if (accessLevel.UserAccessSettingForAll.AccessToLog > 0)
                {
                    var record = CalculateLogLevel(
                        (int)ApplicationSettings.Log, accessLevel.UserAccessSettingForAll.AccessToLog == 1);
                    dtoUserApplicationAccesses.Add(record);
                }

                // Application access is saved before access settings. If the second call throws,
                // nothing here undoes the first, so the two groups can end up out of step.
                try
                {
                    await userService.UserBulkSaveForUserApplicationAccessAsync(filter, dtoUsersAccessLevels);
                    await userService.UserBulkSaveForUserAccessSettingAsync(filter, dtoUserApplicationAccesses);

                    return Json(new { result = true, message = Resources.SuccessOperationMessage });
                }
                catch (Exception exception)
                {
                    // The failure is turned into model-state messages, and control falls through
                    // to the shared error reply at the end.
                    WebExceptionHelper.FillModelStateWithExceptionMessages(exception, ModelState);
                }
            }
            else
            {
                // The bulk values are replaced with a fresh instance, so nothing posted for the
                // bulk path can carry into the per-user save.
                accessLevel.UserAccessSettingForAll = new UserAccessSettingForAll();

                var userAccesseForSetList = new List<UserAccessLevelModel>();

                // Empty or whitespace JSON leaves the list empty, and both saves below are then
                // called with empty lists. Distinct relies on UserAccessLevelModel's own equality
                // to drop repeated entries.
                if (String.IsNullOrWhiteSpace(accessLevel.ChangedDataInJsonFormat) == false)
                    userAccesseForSetList = JsonConvert.DeserializeObject<List<UserAccessLevelModel>>(accessLevel.ChangedDataInJsonFormat).Distinct().ToList();

                var dtoUserAccessSettingList = new List<DtoUserAccessForSet>();
                var dtoUserAccessForSetList = new List<DtoUserAccessForSet>();

                foreach (var item in userAccesseForSetList)
                {
                    // Unlike the bulk path, every setting is written for each listed user, so a
                    // false value revokes rather than skips. Workflow again feeds both the
                    // workflow and Veldemex entries.
                    var dtoUserAccessSetting = new List<short> { CalculateLogLevel((int)ApplicationSettings.WorkflowSystem, item.AccessToWorkflowSystem), CalculateLogLevel((int)ApplicationSettings.VeldemexAccess, item.AccessToWorkflowSystem), CalculateLogLevel((int)ApplicationSettings.DalnoroMobile, item.AccessToDalnoroMobile) };

                    var dtoUserAccessSettings = new List<short> { CalculateLogLevel((int)ApplicationSettings.KarkardReport, item.AccessToKarkardReport), CalculateLogLevel((int)ApplicationSettings.DailyPermits, item.AccessToDailyPermits), CalculateLogLevel((int)ApplicationSettings.SubjectPolls, item.AccessToSubjectPolls), CalculateLogLevel((int)ApplicationSettings.ResultPolls, item.AccessToResultPolls), CalculateLogLevel((int)ApplicationSettings.KardexReport, item.AccessToKardexReport), CalculateLogLevel((int)ApplicationSettings.TradodCard, item.AccessToTradodCard), CalculateLogLevel((int)ApplicationSettings.IssueRequestOfEmployee, item.AccessToIssueRequestOfEmployee), CalculateLogLevel((int)ApplicationSettings.Log, item.AccessToLog) };

                    // Each user gets two DTOs with the same UserId, one per group. The array order
                    // follows the list literals above, so both the count and the order of settings
                    // are the same for every user.
                    dtoUserAccessSettingList.Add(new DtoUserAccessForSet { UserId = item.UserId, ApplicationSettings = dtoUserAccessSettings.ToArray() });
                    dtoUserAccessForSetList.Add(new DtoUserAccessForSet { UserId = item.UserId, ApplicationSettings = dtoUserAccessSetting.ToArray() });
                }

                try
                {
                    // The access-setting list holds the report group and the application-access
                    // list holds the workflow group. The saves run in this order, and neither
                    // undoes the other on failure.
                    var result1 = await userService.UserSaveForUserAccessSettingAsync(dtoUserAccessSettingList);
                    var result2 = await userService.UserSaveForUserApplicationAccessAsync(dtoUserAccessForSetList);

                    // result is true only when both saves return true. The message is the success
                    // text whatever result holds.
                    return Json(new { result = (result1 && result2), message = Resources.SuccessOperationMessage });
                }
                catch (Exception exception)
                {
                    WebExceptionHelper.FillModelStateWithExceptionMessages(exception, ModelState);
                }
            }

            // Reached only after a service call throws in either branch, and it returns the
            // exception messages collected in model state.
            return Json(GetModelStateErrors(ModelState));
        }
    }
}
