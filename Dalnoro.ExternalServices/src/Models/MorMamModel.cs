/*
 * Employee record keyed by a long reference number, with integer start date, optional end date,
 * two short type codes, description and requested value.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class MorMamModel
    {
        public long RefNumber { get; set; }
        public int EmployeeNumber { get; set; }
        public int StartDate { get; set; }
        public int? EndDate { get; set; }
        public short Type { get; set; }
        public short IncType { get; set; }
        public string Description { get; set; }
        public int Requested { get; set; }
    }
}
