/*
 * Holds a numeric page number plus a separate string-typed page number.
 */
namespace Dalnoro.Web
{
    public class MdsGridViewPagingModel
    {
        public int PageNumber { get; set; }
        public string PersianPageNumber { get; set; }
    }
}
