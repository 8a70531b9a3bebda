/*
 * Plain data record for one visit card. It holds the card number, optional employee, section and
 * other card links, and the visit's date, title, duration and display flag. Meal and term details
 * come in two parallel sets.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class VisitCard
    {
        public long Visit_Card_No { get; set; }
        public long? Emp_No { get; set; }
        public int? Sec_No { get; set; }
        public string SectionTitle { get; set; }
        public long? Mehman_Card_No { get; set; }
        public System.DateTime? VisitDate { get; set; }
        public string Title { get; set; }
        public int? Attendant { get; set; }
        public int? VisitDuration { get; set; }
        public bool? ShowToManager { get; set; }
        public int? RestCode { get; set; }
        public int? MealCode { get; set; }
        public int? TermNo { get; set; }
        public int? NofFish { get; set; }
        /// <summary>
        /// TermNo2, NofFish2 and MealCode2 mirror TermNo, NofFish and MealCode as a second set.
        /// </summary>
        public int? TermNo2 { get; set; }
        public int? NofFish2 { get; set; }
        public int? MealCode2 { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// BranchCode and Visit_Card_No are the only non-nullable value fields, so they read as
        /// zero when unset.
        /// </summary>
        public int BranchCode { get; set; }
        public long? SCN { get; set; }
    }
}
