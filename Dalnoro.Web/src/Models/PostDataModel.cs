/*
 * Wraps a posted payload of type T with a page number, search text and sorting text.
 */
namespace Dalnoro.Web.Models
{
    public class PostDataModel<T>
    {
        public T data { get; set; }
        public int page { get; set; }
        public string searchCriteria { get; set; }
        public string sortingCriteria { get; set; }
    }
}
