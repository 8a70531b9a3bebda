/*
 * Serves product queries over WCF: each operation builds a new DalnoroReader from the base class's
 * repository factory, which is re-initialized from cached configuration on every call, and from
 * the current call parameters. It then passes the paging, filter and sort request through and
 * converts list results to DTOs.
 */
namespace Dalnoro.Service
{
    using System.Collections.Generic;
    using System.ServiceModel;

    using global::ServiceShared.WcfCustomization;

    using Dalnoro.Data.Reader;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.FilterDefinition;
    using Dalnoro.SharedConcepts.GeneralDefinitions;

    /// <summary>
    /// PerCall gives each request its own instance, so Multiple concurrency shares no instance
    /// state between calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "http://www.services.example/IHardwareServiceNew", ConcurrencyMode = ConcurrencyMode.Multiple, Name = "IHardwareServiceNew")]
    [HandleServiceException]
    public class HardwareServiceNew : BaseService, IHardwareServiceNew
    {
        #region Methods

        [PersianTextRequired]
        public List<DtoProduct> ProductGetList(PagingData<ProductFilter, ProductSortEnumeration> searchInfo)
        {
            return new DalnoroReader(GetDalnoroRepositoryFactory(), GetCurrentCallParamaters()).ProductGetList(searchInfo).ConvertDtos();
        }

        [PersianTextRequired]
        public List<DtoProductSummaryInformation> ProductGetListForSummaryInformation(PagingData<ProductFilter, ProductSortEnumeration> searchInfo)
        {
            return new DalnoroReader(GetDalnoroRepositoryFactory(), GetCurrentCallParamaters()).ProductGetListForSummaryInformation(searchInfo).ConvertDtos();
        }

        [PersianTextRequired]
        public int ProductGetCount(PagingData<ProductFilter, ProductSortEnumeration> searchInfo)
        {
            // Takes the same PagingData type as the list operations, so one search object can
            // serve both.
            return new DalnoroReader(GetDalnoroRepositoryFactory(), GetCurrentCallParamaters()).GetProductCount(searchInfo);
        }

        #endregion Methods
    }
}
