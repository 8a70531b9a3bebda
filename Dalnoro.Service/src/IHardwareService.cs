/*
 * Defines the WCF contract for the hardware side of the service: products, devices, gates,
 * per-device special cards, employee templates and deactive times, plus operations run against
 * devices such as sending users, reading attendance and setting clock time. Each entity group has
 * a GetList and a GetCount that take the same ServicePredicateBuilder filter type, and most add
 * Save or Add, Edit and Delete calls. Device operations are addressed mostly by integer device and
 * employee numbers, and calls that take a list of device numbers return a list of results. Every
 * operation declares an OperationResultInformation fault, so failures reach clients as typed SOAP
 * faults.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceShared;

namespace Dalnoro.Service
{
    /// <summary>
    /// The Namespace and Name given here fix the contract's identity in the published metadata, so
    /// changing either makes existing generated clients no longer match the service.
    /// </summary>
    [ServiceContract(Namespace = "http://contracts.example/IHardwareService", Name = "IHardwareService")]
    public interface IHardwareService
    {
        #region Product

        /// <summary>
        /// Each FaultContract in this interface names OperationResultInformation as the fault
        /// detail, so a service that throws FaultException&lt;OperationResultInformation&gt;
        /// delivers that detail to the client as a typed fault.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoProduct> ProductGetList(ServicePredicateBuilder<DtoProduct> predicate);
        /// <summary>
        /// The filter is built over DtoProduct but the result is a list of
        /// DtoProductSummaryInformation, so predicate fields come from the full product type rather
        /// than from the returned summary type.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoProductSummaryInformation> ProductGetListForSummaryInformation(ServicePredicateBuilder<DtoProduct> predicate);

        /// <summary>
        /// Takes the same predicate type as ProductGetList, so one filter can be used to request
        /// both the number of matching products and the matching rows.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        int ProductGetCount(ServicePredicateBuilder<DtoProduct> predicate);
        /// <summary>
        /// These attributes still apply to GetIPTProducts despite the blank line, because C#
        /// attributes bind to the next declaration. It is the only product call that takes no
        /// predicate.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]

        List<DtoProductSummaryInformation> GetIPTProducts();


        #endregion

        #region Device

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoDevice> DeviceGetList(ServicePredicateBuilder<DtoDevice> predicate);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        int DeviceGetCount(ServicePredicateBuilder<DtoDevice> predicate);

        /// <summary>
        /// Add and Edit return a DtoDevice rather than void, so the caller receives an entity back
        /// from the service after the call completes.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoDevice DeviceAdd(DtoDevice entity);

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoDevice DeviceEdit(DtoDevice entity);

        /// <summary>
        /// Has the same signature as DeviceEdit but is a separate operation, so the caller chooses
        /// this edit path by which method it calls, not by any flag in the DTO.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoDevice DeviceEditFunctionKey(DtoDevice entity);

        /// <summary>
        /// Although it returns void, the operation is not marked one-way, so it stays request-reply
        /// and a declared fault still reaches the caller. A device is deleted by its number, not by
        /// sending the DTO.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        void DeviceDelete(int deviceNumber);

        /// <summary>
        /// DeviceGetNextId and DeviceCheckIdExistent use the same integer device number as
        /// DeviceDelete and the Functions calls; each is its own round trip, and the contract does
        /// not link them.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        int DeviceGetNextId();

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        bool DeviceCheckIdExistent(int deviceNumber);
        #endregion

        #region DeviceSpecialCardNumber

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoDeviceSpecialCard> DeviceSpecialCardGetList(ServicePredicateBuilder<DtoDeviceSpecialCard> predicate);

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        int DeviceSpecialCardGetCount(ServicePredicateBuilder<DtoDeviceSpecialCard> predicate);

        /// <summary>
        /// Saves a whole list of special cards under a single device number in one call, with the
        /// filedForSave enumeration value sent together with that list.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        void DeviceSaveSpecialCard(int deviceNumber, List<DtoDeviceSpecialCard> entities, DeviceSpecialCardsFieldEnumeration filedForSave);

        #endregion

        #region Gate

        /// <summary>
        /// Gate calls name their filter parameter conditions instead of predicate, but it has the
        /// same ServicePredicateBuilder type as the other GetList and GetCount calls;
        /// GateCheckIdExistent likewise names its number id rather than gateNumber.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoGate> GateGetList(ServicePredicateBuilder<DtoGate> conditions);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        int GateGetCount(ServicePredicateBuilder<DtoGate> conditions);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        int GateGetNextId();
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoGate GateAdd(DtoGate entity);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoGate GateEdit(DtoGate entity);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        void GateDelete(int gateNumber);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        bool GateCheckIdExistent(int id);

        #endregion

        #region Functions

        /// <summary>
        /// Single-device calls in this region return one result object, while calls that take a
        /// List&lt;int&gt; of device numbers return a list of results.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockOperationResult DeviceSendFunctionKey(int deviceNumber);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoClockSetDateAndTimeResult> DeviceSetDateAndTime(List<int> deviceNumbers);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoClockOperationResult> DeviceTestConnection(List<int> deviceNumbers);

        /// <summary>
        /// The employee number comes first, then the source device and then the destination device.
        /// All three are ints, so a swapped call still compiles and callers must match the
        /// parameter names.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockEmployeeOperationResult DeviceTransferUserBetweenDevices(int employeeNumber, int sourceDeviceNumber,
                                                                                        int destinationDeviceNumber);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoClockEmployeeOperationResult> DeviceSendUserToDevice(int deviceNumber, List<int> employeeNumbers, bool overwrite);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoClockEmployeeOperationResult> DeviceSetUserPhoto(int deviceNumber, List<int> employeeNumbers);
        /// <summary>
        /// This call takes the device number first, while DeviceDownloadAndSaveUser below takes the
        /// employee number first; both are int, so the order has to be checked at each call site.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockEmployeeOperationResult DeviceEnrollUserFromDatabase(int deviceNumber, int employeeNumber);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockEmployeeOperationResult DeviceDownloadAndSaveUser(int employeeNumber, int deviceNumber);
        /// <summary>
        /// The device number is nullable, the only such parameter in this contract, so callers may
        /// send null here.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoClockUserInfo> DeviceGetClockUserInfos(int employeeNumber, int? deviceNumber);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoClockAttentanceRecordsCount> DeviceSaveAttendance(List<int> deviceNumbers);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoClockEmployeeSummaryInfo> DeviceGetAllEmployeeSummaryInfo(List<int> deviceNumbers);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockEmployeeSummaryInfo DeviceGetAllEmployeeSummaryInfoWithTemplateStatus(int deviceNumber);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockEmployeeOperationResult DeviceDeleteUser(int deviceNumber, int employeeNumber);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoClockOperationResult> DeviceClearAllUsers(List<int> deviceNumbers);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockOperationResult DeviceSendValidInValidEmployees(int deviceNumber, bool isValidList);

        /// <summary>
        /// Takes a date range together with a device number; DeviceReadoutWebService below takes
        /// the same kind of range without a device number.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClocknReadoutDataResult DeviceReadoutData(int deviceNumber, DateTime startDate, DateTime endDate);

        /// <summary>
        /// The whole file travels as one byte array inside the request message, so its size counts
        /// against the binding's message size limits, and the fileType value is sent with it.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoFileDataResult DeviceReadFromFile(byte[] bytesOfData, DeviceFileTypeEnumeration fileType);

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockOperationResult DeviceChangePassword(int deviceNumber, string oldPassword, string newPassword);

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockOperationResult DeviceSendWithoutFinger(int deviceNumber);

        /// <summary>
        /// Each month and day amount is a byte, so the contract admits values from 0 to 255 only;
        /// any narrower range is not expressed in these signatures.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockOperationResult DeviceSetToBackwardOrForwardClock(int deviceNumber, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease);

        /// <summary>
        /// This call and DeviceReadoutWebService take no device number, unlike the other operations
        /// in this region.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockAttentanceRecordsCount DeviceDownloadAndSaveAttendanceByWebService();

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClocknReadoutDataResult DeviceReadoutWebService(DateTime startDate, DateTime endDate);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoClockEmployeeSummaryInfo GetEmployeesCardNumberFromDevice(int deviceNumber);
        #endregion

        #region Employee

        /// <summary>
        /// Saves a whole list of employee summaries in one call and returns an int rather than the
        /// saved entities.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        int EmployeeSaveDeviceCardId(List<DtoEmployeeSummaryInformation> summaryInformation);
        #endregion

        #region EmployeeTemplate

        /// <summary>
        /// Save takes and returns a list of DtoEmployeeTemplate, while the Delete below takes only
        /// a list of ids, so a batch delete sends no DTOs.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoEmployeeTemplate> EmployeeTemplateSave(List<DtoEmployeeTemplate> entitiesForSave);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        void EmployeeTemplateDelete(List<int> idsOfEmployeeTemplates);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoEmployeeTemplate> EmployeeTemplateGetList(ServicePredicateBuilder<DtoEmployeeTemplate> predicate);
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        int EmployeeTemplateGetCount(ServicePredicateBuilder<DtoEmployeeTemplate> predicate);

        /// <summary>
        /// The only template operation without a predicate argument.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoTemplateSummery> TemplateGetSummery();
        #endregion

        #region Statistics

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        DtoDeviceStatistics DeviceGetStatistics(int deviceNumber);
        #endregion

        /// <summary>
        /// Combines a device number with a predicate over DtoEmployee but returns
        /// DtoEmployeeSummaryInformation, so the filter uses employee fields while the result uses
        /// the summary type. It sits outside any region.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoEmployeeSummaryInformation> EmployeeGetListForDevice(int deviceNumber, ServicePredicateBuilder<DtoEmployee> predicate);

        #region SystemTime

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoDeviceDeactiveTime> DeviceDeactiveTimeGetList(ServicePredicateBuilder<DtoDeviceDeactiveTime> predicate);

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        int DeviceDeactiveTimeGetCount(ServicePredicateBuilder<DtoDeviceDeactiveTime> predicate);

        /// <summary>
        /// Although the parameter is named entity, it is a list, so several deactive times are sent
        /// and returned in one call.
        /// </summary>
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        List<DtoDeviceDeactiveTime> DeviceDeactiveTimeSave(List<DtoDeviceDeactiveTime> entity);
        #endregion
    }
}
