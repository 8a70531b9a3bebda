/*
 * Carries an id with a year, a month and a date string.
 */
namespace Dalnoro.Web.Models
{
    public class LogEmployeeInfoForEditModel
    {
        public int Id { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public string DateString { get; set; }
    }
}
