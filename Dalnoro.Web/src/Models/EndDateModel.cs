
namespace Dalnoro.Web.Models {
    public class EndDateModel {
        /// <summary>
        /// EndDate is a solar-calendar string, not a DateTime, so comparing or sorting it relies on
        /// its fixed-width format.
        /// </summary>
        public int EmpNo { get; set; }

        /// <summary>
        /// Format of End Date is YYYY-MM-DD(1397-07-29)
        /// </summary>
        public string EndDate { get; set; }
    }
}
