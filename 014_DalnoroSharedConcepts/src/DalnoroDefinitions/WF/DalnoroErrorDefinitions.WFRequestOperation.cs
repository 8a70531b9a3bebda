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
        SelfPay = 9
    }


}
