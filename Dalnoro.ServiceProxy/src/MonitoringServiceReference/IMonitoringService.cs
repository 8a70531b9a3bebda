using ServiceShared.DeviceConcepts;

namespace Dalnoro.ServiceProxy.MonitoringServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.contracts.example/IMonitoringService", ConfigurationName="MonitoringServiceReference.IMonitoringService")]
    public interface IMonitoringService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/ActivationAutoCollect", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/ActivationAutoCo" +
            "llectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IMonitoringService/IMonitoringService/ActivationAutoCo" +
            "llectOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void ActivationAutoCollect(int branchCode, bool isActive, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum application);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/ActivationAutoCollect", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/ActivationAutoCo" +
            "llectResponse")]
        System.Threading.Tasks.Task ActivationAutoCollectAsync(int branchCode, bool isActive, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum application);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/IsInAutoCollectSt" +
            "ate", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/IsInAutoCollectSt" +
            "ateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IMonitoringService/IMonitoringService/IsInAutoCollectSt" +
            "ateOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        Dalnoro.SharedConcepts.Dto.DtoAutoCollectInfo IsInAutoCollectState(int branchCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/IsInAutoCollectSt" +
            "ate", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/IsInAutoCollectSt" +
            "ateResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoAutoCollectInfo> IsInAutoCollectStateAsync(int branchCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/Test", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/Test" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IMonitoringService/IMonitoringService/TestOperatio" +
            "nResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void Test(int branchCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/Test", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/Test" +
            "Response")]
        System.Threading.Tasks.Task TestAsync(int branchCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/ResetCache", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/ResetCache" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IMonitoringService/IMonitoringService/ResetCacheOpe" +
            "rationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void ResetCache(System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.CacheTypeEnumeration> cacheType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/ResetCache", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/ResetCache" +
            "Response")]
        System.Threading.Tasks.Task ResetCacheAsync(System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.CacheTypeEnumeration> cacheType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/RealTimeRecordRe" +
            "ceive", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/RealTimeRecordRe" +
            "ceiveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IMonitoringService/IMonitoringService/RealTimeRecordRe" +
            "ceiveOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        void RealTimeRecordReceive(DtoDeviceAttendanceRecord attendanceRecord, string ip);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/RealTimeRecordRe" +
            "ceive", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/RealTimeRecordRe" +
            "ceiveResponse")]
        System.Threading.Tasks.Task RealTimeRecordReceiveAsync(DtoDeviceAttendanceRecord attendanceRecord, string ip);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/GetSignalRUrl", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/GetSignalRUr" +
            "lResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation), Action="http://www.contracts.example/IMonitoringService/IMonitoringService/GetSignalRUr" +
            "lOperationResultInformationFault", Name="OperationResultInformation", Namespace="http://schemas.datacontract.org/2004/07/Dalnoro.SharedConcepts.DalnoroDefinitions")]
        string GetSignalRUrl();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IMonitoringService/IMonitoringService/GetSignalRUrl", ReplyAction="http://www.contracts.example/IMonitoringService/IMonitoringService/GetSignalRUr" +
            "lResponse")]
        System.Threading.Tasks.Task<string> GetSignalRUrlAsync();
    }
}
