#pragma warning disable 1591

namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.contracts.example/IResourceInformationService", ConfigurationName="ResourceInformationService.IResourceInformationService")]
    public partial interface IResourceInformationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForOversLimitation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForOversLimitationRespo" +
            "nse")]
        System.Threading.Tasks.Task<List<DtoEmployeeOversLimitation>> EmployeeGetListForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForOversLimitation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForOversLimitationRespo" +
            "nse")]
        int EmployeeGetCountForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForOversLimitation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForOversLimitationRespo" +
            "nse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForOversLimitation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForOversLimitationRespons" +
            "e")]
        bool EmployeeSaveForOversLimitation(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeOversLimitation> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForOversLimitation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForOversLimitationRespons" +
            "e")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForOversLimitationAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeOversLimitation> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForOversLimitation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForOversLimitati" +
            "onResponse")]
        bool EmployeeBulkSaveForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForOversLimitation", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForOversLimitati" +
            "onResponse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFixKar", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFixKarResponse" +
            "")]
        List<DtoEmployeeFixKar> EmployeeGetListForFixKar(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFixKar", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFixKarResponse" +
            "")]
        System.Threading.Tasks.Task<List<DtoEmployeeFixKar>> EmployeeGetListForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFixKar", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFixKarRespo" +
            "nse")]
        int EmployeeGetCountForFixKar(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFixKar", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFixKarRespo" +
            "nse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFixKar", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFixKarResponse")]
        bool EmployeeSaveForFixKar(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFixKar> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFixKar", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFixKarResponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForFixKarAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFixKar> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFixKar", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFixKarResp" +
            "onse")]
        bool EmployeeBulkSaveForFixKar(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFixKar", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFixKarResp" +
            "onse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForPeldavia", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForPeldaviaResponse" +
            "")]
        List<DtoEmployeePeldavia> EmployeeGetListForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForPeldavia", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForPeldaviaResponse" +
            "")]
        System.Threading.Tasks.Task<List<DtoEmployeePeldavia>> EmployeeGetListForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetPeldaviaHistory", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetPeldaviaHistoryRespons" +
            "e")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldaviaHistory> EmployeeGetPeldaviaHistory(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetPeldaviaHistory", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetPeldaviaHistoryRespons" +
            "e")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldaviaHistory>> EmployeeGetPeldaviaHistoryAsync(int employeeNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForPeldavia", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForPeldaviaRespons" +
            "e")]
        int EmployeeGetCountForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForPeldavia", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForPeldaviaRespons" +
            "e")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForPeldavia", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForPeldaviaResponse")]
        bool EmployeeSaveForPeldavia(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldavia> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForPeldavia", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForPeldaviaResponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForPeldaviaAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldavia> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForPeldavia", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForPeldaviaRespo" +
            "nse")]
        bool EmployeeBulkSaveForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForPeldavia", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForPeldaviaRespo" +
            "nse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFloatingInformati" +
            "on", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFloatingInformati" +
            "onResponse")]
        List<DtoEmployeeFloatingInformation> EmployeeGetListForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFloatingInformati" +
            "on", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFloatingInformati" +
            "onResponse")]
        System.Threading.Tasks.Task<List<DtoEmployeeFloatingInformation>> EmployeeGetListForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFloatingInforma" +
            "tion", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFloatingInforma" +
            "tionResponse")]
        int EmployeeGetCountForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFloatingInforma" +
            "tion", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFloatingInforma" +
            "tionResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFloatingInformation" +
            "", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFloatingInformationRes" +
            "ponse")]
        bool EmployeeSaveForFloatingInformation(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingInformation> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFloatingInformation" +
            "", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFloatingInformationRes" +
            "ponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForFloatingInformationAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingInformation> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFloatingInforma" +
            "tion", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFloatingInforma" +
            "tionResponse")]
        bool EmployeeBulkSaveForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFloatingInforma" +
            "tion", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFloatingInforma" +
            "tionResponse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFloatingType", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFloatin" +
            "gTypeResponse")]
        List<DtoEmployeeFloatingType> EmployeeGetListForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFloatingType", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForFloatin" +
            "gTypeResponse")]
        System.Threading.Tasks.Task<List<DtoEmployeeFloatingType>> EmployeeGetListForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFloatingType", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFloati" +
            "ngTypeResponse")]
        int EmployeeGetCountForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFloatingType", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForFloati" +
            "ngTypeResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFloatingType", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFloatingType" +
            "Response")]
        bool EmployeeSaveForFloatingType(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingType> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFloatingType", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForFloatingType" +
            "Response")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForFloatingTypeAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingType> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFloatingType"+
            "", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFloatingType"+
            "Response")]
        bool EmployeeBulkSaveForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFloatingType"+
            "", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForFloatingType"+
            "Response")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForMazadAndKasrEst" +
            "h", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForMazadAndKasrEst" +
            "hResponse")]
        List<DtoEmployeeMazadAndKasrEsth> EmployeeGetListForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForMazadAndKasrEst" +
            "h", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForMazadAndKasrEst" +
            "hResponse")]
        System.Threading.Tasks.Task<List<DtoEmployeeMazadAndKasrEsth>> EmployeeGetListForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForMazadAndKasrE" +
            "sth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForMazadAndKasrE" +
            "sthResponse")]
        int EmployeeGetCountForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForMazadAndKasrE" +
            "sth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForMazadAndKasrE" +
            "sthResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForMazadAndKasrEsth"+
            "", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForMazadAndKasrEsth"+
            "Response")]
        bool EmployeeSaveForMazadAndKasrEsth(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadAndKasrEsth> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForMazadAndKasrEsth"+
            "", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForMazadAndKasrEsth"+
            "Response")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForMazadAndKasrEsthAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadAndKasrEsth> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForMazadAndKasrE" +
            "sth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForMazadAndKasrE" +
            "sthResponse")]
        bool EmployeeBulkSaveForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForMazadAndKasrE" +
            "sth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForMazadAndKasrE" +
            "sthResponse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForProductivityAn" +
            "dKasrEsth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForProductivityAn" +
            "dKasrEsthResponse")]
        List<DtoEmployeeProductivityAndKasrEsth> EmployeeGetListForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForProductivityAn" +
            "dKasrEsth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForProductivityAn" +
            "dKasrEsthResponse")]
        System.Threading.Tasks.Task<List<DtoEmployeeProductivityAndKasrEsth>> EmployeeGetListForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForProductivit" +
            "yAndKasrEsth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForProductivit" +
            "yAndKasrEsthResponse")]
        int EmployeeGetCountForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForProductivit" +
            "yAndKasrEsth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForProductivit" +
            "yAndKasrEsthResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForProductivityAndK" +
            "asrEsth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForProductivityAndK" +
            "asrEsthResponse")]
        bool EmployeeSaveForProductivityAndKasrEsth(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeProductivityAndKasrEsth> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForProductivityAndK" +
            "asrEsth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForProductivityAndK" +
            "asrEsthResponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForProductivityAndKasrEsthAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeProductivityAndKasrEsth> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForProductivity" +
            "AndKasrEsth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForProductivity" +
            "AndKasrEsthResponse")]
        bool EmployeeBulkSaveForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForProductivity" +
            "AndKasrEsth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForProductivity" +
            "AndKasrEsthResponse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEstehSaveMain"+
            "", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEstehSaveMain"+
            "Response")]
        List<DtoEmployeeEstehSave> EmployeeGetListForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEstehSaveMain"+
            "", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEstehSaveMain"+
            "Response")]
        System.Threading.Tasks.Task<List<DtoEmployeeEstehSave>> EmployeeGetListForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForEstehSaveMain" +
            "", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForEstehSaveMain" +
            "Response")]
        int EmployeeGetCountForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForEstehSaveMain" +
            "", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForEstehSaveMain" +
            "Response")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEstehSaveMain", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEstehSa" +
            "veMainResponse")]
        bool EmployeeSaveForEstehSaveMain(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEstehSave> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEstehSaveMain", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEstehSa" +
            "veMainResponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForEstehSaveMainAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEstehSave> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEstehSaveMai" +
            "n", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEstehSaveMai" +
            "nResponse")]
        bool EmployeeBulkSaveForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate, int esteSaveValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEstehSaveMai" +
            "n", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEstehSaveMai" +
            "nResponse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate, int esteSaveValue);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForJobran", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForJobranRes" +
            "ponse")]
        List<DtoEmployeeJobran> EmployeeGetListForJobran(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForJobran", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForJobranRes" +
            "ponse")]
        System.Threading.Tasks.Task<List<DtoEmployeeJobran>> EmployeeGetListForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForJobran", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForJobran" +
            "Response")]
        int EmployeeGetCountForJobran(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForJobran", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForJobran" +
            "Response")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForJobran", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForJobranRe" +
            "sponse")]
        bool EmployeeSaveForJobran(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeJobran> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForJobran", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForJobranRe" +
            "sponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForJobranAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeJobran> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForJobran", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForJobr" +
            "anResponse")]
        bool EmployeeBulkSaveForJobran(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForJobran", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForJobr" +
            "anResponse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEndDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEndDa" +
            "teResponse")]
        List<DtoEmployeeEndDate> EmployeeGetListForEndDate(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEndDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEndDa" +
            "teResponse")]
        System.Threading.Tasks.Task<List<DtoEmployeeEndDate>> EmployeeGetListForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForEndDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForEn" +
            "dDateResponse")]
        int EmployeeGetCountForEndDate(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForEndDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetCountForEn" +
            "dDateResponse")]
        System.Threading.Tasks.Task<int> EmployeeGetCountForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEndDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEndD" +
            "ateResponse")]
        bool EmployeeSaveForEndDate(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEndDate> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEndDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEndD" +
            "ateResponse")]
        System.Threading.Tasks.Task<bool> EmployeeSaveForEndDateAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEndDate> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEndDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEn" +
            "dDateResponse")]
        bool EmployeeBulkSaveForEndDate(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEndDate", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEn" +
            "dDateResponse")]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IResourceInformationServiceChannel : IResourceInformationService, System.ServiceModel.IClientChannel {
    }
    
    public partial class ResourceInformationServiceClient : System.ServiceModel.ClientBase<IResourceInformationService>, IResourceInformationService {
        public System.Threading.Tasks.Task<System.Collections.Generic.List<DtoEmployeeOversLimitation>> EmployeeGetListForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForOversLimitation(predicate));
        }
        
        public int EmployeeGetCountForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForOversLimitation(predicate);
        }
        
        public System.Threading.Tasks.Task<int> EmployeeGetCountForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForOversLimitation(predicate));
        }
        
        public bool EmployeeSaveForOversLimitation(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeOversLimitation> itemsForSave) {
            return base.Channel.EmployeeSaveForOversLimitation(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForOversLimitationAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeOversLimitation> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForOversLimitation(itemsForSave));
        }
        
        public bool EmployeeBulkSaveForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForOversLimitation(predicate, fieldAndValueForUpdate);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForOversLimitation(predicate, fieldAndValueForUpdate));
        }

        public List<DtoEmployeeFixKar> EmployeeGetListForFixKar(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForFixKar(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeFixKar>> EmployeeGetListForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForFixKar(predicate));
        }

        public int EmployeeGetCountForFixKar(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForFixKar(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForFixKar(predicate));
        }

        public bool EmployeeSaveForFixKar(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFixKar> itemsForSave) {
            return base.Channel.EmployeeSaveForFixKar(itemsForSave);
        }

        public System.Threading.Tasks.Task<bool> EmployeeSaveForFixKarAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFixKar> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForFixKar(itemsForSave));
        }

        public bool EmployeeBulkSaveForFixKar(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForFixKar(predicate, fieldAndValueForUpdate);
        }

        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForFixKar(predicate, fieldAndValueForUpdate));
        }

        public List<DtoEmployeePeldavia> EmployeeGetListForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForPeldavia(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeePeldavia>> EmployeeGetListForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForPeldavia(predicate));
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldaviaHistory> EmployeeGetPeldaviaHistory(int employeeNumber) {
            return base.Channel.EmployeeGetPeldaviaHistory(employeeNumber);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldaviaHistory>> EmployeeGetPeldaviaHistoryAsync(int employeeNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetPeldaviaHistory(employeeNumber));
        }
        
        public int EmployeeGetCountForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForPeldavia(predicate);
        }
        
        public System.Threading.Tasks.Task<int> EmployeeGetCountForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForPeldavia(predicate));
        }
        
        public bool EmployeeSaveForPeldavia(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldavia> itemsForSave) {
            return base.Channel.EmployeeSaveForPeldavia(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForPeldaviaAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldavia> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForPeldavia(itemsForSave));
        }
        
        public bool EmployeeBulkSaveForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForPeldavia(predicate, fieldAndValueForUpdate);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForPeldavia(predicate, fieldAndValueForUpdate));
        }

        public List<DtoEmployeeFloatingInformation> EmployeeGetListForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForFloatingInformation(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeFloatingInformation>> EmployeeGetListForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForFloatingInformation(predicate));
        }

        public int EmployeeGetCountForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForFloatingInformation(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForFloatingInformation(predicate));
        }

        public bool EmployeeSaveForFloatingInformation(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingInformation> itemsForSave) {
            return base.Channel.EmployeeSaveForFloatingInformation(itemsForSave);
        }

        public System.Threading.Tasks.Task<bool> EmployeeSaveForFloatingInformationAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingInformation> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForFloatingInformation(itemsForSave));
        }

        public bool EmployeeBulkSaveForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForFloatingInformation(predicate, fieldAndValueForUpdate);
        }

        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForFloatingInformation(predicate, fieldAndValueForUpdate));
        }

        public List<DtoEmployeeFloatingType> EmployeeGetListForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForFloatingType(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeFloatingType>> EmployeeGetListForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForFloatingType(predicate));
        }

        public int EmployeeGetCountForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForFloatingType(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForFloatingType(predicate));
        }

        public bool EmployeeSaveForFloatingType(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingType> itemsForSave) {
            return base.Channel.EmployeeSaveForFloatingType(itemsForSave);
        }

        public System.Threading.Tasks.Task<bool> EmployeeSaveForFloatingTypeAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingType> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForFloatingType(itemsForSave));
        }

        public bool EmployeeBulkSaveForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForFloatingType(predicate, fieldAndValueForUpdate);
        }

        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForFloatingType(predicate, fieldAndValueForUpdate));
        }

        public List<DtoEmployeeMazadAndKasrEsth> EmployeeGetListForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForMazadAndKasrEsth(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeMazadAndKasrEsth>> EmployeeGetListForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForMazadAndKasrEsth(predicate));
        }

        public int EmployeeGetCountForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForMazadAndKasrEsth(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForMazadAndKasrEsth(predicate));
        }
        
        public bool EmployeeSaveForMazadAndKasrEsth(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadAndKasrEsth> itemsForSave) {
            return base.Channel.EmployeeSaveForMazadAndKasrEsth(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForMazadAndKasrEsthAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadAndKasrEsth> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForMazadAndKasrEsth(itemsForSave));
        }
        
        public bool EmployeeBulkSaveForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForMazadAndKasrEsth(predicate, fieldAndValueForUpdate);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForMazadAndKasrEsth(predicate, fieldAndValueForUpdate));
        }

        public List<DtoEmployeeProductivityAndKasrEsth> EmployeeGetListForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForProductivityAndKasrEsth(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeProductivityAndKasrEsth>> EmployeeGetListForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForProductivityAndKasrEsth(predicate));
        }

        public int EmployeeGetCountForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForProductivityAndKasrEsth(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForProductivityAndKasrEsth(predicate));
        }
        
        public bool EmployeeSaveForProductivityAndKasrEsth(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeProductivityAndKasrEsth> itemsForSave) {
            return base.Channel.EmployeeSaveForProductivityAndKasrEsth(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForProductivityAndKasrEsthAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeProductivityAndKasrEsth> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForProductivityAndKasrEsth(itemsForSave));
        }
        
        public bool EmployeeBulkSaveForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForProductivityAndKasrEsth(predicate, fieldAndValueForUpdate);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForProductivityAndKasrEsth(predicate, fieldAndValueForUpdate));
        }

        public List<DtoEmployeeEstehSave> EmployeeGetListForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForEstehSaveMain(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeEstehSave>> EmployeeGetListForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForEstehSaveMain(predicate));
        }
        
        public int EmployeeGetCountForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForEstehSaveMain(predicate);
        }
        
        public System.Threading.Tasks.Task<int> EmployeeGetCountForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForEstehSaveMain(predicate));
        }
        
        public bool EmployeeSaveForEstehSaveMain(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEstehSave> itemsForSave) {
            return base.Channel.EmployeeSaveForEstehSaveMain(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForEstehSaveMainAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEstehSave> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForEstehSaveMain(itemsForSave));
        }
        
        public bool EmployeeBulkSaveForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate, int esteSaveValue) {
            return base.Channel.EmployeeBulkSaveForEstehSaveMain(predicate, esteSaveValue);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate, int esteSaveValue) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForEstehSaveMain(predicate, esteSaveValue));
        }

        public List<DtoEmployeeJobran> EmployeeGetListForJobran(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForJobran(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeJobran>> EmployeeGetListForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForJobran(predicate));
        }

        public int EmployeeGetCountForJobran(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForJobran(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForJobran(predicate));
        }

        public bool EmployeeSaveForJobran(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeJobran> itemsForSave) {
            return base.Channel.EmployeeSaveForJobran(itemsForSave);
        }

        public System.Threading.Tasks.Task<bool> EmployeeSaveForJobranAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeJobran> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForJobran(itemsForSave));
        }

        public bool EmployeeBulkSaveForJobran(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForJobran(predicate, fieldAndValueForUpdate);
        }

        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForJobran(predicate, fieldAndValueForUpdate));
        }
        
        public List<DtoEmployeeEndDate> EmployeeGetListForEndDate(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForEndDate(predicate);
        }
        
        public System.Threading.Tasks.Task<List<DtoEmployeeEndDate>> EmployeeGetListForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForEndDate(predicate));
        }
        
        public int EmployeeGetCountForEndDate(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForEndDate(predicate);
        }
        
        public System.Threading.Tasks.Task<int> EmployeeGetCountForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetCountForEndDate(predicate));
        }
        
        public bool EmployeeSaveForEndDate(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEndDate> itemsForSave) {
            return base.Channel.EmployeeSaveForEndDate(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForEndDateAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEndDate> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveForEndDate(itemsForSave));
        }
        
        public bool EmployeeBulkSaveForEndDate(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForEndDate(predicate, fieldAndValueForUpdate);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeBulkSaveForEndDate(predicate, fieldAndValueForUpdate));
        }
    }
}
#pragma warning restore 1591
