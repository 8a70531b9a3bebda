/*
 * Plain data carrier pairing an integer grade number with its title.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class GradeModel
    {
        public int GradeNumber { get; set; }
        public string Title { get; set; }
    }
}
