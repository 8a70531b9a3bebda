/*
 * Bundles a required employee number with month specification data, both as a MonthSpecTitleModel
 * list and as a separate string property, plus an integer current month number for a view.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class EmployeeMonthSpecViewModel
    {
        [Required]
        public int EmpNo { get; set; }
        public string MonthSpecsInJsonFormat { get; set; }
        public int CurrentMonthNumber { get; set; }
        public List<MonthSpecTitleModel> MonthSpecs { get; set; }
    }
}
