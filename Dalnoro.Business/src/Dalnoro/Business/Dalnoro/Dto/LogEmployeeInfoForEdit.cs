/*
 * Holds an Id together with a Year and a Month, all three plain integers.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class LogEmployeeInfoForEdit
    {
        public int Id { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
    }
}
