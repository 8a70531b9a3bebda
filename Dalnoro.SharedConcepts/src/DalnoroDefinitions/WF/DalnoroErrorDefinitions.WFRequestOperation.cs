namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    /// <summary>
    /// دسترسی فرایند درخواست
    /// </summary>
    public enum RequestOperationEnum : int
    {

        /// <summary>
        ///     اضافه کار
        /// </summary>
        OverTime = 1,

        /// <summary>
        ///     تردد
        /// </summary>
        InOut = 2,

        /// <summary>
        ///     ماموریت
        /// </summary>
        Duty = 3,

        /// <summary>
        ///     ماموریت بدون برگشت
        /// </summary>
        DutyNoReturn = 4,

        /// <summary>
        ///     مرحصی
        /// </summary>
        Leave = 5,
        BusinessTrip = 6,
        ConductMission = 7,
        // The names the workflow helpers and data layer use; their numbers are new (stored rows carry no such numbers yet).
        Rest = 8,
        SelfPay = 9,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Add = 10,
        Daily = 11,
        DefaultBudget = 12,
        DefaultChange = 13,
        DefaultDateTime = 14,
        DefaultDuty = 15,
        DefaultMission = 16,
        DefaultNewShift = 17,
        DefaultOverTime = 18,
        DefaultSpecial = 19,
        DefaultTime = 20,
        DefaultTimeRangeInDay = 21,
        Shift = 22,
        Sub = 23
    }


}
