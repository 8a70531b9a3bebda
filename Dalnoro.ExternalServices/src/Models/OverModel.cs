/*
 * Per-employee record for an integer date with four integer times, each nullable so any may be
 * absent.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class OverModel
    {
        public int Id { get; set; }
        public int EmployeeNumber { get; set; }
        public int OverDate { get; set; }
        public int? OverTime { get; set; }
        public int? PrevTime { get; set; }
        public int? BainTime { get; set; }
        public int? AfterTime { get; set; }
    }
}
