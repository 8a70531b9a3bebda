#pragma warning disable 1591

namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ResourceInformationService.IResourceInformationService")]
    public partial interface IResourceInformationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForOversLimitation", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForOversLimitationRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<List<DtoEmployeeOversLimitation>> EmployeeGetListForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForOversLimitation", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForOversLimitationRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForOversLimitation", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForOversLimitationRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForOversLimitation", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForOversLimitationRespons" +
            "e")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForOversLimitation(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeOversLimitation> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForOversLimitation", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForOversLimitationRespons" +
            "e")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForOversLimitationAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeOversLimitation> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForOversLimitation", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForOversLimitati" +
            "onResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForOversLimitation", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForOversLimitati" +
            "onResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForFixKar", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForFixKarResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeeFixKar> EmployeeGetListForFixKar(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForFixKar", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForFixKarResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<List<DtoEmployeeFixKar>> EmployeeGetListForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFixKar", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFixKarRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForFixKar(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFixKar", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFixKarRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForFixKar", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForFixKarResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForFixKar(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFixKar> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForFixKar", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForFixKarResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForFixKarAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFixKar> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFixKar", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFixKarResp" +
            "onse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForFixKar(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFixKar", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFixKarResp" +
            "onse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForPeldavia", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForPeldaviaResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeePeldavia> EmployeeGetListForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForPeldavia", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForPeldaviaResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<List<DtoEmployeePeldavia>> EmployeeGetListForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetPeldaviaHistory", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetPeldaviaHistoryRespons" +
            "e")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldaviaHistory> EmployeeGetPeldaviaHistory(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetPeldaviaHistory", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetPeldaviaHistoryRespons" +
            "e")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldaviaHistory>> EmployeeGetPeldaviaHistoryAsync(int employeeNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForPeldavia", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForPeldaviaRespons" +
            "e")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForPeldavia", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForPeldaviaRespons" +
            "e")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForPeldavia", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForPeldaviaResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForPeldavia(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldavia> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForPeldavia", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForPeldaviaResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForPeldaviaAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldavia> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForPeldavia", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForPeldaviaRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForPeldavia", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForPeldaviaRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForFloatingInformati" +
            "on", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForFloatingInformati" +
            "onResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeeFloatingInformation> EmployeeGetListForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForFloatingInformati" +
            "on", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForFloatingInformati" +
            "onResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<List<DtoEmployeeFloatingInformation>> EmployeeGetListForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFloatingInforma" +
            "tion", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFloatingInforma" +
            "tionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFloatingInforma" +
            "tion", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFloatingInforma" +
            "tionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForFloatingInformation" +
            "", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForFloatingInformationRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForFloatingInformation(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingInformation> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForFloatingInformation" +
            "", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForFloatingInformationRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForFloatingInformationAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingInformation> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFloatingInforma" +
            "tion", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFloatingInforma" +
            "tionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFloatingInforma" +
            "tion", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFloatingInforma" +
            "tionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForFloatingType", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForFloatin" +
            "gTypeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeeFloatingType> EmployeeGetListForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForFloatingType", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForFloatin" +
            "gTypeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<List<DtoEmployeeFloatingType>> EmployeeGetListForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFloatingType", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFloati" +
            "ngTypeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFloatingType", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForFloati" +
            "ngTypeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForFloatingType", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForFloatingType" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForFloatingType(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingType> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForFloatingType", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForFloatingType" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForFloatingTypeAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingType> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFloatingType"+
            "", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFloatingType"+
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFloatingType"+
            "", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForFloatingType"+
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForMazadAndKasrEst" +
            "h", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForMazadAndKasrEst" +
            "hResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeeMazadAndKasrEsth> EmployeeGetListForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForMazadAndKasrEst" +
            "h", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForMazadAndKasrEst" +
            "hResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<List<DtoEmployeeMazadAndKasrEsth>> EmployeeGetListForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForMazadAndKasrE" +
            "sth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForMazadAndKasrE" +
            "sthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForMazadAndKasrE" +
            "sth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForMazadAndKasrE" +
            "sthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForMazadAndKasrEsth"+
            "", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForMazadAndKasrEsth"+
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForMazadAndKasrEsth(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadAndKasrEsth> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForMazadAndKasrEsth"+
            "", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForMazadAndKasrEsth"+
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForMazadAndKasrEsthAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadAndKasrEsth> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForMazadAndKasrE" +
            "sth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForMazadAndKasrE" +
            "sthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForMazadAndKasrE" +
            "sth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForMazadAndKasrE" +
            "sthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForProductivityAn" +
            "dKasrEsth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForProductivityAn" +
            "dKasrEsthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeeProductivityAndKasrEsth> EmployeeGetListForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForProductivityAn" +
            "dKasrEsth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForProductivityAn" +
            "dKasrEsthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<List<DtoEmployeeProductivityAndKasrEsth>> EmployeeGetListForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForProductivit" +
            "yAndKasrEsth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForProductivit" +
            "yAndKasrEsthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForProductivit" +
            "yAndKasrEsth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForProductivit" +
            "yAndKasrEsthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForProductivityAndK" +
            "asrEsth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForProductivityAndK" +
            "asrEsthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForProductivityAndKasrEsth(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeProductivityAndKasrEsth> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForProductivityAndK" +
            "asrEsth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForProductivityAndK" +
            "asrEsthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForProductivityAndKasrEsthAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeProductivityAndKasrEsth> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForProductivity" +
            "AndKasrEsth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForProductivity" +
            "AndKasrEsthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForProductivity" +
            "AndKasrEsth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForProductivity" +
            "AndKasrEsthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEstehSaveMain"+
            "", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEstehSaveMain"+
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeeEstehSave> EmployeeGetListForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEstehSaveMain"+
            "", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEstehSaveMain"+
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<List<DtoEmployeeEstehSave>> EmployeeGetListForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForEstehSaveMain" +
            "", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForEstehSaveMain" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForEstehSaveMain" +
            "", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForEstehSaveMain" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForEstehSaveMain", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForEstehSa" +
            "veMainResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForEstehSaveMain(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEstehSave> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForEstehSaveMain", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForEstehSa" +
            "veMainResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForEstehSaveMainAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEstehSave> itemsForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEstehSaveMai" +
            "n", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEstehSaveMai" +
            "nResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate, int esteSaveValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEstehSaveMai" +
            "n", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEstehSaveMai" +
            "nResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate, int esteSaveValue);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForJobran", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForJobranRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeeJobran> EmployeeGetListForJobran(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForJobran", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForJobranRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<List<DtoEmployeeJobran>> EmployeeGetListForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForJobran", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForJobran" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForJobran(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForJobran", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForJobran" +
            "Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForJobran", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForJobranRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForJobran(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeJobran> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForJobran", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForJobranRe" +
            "sponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForJobranAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeJobran> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForJobran", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForJobr" +
            "anResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForJobran(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForJobran", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForJobr" +
            "anResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEndDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEndDa" +
            "teResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<DtoEmployeeEndDate> EmployeeGetListForEndDate(ServicePredicateBuilder<DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEndDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEndDa" +
            "teResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<List<DtoEmployeeEndDate>> EmployeeGetListForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForEndDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForEn" +
            "dDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeGetCountForEndDate(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetCountForEndDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetCountForEn" +
            "dDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> EmployeeGetCountForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForEndDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForEndD" +
            "ateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeSaveForEndDate(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEndDate> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForEndDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForEndD" +
            "ateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeSaveForEndDateAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEndDate> itemsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEndDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEn" +
            "dDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForEndDate(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEndDate", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEn" +
            "dDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> EmployeeBulkSaveForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate);
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IResourceInformationServiceChannel : IResourceInformationService, System.ServiceModel.IClientChannel {
    }
    
    public partial class ResourceInformationServiceClient : System.ServiceModel.ClientBase<IResourceInformationService>, IResourceInformationService {
        public System.Threading.Tasks.Task<System.Collections.Generic.List<DtoEmployeeOversLimitation>> EmployeeGetListForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForOversLimitationAsync(predicate);
        }
        
        public int EmployeeGetCountForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForOversLimitation(predicate);
        }
        
        public System.Threading.Tasks.Task<int> EmployeeGetCountForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForOversLimitationAsync(predicate);
        }
        
        public bool EmployeeSaveForOversLimitation(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeOversLimitation> itemsForSave) {
            return base.Channel.EmployeeSaveForOversLimitation(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForOversLimitationAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeOversLimitation> itemsForSave) {
            return base.Channel.EmployeeSaveForOversLimitationAsync(itemsForSave);
        }
        
        public bool EmployeeBulkSaveForOversLimitation(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForOversLimitation(predicate, fieldAndValueForUpdate);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForOversLimitationAsync(predicate, fieldAndValueForUpdate);
        }

        public List<DtoEmployeeFixKar> EmployeeGetListForFixKar(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForFixKar(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeFixKar>> EmployeeGetListForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForFixKarAsync(predicate);
        }

        public int EmployeeGetCountForFixKar(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForFixKar(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForFixKarAsync(predicate);
        }

        public bool EmployeeSaveForFixKar(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFixKar> itemsForSave) {
            return base.Channel.EmployeeSaveForFixKar(itemsForSave);
        }

        public System.Threading.Tasks.Task<bool> EmployeeSaveForFixKarAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFixKar> itemsForSave) {
            return base.Channel.EmployeeSaveForFixKarAsync(itemsForSave);
        }

        public bool EmployeeBulkSaveForFixKar(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForFixKar(predicate, fieldAndValueForUpdate);
        }

        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFixKarAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForFixKarAsync(predicate, fieldAndValueForUpdate);
        }

        public List<DtoEmployeePeldavia> EmployeeGetListForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForPeldavia(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeePeldavia>> EmployeeGetListForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForPeldaviaAsync(predicate);
        }

        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldaviaHistory> EmployeeGetPeldaviaHistory(int employeeNumber) {
            return base.Channel.EmployeeGetPeldaviaHistory(employeeNumber);
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldaviaHistory>> EmployeeGetPeldaviaHistoryAsync(int employeeNumber) {
            return base.Channel.EmployeeGetPeldaviaHistoryAsync(employeeNumber);
        }
        
        public int EmployeeGetCountForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForPeldavia(predicate);
        }
        
        public System.Threading.Tasks.Task<int> EmployeeGetCountForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForPeldaviaAsync(predicate);
        }
        
        public bool EmployeeSaveForPeldavia(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldavia> itemsForSave) {
            return base.Channel.EmployeeSaveForPeldavia(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForPeldaviaAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeePeldavia> itemsForSave) {
            return base.Channel.EmployeeSaveForPeldaviaAsync(itemsForSave);
        }
        
        public bool EmployeeBulkSaveForPeldavia(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForPeldavia(predicate, fieldAndValueForUpdate);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForPeldaviaAsync(predicate, fieldAndValueForUpdate);
        }

        public List<DtoEmployeeFloatingInformation> EmployeeGetListForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForFloatingInformation(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeFloatingInformation>> EmployeeGetListForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForFloatingInformationAsync(predicate);
        }

        public int EmployeeGetCountForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForFloatingInformation(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForFloatingInformationAsync(predicate);
        }

        public bool EmployeeSaveForFloatingInformation(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingInformation> itemsForSave) {
            return base.Channel.EmployeeSaveForFloatingInformation(itemsForSave);
        }

        public System.Threading.Tasks.Task<bool> EmployeeSaveForFloatingInformationAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingInformation> itemsForSave) {
            return base.Channel.EmployeeSaveForFloatingInformationAsync(itemsForSave);
        }

        public bool EmployeeBulkSaveForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForFloatingInformation(predicate, fieldAndValueForUpdate);
        }

        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForFloatingInformationAsync(predicate, fieldAndValueForUpdate);
        }

        public List<DtoEmployeeFloatingType> EmployeeGetListForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForFloatingType(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeFloatingType>> EmployeeGetListForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForFloatingTypeAsync(predicate);
        }

        public int EmployeeGetCountForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForFloatingType(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForFloatingTypeAsync(predicate);
        }

        public bool EmployeeSaveForFloatingType(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingType> itemsForSave) {
            return base.Channel.EmployeeSaveForFloatingType(itemsForSave);
        }

        public System.Threading.Tasks.Task<bool> EmployeeSaveForFloatingTypeAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFloatingType> itemsForSave) {
            return base.Channel.EmployeeSaveForFloatingTypeAsync(itemsForSave);
        }

        public bool EmployeeBulkSaveForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForFloatingType(predicate, fieldAndValueForUpdate);
        }

        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForFloatingTypeAsync(predicate, fieldAndValueForUpdate);
        }

        public List<DtoEmployeeMazadAndKasrEsth> EmployeeGetListForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForMazadAndKasrEsth(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeMazadAndKasrEsth>> EmployeeGetListForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForMazadAndKasrEsthAsync(predicate);
        }

        public int EmployeeGetCountForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForMazadAndKasrEsth(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForMazadAndKasrEsthAsync(predicate);
        }
        
        public bool EmployeeSaveForMazadAndKasrEsth(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadAndKasrEsth> itemsForSave) {
            return base.Channel.EmployeeSaveForMazadAndKasrEsth(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForMazadAndKasrEsthAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeMazadAndKasrEsth> itemsForSave) {
            return base.Channel.EmployeeSaveForMazadAndKasrEsthAsync(itemsForSave);
        }
        
        public bool EmployeeBulkSaveForMazadAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForMazadAndKasrEsth(predicate, fieldAndValueForUpdate);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForMazadAndKasrEsthAsync(predicate, fieldAndValueForUpdate);
        }

        public List<DtoEmployeeProductivityAndKasrEsth> EmployeeGetListForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForProductivityAndKasrEsth(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeProductivityAndKasrEsth>> EmployeeGetListForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForProductivityAndKasrEsthAsync(predicate);
        }

        public int EmployeeGetCountForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForProductivityAndKasrEsth(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForProductivityAndKasrEsthAsync(predicate);
        }
        
        public bool EmployeeSaveForProductivityAndKasrEsth(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeProductivityAndKasrEsth> itemsForSave) {
            return base.Channel.EmployeeSaveForProductivityAndKasrEsth(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForProductivityAndKasrEsthAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeProductivityAndKasrEsth> itemsForSave) {
            return base.Channel.EmployeeSaveForProductivityAndKasrEsthAsync(itemsForSave);
        }
        
        public bool EmployeeBulkSaveForProductivityAndKasrEsth(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForProductivityAndKasrEsth(predicate, fieldAndValueForUpdate);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForProductivityAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForProductivityAndKasrEsthAsync(predicate, fieldAndValueForUpdate);
        }

        public List<DtoEmployeeEstehSave> EmployeeGetListForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForEstehSaveMain(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeEstehSave>> EmployeeGetListForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForEstehSaveMainAsync(predicate);
        }
        
        public int EmployeeGetCountForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForEstehSaveMain(predicate);
        }
        
        public System.Threading.Tasks.Task<int> EmployeeGetCountForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForEstehSaveMainAsync(predicate);
        }
        
        public bool EmployeeSaveForEstehSaveMain(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEstehSave> itemsForSave) {
            return base.Channel.EmployeeSaveForEstehSaveMain(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForEstehSaveMainAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEstehSave> itemsForSave) {
            return base.Channel.EmployeeSaveForEstehSaveMainAsync(itemsForSave);
        }
        
        public bool EmployeeBulkSaveForEstehSaveMain(ServicePredicateBuilder<DtoEmployee> predicate, int esteSaveValue) {
            return base.Channel.EmployeeBulkSaveForEstehSaveMain(predicate, esteSaveValue);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> predicate, int esteSaveValue) {
            return base.Channel.EmployeeBulkSaveForEstehSaveMainAsync(predicate, esteSaveValue);
        }

        public List<DtoEmployeeJobran> EmployeeGetListForJobran(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForJobran(predicate);
        }

        public System.Threading.Tasks.Task<List<DtoEmployeeJobran>> EmployeeGetListForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForJobranAsync(predicate);
        }

        public int EmployeeGetCountForJobran(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForJobran(predicate);
        }

        public System.Threading.Tasks.Task<int> EmployeeGetCountForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForJobranAsync(predicate);
        }

        public bool EmployeeSaveForJobran(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeJobran> itemsForSave) {
            return base.Channel.EmployeeSaveForJobran(itemsForSave);
        }

        public System.Threading.Tasks.Task<bool> EmployeeSaveForJobranAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeJobran> itemsForSave) {
            return base.Channel.EmployeeSaveForJobranAsync(itemsForSave);
        }

        public bool EmployeeBulkSaveForJobran(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForJobran(predicate, fieldAndValueForUpdate);
        }

        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForJobranAsync(predicate, fieldAndValueForUpdate);
        }
        
        public List<DtoEmployeeEndDate> EmployeeGetListForEndDate(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForEndDate(predicate);
        }
        
        public System.Threading.Tasks.Task<List<DtoEmployeeEndDate>> EmployeeGetListForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForEndDateAsync(predicate);
        }
        
        public int EmployeeGetCountForEndDate(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForEndDate(predicate);
        }
        
        public System.Threading.Tasks.Task<int> EmployeeGetCountForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate) {
            return base.Channel.EmployeeGetCountForEndDateAsync(predicate);
        }
        
        public bool EmployeeSaveForEndDate(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEndDate> itemsForSave) {
            return base.Channel.EmployeeSaveForEndDate(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeSaveForEndDateAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEndDate> itemsForSave) {
            return base.Channel.EmployeeSaveForEndDateAsync(itemsForSave);
        }
        
        public bool EmployeeBulkSaveForEndDate(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForEndDate(predicate, fieldAndValueForUpdate);
        }
        
        public System.Threading.Tasks.Task<bool> EmployeeBulkSaveForEndDateAsync(ServicePredicateBuilder<DtoEmployee> predicate, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> fieldAndValueForUpdate) {
            return base.Channel.EmployeeBulkSaveForEndDateAsync(predicate, fieldAndValueForUpdate);
        }
    }
}
#pragma warning restore 1591
