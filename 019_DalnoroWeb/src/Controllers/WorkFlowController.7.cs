using AutoMapper;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;


namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        public async Task<ActionResult> Cartable(int phase = 0)
        {
            if (!Extentions.HasWFAccess(this, null)) return AccessDeniedWF();
            CartableViewModel model = new CartableViewModel();
            model.CardTypes = new List<KeyValuePair<short, string>>
            {
                new KeyValuePair<short, string>((short)EnumRequestType.OverWork, Resources.OverWork),
                new KeyValuePair<short, string>((short)EnumRequestType.Mission, Resources.Mission),
                new KeyValuePair<short, string>((short)EnumRequestType.VacationWithSalary, Resources.VacationWithSalary),
                new KeyValuePair<short, string>((short)EnumRequestType.VacationWithoutSalary, Resources.VacationWithoutSalary)
            };
            int pageNumber = 1;
            string filteringString = "";
            string sortingString = "";

            if (Request.IsAjaxRequest())
            {
                MdsGridViewCookieModel MdsGridViewCookieModel = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = MdsGridViewCookieModel.PageNumber;
                filteringString = MdsGridViewCookieModel.FilteringString;
                sortingString = MdsGridViewCookieModel.SortingString;
            }

            if (phase > 0)
            {
                var propertyValue = MdsGridViewHelper.GetPropertyValueFromFilterString(filteringString, "RequestsReviewed");
                int intResult = (int)ApproveStateEnum.All;

                if (int.TryParse(propertyValue, out intResult) && intResult <= (int)ApproveStateEnum.All && model.RequestsReviewed != intResult)
                {
                    model.RequestsReviewed = intResult;
                }

                if (model.RequestsReviewed == (int)ApproveStateEnum.undefined)
                {
                    model.RequestsReviewed = (int)ApproveStateEnum.Waiting;
                }
            }

            CartableRequestModel cartableRequestModel = await
                LoadCartableRequest(filteringString, sortingString, pageNumber, DefaultPageSize, model.RequestsReviewed);

            model.GridViewModel = cartableRequestModel.GridViewModel;

            ParamGetRequestByManager paramGetRequestByManager = new ParamGetRequestByManager
            { ApproveState = (ApproveStateEnum)(short)model.RequestsReviewed };
            model.RequestsReviewed = (int)paramGetRequestByManager.ApproveState;

            List<DtoManagerSection> result = workflowWcfService.GetSectionByManager(paramGetRequestByManager);

            model.FromDate = cartableRequestModel.FromDate;

            model.FromDateString = cartableRequestModel.FromDate.ToPersianDate().ToCurrentCultureNumber();

            model.Sections = new List<KeyValuePair<short, string>>();

            for (int i = 0; i < result.Count; i++)
            {
                model.Sections.Add(new KeyValuePair<short, string>((short)result[i].Sec_No, result[i].SectionTitle));
            }

            StaticAssets.OrganizationName = this.softwareInformationService.GetOrganizationName();

            return View(model);
        }

        public async Task<JsonResult> ReloadRequest(int pageNumber, string filteringString, string sortingString)
        {
            if (!Extentions.HasWFAccess(this, null)) return AccessDeniedWFJsonResult();

            var propertyValue = MdsGridViewHelper.GetPropertyValueFromFilterString(filteringString, "RequestsReviewed");
            int intResult = !string.IsNullOrEmpty(propertyValue) ? int.Parse(propertyValue) : (int)ApproveStateEnum.All;

            CartableRequestModel cartableRequestModel = await
                 LoadCartableRequest(filteringString, sortingString, pageNumber <= 0 ? 1 : pageNumber, DefaultPageSize,
                 intResult);

            return Json(cartableRequestModel.GridViewModel);
        }

        [System.Web.Mvc.HttpPost]
        public async Task<JsonResult> ReadFileRequest(int idAttachmentBase)
        {
            bool Success = false;
            List<ParamAttachment> lstParamAttachment = new List<ParamAttachment>();

            try
            {
                if (idAttachmentBase > 0)
                {
                    List<DtoAttachment> lstDtoAttachment = workflowWcfService.ReadFileRequest(idAttachmentBase);
                    lstDtoAttachment.ForEach((item) =>
                    {
                        lstParamAttachment.Add(new ParamAttachment
                        {
                            Format = item.Format,
                            Name = item.Name,
                            AttachmentBase64 = Convert.ToBase64String(item.Attachment),
                            RequestId = item.RequestId,
                            AttachmentId = item.AttachmentId
                        });
                    });
                }

            }
            catch (Exception cx)
            {
                Success = true;
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(cx, this.ModelState, this.TempData);
            }

            return Json(new
            {
                info = lstParamAttachment,
                modelError = GetModelStateErrors(this.ModelState),
                success = Success
            });
        }
    }
}
