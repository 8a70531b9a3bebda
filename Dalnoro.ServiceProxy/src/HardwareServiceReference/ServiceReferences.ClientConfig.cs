namespace Dalnoro.ServiceProxy.HardwareServiceReference {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HardwareServiceClient : System.ServiceModel.ClientBase<IHardwareService>, IHardwareService {
        
        public HardwareServiceClient() {
        }
        
        public HardwareServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HardwareServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HardwareServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HardwareServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProduct> ProductGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate) {
            return base.Channel.ProductGetList(predicate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProduct>> ProductGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ProductGetList(predicate));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation> ProductGetListForSummaryInformation(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate) {
            return base.Channel.ProductGetListForSummaryInformation(predicate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation>> ProductGetListForSummaryInformationAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ProductGetListForSummaryInformation(predicate));
        }
        
        public int ProductGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate) {
            return base.Channel.ProductGetCount(predicate);
        }
        
        public System.Threading.Tasks.Task<int> ProductGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoProduct> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ProductGetCount(predicate));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation> GetIPTProducts() {
            return base.Channel.GetIPTProducts();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation>> GetIPTProductsAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetIPTProducts());
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDevice> DeviceGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDevice> predicate) {
            return base.Channel.DeviceGetList(predicate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDevice>> DeviceGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDevice> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceGetList(predicate));
        }
        
        public int DeviceGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDevice> predicate) {
            return base.Channel.DeviceGetCount(predicate);
        }
        
        public System.Threading.Tasks.Task<int> DeviceGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDevice> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceGetCount(predicate));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoDevice DeviceAdd(Dalnoro.SharedConcepts.Dto.DtoDevice entity) {
            return base.Channel.DeviceAdd(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDevice> DeviceAddAsync(Dalnoro.SharedConcepts.Dto.DtoDevice entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceAdd(entity));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoDevice DeviceEdit(Dalnoro.SharedConcepts.Dto.DtoDevice entity) {
            return base.Channel.DeviceEdit(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDevice> DeviceEditAsync(Dalnoro.SharedConcepts.Dto.DtoDevice entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceEdit(entity));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoDevice DeviceEditFunctionKey(Dalnoro.SharedConcepts.Dto.DtoDevice entity) {
            return base.Channel.DeviceEditFunctionKey(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDevice> DeviceEditFunctionKeyAsync(Dalnoro.SharedConcepts.Dto.DtoDevice entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceEditFunctionKey(entity));
        }
        
        public void DeviceDelete(int deviceNumber) {
            base.Channel.DeviceDelete(deviceNumber);
        }
        
        public System.Threading.Tasks.Task DeviceDeleteAsync(int deviceNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceDelete(deviceNumber));
        }
        
        public int DeviceGetNextId() {
            return base.Channel.DeviceGetNextId();
        }
        
        public System.Threading.Tasks.Task<int> DeviceGetNextIdAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceGetNextId());
        }
        
        public bool DeviceCheckIdExistent(int deviceNumber) {
            return base.Channel.DeviceCheckIdExistent(deviceNumber);
        }
        
        public System.Threading.Tasks.Task<bool> DeviceCheckIdExistentAsync(int deviceNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceCheckIdExistent(deviceNumber));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> DeviceSpecialCardGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> predicate) {
            return base.Channel.DeviceSpecialCardGetList(predicate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard>> DeviceSpecialCardGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceSpecialCardGetList(predicate));
        }
        
        public int DeviceSpecialCardGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> predicate) {
            return base.Channel.DeviceSpecialCardGetCount(predicate);
        }
        
        public System.Threading.Tasks.Task<int> DeviceSpecialCardGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceSpecialCardGetCount(predicate));
        }
        
        public void DeviceSaveSpecialCard(int deviceNumber, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> entities, Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceSpecialCardsFieldEnumeration filedForSave) {
            base.Channel.DeviceSaveSpecialCard(deviceNumber, entities, filedForSave);
        }
        
        public System.Threading.Tasks.Task DeviceSaveSpecialCardAsync(int deviceNumber, System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceSpecialCard> entities, Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceSpecialCardsFieldEnumeration filedForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceSaveSpecialCard(deviceNumber, entities, filedForSave));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGate> GateGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGate> conditions) {
            return base.Channel.GateGetList(conditions);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGate>> GateGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGate> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GateGetList(conditions));
        }
        
        public int GateGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGate> conditions) {
            return base.Channel.GateGetCount(conditions);
        }
        
        public System.Threading.Tasks.Task<int> GateGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGate> conditions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GateGetCount(conditions));
        }
        
        public int GateGetNextId() {
            return base.Channel.GateGetNextId();
        }
        
        public System.Threading.Tasks.Task<int> GateGetNextIdAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GateGetNextId());
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoGate GateAdd(Dalnoro.SharedConcepts.Dto.DtoGate entity) {
            return base.Channel.GateAdd(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGate> GateAddAsync(Dalnoro.SharedConcepts.Dto.DtoGate entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GateAdd(entity));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoGate GateEdit(Dalnoro.SharedConcepts.Dto.DtoGate entity) {
            return base.Channel.GateEdit(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGate> GateEditAsync(Dalnoro.SharedConcepts.Dto.DtoGate entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GateEdit(entity));
        }
        
        public void GateDelete(int gateNumber) {
            base.Channel.GateDelete(gateNumber);
        }
        
        public System.Threading.Tasks.Task GateDeleteAsync(int gateNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GateDelete(gateNumber));
        }
        
        public bool GateCheckIdExistent(int id) {
            return base.Channel.GateCheckIdExistent(id);
        }
        
        public System.Threading.Tasks.Task<bool> GateCheckIdExistentAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GateCheckIdExistent(id));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockOperationResult DeviceSendFunctionKey(int deviceNumber) {
            return base.Channel.DeviceSendFunctionKey(deviceNumber);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceSendFunctionKeyAsync(int deviceNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceSendFunctionKey(deviceNumber));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockSetDateAndTimeResult> DeviceSetDateAndTime(System.Collections.Generic.List<int> deviceNumbers) {
            return base.Channel.DeviceSetDateAndTime(deviceNumbers);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockSetDateAndTimeResult>> DeviceSetDateAndTimeAsync(System.Collections.Generic.List<int> deviceNumbers) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceSetDateAndTime(deviceNumbers));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceTestConnection(System.Collections.Generic.List<int> deviceNumbers) {
            return base.Channel.DeviceTestConnection(deviceNumbers);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult>> DeviceTestConnectionAsync(System.Collections.Generic.List<int> deviceNumbers) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceTestConnection(deviceNumbers));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult DeviceTransferUserBetweenDevices(int employeeNumber, int sourceDeviceNumber, int destinationDeviceNumber) {
            return base.Channel.DeviceTransferUserBetweenDevices(employeeNumber, sourceDeviceNumber, destinationDeviceNumber);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceTransferUserBetweenDevicesAsync(int employeeNumber, int sourceDeviceNumber, int destinationDeviceNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceTransferUserBetweenDevices(employeeNumber, sourceDeviceNumber, destinationDeviceNumber));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceSendUserToDevice(int deviceNumber, System.Collections.Generic.List<int> employeeNumbers, bool overwrite) {
            return base.Channel.DeviceSendUserToDevice(deviceNumber, employeeNumbers, overwrite);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult>> DeviceSendUserToDeviceAsync(int deviceNumber, System.Collections.Generic.List<int> employeeNumbers, bool overwrite) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceSendUserToDevice(deviceNumber, employeeNumbers, overwrite));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceSetUserPhoto(int deviceNumber, System.Collections.Generic.List<int> employeeNumbers) {
            return base.Channel.DeviceSetUserPhoto(deviceNumber, employeeNumbers);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult>> DeviceSetUserPhotoAsync(int deviceNumber, System.Collections.Generic.List<int> employeeNumbers) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceSetUserPhoto(deviceNumber, employeeNumbers));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult DeviceEnrollUserFromDatabase(int deviceNumber, int employeeNumber) {
            return base.Channel.DeviceEnrollUserFromDatabase(deviceNumber, employeeNumber);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceEnrollUserFromDatabaseAsync(int deviceNumber, int employeeNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceEnrollUserFromDatabase(deviceNumber, employeeNumber));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult DeviceDownloadAndSaveUser(int employeeNumber, int deviceNumber) {
            return base.Channel.DeviceDownloadAndSaveUser(employeeNumber, deviceNumber);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceDownloadAndSaveUserAsync(int employeeNumber, int deviceNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceDownloadAndSaveUser(employeeNumber, deviceNumber));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockUserInfo> DeviceGetClockUserInfos(int employeeNumber, Nullable<int> deviceNumber) {
            return base.Channel.DeviceGetClockUserInfos(employeeNumber, deviceNumber);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockUserInfo>> DeviceGetClockUserInfosAsync(int employeeNumber, Nullable<int> deviceNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceGetClockUserInfos(employeeNumber, deviceNumber));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount> DeviceSaveAttendance(System.Collections.Generic.List<int> deviceNumbers) {
            return base.Channel.DeviceSaveAttendance(deviceNumbers);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount>> DeviceSaveAttendanceAsync(System.Collections.Generic.List<int> deviceNumbers) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceSaveAttendance(deviceNumbers));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo> DeviceGetAllEmployeeSummaryInfo(System.Collections.Generic.List<int> deviceNumbers) {
            return base.Channel.DeviceGetAllEmployeeSummaryInfo(deviceNumbers);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo>> DeviceGetAllEmployeeSummaryInfoAsync(System.Collections.Generic.List<int> deviceNumbers) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceGetAllEmployeeSummaryInfo(deviceNumbers));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo DeviceGetAllEmployeeSummaryInfoWithTemplateStatus(int deviceNumber) {
            return base.Channel.DeviceGetAllEmployeeSummaryInfoWithTemplateStatus(deviceNumber);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo> DeviceGetAllEmployeeSummaryInfoWithTemplateStatusAsync(int deviceNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceGetAllEmployeeSummaryInfoWithTemplateStatus(deviceNumber));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult DeviceDeleteUser(int deviceNumber, int employeeNumber) {
            return base.Channel.DeviceDeleteUser(deviceNumber, employeeNumber);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult> DeviceDeleteUserAsync(int deviceNumber, int employeeNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceDeleteUser(deviceNumber, employeeNumber));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceClearAllUsers(System.Collections.Generic.List<int> deviceNumbers) {
            return base.Channel.DeviceClearAllUsers(deviceNumbers);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult>> DeviceClearAllUsersAsync(System.Collections.Generic.List<int> deviceNumbers) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceClearAllUsers(deviceNumbers));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockOperationResult DeviceSendValidInValidEmployees(int deviceNumber, bool isValidList) {
            return base.Channel.DeviceSendValidInValidEmployees(deviceNumber, isValidList);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceSendValidInValidEmployeesAsync(int deviceNumber, bool isValidList) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceSendValidInValidEmployees(deviceNumber, isValidList));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult DeviceReadoutData(int deviceNumber, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.DeviceReadoutData(deviceNumber, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult> DeviceReadoutDataAsync(int deviceNumber, System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceReadoutData(deviceNumber, startDate, endDate));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoFileDataResult DeviceReadFromFile(byte[] bytesOfData, Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceFileTypeEnumeration fileType) {
            return base.Channel.DeviceReadFromFile(bytesOfData, fileType);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoFileDataResult> DeviceReadFromFileAsync(byte[] bytesOfData, Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceFileTypeEnumeration fileType) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceReadFromFile(bytesOfData, fileType));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockOperationResult DeviceChangePassword(int deviceNumber, string oldPassword, string newPassword) {
            return base.Channel.DeviceChangePassword(deviceNumber, oldPassword, newPassword);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceChangePasswordAsync(int deviceNumber, string oldPassword, string newPassword) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceChangePassword(deviceNumber, oldPassword, newPassword));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockOperationResult DeviceSendWithoutFinger(int deviceNumber) {
            return base.Channel.DeviceSendWithoutFinger(deviceNumber);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceSendWithoutFingerAsync(int deviceNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceSendWithoutFinger(deviceNumber));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockOperationResult DeviceSetToBackwardOrForwardClock(int deviceNumber, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease) {
            return base.Channel.DeviceSetToBackwardOrForwardClock(deviceNumber, monthToIncrease, dayToIncrease, monthToDecrease, dayToDecrease);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> DeviceSetToBackwardOrForwardClockAsync(int deviceNumber, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceSetToBackwardOrForwardClock(deviceNumber, monthToIncrease, dayToIncrease, monthToDecrease, dayToDecrease));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount DeviceDownloadAndSaveAttendanceByWebService() {
            return base.Channel.DeviceDownloadAndSaveAttendanceByWebService();
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockAttentanceRecordsCount> DeviceDownloadAndSaveAttendanceByWebServiceAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceDownloadAndSaveAttendanceByWebService());
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult DeviceReadoutWebService(System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.DeviceReadoutWebService(startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClocknReadoutDataResult> DeviceReadoutWebServiceAsync(System.DateTime startDate, System.DateTime endDate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceReadoutWebService(startDate, endDate));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo GetEmployeesCardNumberFromDevice(int deviceNumber) {
            return base.Channel.GetEmployeesCardNumberFromDevice(deviceNumber);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo> GetEmployeesCardNumberFromDeviceAsync(int deviceNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetEmployeesCardNumberFromDevice(deviceNumber));
        }
        
        public int EmployeeSaveDeviceCardId(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> summaryInformation) {
            return base.Channel.EmployeeSaveDeviceCardId(summaryInformation);
        }
        
        public System.Threading.Tasks.Task<int> EmployeeSaveDeviceCardIdAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> summaryInformation) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeSaveDeviceCardId(summaryInformation));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> EmployeeTemplateSave(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> entitiesForSave) {
            return base.Channel.EmployeeTemplateSave(entitiesForSave);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate>> EmployeeTemplateSaveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> entitiesForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeTemplateSave(entitiesForSave));
        }
        
        public void EmployeeTemplateDelete(System.Collections.Generic.List<int> idsOfEmployeeTemplates) {
            base.Channel.EmployeeTemplateDelete(idsOfEmployeeTemplates);
        }
        
        public System.Threading.Tasks.Task EmployeeTemplateDeleteAsync(System.Collections.Generic.List<int> idsOfEmployeeTemplates) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeTemplateDelete(idsOfEmployeeTemplates));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> EmployeeTemplateGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> predicate) {
            return base.Channel.EmployeeTemplateGetList(predicate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate>> EmployeeTemplateGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeTemplateGetList(predicate));
        }
        
        public int EmployeeTemplateGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> predicate) {
            return base.Channel.EmployeeTemplateGetCount(predicate);
        }
        
        public System.Threading.Tasks.Task<int> EmployeeTemplateGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeTemplate> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeTemplateGetCount(predicate));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoTemplateSummery> TemplateGetSummery() {
            return base.Channel.TemplateGetSummery();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoTemplateSummery>> TemplateGetSummeryAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.TemplateGetSummery());
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoDeviceStatistics DeviceGetStatistics(int deviceNumber) {
            return base.Channel.DeviceGetStatistics(deviceNumber);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoDeviceStatistics> DeviceGetStatisticsAsync(int deviceNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceGetStatistics(deviceNumber));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmployeeGetListForDevice(int deviceNumber, Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) {
            return base.Channel.EmployeeGetListForDevice(deviceNumber, predicate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmployeeGetListForDeviceAsync(int deviceNumber, Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.EmployeeGetListForDevice(deviceNumber, predicate));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> DeviceDeactiveTimeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> predicate) {
            return base.Channel.DeviceDeactiveTimeGetList(predicate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime>> DeviceDeactiveTimeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceDeactiveTimeGetList(predicate));
        }
        
        public int DeviceDeactiveTimeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> predicate) {
            return base.Channel.DeviceDeactiveTimeGetCount(predicate);
        }
        
        public System.Threading.Tasks.Task<int> DeviceDeactiveTimeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> predicate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceDeactiveTimeGetCount(predicate));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> DeviceDeactiveTimeSave(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> entity) {
            return base.Channel.DeviceDeactiveTimeSave(entity);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime>> DeviceDeactiveTimeSaveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoDeviceDeactiveTime> entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeviceDeactiveTimeSave(entity));
        }
    }
}
