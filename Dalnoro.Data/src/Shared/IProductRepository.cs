
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations ProductRepository offers to its callers.
    /// </summary>
    public interface IProductRepository
    {
        /// <summary>
        /// This interface has read methods only: Search, SearchSummary and GetCount.
        /// </summary>
        System.Collections.Generic.List<NewProduct> Search (PagingData<ProductFilter, ProductSortEnumeration> searchInfo);

        System.Collections.Generic.List<NewProductSummaryInformation> SearchSummary (PagingData<ProductFilter, ProductSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same PagingData type as both searches.
        /// </summary>
        int GetCount (PagingData<ProductFilter, ProductSortEnumeration> searchInfo);
    }
}
