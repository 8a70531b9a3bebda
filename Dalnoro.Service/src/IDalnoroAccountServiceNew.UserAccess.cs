using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using GeneralDefinitions = Dalnoro.SharedConcepts.GeneralDefinitions;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

// The operations of the contract that carry DtoNewUserExpireDate and DtoNewUserAccessInfo; they
// stand apart from IDalnoroAccountServiceNew.cs so that the rest of the contract builds while those
// DTOs are out of the build.
namespace Dalnoro.Service
{
    public partial interface IDalnoroAccountServiceNew
    {
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        List<DtoNewUserExpireDate> UserGetListForExpireDate(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Saves a whole list in one call and reports the outcome as a bool besides any fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        bool UserSaveForExpireDate(List<DtoNewUserExpireDate> itemsForSave);

        [OperationContract]
        [FaultContract(typeof(DalnoroDefinitions.OperationResultInformation), Namespace = "http://www.vendor.example/FaultInformation")]
        List<DtoNewUserAccessInfo> UserGetListForUserAccessSetting(NewUserFilter filter, List<SortInfo<NewUserSortEnumeration>> sort, CurrentPageInfo currentPage);
    }
}
