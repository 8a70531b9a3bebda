/*
 * Serves lookup-table pages and AJAX endpoints for the workflow area. Vehicle types and EzReason
 * records are listed into views, and are added, edited or deleted through workflowWcfService, with
 * each result returned as JSON. The add and delete actions catch any exception, copy its messages
 * into ModelState through WebExceptionHelper, and return GetModelStateErrors output as JSON
 * instead. The client therefore receives either the service result or an error list. A
 * requests-archive page is rendered with no model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.UI;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Models.WorkFlow;
using System.IO;
using Dalnoro.Web.Properties;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DtoMobile;
using MD.PersianDateTime;
using Dalnoro.Common;
using OutputCacheAttribute = System.Web.Mvc.OutputCacheAttribute;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        #region Methods

        #region Requests Archive
        /// <summary>
        /// This is the only action here that names a permission list; the others carry
        /// AuthorizeUser with none.
        /// </summary>
        [AuthorizeUser(Permissions = new int[] { 201325 })]
        public async Task<ActionResult> RequestsArchive()
        {
            // The view result is created on a thread-pool task and awaited; no model is passed, so
            // the page gets no data from this action.
            return await Task.Run(() =>
            {
                return View();
            });
        }

        #endregion

        [AuthorizeUser]
        public ActionResult VehicleTypes()
        {
            // The service's list is passed unchanged as the view model.
            List<DtoVehicleType> dto = workflowWcfService.VehicleTypeGetList();
            return View(dto);
        }
        [AjaxOnly]
        [AuthorizeUser]
        [HttpPost]
        public ActionResult InsertVehicleType(DtoVehicleType dto)
        {
            try
            {
                var result = workflowWcfService.VehicleTypeAdd(dto);
                return Json(result);
            }
            catch (Exception e)
            {
                // On failure the JSON body holds the ModelState errors in place of the service
                // result, so callers must handle both shapes.
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
                return Json(GetModelStateErrors(ModelState));
            }
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser]
        public ActionResult VehicleTypeUpdate(DtoVehicleType dto)
        {
            // The result goes straight to JSON; an exception from the service call is not caught
            // here and leaves the action.
            var result = workflowWcfService.VehicleTypeUpdate(dto);
            return Json(result);
        }
        [AjaxOnly]
        [AuthorizeUser]
        [HttpPost]
        public ActionResult VehicleTypeDelete(int dto)
        {
            try
            {
                // Although named dto, the parameter is the integer key passed to the service for
                // deletion.
                var result = workflowWcfService.VehicleTypeDelete(dto);
                return Json(result);
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
                return Json(GetModelStateErrors(ModelState));
            }
        }

        #region EzReason
        [AuthorizeUser]
        public ActionResult EzReasons()
        {
            // Criteria.True() is used with nothing combined onto it, so the list request adds no
            // filtering condition of its own.
            ServicePredicateBuilder<DtoEzReason> criteria = new ServicePredicateBuilder<DtoEzReason>
            {
                Criteria = Criteria<DtoEzReason>.True()
            };

            List<DtoEzReason> dto = workflowWcfService.EzReasonGetList(criteria);
            return View(dto);
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser]
        public ActionResult EzReasonAdd(DtoEzReason dto)
        {
            try
            {
                var result = workflowWcfService.EzReasonAdd(dto);
                return Json(result);
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
                return Json(GetModelStateErrors(ModelState));
            }
        }

        [AuthorizeUser]
        [HttpPost]
        [AjaxOnly]
        public ActionResult EzReasonEdit(DtoEzReason dto)
        {
            var result = workflowWcfService.EzReasonEdit(dto);
            return Json(result);
        }
        [AjaxOnly]
        [AuthorizeUser]
        [HttpPost]
        public ActionResult EzReasonDelete(int dto)
        {
            try
            {
                // The delete call returns nothing, so true is sent only once it completes without
                // throwing.
                workflowWcfService.EzReasonDelete(dto);
                return Json(true);
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
                return Json(GetModelStateErrors(ModelState));
            }
        }


        #endregion

        #region Permissions For Mobile

        #endregion

        #region Param file
        #endregion

        #region CheckEmployee



        #endregion
        #endregion
    }
}
