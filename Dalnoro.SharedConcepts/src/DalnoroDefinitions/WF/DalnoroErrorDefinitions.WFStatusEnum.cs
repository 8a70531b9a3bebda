namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    /// <summary>
    /// Unknown = 0 is the default, so an unset exit status reads as unknown.
    /// </summary>
    public enum StatusEnum : int
    {
        /// <summary>
        ///  نا مشخص
        /// </summary>
        Unknown = 0,

        /// <summary>
        ///     خروج از محل کار
        /// </summary>
        ExitFromOrg = 1,

        /// <summary>
        ///     خروج از منزل
        /// </summary>
        ExitFromHome = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Approve = 3,
        Done = 4,
        NotCheck = 5,
        Register = 6,
        ShowInorder = 7,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Normal = 8,
        Wait = 9
    }

    /// <summary>
    /// نوع تردد جهت ثبت در درخواست ها
    /// </summary>
    public enum IoStatusEnum : int
    {
        /// <summary>
        /// نوع تردد مشخص نیست
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// ورود و خروج  می باشد
        /// به عبارتی برابر است با ورود و خروج روزانه
        /// </summary>
        EnterAndExit = 1,

        /// <summary>
        /// تردد یک طرفه مربوط به ورود
        /// ورود به کارگاه
        /// </summary>
        Enter = 2,

        /// <summary>
        /// تردد یک طرفه مربوط به خروج
        /// خروج از کارخانه
        /// </summary>
        Exit = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        CLOSE = 4,
        InAdministration = 5,
        Ingoing = 6,
        Nothing = 7,
        UnReaded = 8,
        Waiting = 9,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        NoValue = 10,
        Unspecified = 11,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Io = 12
    }


}
