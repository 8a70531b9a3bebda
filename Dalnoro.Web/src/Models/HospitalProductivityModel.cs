/*
 * Holds a grade and its GTime value, keyed by Id.
 */
namespace Dalnoro.Web.Models
{
    public class HospitalProductivityModel
    {
        public int Id { get; set; }
        public string Grade { get; set; }
        public short GTime { get; set; }
    }
}
