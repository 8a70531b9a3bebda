namespace Dalnoro.Business.Dalnoro.Dto
{
    /// <summary>
    /// نوع وصعیت وضعیت مرتب کردن داده چرخشی
    /// </summary>
    public enum DataOrganizerProcessStatus : int
    {
        /// <summary>
        /// تقویم کاربر تکی در روز مذکور تعریف نشده است
        /// </summary>
        DataOrganizerStatusUniqueEmployeeHasNoCalendarInDay = 7001,

        /// <summary>
        /// تقویم تخصیص یافته به کارمند معتبر نمی باشد
        /// </summary>
        DataOrganizerStatusAssignedShiftToEmployeeIsNotValid = 7002,

        /// <summary>
        /// تقویم تخصیص یافته به گروه معتبر نمی باشد و نوع شیفت به درستی مشخص نشده است
        /// </summary>
        DataOrganizerStatusAssignedShiftToGroupIsNotValidShiftIsNotValid = 7003,

        /// <summary>
        /// تقویم گروهی در روز مذکور تعریف نشده است
        /// </summary>
        DataOrganizerStatusGroupHasNoCalendarInDay = 7004,

        /// <summary>
        /// با کارمند تطبیق داده شده است که هیچ گروهی در روز مذکور ندارد
        /// </summary>
        DataOrganizerStatusWithEmployeeHasNoGroupInDay = 7005,

        /// <summary>
        /// تقویم خود کارفرما معرفی نشده است یا فعال نمی باشد
        /// </summary>
        DataOrganizerOrganizationCalendarIsNotDefinedInThisDay = 7006,

        /// <summary>
        /// ماه روزی که قرار است داده های آن مرتب شودر بازه ی محاسبه معتبر نمی باشد
        /// </summary>
        DataOrganizerCurrentDayIsInInvalidMonthToViewOrEdit = 7007,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        DayAssignmentInvalid = 7008,
        EmployeeWorkingIsInvalid = 7009,
        GroupInformationInvalid = 7010,
        ShiftInformationInvalid = 7011,
        WaitingStateInvalid = 7012,
        WorkPeriodOutOfRange = 7013
    }
}
