using Dalnoro.SharedConcepts.Dto;

namespace SelleZo.Serivce
{
    using System.ServiceModel;
    using System;
    using global::ServiceShared.DeviceConcepts;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    /// <summary>
    /// Contains all monitoring operations
    /// </summary>
    [ServiceContract(Namespace = "http://www.contracts.example/IMonitoringService")]
    public interface IMonitoringService
    {
        /// <summary>
        /// Activation or disactivation once device for auto download
        /// </summary>
        /// <param name="branchCode">Device branch code</param>
        /// <param name="isActive">True for collect else false</param>
        /// <param name="application">Type of application</param>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void ActivationAutoCollect(int branchCode, bool isActive, ApplicationEnum application);

        /// <summary>
        /// Reports whether the device with this branch code is currently in automatic collection,
        /// as set by ActivationAutoCollect.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        DtoAutoCollectInfo IsInAutoCollectState(int branchCode);


        /// <summary>
        /// Test function
        /// </summary>
        /// <param name="branchCode">Device branch code</param>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void Test(int branchCode);

        /// <summary>
        /// Brute reset cache
        /// </summary>
        /// <param name="cacheType">Reset type of cache</param>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void ResetCache(CacheTypeEnumeration? cacheType);

        /// <summary>
        /// Receives one attendance record pushed in real time from a device; ip identifies the
        /// sending device, since the record is not looked up by device number.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        void RealTimeRecordReceive(DtoDeviceAttendanceRecord attendanceRecord, string ip);

        /// <summary>
        /// Returns the SignalR URL that clients connect to for live updates from this service.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.faults.example/FaultInformation")]
        string GetSignalRUrl();
    }
}
