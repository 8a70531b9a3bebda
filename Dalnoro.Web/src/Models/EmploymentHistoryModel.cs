/*
 * Holds an employment period as an integer start date and an optional end date, each paired with a
 * string field whose PersianDateValidation names that integer.
 */
using Support;

namespace Dalnoro.Web.Models
{
    public class EmploymentHistoryModel
    {
        [PersianDateValidation(SourcePropertyName = "Emp_Date")]
        public string EmpDateTimeFormatted { get; set; }
        public int Emp_Date { get; set; }

        [PersianDateValidation(SourcePropertyName = "End_Date")]
        public string EndDateTimeFormatted { get; set; }
        /// <summary>
        /// End_Date can be null, so a period with no end is representable; Emp_Date cannot be null.
        /// </summary>
        public int? End_Date { get; set; }

        public bool IsCut { get; set; }
    }
}
