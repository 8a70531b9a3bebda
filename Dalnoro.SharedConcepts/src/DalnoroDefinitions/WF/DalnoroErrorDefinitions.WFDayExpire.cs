namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    /// <summary>
    ///     نوع زمان انقضای درخواست گردش کار
    /// </summary>
    public enum WFDayExpireTypeEnum : short
    {
        /// <summary>
        /// درخواست منقضی روز را به گردش بندازید
        /// </summary>
        ExpireDay = 0,
        /// <summary>
        ///  درخواست منقضی ماه جاری را به گردش بندازید
        /// تایید بازگشت به ماه جاری
        /// </summary>
        ExpireCurrentMonth = 1,
        /// <summary>
        /// درخواست منقضی را به گردش بندازید
        /// تایید بازگشت به ماه قبل گرفته شود
        /// </summary>
        ExpireMonth = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Calendar = 3,
        NotWorkingDay = 4,
        WF_AgeDeadLine = 5,
        WF_CTDeadLine = 6,
        WF_PreMonthDeadLine = 7,
        WorkingDay = 8
    }
}
