/*
 * Adds five optional group slots to the employee summary, each an int? code paired with a value
 * string. Through inheritance an instance also carries every base summary property.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewDalnoroEmployeeSummarySp : NewDalnoroEmployeeSummary
    {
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
