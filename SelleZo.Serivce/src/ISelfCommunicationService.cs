/*
 * Declares the WCF service contract through which clients drive devices described by a
 * SelfViewDevice: setting clocks, adding, reading and deleting users, collecting attendance
 * records, pushing meal, term, order and pre-sell lists, changing settings, sending photos and
 * messages, and printing. All but one operation take the target device as an argument, so each
 * call names its own device. The contract declares no session mode and no required call order.
 * Every operation declares a fault of type OperationResultInformation in one shared namespace, so
 * failures can reach clients as typed faults.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Data.Self;
using ServiceShared.DeviceConcepts;
using Dalnoro.SharedConcepts.SelfDto;

namespace SelleZo.Serivce
{
    /// <summary>
    /// Namespace and Name fix the contract's identity in published metadata and message actions.
    /// Renaming the C# interface leaves that identity unchanged, but editing either string breaks
    /// clients generated against the old values.
    /// </summary>
    [ServiceContract(Namespace = "http://contracts.example/ISelfCommunicationService", Name = "ISelfCommunicationService")]
    public interface ISelfCommunicationService
    {
        /// <summary>
        /// The void operations here are still request-reply because IsOneWay is not set, so the
        /// caller waits for completion and can receive the declared fault. Each of the four byte
        /// arguments accepts only 0 to 255.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        void CommunicationSetToBackwardOrForwardClock(SelfViewDevice device, byte monthToIncrease, byte dayToIncrease,
            byte monthToDecrease, byte dayToDecrease);

        /// <summary>
        /// Takes a list of employee numbers and returns a list of ints. The contract itself does
        /// not define how the returned list relates to the input.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        List<int> CommunicationDeletePersonelById(SelfViewDevice device, List<int> employeeNumber);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        void CommunicationDeleteAllUsers(SelfViewDevice deviceInfo);

        /// <summary>
        /// oper is a raw byte with no enumeration behind it, so the values it accepts are decided
        /// by the implementation, not by this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        List<DtoDeviceEmployeeOperationResult> CommunicationAddUserWithoutTemplate(SelfViewDevice device, List<DtoDeviceUserInfo> employee, byte oper);

        /// <summary>
        /// Takes the same inputs as CommunicationAddUserWithoutTemplate, except that a bool
        /// isOverWrite replaces the byte. Both return a list of DtoDeviceEmployeeOperationResult.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        List<DtoDeviceEmployeeOperationResult> CommunicationAddPersonelWithoutTemplate(SelfViewDevice device,
            List<DtoDeviceUserInfo> employee, bool isOverWrite);

        /// <summary>
        /// Unlike the list-based add operations, this takes a single employee and reports only a
        /// bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        bool CommunicationAddPersonelWithTemplate(SelfViewDevice device, DtoDeviceUserInfo employee);

        /// <summary>
        /// Guests arrive as DtoDeviceGuestInfo rather than DtoDeviceUserInfo, but results come back
        /// in the same DtoDeviceEmployeeOperationResult list shape as the other add operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        List<DtoDeviceEmployeeOperationResult> CommunicationAddGuestPersonnel(SelfViewDevice device,
            List<DtoDeviceGuestInfo> guestsInfo);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        DtoDeviceInfoTestLink CommunicationTestConnection(SelfViewDevice device);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        List<DtoSelfDeviceAttendanceRecord> CommunicationCollectAttendance(SelfViewDevice device);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        void CommunicationSetDateAndTime(SelfViewDevice device);

        /// <summary>
        /// The range is passed as two DateTime arguments. The contract does not state whether the
        /// bounds are inclusive.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        List<DtoSelfDeviceAttendanceRecord> CommunicationReadoutData(SelfViewDevice device, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        void CommunicationChangeCommunicationPassword(SelfViewDevice device, string currentPassword);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        bool CommunicationSetSettings(SelfViewDevice device, DtoDeviceSettings settings);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        bool SetDeviceForMonitoring(SelfViewDevice device, AutoCollectStatusEnumeration status);

        /// <summary>
        /// includedEnrollType is passed through as a filter argument. The same parameter appears on
        /// the two lookups that follow, so all three user reads take it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        List<DtoDeviceUserInfo> CommunicationGetUsersInfo(SelfViewDevice deviceInfo, EnrollTypeEnumeration includedEnrollType);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        List<DtoDeviceUserLiteInfo> CommunicationGetAllUserLiteInfosByDeviceInfo(SelfViewDevice deviceInfo,
            EnrollTypeEnumeration includedEnrollType);

        /// <summary>
        /// Returns one DtoDeviceUserInfo for the given employeeNumber instead of a list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        DtoDeviceUserInfo CommunicationGetUserByIdByDeviceInfo(SelfViewDevice deviceInfo, int employeeNumber,
            EnrollTypeEnumeration includedEnrollType);

        /// <summary>
        /// This operation and the next three send a list together with a byte id, and they report
        /// an OperationResultStatus. Their void counterparts report only through faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        OperationResultStatus CommunicationSendMeals(SelfViewDevice device, List<DtoDeviceSelfMeal> meals, byte id);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        OperationResultStatus CommunicationSendTerms(SelfViewDevice device, List<DtoDeviceSelfTerm> terms, byte id);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        OperationResultStatus CommunicationSendMealsOrders(SelfViewDevice device, List<DtoDeviceSelfMealOrder> mealsOrders, byte id);

        /// <summary>
        /// Takes a second byte, vadeNo, in addition to id; it is the only send operation with two
        /// byte arguments.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        OperationResultStatus CommunicationSendPreSells(SelfViewDevice device, List<DtoDeviceSelfPreSell> preSells, byte id, byte vadeNo);

        /// <summary>
        /// Photos are sent as DtoBaseTemplate items, and results come back per employee in the same
        /// result type as the add operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        List<DtoDeviceEmployeeOperationResult> CommunicationSetPresonelPhoto(SelfViewDevice deviceInfo, List<DtoBaseTemplate> employee);

        /// <summary>
        /// This is the only operation without a SelfViewDevice argument. It works from the records
        /// list plus the printerName and fullName strings.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        bool CommunicationPrintReception(List<DtoResultOfInsertSelf> records, string printerName, string fullName);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation),
            Namespace = "http://faults.example/FaultInformation")]
        void CommunicationSendMessage(SelfViewDevice device, DtoDeviceSendMessage messageInfo);
    }
}
