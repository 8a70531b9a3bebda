namespace Dalnoro.ServiceProxy.HardwareServiceReference {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://contracts.example/IHardwareService", ConfigurationName = "HardwareServiceReference.IHardwareService")]
    public interface IHardwareService {

        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/ProductGetList", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/ProductGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/ProductGetListOperationR" +
            "esultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProduct> ProductGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/ProductGetList", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/ProductGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProduct>> ProductGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/ProductGetListForSummaryInformation", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/ProductGetListForSum" +
            "maryInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/ProductGetListForSum" +
            "maryInformationOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation> ProductGetListForSummaryInformation(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/ProductGetListForSum" +
            "maryInformation", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/ProductGetListForSum" +
            "maryInformationResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation>> ProductGetListForSummaryInformationAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/ProductGetCount", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/ProductGetCountRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/ProductGetCountOp" +
            "erationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int ProductGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/ProductGetCount", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/ProductGetCountRes" +
            "ponse")]
        System.Threading.Tasks.Task<int> ProductGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GetIPTProducts", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GetIPTProductsRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/GetIPTProductsOp" +
            "erationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation> GetIPTProducts();
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GetIPTProducts", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GetIPTProductsRes" +
            "ponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation>> GetIPTProductsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetList", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetListResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetListOp" +
            "erationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDevice> DeviceGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDevice> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetList", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetListResp" +
            "onse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDevice>> DeviceGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDevice> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetCount", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetCountRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetCountOp" +
            "erationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int DeviceGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDevice> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetCount", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetCountRes" +
            "ponse")]
        System.Threading.Tasks.Task<int> DeviceGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDevice> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceAdd", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceAddRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceAddOperati" +
            "onResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoDevice DeviceAdd(Dalnoro.SharedConcepts.Dto.DtoDevice entity);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceAdd", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceAddRespon" +
            "se")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDevice> DeviceAddAsync(Dalnoro.SharedConcepts.Dto.DtoDevice entity);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceEdit", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceEditRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceEditOper" +
            "ationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoDevice DeviceEdit(Dalnoro.SharedConcepts.Dto.DtoDevice entity);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceEdit", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceEditRespo" +
            "nse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDevice> DeviceEditAsync(Dalnoro.SharedConcepts.Dto.DtoDevice entity);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceEditFunctionKey", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceEditFuncti" +
            "onKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceEditFuncti" +
            "onKeyOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoDevice DeviceEditFunctionKey(Dalnoro.SharedConcepts.Dto.DtoDevice entity);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceEditFunctionKey", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceEditFuncti" +
            "onKeyResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDevice> DeviceEditFunctionKeyAsync(Dalnoro.SharedConcepts.Dto.DtoDevice entity);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDelete", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeleteRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeleteOpe" +
            "rationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void DeviceDelete(int deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDelete", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeleteRe" +
            "sponse")]
        System.Threading.Tasks.Task DeviceDeleteAsync(int deviceNumber);

        [System.ServiceModel.OperationContractAttribute(
            Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetNextId", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetNextIdRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(
            typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetNextIdOpe" +
            "rationResultInformationFault", Name = "OperationResultInformation",
            Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int DeviceGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetNextId",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetNextIdRe" +
            "sponse")]
        System.Threading.Tasks.Task<int> DeviceGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(
            Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceCheckIdExistent",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceCheckIdExistentRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), 
            Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceCheckIdExistentOp" +
            "erationResultInformationFault", Name = "OperationResultInformation",
            Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool DeviceCheckIdExistent(int deviceNumber);

        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceCheckIdExistent",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceCheckIdExistentRes" +
            "ponse")]
        System.Threading.Tasks.Task<bool> DeviceCheckIdExistentAsync(int deviceNumber);

        [System.ServiceModel.OperationContractAttribute(
            Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSpecialCardGetList",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSpecialCardGetListRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(
            typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation),
            Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSpecialCardGetListOpe" +
            "rationResultInformationFault", Name = "OperationResultInformation",
            Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> DeviceSpecialCardGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> predicate);

        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSpecialCardGetList",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSpecialCardGetListRes" +
            "ponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard>> DeviceSpecialCardGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSpecialCardGetCount",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSpecialCardGetCountRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSpecialCardGetCountOp" +
            "erationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int DeviceSpecialCardGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> predicate);

        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSpecialCardGetCount",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSpecialCardGetCountRes" +
            "ponse")]
        System.Threading.Tasks.Task<int> DeviceSpecialCardGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> predicate);

        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSaveSpecialCard", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSaveSpecialCard" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSaveSpecialCard" +
            "OperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void DeviceSaveSpecialCard(int deviceNumber, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> entities, Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceSpecialCardsFieldEnumeration filedForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSaveSpecialCard", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSaveSpecialCard" +
            "Response")]
        System.Threading.Tasks.Task DeviceSaveSpecialCardAsync(int deviceNumber, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> entities, Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceSpecialCardsFieldEnumeration filedForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateGetList", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateGetListRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/GateGetListOpe" +
            "rationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGate> GateGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGate> conditions);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateGetList", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateGetListRespo" +
            "nse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGate>> GateGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGate> conditions);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateGetCount", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateGetCountRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/GateGetCountOp" +
            "erationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int GateGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGate> conditions);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateGetCount", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateGetCountRe" +
            "sponse")]
        System.Threading.Tasks.Task<int> GateGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGate> conditions);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateGetNextId", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateGetNextIdR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/GateGetNextIdOp" +
            "erationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int GateGetNextId();
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateGetNextId", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateGetNextIdR" +
            "esponse")]
        System.Threading.Tasks.Task<int> GateGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(
            Action = "http://contracts.example/IHardwareService/IHardwareService/GateAdd", 
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateAddResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), 
            Action = "http://contracts.example/IHardwareService/IHardwareService/GateAddOperation" +
            "ResultInformationFault", 
            Name = "OperationResultInformation",
            Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoGate GateAdd(Dalnoro.SharedConcepts.Dto.DtoGate entity);
        
        [System.ServiceModel.OperationContractAttribute(
            Action = "http://contracts.example/IHardwareService/IHardwareService/GateAdd", 
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGate> GateAddAsync(Dalnoro.SharedConcepts.Dto.DtoGate entity);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateEdit", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateEditRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/GateEditOperat" +
            "ionResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoGate GateEdit(Dalnoro.SharedConcepts.Dto.DtoGate entity);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateEdit", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateEditRespon" +
            "se")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGate> GateEditAsync(Dalnoro.SharedConcepts.Dto.DtoGate entity);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateDelete", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateDeleteRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/GateDeleteOpe" +
            "rationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void GateDelete(int gateNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateDelete", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateDeleteRes" +
            "ponse")]
        System.Threading.Tasks.Task GateDeleteAsync(int gateNumber);

        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateCheckIdExistent",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateCheckIdExistentRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/GateCheckIdExistentOp" +
            "erationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        bool GateCheckIdExistent(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GateCheckIdExistent",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GateCheckIdExistentRes" +
            "ponse")]
        System.Threading.Tasks.Task<bool> GateCheckIdExistentAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendFunctionKey",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendFunctionKeyRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), 
            Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendFuncti" +
            "onKeyOperationResultInformationFault", Name = "OperationResultInformation", 
            Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockSetDateAndTimeResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockUserInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoDeviceStatistics))]
        Dalnoro.SharedConcepts.Dto.DtoClockOperationResult DeviceSendFunctionKey(int deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendFunctionKey",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendFunctionKeyRe" +
            "sponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceSendFunctionKeyAsync(int deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetDateAndTime",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetDateAndTimeRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), 
            Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetDateAndTi" +
            "meOperationResultInformationFault", Name = "OperationResultInformation", 
            Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockSetDateAndTimeResult> DeviceSetDateAndTime(System.Collections.Generic.List<int> deviceNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetDateAndTime",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetDateAndTimeRes" +
            "ponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockSetDateAndTimeResult>> DeviceSetDateAndTimeAsync(System.Collections.Generic.List<int> deviceNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceTestConnection",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceTestConnectionRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), 
            Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceTestConnec" +
            "tionOperationResultInformationFault", Name = "OperationResultInformation", 
            Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceTestConnection(System.Collections.Generic.List<int> deviceNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceTestConnection",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceTestConnectionRe" +
            "sponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult>> DeviceTestConnectionAsync(System.Collections.Generic.List<int> deviceNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceTransferUserB" +
            "etweenDevices", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceTransferUserB" +
            "etweenDevicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceTransferUserB" +
            "etweenDevicesOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult DeviceTransferUserBetweenDevices(int employeeNumber, int sourceDeviceNumber, int destinationDeviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceTransferUserB" +
            "etweenDevices", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceTransferUserB" +
            "etweenDevicesResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceTransferUserBetweenDevicesAsync(int employeeNumber, int sourceDeviceNumber, int destinationDeviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendUserTo" +
            "Device", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendUserTo" +
            "DeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendUserTo" +
            "DeviceOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceSendUserToDevice(int deviceNumber, System.Collections.Generic.List<int> employeeNumbers, bool overwrite);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendUserTo" +
            "Device", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendUserTo" +
            "DeviceResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult>> DeviceSendUserToDeviceAsync(int deviceNumber, System.Collections.Generic.List<int> employeeNumbers, bool overwrite);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetUserPho" +
            "to", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetUserPho" +
            "toResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetUserPho" +
            "toOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceSetUserPhoto(int deviceNumber, System.Collections.Generic.List<int> employeeNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetUserPho" +
            "to", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetUserPho" +
            "toResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult>> DeviceSetUserPhotoAsync(int deviceNumber, System.Collections.Generic.List<int> employeeNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceEnrollUser" +
            "FromDatabase", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceEnrollUser" +
            "FromDatabaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceEnrollUser" +
            "FromDatabaseOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult DeviceEnrollUserFromDatabase(int deviceNumber, int employeeNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceEnrollUser" +
            "FromDatabase", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceEnrollUser" +
            "FromDatabaseResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceEnrollUserFromDatabaseAsync(int deviceNumber, int employeeNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDownloadAn" +
            "dSaveUser", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDownloadAn" +
            "dSaveUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDownloadAn" +
            "dSaveUserOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult DeviceDownloadAndSaveUser(int employeeNumber, int deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDownloadAn" +
            "dSaveUser", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDownloadAn" +
            "dSaveUserResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceDownloadAndSaveUserAsync(int employeeNumber, int deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetClockUse" +
            "rInfos", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetClockUse" +
            "rInfosResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetClockUse" +
            "rInfosOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockUserInfo> DeviceGetClockUserInfos(int employeeNumber, System.Nullable<int> deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetClockUse" +
            "rInfos", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetClockUse" +
            "rInfosResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockUserInfo>> DeviceGetClockUserInfosAsync(int employeeNumber, System.Nullable<int> deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSaveAttend" +
            "ance", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSaveAttend" +
            "anceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSaveAttend" +
            "anceOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount> DeviceSaveAttendance(System.Collections.Generic.List<int> deviceNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSaveAttend" +
            "ance", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSaveAttend" +
            "anceResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount>> DeviceSaveAttendanceAsync(System.Collections.Generic.List<int> deviceNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetAllEmp" +
            "loyeeSummaryInfo", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetAllEmp" +
            "loyeeSummaryInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetAllEmp" +
            "loyeeSummaryInfoOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo> DeviceGetAllEmployeeSummaryInfo(System.Collections.Generic.List<int> deviceNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetAllEmp" +
            "loyeeSummaryInfo", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetAllEmp" +
            "loyeeSummaryInfoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo>> DeviceGetAllEmployeeSummaryInfoAsync(System.Collections.Generic.List<int> deviceNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetAllEmp" +
            "loyeeSummaryInfoWithTemplateStatus", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetAllEmp" +
            "loyeeSummaryInfoWithTemplateStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetAllEmp" +
            "loyeeSummaryInfoWithTemplateStatusOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo DeviceGetAllEmployeeSummaryInfoWithTemplateStatus(int deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetAllEmp" +
            "loyeeSummaryInfoWithTemplateStatus", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetAllEmp" +
            "loyeeSummaryInfoWithTemplateStatusResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo> DeviceGetAllEmployeeSummaryInfoWithTemplateStatusAsync(int deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeleteUser", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeleteUse" +
            "rResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeleteUse" +
            "rOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult DeviceDeleteUser(int deviceNumber, int employeeNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeleteUse" +
            "r", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeleteUse" +
            "rResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceDeleteUserAsync(int deviceNumber, int employeeNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceClearAllUser" +
            "s", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceClearAllUser" +
            "sResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceClearAllUser" +
            "sOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceClearAllUsers(System.Collections.Generic.List<int> deviceNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceClearAllUser" +
            "s", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceClearAllUser" +
            "sResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult>> DeviceClearAllUsersAsync(System.Collections.Generic.List<int> deviceNumbers);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendValidIn" +
            "ValidEmployees", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendValidIn" +
            "ValidEmployeesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendValidIn" +
            "ValidEmployeesOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockSetDateAndTimeResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockUserInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoDeviceStatistics))]
        Dalnoro.SharedConcepts.Dto.DtoClockOperationResult DeviceSendValidInValidEmployees(int deviceNumber, bool isValidList);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendValidIn" +
            "ValidEmployees", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendValidIn" +
            "ValidEmployeesResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceSendValidInValidEmployeesAsync(int deviceNumber, bool isValidList);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadoutData",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadoutDataRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), 
            Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadoutDat" +
            "aOperationResultInformationFault", Name = "OperationResultInformation", 
            Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult DeviceReadoutData(int deviceNumber, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadoutData",
            ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadoutDataRes" +
            "ponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult> DeviceReadoutDataAsync(int deviceNumber, System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadFromFile", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadFromFileRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadFromFileOp" +
            "erationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoFileDataResult DeviceReadFromFile(byte[] bytesOfData, Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceFileTypeEnumeration fileType);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadFromFile", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadFromFileRes" +
            "ponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoFileDataResult> DeviceReadFromFileAsync(byte[] bytesOfData, Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceFileTypeEnumeration fileType);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceChangePas" +
            "sword", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceChangePas" +
            "swordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceChangePas" +
            "swordOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockSetDateAndTimeResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockUserInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoDeviceStatistics))]
        Dalnoro.SharedConcepts.Dto.DtoClockOperationResult DeviceChangePassword(int deviceNumber, string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceChangePas" +
            "sword", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceChangePas" +
            "swordResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceChangePasswordAsync(int deviceNumber, string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendWithoutF" +
            "inger", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendWithoutF" +
            "ingerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendWithoutF" +
            "ingerOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockSetDateAndTimeResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockUserInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoDeviceStatistics))]
        Dalnoro.SharedConcepts.Dto.DtoClockOperationResult DeviceSendWithoutFinger(int deviceNumber);

        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendWithoutFinger", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSendWithoutF" +
            "ingerResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceSendWithoutFingerAsync(int deviceNumber);

        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetToBackwardOrForwardClock", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetToBackward" +
            "OrForwardClockResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetToBackward" +
            "OrForwardClockOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockSetDateAndTimeResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockUserInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dalnoro.SharedConcepts.Dto.DtoDeviceStatistics))]
        Dalnoro.SharedConcepts.Dto.DtoClockOperationResult DeviceSetToBackwardOrForwardClock(int deviceNumber, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetToBackwardO" +
            "rForwardClock", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceSetToBackwardO" +
            "rForwardClockResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceSetToBackwardOrForwardClockAsync(int deviceNumber, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease);

        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDownloadAndSaveAttendanceByWebService", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDownloadAnd" +
            "SaveAttendanceByWebServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDownloadAnd" +
            "SaveAttendanceByWebServiceOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount DeviceDownloadAndSaveAttendanceByWebService();
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDownloadAnd" +
            "SaveAttendanceByWebService", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDownloadAnd" +
            "SaveAttendanceByWebServiceResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount> DeviceDownloadAndSaveAttendanceByWebServiceAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadoutWebSer" +
            "vice", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadoutWebSer" +
            "viceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), 
            Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadoutWebS" +
            "erviceOperationResultInformationFault", Name = "OperationResultInformation", 
            Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult DeviceReadoutWebService(System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadoutWebSer" +
            "vice", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceReadoutWebSer" +
            "viceResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult> DeviceReadoutWebServiceAsync(System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GetEmployeesCardN" +
            "umberFromDevice", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GetEmployeesCardN" +
            "umberFromDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/GetEmployeesCardN" +
            "umberFromDeviceOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo GetEmployeesCardNumberFromDevice(int deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/GetEmployeesCardN" +
            "umberFromDevice", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/GetEmployeesCardN" +
            "umberFromDeviceResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo> GetEmployeesCardNumberFromDeviceAsync(int deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeSaveDev" +
            "iceCardId", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeSaveDev" +
            "iceCardIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeSaveDev" +
            "iceCardIdOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int EmployeeSaveDeviceCardId(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> summaryInformation);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeSaveDev" +
            "iceCardId", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeSaveDev" +
            "iceCardIdResponse")]
        System.Threading.Tasks.Task<int> EmployeeSaveDeviceCardIdAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> summaryInformation);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateSave", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateS" +
            "aveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateS" +
            "aveOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> EmployeeTemplateSave(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> entitiesForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateSave", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateS" +
            "aveResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate>> EmployeeTemplateSaveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> entitiesForSave);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateDelete", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateD" +
            "eleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateD" +
            "eleteOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void EmployeeTemplateDelete(System.Collections.Generic.List<int> idsOfEmployeeTemplates);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateDelete", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateD" +
            "eleteResponse")]
        System.Threading.Tasks.Task EmployeeTemplateDeleteAsync(System.Collections.Generic.List<int> idsOfEmployeeTemplates);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateG" +
            "etList", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateG" +
            "etListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateG" +
            "etListOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> EmployeeTemplateGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateG" +
            "etList", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateG" +
            "etListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate>> EmployeeTemplateGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateG" +
            "etCount", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateG" +
            "etCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateG" +
            "etCountOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int EmployeeTemplateGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateG" +
            "etCount", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeTemplateG" +
            "etCountResponse")]
        System.Threading.Tasks.Task<int> EmployeeTemplateGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/TemplateGetSummer" +
            "y", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/TemplateGetSummer" +
            "yResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/TemplateGetSummer" +
            "yOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoTemplateSummery> TemplateGetSummery();
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/TemplateGetSummer" +
            "y", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/TemplateGetSummer" +
            "yResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoTemplateSummery>> TemplateGetSummeryAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetStatistics", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetStatistics" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetStatistics" +
            "OperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoDeviceStatistics DeviceGetStatistics(int deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetStatistics", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetStatistics" +
            "Response")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDeviceStatistics> DeviceGetStatisticsAsync(int deviceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeGetListFor" +
            "Device", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeGetListFor" +
            "DeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeGetListFor" +
            "DeviceOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListForDevice(int deviceNumber, Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/EmployeeGetListFor" +
            "Device", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/EmployeeGetListFor" +
            "DeviceResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListForDeviceAsync(int deviceNumber, Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meGetList", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meGetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meGetListOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> DeviceDeactiveTimeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meGetList", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime>> DeviceDeactiveTimeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meGetCount", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meGetCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meGetCountOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        int DeviceDeactiveTimeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meGetCount", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meGetCountResponse")]
        System.Threading.Tasks.Task<int> DeviceDeactiveTimeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> predicate);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meSave", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meSaveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meSaveOperationResultInformationFault", Name = "OperationResultInformation", Namespace = "http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> DeviceDeactiveTimeSave(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> entity);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meSave", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceDeactiveTi" +
            "meSaveResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime>> DeviceDeactiveTimeSaveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> entity);
    }
}
