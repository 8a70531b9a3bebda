using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Resources = Dalnoro.Web.Properties.Resources;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: these actions ask for SubSystemActionsEnum.GradeMangement, a permission
    // (user-function id of the database) that no part holds.
    public partial class GradeController
    {
        [AuthorizeUser(Permissions = new[] { (int)SubSystemActionsEnum.GradeMangement })]
        public  async Task<ActionResult> Index()
        {
            var gradeManagementModel = new GradeManagementModel();
            // The blank form opens in add mode, proposing the next free grade number.
            gradeManagementModel.Grade = new GradeModel
            {
                IsNewForm = true,
                Grade_No =await  _gradeService.GradeGetNextIdAsync()
            };

            gradeManagementModel.GridViewModel =
          await     GridViewDataAsync();
            return View(gradeManagementModel);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)SubSystemActionsEnum.GradeMangement })]
        public async Task<ActionResult> Index(GradeManagementModel model)
        {
            ClearTempDate();
            // The grid is reloaded before validation so a redisplayed form still has its list.
            model.GridViewModel =
         await   GridViewDataAsync();
           
            // Only new grades are checked for a taken number; an edit keeps its existing number.
            if (model.Grade.IsNewForm&& 
                   await   _gradeService.GradeCheckIdExistentAsync(model.Grade.Grade_No))
                ModelState.AddModelError("",
                    string.Format(Resources.DuplicateErrorMessage, Resources.Code));

            if (!ModelState.IsValid)
                return View(model);
            var dtopositionition = new DtoGrade();
            // A new grade is mapped into a fresh object, while an edit maps onto the empty
            // DtoGrade made above.
            if (model.Grade.IsNewForm)
                dtopositionition = _mapper.Map<GradeModel, DtoGrade>(model.Grade);
            else
                dtopositionition = _mapper.Map(model.Grade, dtopositionition);

            try
            {
                // The second argument is true for an edit and false for an insert.
                await _gradeService.SaveGradeAsync(dtopositionition, model.Grade.IsNewForm ? false : true);
                TempData["SuccessMessage"] = string.Format(Resources.SuccessSaveMessage, model.Grade.Title);
                // Redirecting after a save stops a browser refresh from posting the form again.
                return RedirectToAction("Index");
            }
            catch (Exception exp)
            {
                // A failed save falls through to redisplay the form with the exception messages
                // added.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exp, ModelState, TempData);
            }
            return View(model);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { (int)SubSystemActionsEnum.GradeMangement })]
        [AjaxOnly]
        public async Task<JsonResult> Delete(int id)
        {
            try
            {
                await _gradeService.GradeDeleteAsync(id);
                return Json(true);
            }
            catch (Exception exp)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exp));
            }
        }
        
    }
}
