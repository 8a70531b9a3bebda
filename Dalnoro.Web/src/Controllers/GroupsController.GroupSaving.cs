/*
 * Serves the group-management screens through JSON actions: a paged search list, lookup by group
 * number, delete, next free number and save. Each action calls groupService and returns its result
 * as JSON. Failures come back as JSON error objects rather than unhandled exceptions. Save runs in
 * this order: validate, check for a duplicate number on new groups, map to DtoGroup, then save.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class GroupsController : BaseController
    {

        #region Actions

        public async Task<JsonResult> Select2List(int skip, string searchTerm, string includeFldExpr)
        {

            // Any skip of zero or below becomes 1, so 0 and -5 both load from 1, while 3 stays 3.
            MdsKnockoutGridViewModel model = await LoadGridDataAsync(skip <= 0 ? 1 : skip, searchTerm, includeFldExpr);




            return Json(model);

        }

        

        public async Task<JsonResult> GetGroupByNumber(short id)
        {

            var data = await groupService.GetGroupByNumberAsync(id);
            // A missing group produces a JSON ModelError instead of a null payload.
            if (data == null) return Json(new ModelError(Resources.NothingFoundInDatabase));

            GroupModel model = mapper.Map<DtoGroup, GroupModel>(data);
            // A group loaded from the database is marked as an edit, so Save later skips the
            // duplicate-number check.
            model.IsNewForm = false;

            return Json(model);

        }

        public async Task<JsonResult> GroupDelete(short id)
        {

            try
            {

                await groupService.GroupDeleteAsync(id);
                return Json(true);

            }
            catch (Exception er)
            {


                // The exception is turned into a JSON error object, so the client gets a normal
                // JSON response.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(er));

            }

        }

        public async Task<JsonResult> GetNextGroupNumber()
        {

            try
            {

                short nextNumber = await groupService.GetNextGroupNumberAsync();
                return Json(nextNumber);

            }
            catch (Exception er)
            {


                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(er));

            }

        }

        public async Task<JsonResult> Save(GroupsManagementModel model)
        {

            if(!ModelState.IsValid)
            {
                // The first check catches binding and validation errors before any database call.
                return Json(GetModelStateErrors(ModelState));
            }

            if(model.Group.IsNewForm)
            {
                // Only new groups are checked, because an edit keeps its existing number.
                bool theGroupIdIsRepetitive = await groupService.GroupCheckIdExistentAsync(model.Group.Grp_No);
                if (theGroupIdIsRepetitive) ModelState.AddModelError("", Resources.GroupNumberIsRepetitive);
            }


            // Checked again so that the duplicate-number error added just above is returned.
            if (!ModelState.IsValid)
            {
                return Json(GetModelStateErrors(ModelState));
            }

            DtoGroup dtoGroup = new DtoGroup();

            if (model.Group.IsNewForm)
                dtoGroup = mapper.Map<GroupModel, DtoGroup>(model.Group);
            else
            {
                DtoGroup loketGDto = mapper.Map<GroupModel, DtoGroup>(model.Group, dtoGroup);
            }

            try
            {

                DtoGroup dtoGroupSavedInDb = await groupService.SaveGroupAsync(dtoGroup, model.Group.IsNewForm);
                return Json(new { Done = true, Message = String.Format(Resources.SuccessSaveMessage, Resources.Group + " " + model.Group.Title) });

            }
            catch (Exception er)
            {


                // The exception messages are copied into ModelState, and the code then falls
                // through to the shared error return below.
                WebExceptionHelper.FillModelStateWithExceptionMessages(er, ModelState);

            }

            


                return Json(GetModelStateErrors(ModelState));

        }

        #endregion




    }
}
