namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    ///     حالت های تنظیمات نمایه کاربر در نمایه کاربر
    ///     این موورد حتما باید با سمت وب کاربر هماهنگ شود
    /// </summary>
    public enum WebUserProfileSettingCodesEnumeration : short
    {
        /// <summary>
        ///     کارمند انتخاب شده
        /// </summary>
        LastSelectedEmployee = 1,

        /// <summary>
        ///     وضعیت کادر انتخاب ماه شماره 1
        /// </summary>
        MonthSelector1State = 2,

        /// <summary>
        ///     وضعیت کادر انتخاب ماه شماره 2
        /// </summary>
        MonthSelector2State = 3,

        /// <summary>
        ///     وضعیت کادر انتخاب ماه شماره 3
        /// </summary>
        MonthSelector3State = 4,

        /// <summary>
        ///     وضعیت کادر انتخاب ماه شماره 4
        /// </summary>
        MonthSelector4State = 5,

        /// <summary>
        ///     وضعیت کاشه گروه بندی و جداسازی شماره 1
        /// </summary>
        SortingSeparation1State = 6,

        /// <summary>
        ///     تاریخ های انتخاب شده در قسمت 1  
        /// </summary>
        SelectedDate1 = 7,

        /// <summary>
        ///     ستون های نما در مدیریت پرسنل
        /// </summary>
        SelectiveEmployeesColumns = 8,

        /// <summary>
        ///     ستون های نمایشی در کارکرد های کارکنان 
        /// </summary>
        KarkardReportsColumns1 = 9,

        /// <summary>
        /// انخاب گزینه وضعیت اینکار، خروجگا و غیره
        /// </summary>
        ReportItems1 = 10,
        /// <summary>
        /// گزینه انخاب ستون گزارشات فایل کارت
        /// </summary>
        ReportItems2 = 11,

        /// <summary>
        /// کارت های انخاب شده
        /// </summary>
        SelectedCards2 = 12,

        /// <summary>
        /// مدلهای خاص گزارشاب
        /// انخاب کارمند ثبت نام شده در سیستم برای گزارشات در زمان جستجو
        /// </summary>
        SelectedEmployeesModel1 = 13,

        /// <summary>
        /// This value and the next three are model selections for reports, numbered in sequence
        /// after SelectedEmployeesModel1. The base comment says these codes must match the web
        /// side, so keep the values fixed.
        /// </summary>
        SelectedGroupsModel1 = 14,

        SelectedEmpTypesModel1 = 15,

        SelectedEzReasonModel = 16,

        SelectedActionsModel = 17,

        /// <summary>
        /// تنظیمات فایل کارت روزانه در دریافت لیست کارمانداانرات
        /// به جز کارمندان
        /// </summary>
        ReportDaily1 = 18,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        AmareHozoorGhiabConvertTimeToMinutesInKarkardReport = 19,
        C_MAX_PAYMENT_YEAR = 20,
        CardListForGroupingRowColInReport = 21,
        EmployeeIsCut = 22,
        KarkardReportColumns = 23,
        KarkardSelectedItems = 24,
        LastPageData = 25,
        LastPageInformation = 26,
        LastSelectedMonth2 = 27,
        LastSelectedPersianDate = 28,
        LastState = 29,
        MonthSelector3RepotFilteringSetting = 30,
        MonthSelector4RepotFilteringSetting = 31,
        MonthlyCalendarType = 32,
        NumberOfHardConventionalFilter = 33,
        SelectedCardNos = 34,
        SelectedEmployee = 35,
        SelectiveEmployeesReportColumnsProfileSettingCode = 36,
        SelectiveKarkardReportColumns = 37,
        SelectiveSectionsReportColumns = 38,
        StartDateOfKardex = 39,
        UseExactSearchInAutoCompleteSearchBox = 40,
        User_Active_Cards_List = 41,
        WideStyle = 42,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        AldbEmployeesInShiftSameDates = 43,
        AldbPresentEmployeesSameDates = 44,
        Document_DateRange = 45,
        Document_ReportLog = 46,
        HRReportYearIsSolar = 47,
        HourlyPermitsInIntervalReport_SelectedCardNos1InJsonFormat = 48,
        LastAppAccountingCardNumbersInDailyMovementsTrubleshootingReportFormRefValue = 49,
        LastAppAccountingCardNumbersInHourlyMormamNoReturnReportFormRefValue = 50,
        LastAppAccountingCardNumbersInMonthlyMovementsTrubleshootingReportFormRefValue = 51,
        MovedEmployeesInShiftsReport = 52,
        PensionReport_DateRange = 53,
        PensionReport_ReportLog = 54,
        PersentAgentsOrDischargedEmployeesReport_SelectedCardNos1InJsonFormat = 55,
        SelectableCardsReportEmbeddedReportFileFullName = 56,
        TimeAndAttendanceReportYearIsSolar = 57,
        TradodInIntervalReportEmbeddedReportFileFullName = 58,
        TradodModifyReportFilterFormEmbeddedReportFileFullName = 59,
        TrubleshootingMonthlyMovementsReportEmbeddedReportFileFullName = 60,
        YearlyHolidaysDefinitionRefValue = 61
    }
}
