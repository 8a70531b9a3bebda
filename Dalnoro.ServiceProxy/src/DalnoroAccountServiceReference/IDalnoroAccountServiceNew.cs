namespace Dalnoro.ServiceProxy.DalnoroAccountServiceReference {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/IDalnoroAccountServiceNew", ConfigurationName="DalnoroAccountServiceReference.IDalnoroAccountServiceNew")]
    public interface IDalnoroAccountServiceNew {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserCreateB" +
            "ulk", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserCreateB" +
            "ulkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserCreateB" +
            "ulkOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int UserCreateBulk(Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum, Dalnoro.SharedConcepts.DalnoroDefinitions.OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserCreateB" +
            "ulk", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserCreateB" +
            "ulkResponse")]
        System.Threading.Tasks.Task<int> UserCreateBulkAsync(Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum, Dalnoro.SharedConcepts.DalnoroDefinitions.OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserChange" +
            "Activation", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserChange" +
            "ActivationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserChange" +
            "ActivationOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void UserChangeActivation(System.Collections.Generic.List<System.Guid> userIds, bool isActive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserChange" +
            "Activation", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserChange" +
            "ActivationResponse")]
        System.Threading.Tasks.Task UserChangeActivationAsync(System.Collections.Generic.List<System.Guid> userIds, bool isActive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "ist", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserGetList(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, bool getUserGates, bool getUserCards, bool getUserSections, bool getUserEmployees, bool getUserFunctions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "ist", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser>> UserGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, bool getUserGates, bool getUserCards, bool getUserSections, bool getUserEmployees, bool getUserFunctions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSumma" +
            "ryInformationGetList", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSumma" +
            "ryInformationGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSumma" +
            "ryInformationGetListOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary> UserSummaryInformationGetList(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSumma" +
            "ryInformationGetList", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSumma" +
            "ryInformationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary>> UserSummaryInformationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetC" +
            "ount", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetC" +
            "ountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetC" +
            "ountOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int UserGetCount(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetC" +
            "ount", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetC" +
            "ountResponse")]
        System.Threading.Tasks.Task<int> UserGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istWithEmployeeSearch", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istWithEmployeeSearchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istWithEmployeeSearchOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary> UserGetListWithEmployeeSearch(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istWithEmployeeSearch", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istWithEmployeeSearchResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary>> UserGetListWithEmployeeSearchAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserChang" +
            "ePassword", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserChang" +
            "ePasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserChang" +
            "ePasswordOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void UserChangePassword(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserChang" +
            "ePassword", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserChang" +
            "ePasswordResponse")]
        System.Threading.Tasks.Task UserChangePasswordAsync(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/ChangePas" +
            "swordByUser", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/ChangePas" +
            "swordByUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/ChangePas" +
            "swordByUserOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void ChangePasswordByUser(string username, string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/ChangePas" +
            "swordByUser", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/ChangePas" +
            "swordByUserResponse")]
        System.Threading.Tasks.Task ChangePasswordByUserAsync(string username, string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAdd", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAddRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAddOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserAdd(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAdd", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAddRe" +
            "sponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserAddAsync(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserEdit", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserEditRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserEditOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserEdit(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserEdit", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserEditRe" +
            "sponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserEditAsync(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserDelete", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserDele" +
            "teResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserDele" +
            "teOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void UserDelete(System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserDele" +
            "te", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserDele" +
            "teResponse")]
        System.Threading.Tasks.Task UserDeleteAsync(System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeBoolean", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeBooleanResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeBooleanOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool UserVerifyInUsernamePasswordModeBoolean(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeBoolean", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeBooleanResponse")]
        System.Threading.Tasks.Task<bool> UserVerifyInUsernamePasswordModeBooleanAsync(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeStatus", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeStatusOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeStatus", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeStatusResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInUsernamePasswordModeStatusAsync(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordMode", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserVerifyInUsernamePasswordMode(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordMode", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInUsernamePasswordModeResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserVerifyInUsernamePasswordModeAsync(string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeBoolean", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeBooleanResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeBooleanOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool UserVerifyInActiveDirectoryModeBoolean(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeBoolean", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeBooleanResponse")]
        System.Threading.Tasks.Task<bool> UserVerifyInActiveDirectoryModeBooleanAsync(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeStatus", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeStatusOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeStatus", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeStatusResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInActiveDirectoryModeStatusAsync(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryMode", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserVerifyInActiveDirectoryMode(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryMode", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserVerif" +
            "yInActiveDirectoryModeResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserVerifyInActiveDirectoryModeAsync(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetB" +
            "yUsername", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetB" +
            "yUsernameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetB" +
            "yUsernameOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserGetByUsername(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetB" +
            "yUsername", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetB" +
            "yUsernameResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserGetByUsernameAsync(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istForExpireDate", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istForExpireDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istForExpireDateOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate> UserGetListForExpireDate(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istForExpireDate", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istForExpireDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate>> UserGetListForExpireDateAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orExpireDate", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orExpireDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orExpireDateOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool UserSaveForExpireDate(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orExpireDate", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orExpireDateResponse")]
        System.Threading.Tasks.Task<bool> UserSaveForExpireDateAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istForUserAccessSetting", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istForUserAccessSettingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istForUserAccessSettingOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserAccessInfo> UserGetListForUserAccessSetting(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istForUserAccessSetting", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetL" +
            "istForUserAccessSettingResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserAccessInfo>> UserGetListForUserAccessSettingAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetC" +
            "ountForUserAccessSetting", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetC" +
            "ountForUserAccessSettingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetC" +
            "ountForUserAccessSettingOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int UserGetCountForUserAccessSetting(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetC" +
            "ountForUserAccessSetting", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserGetC" +
            "ountForUserAccessSettingResponse")]
        System.Threading.Tasks.Task<int> UserGetCountForUserAccessSettingAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orUserAccessSetting", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orUserAccessSettingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orUserAccessSettingOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool UserSaveForUserAccessSetting(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orUserAccessSetting", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orUserAccessSettingResponse")]
        System.Threading.Tasks.Task<bool> UserSaveForUserAccessSettingAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserBulkS" +
            "aveForUserAccessSetting", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserBulkS" +
            "aveForUserAccessSettingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserBulkS" +
            "aveForUserAccessSettingOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool UserBulkSaveForUserAccessSetting(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserBulkS" +
            "aveForUserAccessSetting", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserBulkS" +
            "aveForUserAccessSettingResponse")]
        System.Threading.Tasks.Task<bool> UserBulkSaveForUserAccessSettingAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orUserApplicationAccess", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orUserApplicationAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orUserApplicationAccessOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool UserSaveForUserApplicationAccess(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orUserApplicationAccess", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserSaveF" +
            "orUserApplicationAccessResponse")]
        System.Threading.Tasks.Task<bool> UserSaveForUserApplicationAccessAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserBulkS" +
            "aveForUserApplicationAccess", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserBulkS" +
            "aveForUserApplicationAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserBulkS" +
            "aveForUserApplicationAccessOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool UserBulkSaveForUserApplicationAccess(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserBulkS" +
            "aveForUserApplicationAccess", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserBulkS" +
            "aveForUserApplicationAccessResponse")]
        System.Threading.Tasks.Task<bool> UserBulkSaveForUserApplicationAccessAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/VerifyUs" +
            "erAndApplication", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/VerifyUs" +
            "erAndApplicationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/VerifyUs" +
            "erAndApplicationOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool VerifyUserAndApplication(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/VerifyUs" +
            "erAndApplication", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/VerifyUs" +
            "erAndApplicationResponse")]
        System.Threading.Tasks.Task<bool> VerifyUserAndApplicationAsync(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupAdd", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupAddOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupAdd(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupAdd", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupAddAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupEdit", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupEditResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupEditOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupEdit(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupEdit", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupEditAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupMerge", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupMergeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupMergeOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void UserAccessGroupMerge(int sourceAccessGroupId, int destinationAccessGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupMerge", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupMergeResponse")]
        System.Threading.Tasks.Task UserAccessGroupMergeAsync(int sourceAccessGroupId, int destinationAccessGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupDelete", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupDeleteOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void UserAccessGroupDelete(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupDelete", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupDeleteResponse")]
        System.Threading.Tasks.Task UserAccessGroupDeleteAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupGetList", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupGetListOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupGetList(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupGetList", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup>> UserAccessGroupGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupGetCount", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupGetCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupGetCountOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int UserAccessGroupGetCount(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupGetCount", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserAcces" +
            "sGroupGetCountResponse")]
        System.Threading.Tasks.Task<int> UserAccessGroupGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserActiv" +
            "itySave", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserActiv" +
            "itySaveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserActiv" +
            "itySaveOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void UserActivitySave(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserActiv" +
            "itySave", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserActiv" +
            "itySaveResponse")]
        System.Threading.Tasks.Task UserActivitySaveAsync(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserActiv" +
            "ityGetList", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserActiv" +
            "ityGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserActiv" +
            "ityGetListOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivityGetList(Dalnoro.SharedConcepts.FilterDefinition.UserActivityFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserActivitySortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserActiv" +
            "ityGetList", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserActiv" +
            "ityGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity>> UserActivityGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.UserActivityFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserActivitySortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leSave", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leSaveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leSaveOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void UserProfileSave(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leSave", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leSaveResponse")]
        System.Threading.Tasks.Task UserProfileSaveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leGetList", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leGetListOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> UserProfileGetList(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leGetList", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile>> UserProfileGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leGetCount", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leGetCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leGetCountOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int UserProfileGetCount(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leGetCount", ReplyAction="http://www.vendor.example/IDalnoroAccountServiceNew/IDalnoroAccountServiceNew/UserProfi" +
            "leGetCountResponse")]
        System.Threading.Tasks.Task<int> UserProfileGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage);
    }
}
