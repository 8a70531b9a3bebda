namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// One branch's yearly settings (monthly and yearly esteh limits, the Ramezan periods) as the
    /// parameter-file component and the repositories exchange them; the columns of ParamFileYearly.
    /// </summary>
    public class NewParamFileYearly
    {
        public int Id { get; set; }
        public int Year { get; set; }
        public int MaxMonthlyEste { get; set; }
        public int MaxYearlyEste { get; set; }
        public int RamezanSDate { get; set; }
        public int RamezanEDate { get; set; }
        public int BranchCode { get; set; }
        public int? RamezanSDate2 { get; set; }
        public int? RamezanEDate2 { get; set; }
    }
}
