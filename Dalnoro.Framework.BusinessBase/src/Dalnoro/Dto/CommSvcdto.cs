/*
 * Declares plain serializable record classes that carry employee-keyed values and aggregated
 * totals. None holds logic or shared state: each has only a public parameterless constructor and
 * auto-properties, so instances are built empty and then filled by setting properties.
 */
using System;

// Helper Classes
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    /// <summary>
    /// Every member type used across these classes (int, int?, long, double, bool, string,
    /// DateTime) is itself serializable, so the attribute needs no custom handling here.
    /// </summary>
    [Serializable]
    public class OverTimeSummary
    {
        public OverTimeSummary()
        {
        }

        public int Emp_No { get; set; }
        /// <summary>
        /// The date and time values are plain ints with no validation, so any value is accepted and
        /// an unset one reads as 0.
        /// </summary>
        public int OverDate { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public int AddedDay { get; set; }
        public int EndAddedDay { get; set; }
        /// <summary>
        /// A bool property defaults to false when not set, so an instance that was never assigned
        /// cannot be told apart from one explicitly set to false.
        /// </summary>
        public bool Mojaz { get; set; }
    }

    [Serializable]
    public class EmployeePeldaviaHistory
    {
        public EmployeePeldaviaHistory() { }


        public int Emp_No { get; set; }
        public double Peldavia_Prsnt { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
    }

    [Serializable]
    public class IsCutPersonelInfo
    {
        public IsCutPersonelInfo() { }

        public int Emp_No { get; set; }
        public bool IsCut { get; set; }
        public string Cut_Reason { get; set; }
        /// <summary>
        /// End_Date is nullable and stays null when not set, while Emp_Date is a non-nullable int
        /// and defaults to 0.
        /// </summary>
        public int? End_Date { get; set; }
        public int Emp_Date { get; set; }
    }

    [Serializable]
    public class PartTimeSelectByKeyResult
    {
        public PartTimeSelectByKeyResult() { }

        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
    }

    [Serializable]
    public class EmployeeLastStateInLogResult
    {
        public EmployeeLastStateInLogResult() { }

        public int Emp_No { get; set; }
        public int LastStateId { get; set; }
    }

    [Serializable]
    public class ChangeGroupsStatisticsResult
    {
        public ChangeGroupsStatisticsResult() { }

        public int Emp_No { get; set; }
        public int CountOfGroupChange { get; set; }
    }

    [Serializable]
    public class PaymentNamadResult
    {
        public PaymentNamadResult() { }

        /// <summary>
        /// Per_No is a long, while the other classes key records by an int Emp_No. Every other
        /// member here is a string, so consumers must parse these values themselves.
        /// </summary>
        public long Per_No { get; set; }
        public string S_Abs { get; set; }
        public string R2T_Esth { get; set; }
        public string Ez_Pay { get; set; }
        public string Total_W { get; set; }
        public string R2T_Bim { get; set; }
        public string R2T_Bh { get; set; }
        public string R2T_Abs { get; set; }
        public string R_Mam { get; set; }
        public string Holiday_W { get; set; }
        public string R2T_Este { get; set; }
        public string Shabkari { get; set; }
        public string Counter4 { get; set; }
        public string Counter5 { get; set; }
        public string Counter6 { get; set; }
        public string Timer4 { get; set; }
        public string Timer5 { get; set; }
        public string Timer6 { get; set; }
        public string Friday { get; set; }
    }

    [Serializable]
    public class EmploymentHistory
    {
        public EmploymentHistory() { }

        public int Emp_No { get; set; }
        public int Emp_Date { get; set; }
        /// <summary>
        /// Same nullable End_Date and non-nullable Emp_Date pattern as IsCutPersonelInfo, so a null
        /// End_Date must be handled separately.
        /// </summary>
        public int? End_Date { get; set; }
        public bool IsCut { get; set; }
    }

    [Serializable]
    public class SumOfOversWithDateGroupingResult
    {
        public SumOfOversWithDateGroupingResult() { }

        /// <summary>
        /// This class has the same totals as SumOfOversWithFiledGroupingResult; only the key
        /// differs, being a DateTime here.
        /// </summary>
        public System.DateTime GroupingField { get; set; }
        public int SumOfOversForOverTime { get; set; }
        public int SumOfOversForPrevTime { get; set; }
        public int SumOfOversForBainTime { get; set; }
        public int SumOfOversForAfterTime { get; set; }
        public int CountOfOvers { get; set; }
        public int SumOfOversForOutOfWork { get; set; }
    }

    [Serializable]
    public class SumOfOversWithFiledGroupingResult
    {
        public SumOfOversWithFiledGroupingResult() { }

        /// <summary>
        /// Here the grouping key is an int, unlike the DateTime key in
        /// SumOfOversWithDateGroupingResult.
        /// </summary>
        public int GroupingField { get; set; }
        public int SumOfOversForOverTime { get; set; }
        public int SumOfOversForPrevTime { get; set; }
        public int SumOfOversForBainTime { get; set; }
        public int SumOfOversForAfterTime { get; set; }
        public int CountOfOvers { get; set; }
        public int SumOfOversForOutOfWork { get; set; }
    }
}
