namespace Dalnoro.ServiceShared.Dto.Shared
{
    /// <summary>
    /// An employee type with its saved leave and the automatic increase of its leave balance per
    /// day, month and year.
    /// </summary>
    public class NewEmpType
    {
        public int EmpType_No { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Title with its Farsi letters turned to Arabic ones, for searching.
        /// </summary>
        public string KeywordLa { get; set; }

        public int SavedMor { get; set; }

        public short SavedMorType { get; set; }

        public byte AutoIncPerDayInputType { get; set; }

        public int AutoIncTotalSeconds { get; set; }

        public int AutoIncPerDayTime { get; set; }

        public int AutoIncPerMonthDay { get; set; }

        public int AutoIncPerMonthTime { get; set; }

        public int AutoIncPerYearDay { get; set; }

        public int AutoIncPerYearTime { get; set; }
    }
}
