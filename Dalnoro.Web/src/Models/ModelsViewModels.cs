/*
 * These are view models for a web UI. ParamFileViewModel wraps a ParamFileModel and turns its
 * flags and enum codes into CSS class strings that decide which form sections start expanded, plus
 * three booleans for cartable expiry options. The other classes carry data for a yearly
 * per-employee summary screen (year, spec code, month states, JSON strings, grid model) and a
 * paged daily screen whose button classes come from Page and TotalEmployeesCount. ParamFile must
 * be set before any getter that reads it, or that getter throws a NullReferenceException.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Support;

namespace Dalnoro.Web.Models
{
    public class ParamFileViewModel
    {
        public ParamFileModel ParamFile { get; set; }
        public bool IsBreakfastEnable { get; set; }
        public bool IsLunchEnable { get; set; }
        public bool IsDinerEnable { get; set; }

        public string NewLogoPath { get; set; }
        public bool LogoChanged { get; set; }

        /// <summary>
        /// Every VisibilityCssClass getter returns "collapse in" to render its section expanded and
        /// "collapse" to render it hidden. This one expands only when Nega_Mor equals
        /// CalcDebtAfterXMinDelay; any other code collapses.
        /// </summary>
        public string MorDebtVisibilityCssClass
        {
            get
            {
                if (this.ParamFile.Nega_Mor == (int)NegativeMorkhasiEnumeration.CalcDebtAfterXMinDelay)
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string StartDayVisibilityCssClass
        {
            get
            {
                // This is a greater-than test against the integer value of DoNothing, so any
                // Start_Day above that value expands the section, and an equal or lower value
                // collapses it.
                if (this.ParamFile.Start_Day > (int)NegativeMorkhasiEnumeration.DoNothing)
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string PeldaviaBhVisibilityCssClass
        {
            get
            {
                if (this.ParamFile.Peldavia_Bh == true)
                    return "collapse in";
                else
                    return "collapse";
            }
        }

        public string PeldaviaMorsVisibilityCssClass
        {
            get
            {
                if (this.ParamFile.Peldavia_Mors == true)
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string PeldaviaAbsVisibilityCssClass
        {
            get
            {
                if (this.ParamFile.Peldavia_Abs == true)
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string AutoCardexVisibilityCssClass
        {
            get
            {
                if (this.ParamFile.AutoCardex == true)
                    return "collapse in";
                else
                    return "collapse";
            }
        }

        public string DecMoreVisibilityCssClass
        {
            get
            {
                if (this.ParamFile.Dec_Mor == true)
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string AfterGhVisibilityCssClass
        {
            get
            {
                if (this.ParamFile.Bain_Gh == true)
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string ConvC2PVisibilityCssClass
        {
            get
            {
                if (this.ParamFile.Cno_Eq_Pno == true)
                    return "collapse in";
                else
                    return "collapse";
            }
        }


        public string Sh3ShabkaVisibilityCssClass
        {
            get
            {
                if (this.ParamFile.Peldavia_Shabka == true)
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string NowbatNeedVisibilityCssClass
        {
            get
            {
                if (this.ParamFile.Nowbat_Need == true)
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string HpKasrVisibilityCssClass
        {
            get
            {
                // The test is inverted compared with the flag getters: only Manual collapses, and
                // every other HospitalProductivity code, including Automatic or an unknown value,
                // expands.
                if (this.ParamFile.HospitalProductivity == (int)HospitalProductivityEnumeration.Manual)
                    return "collapse";
                else
                    return "collapse in";
            }
        }
        public string HpKasrDescriptionVisibilityCssClass
        {
            get
            {
                if (this.ParamFile.HpKasr == true)
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string ProductivityAutomaticVisibilityCssClass
        {
            get
            {
                // Only Automatic expands here. With Manual, both this section and the HpKasr
                // section collapse; with Automatic, both expand; with any other code, only the
                // HpKasr section expands.
                if(this.ParamFile.HospitalProductivity != (int)HospitalProductivityEnumeration.Automatic)
                    return "collapse";
                else
                    return "collapse in";
            }
        }

        public bool ShowRequestInCartableDaysBeforeOptons1
        {
            get
            {
                // WF_DayExpireType chooses which expiry field is tested: type 0 tests
                // WF_DayExpire, and any other type tests WF_MonthExpire. The result is true when
                // the chosen field is non-zero. For example, type 0 with WF_DayExpire 3 gives
                // true, and type 2 with WF_MonthExpire 0 gives false.
                return (this.ParamFile.WF_DayExpireType == 0) ? this.ParamFile.WF_DayExpire != 0 : this.ParamFile.WF_MonthExpire != 0;
            }
        }

        public bool ShowRequestInCartableDaysBeforeOptons2
        {
            get
            {
                // This is the same selection, except that type 1 picks WF_DayExpire and every
                // other type, including 0, picks WF_MonthExpire.
                return (this.ParamFile.WF_DayExpireType == 1) ? this.ParamFile.WF_DayExpire != 0 : this.ParamFile.WF_MonthExpire != 0;
            }
        }

        public bool ShowRequestInCartableDaysBeforeOptons3
        {
            get
            {
                // This casts the stored type to WFDayExpireTypeEnum and tests WF_DayExpire only
                // for ExpireDay; every other enum value tests WF_MonthExpire.
                return ((WFDayExpireTypeEnum)this.ParamFile.WF_DayExpireType == WFDayExpireTypeEnum.ExpireDay) ? this.ParamFile.WF_DayExpire != 0 : this.ParamFile.WF_MonthExpire != 0;
            }
        }
    }

    public class EmpYearSummaryInformationManagementModel
    {
        /// <summary>
        /// Edits made on the screen come back as one JSON string rather than as typed objects, so
        /// the receiving code must parse it.
        /// </summary>
        public string ChangedDataInJsonFormat { get; set; }
        public int SpecCode { get; set; }
        public bool IsTimer { get; set; }
        public int Year { get; set; }
        public int CurrentMonth { get; set; }
        /// <summary>
        /// Each entry carries a month index, a display name and an IsEditable flag for that month.
        /// </summary>
        public List<EmployeeEmpYearSpecsMonthStatesModel> MonthsStates { get; set; }
        public string GridViewFilteringString { get; set; }
        public EmployeeEmpYearSpecsModel EmpYearSpecsEmployeesDataForAll { get; set; }
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
    /// <summary>
    /// This extends the employee summary with three JSON strings: the months to edit, the timer
    /// values and the counter values.
    /// </summary>
    public class EmployeeEmpYearSpecsModel : EmployeeSummaryInformationModel
    {
        public string MonthsToEditInJsonFormat { get; set; }
        public string MonthsTimerValuesInJsonFormat { get; set; }
        public string MonthsCounterValuesInJsonFormat { get; set; }
    }

    public class EmployeeEmpYearSpecsMonthStatesModel
    {
        public int MonthIndex { get; set; }
        public string MonthName { get; set; }
        public bool IsEditable { get; set; }
    } 

    /// <summary>
    /// This holds one row keyed by employee number, year and spec code, with twelve string values,
    /// M1Value through M12Value.
    /// </summary>
    public class EmpYearModel
    {
        public int EmpNo { get; set; }
        public short Year { get; set; }
        public int SpecCode { get; set; }



        public string M1Value { get; set; }
        public string M2Value { get; set; }
        public string M3Value { get; set; }
        public string M4Value { get; set; }
        public string M5Value { get; set; }
        public string M6Value { get; set; }
        public string M7Value { get; set; }
        public string M8Value { get; set; }
        public string M9Value { get; set; }
        public string M10Value { get; set; }
        public string M11Value { get; set; }
        public string M12Value { get; set; }
    }

    public class DailyMorMamManagementModel
    {
        public  MorMamModel MorMamModel { get; set; }
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
        public DtoEmployeeSummaryInformation Employee { get; set; }
        public int Page { get; set; }
        /// <summary>
        /// The ColumnName attribute names this property "ScrollingSorting". Because it is nullable,
        /// no sort type can be represented as null.
        /// </summary>
        [ColumnName("ScrollingSorting")]
        public int? SortingType { get; set; }
        public int TotalEmployeesCount { get; set; }
        public string TotalEmployeesCountString { get; set; }

        public string NextPageButtonDisabledCssClass
        {
            get
            {
                // Page is compared directly with TotalEmployeesCount. With a count of 5, pages 1
                // to 4 return an empty class and page 5 returns "disabled". A count of 0 disables
                // Next on every page.
                if (this.Page < this.TotalEmployeesCount)
                    return string.Empty;
                else
                    return "disabled";
            }
        }
        public string PreviousPageButtonDisabledCssClass
        {
            get
            {
                // Previous is enabled only above page 1, so page 1, 0 or a negative page returns
                // "disabled".
                if (this.Page > 1)
                    return string.Empty;
                else
                    return "disabled";
            }
        }



    }
}
