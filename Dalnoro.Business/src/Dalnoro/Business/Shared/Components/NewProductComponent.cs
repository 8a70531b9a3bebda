using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared;
using System.Collections.Generic;

namespace Dalnoro.Business.Shared.Components
{
    /// <summary>
    /// Each public method creates a fresh product filter object from the repository factory for
    /// every call; no repository state is kept between calls.
    /// </summary>
    public class NewProductComponent : NewBaseComponent
    {
        public NewProductComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter) : base(repositoryFactory, currentCallSharedParameter)
        {

        }

        /// <summary>
        /// سرویس جستجوی پیشرفته نمایش اطلاعات محصولات برگشتی بدون جزئیات
        /// </summary>
        /// <param name="searchInfo">آبجکت جستجوی فیلتر شده</param>
        /// <returns>لیست محصولات برگشتی بصورت خلاصه</returns>
        public List<NewProduct> Search(PagingData<ProductFilter, ProductSortEnumeration> searchInfo)
        {
            return SharedRepoFactory.GetProductRepository().Search(searchInfo);
        }

        /// <summary>
        /// سرویس جستجوی پیشرفته تعداد محصولات
        /// </summary>
        /// <param name="searchInfo">آبجکت جستجوی فیلتر شده</param>
        /// <returns>تعداد محصولات</returns>
        public int GetCount(PagingData<ProductFilter, ProductSortEnumeration> searchInfo)
        {
            // Takes the same request shape as Search, so a caller can pass one PagingData to both
            // to get a page and its total.
            return SharedRepoFactory.GetProductRepository().GetCount(searchInfo);
        }

        /// <summary>
        /// سرویس جستجوی پیشرفته نمایش اطلاعات محصولات برگشتی با جزئیات
        /// </summary>
        /// <param name="searchInfo">آبجکت جستجوی فیلتر شده</param>
        /// <returns>لیست محصولات برگشتی بصورت خلاصه (تنها نام کالا)</returns>
        public List<NewProductSummaryInformation> SearchSummary(PagingData<ProductFilter, ProductSortEnumeration> searchInfo)
        {
            return SharedRepoFactory.GetProductRepository().SearchSummary(searchInfo);
        }

        /// <summary>
        /// سرویس جستجوی اطلاعات محصولات برگشتی بدون جزئیات
        /// </summary>
        /// <param name="productIds">لیست آی دی کالاهای مورد جستجو</param>
        /// <returns>لیست محصولات برگشتی با اطلاعات مورد جستجو</returns>
        internal List<NewProduct> SearchByIds(List<int> productIds)
        {
            // Only the product-ID filter is set; paging and sort keep whatever a new PagingData
            // holds by default. Whether every requested ID is returned therefore depends on how
            // the repository treats those defaults.
            PagingData<ProductFilter, ProductSortEnumeration> searchInfo = new PagingData<ProductFilter, ProductSortEnumeration>();
            ProductFilter filter = new ProductFilter();

            filter.ProductNumbers = productIds;

            searchInfo.Filter = filter;
            // Delegates to the public Search, so ID lookups and filtered searches share one
            // repository path.
            return Search(searchInfo);
        }
        /// <summary>
        /// سرویس جستجوی اطلاعات محصولات برگشتی بصورت خلاصه
        /// </summary>
        /// <param name="productIds">لیست آی دی کالاهای مورد جستجو</param>
        /// <returns>لیست محصولات برگشتی با اطلاعات مورد جستجو</returns>
        internal List<NewProductSummaryInformation> SearchSummaryByIds(List<int> productIds)
        {
            // Builds the same kind of single-filter request as SearchByIds, but routes it through
            // SearchSummary so only summary records come back. Paging and sort stay at the
            // defaults of a newly constructed PagingData.
            PagingData<ProductFilter, ProductSortEnumeration> searchInfo = new PagingData<ProductFilter, ProductSortEnumeration>();
            ProductFilter filter = new ProductFilter();

            filter.ProductNumbers = productIds;

            searchInfo.Filter = filter;
            return SearchSummary(searchInfo);
        }
    }
}
