namespace Dalnoro.Common.Predicate
{
    public partial class ServicePredicateBuilder<T>
    {
        /// <summary>
        /// Drops the page, so a count of the same builder reads every matching row.
        /// </summary>
        public void ClearPaging()
        {
            PaginationData = null;
        }
    }
}
