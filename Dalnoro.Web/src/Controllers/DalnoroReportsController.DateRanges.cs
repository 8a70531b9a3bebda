using System.Threading.Tasks;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using DalnoroExtenstionAndUtilities = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController
    {
        /// <summary>
        /// The report pages' sorting and separation box (continuous report, grouping, sort direction and
        /// item, and the box's extra option) is kept as the user's SortingSeparation1State setting.
        /// </summary>
        private Task GenerateReportAsync(bool? isReportContinuous, int? groupById, int? sortDirectionId, int? sortItemId, bool? hasComplexState)
        {
            var sortingSeparationState = new object[] { isReportContinuous, groupById, sortDirectionId, sortItemId, hasComplexState };
            return userProfileService.SaveUserSettingAsync(sortingSeparationState, WebUserProfileSettingCodesEnumeration.SortingSeparation1State);
        }

        /// <summary>
        /// The report's range from the form's two date fields: with startDateParameterIsMonth the start
        /// field names a month (its year and month are read) and the range is that month as the current
        /// parameter file's start day lays it out; otherwise both fields are Persian dates and the start
        /// may not follow the end. Errors go to ModelState (callers check it, the pair is then MinValue);
        /// a valid range is kept as the user's setting under settingCode.
        /// </summary>
        private PersianDateTime[] GetPersianDateRange(string startDate, string endDate, bool startDateParameterIsMonth, WebUserProfileSettingCodesEnumeration settingCode)
        {
            var range = new PersianDateTime[] { PersianDateTime.MinValue, PersianDateTime.MinValue };
            PersianDateTime start, end;
            if (!PersianDateTime.TryParse(startDate, out start, "\\/|-"))
                ModelState.AddModelError("", string.Format(Properties.Resources.PersianDateValidationErrorMessage, Properties.Resources.StartDate));
            if (startDateParameterIsMonth)
            {
                if (!ModelState.IsValid)
                    return range;
                var now = PersianDateTime.Now;
                var paramFile = CachedParams.GetParamFile(now.Year, now.Month);
                range = DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.GetStartAndEndTimeOfMonth(paramFile.Start_Day, start.Year, start.Month);
            }
            else
            {
                if (!PersianDateTime.TryParse(endDate, out end, "\\/|-"))
                    ModelState.AddModelError("", string.Format(Properties.Resources.PersianDateValidationErrorMessage, Properties.Resources.EndDate));
                else if (start > PersianDateTime.MinValue && start > end)
                    ModelState.AddModelError("", string.Format(Properties.Resources.ThisDateMustBeBiggerThanThatDateErrorMessage, Properties.Resources.EndDate, Properties.Resources.StartDate));
                if (!ModelState.IsValid)
                    return range;
                range[0] = start;
                range[1] = end;
            }

            userProfileService.SaveUserSetting(new Models.MonthSelector4Model
            {
                MonthSelector4StartDateFormatted = range[0].ToShortDateString(),
                MonthSelector4EndDateFormatted = range[1].ToShortDateString()
            }, settingCode, ApplicationEnum.WebDalnoro);
            return range;
        }

        /// <summary>
        /// The form in which most report posts call it: the last argument is the setting's value before
        /// the user has kept a range; the range read here is always kept, so it is not read.
        /// </summary>
        private PersianDateTime[] GetPersianDateRange(string startDate, string endDate, bool startDateParameterIsMonth, WebUserProfileSettingCodesEnumeration settingCode, int defaultValue)
        {
            return GetPersianDateRange(startDate, endDate, startDateParameterIsMonth, settingCode);
        }

        /// <summary>
        /// A range of whole months over two years (the first day of the start month to the first day of
        /// the end month, as the one-year form gives), kept as the MonthSelector3State setting.
        /// </summary>
        private PersianDateTime[] GetMonthRange(int selectedStartYear, int selectedStartMonth, int selectedEndYear, int selectedEndMonth)
        {
            if (selectedStartYear <= 0 || selectedEndYear <= 0)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.Year));
            if (selectedStartMonth <= 0)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.From + " " + Properties.Resources.Month));
            if (selectedEndMonth <= 0)
                ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.To + " " + Properties.Resources.Month));
            if (ModelState.IsValid == false)
                return new PersianDateTime[] { PersianDateTime.MinValue, PersianDateTime.MinValue };

            var start = new PersianDateTime(selectedStartYear, selectedStartMonth, 1);
            var end = new PersianDateTime(selectedEndYear, selectedEndMonth, 1);
            if (start > end)
                ModelState.AddModelError("", string.Format(Properties.Resources.ThisDateMustBeBiggerThanThatDateErrorMessage, Properties.Resources.End, Properties.Resources.Start));

            userProfileService.SaveUserSetting(new Models.MonthSelector3Model
            {
                MonthSelector3StartYear = selectedStartYear,
                MonthSelector3StartMonth = selectedStartMonth,
                MonthSelector3EndYear = selectedEndYear,
                MonthSelector3EndMonth = selectedEndMonth
            }, WebUserProfileSettingCodesEnumeration.MonthSelector3State, ApplicationEnum.WebDalnoro);
            return new PersianDateTime[] { start, end };
        }
    }
}
