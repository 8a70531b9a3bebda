/*
 * Holds two employee numbers, a date string and a day value for a shift-change form, each checked
 * by validation attributes before use.
 */
using System.ComponentModel.DataAnnotations;
using Support;
namespace Dalnoro.Web.Models
{
    public class ChangeShiftViewModel
    {
        /// <summary>
        /// RangeAttribute fills {1} with the minimum, so the message shows 1; a default 0 from an
        /// empty field fails this check.
        /// </summary>
        [ColumnName("Emp_No")]
        [Range(1, int.MaxValue, ErrorMessage = "Please enter a value bigger than {1}")]
        [RequiredValidation("")]
        [ClientInteger]
        public int EmpNo1 { get; set; }

        [ColumnName("Emp_No")]
        [ClientInteger]
        [RequiredValidation("")]
        [Range(1, int.MaxValue, ErrorMessage = "Please enter a value bigger than {1}")]
        public int EmpNo2 { get; set; }

        [ColumnName("Date")]
        [PersianDateValidation]
        [RequiredValidation("")]
        public string DateFormatted { get; set; }

        [RequiredValidation("")]
        [ClientInteger]
        public int Day { get; set; }
    }
}
