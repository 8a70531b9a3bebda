/*
 * Holds an entry with an id, a number, a title and a branch code.
 */
namespace Dalnoro.Web.Models
{
    public class RadehModel
    {
        public int Id { get; set; }
        public int RadehNumber { get; set; }
        public string Title { get; set; }
        public int BranchCode { get; set; }
    }
}
