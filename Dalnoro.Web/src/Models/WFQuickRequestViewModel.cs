/*
 * Holds view-model data for workflow request screens: an employee's work day and monthly figures,
 * request details with formatted dates and attachments, a pair of shift codes to change, and
 * hourly permission edits. The four classes declare only auto-properties and empty constructors,
 * apart from one computed property that reads cached parameters each time it is read. Several
 * properties carry attributes that rename them or mark them as required, integer-only or excluded
 * from JSON.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Newtonsoft.Json;
using Support;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Json Ignore Means Dont Set This Property To Javascript
    /// </summary>
    public class WFQuickRequestViewModel
    {
        public WFQuickRequestViewModel()
        {

        }

        public DtoWorkDataEmployeeWorkInfo EmployeeDayRelatedData { get; set; }
        public CalculationOneEmployeeKarkardModel KarkardViewModel { get; set; }
        public int                                EmpNo            { get; set; }
        public string                             SectionTitle     { get; set; }
        public string                             PositionTitle    { get; set; }
        public short                              DailyOverShowType     { get; set; }
        public bool                               DailyOverType         { get; set; }
        public bool                               OverDurationIsMandatory { get; set; }
        public bool                               IsSpecialCalendar { get; set; }
        public bool                               ViewOnlyMode  { get; set; }
        public bool                               OnlyShiftAccess  { get; set; }
        public int                                Year  { get; set; }
        public int                                Month { get; set; }
        public int CurrentYear { get; set; }
        public int CurrentMonth { get; set; }

        /// <summary>
        /// Read-only and recomputed on every access, so it reflects whatever CurrentYear,
        /// CurrentMonth and Month hold at that moment; set those properties before reading it.
        /// </summary>
        public int ParamFileEmpPrevMonthAccess
        {
            get
            {
                // Returns 0 without touching the cache when either bound holds; otherwise the
                // value comes from the parameter file cached for CurrentYear and CurrentMonth. For
                // example, CurrentYear 1404 gives 0, while CurrentYear 1405 with Month 3 reads
                // EmpPrevMonthAccess from the file for 1405 and CurrentMonth.
                if (CurrentYear <= 1404 || Month <= 1)
                    return 0;
                else
                    return CachedParams.GetParamFile(CurrentYear, CurrentMonth).EmpPrevMonthAccess;
            } 
        }
        public EmployeeNextAndPreviousModel EmployeeNextAndPrevious { get; set; }
        [ColumnName("ScrollingSorting")]
        public int                                      SortingType { get; set; }
        /// <summary>
        /// Unlike HourlyBranchCards and DailyBranchCards below, this list has no JsonIgnore, so it
        /// is the card list that is serialized for the script side.
        /// </summary>
        public List<CardNameValueModel>                 AllBranchCards { get; set; }
        
        [JsonIgnore]
        public List<DtoMobileCard>                      HourlyBranchCards { get; set; }
        [JsonIgnore]
        public List<DtoMobileCard>                      DailyBranchCards { get; set; }
        public List<ShiftSummaryInformationModel> AllShifts { get; set; }

        public List<KeyValuePair<short, string>> AllGroups { get; set; }

        /// <summary>
        /// These change sets are plain strings and nothing in this class parses them, so their
        /// format is fixed by the code that fills and reads them.
        /// </summary>
        public string GroupsChanging { get; set; }
        public string ShiftsChanging { get; set; }
        public string OversChanging { get; set; }
        public string TradodTimesChanging { get; set; }
        public string MorMamChanging { get; set; }

        public int UntilFurtherNotice { get; set; }
        public int DayCount { get; set; }

        public string OversTimeOutOfCardInCurrentMonth { get; set; }

        public string SabetEzFormatted { get; set; }
        public string RJobranTimeFormatted { get; set; }
        public string MJobranTimeFormatted { get; set; }
        public string AfterBnOverFormatted { get; set; }
        public string PrevBnOverFormatted { get; set; }
        public string HolidayBnOverFormatted { get; set; }
        public string JanbazTimFormatted { get; set; }
        public string MaxOversTimeInCurrentMonth { get; set; }
    }

    /// <summary>
    /// Inherits every DtoRequestInfo field unchanged and adds display-ready strings for dates,
    /// times and duration, plus the attachment list.
    /// </summary>
    public class WFRequestInfoViewModel : DtoRequestInfo
    {
        public WFRequestInfoViewModel()
        {

        }


        public string StartDateString { get; set; }
        public string EndDateString { get; set; }
        public string StartTimeFormatted { get; set; }
        public string EndTimeFormatted { get; set; }
        public string DurationFormatted { get; set; }
        public string ReserveText1 { get; set; }
      public List<ParamAttachment> Files { get; set; }
    }

    public class ChangeShiftCodeViewModel
    {
        public ChangeShiftCodeViewModel()
        {

        }

        /// <summary>
        /// The ColumnName values differ from the property names: ShiftCode1 is tagged ShiftCode and
        /// ShiftCode2 is tagged ToNumber, and both are required integers.
        /// </summary>
        [ColumnName("ShiftCode")]
        [ClientInteger]
        [RequiredValidation("")]
        public short ShiftCode1 { get; set; }

        [RequiredValidation("")]
        [ColumnName("ToNumber")]
        [ClientInteger]
        public short ShiftCode2 { get; set; }

        [ColumnName("DisableShiftStringFormat")]
        public bool DisableShift { get; set; }
    }

    public class ModifyHourlyPermissionModel
    {
        public ModifyHourlyPermissionModel()
        {

        }
        /// <summary>
        /// Active hourly cards and hourly cards are kept in separate select lists, and edits come
        /// back as one JSON string in ChangedPermissionsInJsonFormat rather than as typed objects.
        /// </summary>
        public List<SelectListItem> HourlyActiveCardsSelectListItems { get; set; }
        public List<SelectListItem> HourlyCardsSelectListItems { get; set; }
        public string               ChangedPermissionsInJsonFormat { get; set; }

    }
}
