using AutoMapper;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System.Web.Mvc;
using System.Linq;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the register and edit posts of another version's workflow roles. They read
    // WorkflowEmployeeRoleViewModel members the site's model does not have (LstWorkflowLimitChature,
    // LstLimitAction, LimitRegionSelectedIds, LimitSectionSelectedIds, IsTemporary, LimitAction*...),
    // types no part holds (EfterazMsKartabl, DtoRoleRelatedToRegion, DtoWorkflowCardDetailStatus,
    // DtoWorkflowLimitChature) and WorkflowWCFService.RegisterEmployeeRoles/UpdateEmployeeRoles, which
    // the workflow client does not hold.
    public partial class EmployeeRoleController
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AjaxOnly]
        public async System.Threading.Tasks.Task<JsonResult> EmployeeRoleRegister(WorkflowEmployeeRoleViewModel model)
        {
            var dtoWorkflowEmployeeRole = model.Map<WorkflowEmployeeRoleViewModel, Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole>();

            #region LimitChature

            var limitChatures = model.LstWorkflowLimitChature ?? new System.Collections.Generic.List<int>();// نباید نال در ایاد

            #endregion LimitChature

            // LstLimitAction is one comma-separated string of action codes. Empty entries are kept
            // here. With nothing posted, the actions keep whatever IsSelected the mapping gave
            // them.
            var actions = model.LstLimitAction != null && model.LstLimitAction.Any() ? model.LstLimitAction.Split(',').ToList() : new System.Collections.Generic.List<string>();
            //action
            if (actions.Any())
            {
                // An action ends up selected exactly when its code is in the posted list. Codes
                // are compared as exact strings.
                dtoWorkflowEmployeeRole.Actions.ForEach(c => c.IsSelected = actions.Contains(c.ActionCode));
            }

            #region Manager

            // efterazMsEources is never assigned in this method, so the service always gets null
            // for it.
            int? efterazMsEources = null;
            int? efterazMsKartabl = null;
            // Only manager codes that parse as integers are kept, so Enum.Parse below only sees
            // numeric strings.
            var _dest = model.LstWorkflowStatusManagerCode.Where(c => int.TryParse(c, out var _)).ToList();
            var list = System.Linq.Enumerable.Where(dtoWorkflowEmployeeRole.WorkflowLimitManager, c => c.WF_CardType == 1).ToList();
            // With no card-type-1 manager rows, the loop overwrites efterazMsKartabl on each pass.
            // The last numeric code wins, and it stays null when there are none.
            if (list.Count == 0)
            {
                foreach (var item in _dest)
                {
                    efterazMsKartabl = (int)System.Enum.Parse(typeof(EfterazMsKartabl), item);
                }
            }
            else
            {
                // Every card-type-1 row gets ParentTypeId from the first numeric code. The outer
                // loop repeats the same assignment once per row. With no numeric code,
                // FirstOrDefault gives null and Enum.Parse throws.
                foreach (var item in list)
                {
                    var azMsKartablList = dtoWorkflowEmployeeRole.WorkflowLimitManager.Where(c => c.WF_CardType == 1);
                    foreach (var limitManager in azMsKartablList)
                    {
                        limitManager.ParentTypeId = (int)System.Enum.Parse(typeof(EfterazMsKartabl), _dest.FirstOrDefault());
                    }
                }
            }

            #endregion Manager

            #region Region

            var lstDtoRoleRelatedToRegion = new System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRoleRelatedToRegion>();
            // One entry for this role carries all selected region ids.
            var item2 = new Dalnoro.SharedConcepts.WorkflowDto.DtoRoleRelatedToRegion
            {
                RoleId = dtoWorkflowEmployeeRole.RoleId,
                RegionIds = model.LimitRegionSelectedIds
            };
            lstDtoRoleRelatedToRegion.Add(item2);


            #endregion Region

            #region Section

            var sectionCodes = model.LimitSectionSelectedIds ?? new System.Collections.Generic.List<string>();
            // Each selected section code becomes a DtoSection with only FullCode set. A null
            // selection gives an empty list.
            var sections = sectionCodes.Select(item1 => new Dalnoro.SharedConcepts.Dto.DtoSection
            {
                FullCode = item1,
            }).ToList();
            var dtoUserInfo = GetUserInfo();

            #endregion Section

            #region Temp

            bool hasLimitMessage = false;
            bool requestApproval = true;

            int startDateTime = 0;
            int endDateTime = 0;

            // Only a temporary role with both dates set turns approval off and sends the dates as
            // ints. Otherwise both dates stay 0 and approval is requested. hasLimitMessage is
            // false on both paths.
            if (model.IsTemporary && model.StartDate != null && model.EndDate != null)
            {
                hasLimitMessage = false;
                requestApproval = false;
                startDateTime = ((PersianDateTime)model.StartDate).GetDateTime();
                endDateTime = ((PersianDateTime)model.EndDate).GetDateTime();
            }
            #endregion Temp

            // The arguments are positional and must follow the service's parameter order. Each
            // LimitAction* flag is true only for the value 1, and null counts as 0. The substitute
            // flag is always true for roles other than OfficeWorker. The section-owner flag is
            // true unless LimitSectionIsOwner is exactly "1".
            var registerEmpRole = _workflowWCFService.RegisterEmployeeRoles(
                dtoWorkflowEmployeeRole,
                limitChatures,
                new System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardDetailStatus>(),
                new System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType>(),
                dtoUserInfo,
                false,
                model.LstWorkflowStatusDetail.Select(c=>new Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardDetailStatus {CardDetailCode = c }).ToList(),
                model.LstWorkflowStateCard.Select(c=> new Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType { CardTypeCode = c }).ToList(),
                ((int?)efterazMsEources),
                ((int?)efterazMsKartabl),
                (model.LimitActionInclude.GetValueOrDefault() == 1),
                (model.LimitActionStatusManager.GetValueOrDefault() == 1),
                model.LimitActionStatusDetail.GetValueOrDefault() == 1,
                (model.LimitActionStatusCard.GetValueOrDefault() == 1),
                dtoWorkflowEmployeeRole.RoleId != (int)RoleEnumeration.OfficeWorker || model.LimitActionOficeWorkerSubstitute.GetValueOrDefault() == 1,
                string.IsNullOrWhiteSpace(model.LimitSectionIsOwner) || model.LimitSectionIsOwner != "1",
                lstDtoRoleRelatedToRegion,
                sections,
                startDateTime,
                endDateTime,
                requestApproval,
                hasLimitMessage
            );

            return Success(registerEmpRole);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AjaxOnly]
        public async System.Threading.Tasks.Task<JsonResult> EmployeeRoleEdit(WorkflowEmployeeRoleViewModel model)
        {
            // Unlike register, every action is cleared first, so posting no codes deselects them
            // all.
            var dtoWorkflowEmployeeRole = model.Map<WorkflowEmployeeRoleViewModel, Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowEmployeeRole>();

            #region Action

            //action
            dtoWorkflowEmployeeRole.Actions.ForEach(c => c.IsSelected = false);
            if (model.LstLimitAction != null && model.LstLimitAction.Any())
            {
                // Empty entries are dropped, and codes that match no action are ignored.
                var lstLimitAction = model.LstLimitAction.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (var item in lstLimitAction)
                {
                    var addLimitAction = dtoWorkflowEmployeeRole.Actions.FirstOrDefault(c => c.ActionCode == item);
                    if (addLimitAction != null)
                        addLimitAction.IsSelected = true;
                }
            }


            #endregion Action


            #region Manager

            int? efterazMsEources = null;
            int? efterazMsKartabl = null;
            var _dest = model.LstWorkflowStatusManagerCode.Where(c => int.TryParse(c, out var _)).ToList();
            var list = System.Linq.Enumerable.Where(dtoWorkflowEmployeeRole.WorkflowLimitManager, c => c.WF_CardType == 1).ToList();
            if (list.Count == 0)
            {
                foreach (var item in _dest)
                {
                    efterazMsKartabl = (int)System.Enum.Parse(typeof(EfterazMsKartabl), item);
                }
            }
            else
            {
                foreach (var item in list)
                {
                    var azMsKartablList = dtoWorkflowEmployeeRole.WorkflowLimitManager.Where(c => c.WF_CardType == 1);
                    foreach (var limitManager in azMsKartablList)
                    {
                        limitManager.ParentTypeId = (int)System.Enum.Parse(typeof(EfterazMsKartabl), _dest.FirstOrDefault());
                    }
                }
            }

            #endregion Manager


            #region Region

            var lstDtoRoleRelatedToRegion = new System.Collections.Generic.List<Dalnoro.SharedConcepts.WorkflowDto.DtoRoleRelatedToRegion>();
            var item2 = new Dalnoro.SharedConcepts.WorkflowDto.DtoRoleRelatedToRegion
            {
                RoleId = dtoWorkflowEmployeeRole.RoleId,
                RegionIds = model.LimitRegionSelectedIds
            };
            lstDtoRoleRelatedToRegion.Add(item2);


            #endregion Region

            #region Section

            var sectionCodes = model.LimitSectionSelectedIds ?? new System.Collections.Generic.List<string>();
            var sections = sectionCodes.Select(item1 => new Dalnoro.SharedConcepts.Dto.DtoSection
            {
                FullCode = item1
            }).ToList();
            var dtoUserInfo = GetUserInfo();

            #endregion Section

            #region Temp

            bool hasLimitMessage = false;
            bool requestApproval = true;

            int startDateTime = 0;
            int endDateTime = 0;

            if (model.IsTemporary && model.StartDate != null && model.EndDate != null)
            {
                hasLimitMessage = false;
                requestApproval = false;
                startDateTime = ((PersianDateTime)model.StartDate).GetDateTime();
                endDateTime = ((PersianDateTime)model.EndDate).GetDateTime();
            }
            #endregion Temp

            // The same codes are sent twice, as plain ints and as DtoWorkflowLimitChature items.
            var limitChatures = model.LstWorkflowLimitChature ?? new System.Collections.Generic.List<int>();

            var dtoWorkflowLimitChatures = limitChatures.Select(chatureCode => new Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowLimitChature
            {
                WorkflowLimitChatureCode = chatureCode
            }).ToList();


            // The approval argument is always false on edit, whatever the Temp block computed.
            var updateEmpRole = _workflowWCFService.UpdateEmployeeRoles(
                dtoWorkflowEmployeeRole,
                limitChatures,
                model.LstWorkflowStatusDetail.Select(c => new Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardDetailStatus { CardDetailCode = c }).ToList(),
                model.LstWorkflowStateCard.Select(c=> new Dalnoro.SharedConcepts.WorkflowDto.DtoWorkflowCardType { CardTypeCode = c }).ToList(),
                dtoUserInfo,
                false,
                efterazMsEources,
                efterazMsKartabl,
                (model.LimitActionInclude.GetValueOrDefault() == 1),
                (model.LimitActionStatusManager.GetValueOrDefault() == 1),
                model.LimitActionStatusDetail.GetValueOrDefault() == 1,
                (model.LimitActionStatusCard.GetValueOrDefault() == 1),
                dtoWorkflowEmployeeRole.RoleId != (int)RoleEnumeration.OfficeWorker || model.LimitActionOficeWorkerSubstitute.GetValueOrDefault() == 1,
                string.IsNullOrWhiteSpace(model.LimitSectionIsOwner) || model.LimitSectionIsOwner != "1",
                lstDtoRoleRelatedToRegion,
                sections,
                dtoWorkflowLimitChatures,
                startDateTime,
                endDateTime,
                false,
                hasLimitMessage
            );




            return Success(updateEmpRole);
        }

    }
}
