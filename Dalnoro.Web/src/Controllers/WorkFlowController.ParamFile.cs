/*
 * Shows and saves the workflow parameter settings of the current user's branch for a Persian
 * calendar year and month. The GET action corrects the requested year and month, loads the record
 * through paramFileService and maps it to the view model. The POST action loads the current
 * month's record, copies the posted fields onto it, sends it to
 * workflowWcfService.ParamFileConfigEdit and shows the returned record. Both actions catch service
 * exceptions and report them through WebExceptionHelper instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        #region Setting-ParamFile

        [HttpPost]
        public async Task<ActionResult> ParamFile(ParamFileViewModel data)
        {
            // Year and month come from today's Persian date, not from the posted data, so a post
            // always edits the current month's record for the branch.
            var month = PersianDateTime.Now.Month;
            var year = PersianDateTime.Now.Year;

            DtoParamFile dto;
            try
            {
                // If this lookup throws, the errors are recorded and the posted data is shown
                // again without saving.
                dto = await paramFileService.ParamFileForYearAndMonthWithNearestReplaceAsync(new List<int>() { SecurityContext.CurrentUser.BranchCode }, year, month);
            }
            catch (Exception exc)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exc, ModelState, TempData);
                return View(data);
            }

            dto.WF_MandeControl = data.ParamFile.WF_MandeControl;
            dto.WF_OverDurationIsMandatory = data.ParamFile.WF_OverDurationIsMandatory;
            dto.WF_EzChangeByMgr = data.ParamFile.WF_EzChangeByMgr;
            dto.WF_SMor_Duration_Need = data.ParamFile.WF_SMor_Duration_Need;
            dto.WF_CTDeadLine = (short)data.ParamFile.WF_CTDeadLine;
            dto.WF_DayExpireType = data.ParamFile.WF_DayExpireType;
            dto.WF_DutyTools = data.ParamFile.WF_DutyTools;
            dto.WF_DutyTamin = data.ParamFile.WF_DutyTamin;
            dto.WF_HasTimeInMisionDaily = data.ParamFile.WF_HasTimeInMisionDaily;
            dto.WF_ShowRemainKardex = data.ParamFile.WF_ShowRemainKardex;
            // The tolerance arrives as formatted text, and removing the colon before converting
            // gives a number; for example "01:30" becomes "0130" and is stored as 130.
            dto.WF_Tolerance = data.ParamFile.WF_ToleranceFormatted.Replace(":", "").ToInt32();
            dto.WF_IoShowMonths = data.ParamFile.WF_IoShowMonths;
            dto.WF_EzMaxDays = data.ParamFile.WF_EzMaxDays;
            // The titles are overwritten only when their checkbox is ticked; otherwise the value
            // loaded from the service is kept.
            if (data.ParamFile.WF_MamCntrTitle2CheckBox)
                dto.WF_MamCntrTitle2 = data.ParamFile.WF_MamCntrTitle2;
            if (data.ParamFile.WF_MamCntrTitle1CheckBox)
                dto.WF_MamCntrTitle1 = data.ParamFile.WF_MamCntrTitle1;
            dto.WF_ExpireLimitDays = data.ParamFile.WF_ExpireLimitDays;
            // A day-based expiry ("m" in the other version) takes the limit from the second input,
            // replacing the value set just above.
            if (data.ParamFile.WF_DayExpireType == (short)WFDayExpireTypeEnum.ExpireDay)
                dto.WF_ExpireLimitDays = data.ParamFile.WF_ExpireLimitDays1;

            try
            {
                // If saving throws, the errors go into ModelState, and the view shows the posted
                // values instead of stored ones.
                var dtoOut = workflowWcfService.ParamFileConfigEdit(dto);
                // The returned record replaces the posted settings, so the page shows what the
                // service stored.
                data.ParamFile = mapper.Map<DtoParamFile, ParamFileModel>(dtoOut);
            }
            catch (Exception exc)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(exc, ModelState);
            }
            return View(data);
        }

        public async Task<ActionResult> ParamFile(int YearId, int MonthId)
        {
            var data = new ParamFileViewModel { ParamFile = new ParamFileModel() };
            var month = MonthId;
            var year = YearId;
            // Out-of-range input falls back to today's Persian date: YearId 0 with MonthId 13
            // loads the current year and month, while 1400 and 5 are kept.
            if (year < 1394) year = PersianDateTime.Now.Year;
            if (month < 1 || month > 12) month = PersianDateTime.Now.Month;

            DtoParamFile dto;
            try
            {
                dto = await paramFileService.ParamFileForYearAndMonthWithNearestReplaceAsync(new List<int>() { SecurityContext.CurrentUser.BranchCode }, year, month);
            }
            catch (Exception exc)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exc, ModelState, TempData);
                // An empty record lets the view render with default values after a failed lookup.
                dto = new DtoParamFile();
            }


            data.ParamFile = mapper.Map<DtoParamFile, ParamFileModel>(dto);

            return View(data);
        }
        #endregion
    }
}
