/*
 * Pairs an employee number with two time values kept as formatted strings.
 */
namespace Dalnoro.Web.Models
{
    public class JobranModel
    {
        public int EmpNo { get; set; }
        public string RJobranTimeFormatted { get; set; }
        public string MJobranTimeFormatted { get; set; }
    }
}
