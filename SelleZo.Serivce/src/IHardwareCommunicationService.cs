namespace SelleZo.Serivce
{
    using System;
    using System.Collections.Generic;
    using global::ServiceShared.DeviceConcepts;
    using System.ServiceModel;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    /// <summary>
    /// Contains all operations regarding hardware communicating for device controlling
    /// </summary>
    [ServiceContract(Namespace = "http://www.contracts.example/IHardwareCommunicationService")]
    public interface IHardwareCommunicationService
    {
        /// <summary>
        /// Sends function keys from server to device
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <param name="allFunctionKeyToSend">Function key list to send to device</param>
        /// <exception cref="InvalidOperationException">Validation error in input parameters</exception>
        /// <exception cref="CommunicationException">Connect to device error</exception>
        /// <exception cref="InvalidOperationException">Invalid serial number</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationSendFunctionKey(int deviceNumber, List<DtoDeviceFunctionKey> allFunctionKeyToSend);

        /// <summary>
        /// Get user from device
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <param name="employeeNumber">Employee number</param>
        /// <param name="includedEnrollType">Include type to retrieve user information</param>
        /// <returns>User information</returns>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        DtoDeviceUserInfo CommunicationGetUserByIdByDeviceNumber(int deviceNumber, int employeeNumber, EnrollTypeEnumeration includedEnrollType);

        /// <summary>
        /// Set forward or backward clock
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <param name="monthToIncrease">Month to increase</param>
        /// <param name="dayToIncrease">Day to increase</param>
        /// <param name="monthToDecrease">Month to decrease</param>
        /// <param name="dayToDecrease">Day to decrease</param>
        /// <exception cref="InvalidOperationException">Device information is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationSetToBackwardOrForwardClockByDeviceInfo(DtoDeviceInfo deviceInfo, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease);

        /// <summary>
        /// Set forward or backward clock
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <param name="monthToIncrease">Month to increase</param>
        /// <param name="dayToIncrease">Day to increase</param>
        /// <param name="monthToDecrease">Month to decrease</param>
        /// <param name="dayToDecrease">Day to decrease</param>
        /// <exception cref="InvalidOperationException">Device information is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationSetToBackwardOrForwardClockByDeviceNumber(int deviceNumber, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease);

        /// <summary>
        /// Get user from device
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <param name="employeeNumber">Employee number</param>
        /// <param name="includedEnrollType">Include type to retrieve user information</param>
        /// <returns>User information</returns>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        DtoDeviceUserInfo CommunicationGetUserByIdByDeviceInfo(DtoDeviceInfo deviceInfo, int employeeNumber, EnrollTypeEnumeration includedEnrollType);

        /// <summary>
        /// Enroll single user by device number
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <param name="employeeNumber">Employee number</param>
        /// <exception cref="InvalidOperationException">Device information is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationEnrollUserByDeviceNumber(int deviceNumber, int employeeNumber);

        /// <summary>
        /// Clear all data
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationClearDataByDeviceInfo(DtoDeviceInfo deviceInfo);

        /// <summary>
        /// Clear all data
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationClearDataByDeviceNumber(int deviceNumber);

        /// <summary>
        /// Test connect to by device version
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <exception cref="InvalidOperationException">Device information is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        DtoDeviceInfoTestLink CommunicationTestConnectionByDeviceInfo(DtoDeviceInfo deviceInfo);

        /// <summary>
        /// Test connect to by device number
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <exception cref="InvalidOperationException">Device information is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        DtoDeviceInfoTestLink CommunicationTestConnectionByDeviceNumber(int deviceNumber);

        /// <summary>
        /// Get count of users by device info
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <returns>Count of users</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        int CommunicationCountOfUsersByDeviceInfo(DtoDeviceInfo deviceInfo);

        /// <summary>
        /// Get count of users by device number
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <returns>Count of users</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        int CommunicationCountOfUsersByDeviceNumber(int deviceNumber);

        /// <summary>
        /// Get count of attendance records in a device
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <returns>Count of records</returns>
        /// <exception cref="InvalidOperationException">Device information is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        int CommunicationCountOfRecordsByDeviceInfo(DtoDeviceInfo deviceInfo);

        /// <summary>
        /// Get count of records by device number
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <returns>Count of records</returns>
        /// <exception cref="InvalidOperationException">Device information is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        int CommunicationCountOfRecordsByDeviceNumber(int deviceNumber);

        /// <summary>
        /// Get count of faces in a device
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <returns>Count of faces in a device</returns>
        /// <exception cref="InvalidOperationException">Device information is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        int CommunicationCountOfFacesByDeviceInfo(DtoDeviceInfo deviceInfo);

        /// <summary>
        /// Get count of faces in a device
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <returns>Count of faces in a device</returns>
        /// <exception cref="InvalidOperationException">Device information is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        int CommunicationCountOfFacesByDeviceNumber(int deviceNumber);

        /// <summary>
        /// Get count of fingers in a device
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        int CommunicationCountOfFingersByDeviceInfo(DtoDeviceInfo deviceInfo);

        /// <summary>
        /// Get count of fingers in a device 
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        int CommunicationCountOfFingersByDeviceNumber(int deviceNumber);

        /// <summary>
        /// Get all user ids
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <returns>User ids information</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        List<int> CommunicationGetAllUserIdsByDeviceNumber(int deviceNumber);

        /// <summary>
        /// Get all user ids
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <returns>User ids information</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        List<int> CommunicationGetAllUserIdsByDeviceInfo(DtoDeviceInfo deviceInfo);

        /// <summary>
        /// Download attendance and save to database by device number
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <returns>Download and save attendance status(edited data onj, and server datetime)</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        DtoDeviceAttendanceSaveResult CommunicationDownloadAndSaveAttendanceByDeviceNumber(int deviceNumber);

        /// <summary>
        /// Download attendance and save to database by device number by web service
        /// </summary>
        /// <returns>Download and save attendance status(edited data onj, and server datetime)</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        DtoDeviceAttendanceSaveResult CommunicationDownloadAndSaveAttendanceByWebService();

        /// <summary>
        /// Set date and time
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationSetDateAndTimeByDeviceInfo(DtoDeviceInfo deviceInfo);

        /// <summary>
        /// Set date and time
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationSetDateAndTimeByDeviceNumber(int deviceNumber);

        /// <summary>
        /// Delete user by employee/user number
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <param name="employeeNumber">Employee number</param>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationDeleteUserByIdByDeviceInfo(DtoDeviceInfo deviceInfo, int employeeNumber);

        /// <summary>
        /// Delete user by employee/user number
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <param name="employeeNumber">Employee number</param>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationDeleteUserByIdByDeviceNumber(int deviceNumber, int employeeNumber);

        /// <summary>
        /// Delete all users by device information
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationDeleteAllUsersByDeviceInfo(DtoDeviceInfo deviceInfo);

        /// <summary>
        /// Add user to device with no enroll type
        /// </summary>
        /// <param name="deviceNumber">Device number to add user</param>
        /// <param name="employeeNumber">Employee number</param>
        /// <param name="overwrite">Overwrite existing user on device</param>
        /// <returns>Add users result</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        List<DtoDeviceEmployeeOperationResult> CommunicationAddUsersByDeviceNumber(int deviceNumber, List<int> employeeNumber, bool overwrite = false);

        /// <summary>
        /// Send without fingerprint
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <param name="employee">Employee number and password</param>
        /// <returns>Operation statue</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        OperationResultStatus CommunicationSendWithoutFingerByDeviceNumber(int deviceNumber, List<DtoDeviceEmployeeAndPassword> employee);

        /// <summary>
        /// Send without fingerprint
        /// </summary>
        /// <param name="device">Device information</param>
        /// <param name="employee">Employee number and password</param>
        /// <returns>Operation statue</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        OperationResultStatus CommunicationSendWithoutFingerByDeviceInfo(DtoDeviceInfo device, List<DtoDeviceEmployeeAndPassword> employee);

        /// <summary>
        /// Set photo for users by device number
        /// </summary>
        /// <param name="deviceNumber">Device number to set photo</param>
        /// <param name="employeeNumber">Employee number</param>
        /// <returns>Set photo for users result</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        List<DtoDeviceEmployeeOperationResult> CommunicationSetUserPhotoByDeviceNumber(int deviceNumber, List<int> employeeNumber);

        /// <summary>
        /// Delete all user by device number
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationDeleteAllUsersByDeviceNumber(int deviceNumber);

        /// <summary>
        /// Get all users in device info with all enroll type
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <param name="includedEnrollType">Include type to retrieve user information</param>
        /// <returns>List of users in device information</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        List<DtoDeviceUserInfo> CommunicationGetUsersInfoByDeviceInfo(DtoDeviceInfo deviceInfo, EnrollTypeEnumeration includedEnrollType);

        /// <summary>
        /// Get all users in device info with all enroll type
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <param name="includedEnrollType">Include type to retrieve user information</param>
        /// <returns>List of users in device information</returns>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        List<DtoDeviceUserInfo> CommunicationGetUsersInfoByDeviceNumber(int deviceNumber, EnrollTypeEnumeration includedEnrollType);

        /// <summary>
        /// Send valid/invalid employee by device info
        /// </summary>
        /// <param name="deviceInfo">Device information</param>
        /// <param name="employeeNumbers">Employee numbers</param>
        /// <param name="isValidList">True to set is valid, False to set is invalid</param>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        OperationResultStatus CommunicationSendValidInvalidEmployeeByDeviceInfo(DtoDeviceInfo deviceInfo, List<int> employeeNumbers, bool isValidList);

        /// <summary>
        /// Send valid/invalid employee by device number
        /// </summary>
        /// <param name="deviceNumber">Device Number</param>
        /// <param name="employeeNumbers">Employee numbers</param>
        /// <param name="isValidList">True to set is valid, False to set is invalid</param>
        /// <exception cref="InvalidOperationException">Device info is null</exception>
        /// <exception cref="CommunicationException">Cannot establish connection with device</exception>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        OperationResultStatus CommunicationSendValidInvalidEmployeeByDeviceNumber(int deviceNumber, List<int> employeeNumbers, bool isValidList);

        /// <summary>
        /// Readout data by device number
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <returns>Readout result</returns>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        DtoDeviceReadoutSaveResult CommunicationReadoutDataByDeviceNumber(int deviceNumber, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Readout data by device number by web service
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <returns>Readout result</returns>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        DtoDeviceReadoutSaveResult CommunicationReadoutDataByWebService(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Change device password
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <param name="currentPassword">Current password</param>
        /// <param name="newPassword">New password to set in device</param>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void CommunicationChangeCommunicationPasswordByDeviceNumber(int deviceNumber, string currentPassword, string newPassword);

        /// <summary>
        /// Brute reset cache
        /// </summary>
        /// <param name="cacheType">Reset type of cache</param>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void ResetCache(CacheTypeEnumeration? cacheType);

        /// <summary>
        /// Set activation once device for auto download
        /// </summary>
        /// <param name="deviceNumbers">Device branch code</param>
        /// <param name="status">Status</param>
        /// <returns>True if successfully added</returns>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        bool SetDeviceForMonitoring(int deviceNumbers, AutoCollectStatusEnumeration status);

        /// <summary>
        /// Get all users with lite information
        /// </summary>
        /// <param name="deviceNumber">Device number</param>
        /// <returns>User list</returns>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        List<DtoDeviceUserLiteInfo> CommunicationGetAllUsersLiteInfoByDeviceNumber(int deviceNumber);
    }
}
