/*
 * A base MVC controller that, in its constructor, sets per-request ViewBag flags and a localized
 * date string, then loads the report logo and two parameter-file flags for signed-in users. The
 * constructor reads HttpContext.Current, so it needs a live request. The helpers return JSON with
 * no length cap, clear TempData messages, build access-denied responses, collect model errors and
 * render partial views to strings.
 */
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
  [CyvatraErrorHandler]
  [ZipHtml]
  public class BaseController : AsyncController
  {
    public BaseController()
    {
      this.SetAjaxPostBackAndNormalPostBack();
      this.ViewBag.TodayDateString = Resources.Today + ": " + CachedParams.GetTodayString.ToCurrentCultureNumber();
      // Anonymous requests stop here, so the logo and the cached flags are set only for
      // authenticated users.
      if (!SecurityContext.IsUserAuthenticated)
        return;
      CreateReport.Logo = CachedParams.GetLogo();
      // Once the flag has a value, the parameter file is not read again; both flags come from the
      // current Persian year and month's file.
      if (CachedParams.IsPersNoEqualsWithEmpNo.HasValue)
        return;
      PersianDateTime now = PersianDateTime.Now;
      DtoParamFile paramFile = CachedParams.GetParamFile(now.Year, now.Month);
      bool? nullable = new bool?(paramFile.Cno_Eq_Pno);
      CachedParams.IsPersNoEqualsWithEmpNo = nullable;
      nullable = new bool?(paramFile.Conv_C2P);
      CachedParams.ConvertToPersNo = nullable;
    }

    private void SetAjaxPostBackAndNormalPostBack()
    {
      HttpRequest request = System.Web.HttpContext.Current.Request;
      bool isAjaxRequest = new HttpRequestWrapper(request).IsAjaxRequest();
      bool isPost = string.Compare(request.HttpMethod, "POST", StringComparison.OrdinalIgnoreCase) == 0;
      // A non-Ajax POST sets IsPostBack, an Ajax POST sets IsAjaxPostBack, and any GET leaves both
      // false.
      this.ViewBag.IsPostBack = !isAjaxRequest & isPost;
      this.ViewBag.IsAjaxPostBack = isAjaxRequest & isPost;
    }

    protected override JsonResult Json(
      object data,
      string contentType,
      Encoding contentEncoding,
      JsonRequestBehavior behavior)
    {
      JsonResult jsonResult = base.Json(data, contentType, contentEncoding, behavior);
      // Sets the length limit to int.MaxValue, so large payloads are not rejected by the
      // serializer's default limit.
      jsonResult.MaxJsonLength = new int?(int.MaxValue);
      return jsonResult;
    }

    protected void ClearTempDate()
    {
      // The chained assignment sets both keys to null in one statement.
      this.TempData["ErrorMessage"] = this.TempData["SuccessMessage"] = null;
    }

    protected ActionResult AccessDeniedWF() => this.RedirectToAction("AccessDenied", "Page");

    protected JsonResult AccessDeniedWFJsonResult()
    {
      return this.Json(new
      {
        Message = "خطای دسترسی !",
        Error = true
      });
    }

    protected static List<ModelError> GetModelStateErrors(
      ModelStateDictionary modelStateDictionary)
    {
      List<ModelError> modelStateErrors = new List<ModelError>();
      // Only entries with at least one error are read, and their errors are merged into one flat
      // list.
      foreach (ModelState modelState in modelStateDictionary.Values.Where<ModelState>(a => a.Errors.Any<ModelError>()))
        modelStateErrors.AddRange(modelState.Errors);
      return modelStateErrors;
    }

    public string RenderRazorViewToString(string viewName, object model)
    {
      this.ViewData.Model = model;
      using (StringWriter output = new StringWriter())
      {
        // Found as a partial, so no layout is applied; if no view matches, View is null and Render
        // fails.
        ViewEngineResult partialView = ViewEngines.Engines.FindPartialView(this.ControllerContext, viewName);
        partialView.View.Render(new ViewContext(this.ControllerContext, partialView.View, this.ViewData, this.TempData, output), output);
        partialView.ViewEngine.ReleaseView(this.ControllerContext, partialView.View);
        return output.GetStringBuilder().ToString();
      }
    }
  }
}
