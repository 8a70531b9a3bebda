using Dalnoro.Common;

namespace Dalnoro.Web
{
    public enum AccessDeniedEnum
    {
        Membership = 0,
        Permission = 1
    }

    public enum ButtonTypeEnum
    {
        Button = 1,
        HyperLink = 2
    }

    public enum CalendarDayStatus
    {
        Normal = 1,
        Holiday = 2
    }

    /// <summary>
    /// Each ResourceId names a localized label looked up through WebExpositor; a value with no
    /// attribute has no such label.
    /// </summary>
    public enum ChartSeperationEnum : short
    {
        [WebExpositor(ResourceId = "MonthSeparation")]
        Month = 1,
        [WebExpositor(ResourceId = "YearSeparation")]
        Year = 2,
        [WebExpositor(ResourceId = "ItemsSeparation")]
        Items = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        DayNameShortName = 4
    }

    public enum ChartType1Enum : short
    {
        Bars = 1,
        Pie = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        ColumnChart = 3
    }

    public enum GeneralSelectingPersonnelsEnum
    {
        OneOrMultiPersonnels = 1,
        OneOrMultiSctions = 2,
        OneOrMultiGroups = 3,
        /// <summary>
        /// Only this selection kind has a resource label; the other kinds have none.
        /// </summary>
        [WebExpositor(ResourceId = "Emp_Type")]
        EmpTypes = 4,
        SpecialGroup1 = 5,
        SpecialGroup2 = 6,
        SpecialGroup3 = 7,
        SpecialGroup4 = 8,
        SpecialGroup5 = 9,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        BaseOnEmpTypesId = 10,
        BaseOnGroup1 = 11,
        BaseOnGroup2 = 12,
        BaseOnGroup3 = 13,
        BaseOnGroup4 = 14,
        BaseOnGroup5 = 15,
        BaseOnGroupsId = 16,
        BaseOnSecId = 17,
        BaseOnUserSelectedPersonnel = 18
    }

    /// <summary>
    /// Negative values keep these pager actions apart from real page numbers, which are never
    /// negative.
    /// </summary>
    public enum MdsGridViewPagingEnum
    {
        PreviousPage = -1,
        NextPage = -2,
        HiddenPages = -3
    }

    /// <summary>
    /// None is 0, the default value, so an unset date-range field reads as None.
    /// </summary>
    public enum RangeDateEnum : short
    {
        None = 0,
        From = 1,
        To = 2
    }

    public enum RangeSliderTypeEnum
    {
        Single = 1,
        Double = 2,
        // Names the other parts use that this enumeration lacked: the range-slider helpers' Range
        // (a from-to slider with a draggable interval) is the Double slider.
        Range = Double
    }

    public enum ReportType7Enum : short
    {
        [WebExpositor(ResourceId = "ReportPersonsWithoutMovement")]
        WithoutMovement = 1,
        [WebExpositor(ResourceId = "ReportPersonsWithMovement")]
        WithMovement = 2
    }

    public enum ReportType8Enum : short
    {
        [WebExpositor(ResourceId = "SitInEmployeesInSpecificDate")]
        SitInEmployeesInSpecificDate = 1,
        [WebExpositor(ResourceId = "SitInEmployeesInInterval")]
        SitInEmployeesInInterval = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Date = 3
    }

    /// <summary>
    /// None is 0, the default of an unset enum field, so a report request with no selection yields
    /// None.
    /// </summary>
    public enum ReportsSelectingPersonnelsEnum
    {
        None = 0,
        OnOrMultiPersonnels = 1,
        OneOrMultiSctions = 2,
        OneOrMultiGroups = 3,
        FromNumberToNumber = 4
    }

    public enum ReportsType1Enum : short
    {
        Detailed = 1,
        Aggregation = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        AllInformation = 3
    }

    public enum ReportsType2Enum : short
    {
        Detailed = 1,
        TotalDisplacement = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        AtDate = 3,
        ByDate = 4,
        Never = 5
    }

    public enum ReportsType3Enum : short
    {
        Daily = 1,
        MonthlySummaryStatus = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        HourlyContractsIsContainingNormals = 3,
        OnlyHourlyContracts = 4
    }

    public enum ReportsType4Enum : short
    {
        PresentPersonnels = 1,
        AbsentPersonnels = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        ByOrderingViewDateForEachId = 3
    }

    public enum ReportsType5Enum : short
    {
        Total = 1,
        Average = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        InCompleteContinuouslyDaysTogether = 3,
        Karkard = 4,
        Normal = 5,
        OnlyIncomplete = 6,
        ShowExceptionalLeave = 7
    }

    public enum ReportsType6Enum : short
    {
        [WebExpositor(ResourceId = "Monthly1")]
        Monthly = 1,
        [WebExpositor(ResourceId = "Yearly")]
        Yearly = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        DaysInOnMonth = 3,
        Insufficient = 4,
        Karkard = 5,
        Nobat_Kari = 6,
        PunishmentUnit = 7
    }

    public enum ShiftSelectEnum
    {
        NotImportant = 1,
        SelectShifts = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        All = 3,
        AllExceptWeekendShift = 4
    }

    public enum ShutDownTodayEnum
    {
        WorkingGroup = 1,
        SpecialCalendar = 2
    }

    public enum TradodType1
    {
        AllAttendance = 1,
        ManualAttendance = 2,
        SpecificDeviceAttendance = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        AnyTradodExceptSelectedDevices1 = 4,
        TradodForSelectedDevices1 = 5
    }
}
