using ServiceShared.DeviceConcepts;

namespace Dalnoro.ServiceProxy.MonitoringServiceReference {
    
    
    /// <summary>
    /// The client of IMonitoringService that the web programs create; every member forwards to the
    /// channel that ClientBase opens from the configured endpoint on first use.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MonitoringServiceClient : System.ServiceModel.ClientBase<IMonitoringService>, IMonitoringService {
        
        public MonitoringServiceClient() {
        }
        
        public MonitoringServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MonitoringServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MonitoringServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MonitoringServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void ActivationAutoCollect(int branchCode, bool isActive, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum application) {
            base.Channel.ActivationAutoCollect(branchCode, isActive, application);
        }
        
        public System.Threading.Tasks.Task ActivationAutoCollectAsync(int branchCode, bool isActive, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum application) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ActivationAutoCollect(branchCode, isActive, application));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoAutoCollectInfo IsInAutoCollectState(int branchCode) {
            return base.Channel.IsInAutoCollectState(branchCode);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoAutoCollectInfo> IsInAutoCollectStateAsync(int branchCode) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.IsInAutoCollectState(branchCode));
        }
        
        public void Test(int branchCode) {
            base.Channel.Test(branchCode);
        }
        
        public System.Threading.Tasks.Task TestAsync(int branchCode) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.Test(branchCode));
        }
        
        public void ResetCache(System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.CacheTypeEnumeration> cacheType) {
            base.Channel.ResetCache(cacheType);
        }
        
        public System.Threading.Tasks.Task ResetCacheAsync(System.Nullable<Dalnoro.SharedConcepts.DalnoroDefinitions.CacheTypeEnumeration> cacheType) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ResetCache(cacheType));
        }
        
        public void RealTimeRecordReceive(DtoDeviceAttendanceRecord attendanceRecord, string ip) {
            base.Channel.RealTimeRecordReceive(attendanceRecord, ip);
        }
        
        public System.Threading.Tasks.Task RealTimeRecordReceiveAsync(DtoDeviceAttendanceRecord attendanceRecord, string ip) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RealTimeRecordReceive(attendanceRecord, ip));
        }
        
        public string GetSignalRUrl() {
            return base.Channel.GetSignalRUrl();
        }
        
        public System.Threading.Tasks.Task<string> GetSignalRUrlAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetSignalRUrl());
        }
    }
}
