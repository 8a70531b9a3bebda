/*
 * Extends NewEmployeeSummary with five nullable group numbers, each paired by index with a string
 * value (Grp1_No with SpecialGroup1Value, up to Grp5_No with SpecialGroup5Value).
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmployeeSummarySp: NewEmployeeSummary
    {
        /// <summary>
        /// Null leaves slot 1 without a group number.
        /// </summary>
        public int? Grp1_No { get; set; }

        public string SpecialGroup1Value { get; set; }

        public int? Grp2_No { get; set; }

        public string SpecialGroup2Value { get; set; }

        public int? Grp3_No { get; set; }

        public string SpecialGroup3Value { get; set; }

        public int? Grp4_No { get; set; }

        public string SpecialGroup4Value { get; set; }

        public int? Grp5_No { get; set; }

        public string SpecialGroup5Value { get; set; }
    }
}
