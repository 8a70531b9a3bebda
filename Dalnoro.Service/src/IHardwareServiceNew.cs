/*
 * Declares the WCF contract for product queries: a full list, a summary list and a count. Each
 * takes one PagingData object typed by ProductFilter and ProductSortEnumeration, and each can
 * return an OperationResultInformation fault.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Service
{
    /// <summary>
    /// The fixed Namespace and Name set the contract's names in the service description, so they
    /// stay the same if the C# interface is renamed.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/IHardwareServiceNew", Name = "IHardwareServiceNew")]
    public interface IHardwareServiceNew
    {
        /// <summary>
        /// Attribute order has no effect, so listing FaultContract before OperationContract works
        /// the same as the reverse order.
        /// </summary>
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        [OperationContract]
        List<DtoProduct> ProductGetList(PagingData<ProductFilter, ProductSortEnumeration> searchInfo);

        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        [OperationContract]
        List<DtoProductSummaryInformation> ProductGetListForSummaryInformation(PagingData<ProductFilter, ProductSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same PagingData as the list operations, so one search object can drive both
        /// the page and its total.
        /// </summary>
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        [OperationContract]
        int ProductGetCount(PagingData<ProductFilter, ProductSortEnumeration> searchInfo);
    }
}
