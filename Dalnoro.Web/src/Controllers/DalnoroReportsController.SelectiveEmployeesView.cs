using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceProxy;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Assets.ClientsServices;
using AutoMapper;
using Stimulsoft.Report.Components;
using Dalnoro.SharedConcepts.Dto;
using System.Web.UI.WebControls;
using Dalnoro.Web.Properties;
#if NewManagement
#else
#endif

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region private methods
        private void PopulateSelectiveEmployeesModel(SelectiveEmployeesReportModel model)
        {
            model.ContainsHourlyContract = PersianEmployeeContractTypeEnum.HourlyContract != PersianEmployeeContractTypeEnum.None;
            List<SelectiveEmployeesColumnsReportModel> columns = userProfileService.GetSettingValue<List<SelectiveEmployeesColumnsReportModel>>(WebUserProfileSettingCodesEnumeration.SelectiveEmployeesReportColumnsProfileSettingCode, ApplicationEnum.DalnoroManagement);
            columns = columns ?? new List<SelectiveEmployeesColumnsReportModel>();
            if (ViewBag.IsPostBack && !string.IsNullOrWhiteSpace(model.SelectedColumnsInJsonFormat))
            {
                columns = JsonConvert.DeserializeObject<List<SelectiveEmployeesColumnsReportModel>>(model.SelectedColumnsInJsonFormat);
                columns = columns.OrderBy(c => c.Order).ToList();

                userProfileService.SaveUserSetting(columns, WebUserProfileSettingCodesEnumeration.SelectiveEmployeesReportColumnsProfileSettingCode, ApplicationEnum.DalnoroManagement);
            }
            int order = 1;
            model.Columns = new List<SelectiveEmployeesColumnsReportModel>();
            foreach (NameValueModel nameValueModel in CachedParams.SelectiveEmployeesReportColumns)
            {
                var columnId = short.Parse(nameValueModel.Value);
                var column = columns.FirstOrDefault(c => c.ColumnId == columnId);
                if (column == null && columns.Count <= 0)
                {
                    column = new SelectiveEmployeesColumnsReportModel() { IsSelected = true, Order = order };
                    order = order + 1;
                }
                else
                    if (column == null && columns.Count > 0)
                {
                    column = new SelectiveEmployeesColumnsReportModel() { IsSelected = false, Order = order };
                    order = order + 1;
                }
                model.Columns.Add(new SelectiveEmployeesColumnsReportModel() { Title = nameValueModel.Name, ColumnId = columnId, IsSelected = column.IsSelected, Order = column.Order });
            }

            PersianDateTime persianDateTime = PersianDateTime.Now;
            DtoParamFile paramFile = CachedParams.GetParamFile(persianDateTime.Year, persianDateTime.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int)PersonelSortingEnumeration.EmpNo, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int)PersonelSortingEnumeration.Nam, Resources.FamilyAndName),
                new KeyValuePair<int, string>((int)PersonelSortingEnumeration.NamFamil, Resources.FullName),
            };
            if (paramFile.NationCodeView) model.SortingItems.Add(new KeyValuePair<int, string>((int)PersonelSortingEnumeration.KodMeli, Resources.NationalId));

            model.SeparationItems = new List<KeyValuePair<int, string>>();
        }
        #endregion

        [AuthorizeUser(Permissions = new int[] { 131617 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> SelectiveEmployees()
        {
            var model = new SelectiveEmployeesReportModel();
            PopulateSelectiveEmployeesModel(model);
            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { 131617 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> SelectiveEmployees(SelectiveEmployeesReportModel model, string command)
        {
            if (command == EditableKeys.ResetButtonKey) return RedirectToAction(SerNames.Index, SerNames.Home);
            ViewBag.IsPostBack = true;
            PopulateSelectiveEmployeesModel(model);
            return View(model);
        }
    }
}
