/*
 * Exposes device-communication operations as a WCF service. Each operation builds a fresh
 * component from the repository factory, forwards its arguments unchanged and returns the
 * component's result. The constructor reads the SQL connection string from configuration and wraps
 * it in a connection factory and then a repository factory. Because the service is per-call, that
 * setup happens once for every request. Many operations come in pairs that identify the device
 * either by number or by a DtoDeviceInfo. ResetCache uses a utility component instead, and
 * SetDeviceForMonitoring calls static live-event methods without creating any component.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Business.NewDalnoroComponents;
using SelleZo.Data.Repositories.DalnoroRepository;
using ServiceShared.DeviceConcepts;
using ServiceShared.WcfCustomization;

namespace SelleZo.Serivce
{
  /// <summary>
  /// PerCall gives each incoming call its own instance, so the constructor runs per request and no
  /// field is ever seen by two calls. As a result, ConcurrencyMode.Multiple does not make calls
  /// share state here. Name and Namespace fix the contract identity on the wire, so changing them
  /// changes what existing clients bind to.
  /// </summary>
  [HandleServiceException]
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "http://www.vendor.example/IHardwareCommunicationService", ConcurrencyMode = ConcurrencyMode.Multiple, Name = "IHardwareCommunicationService")]
  public class HardwareCommunicationService : IHardwareCommunicationService
  {
    /// <summary>
    /// Built in the constructor and handed to every component and static call below. It is
    /// readonly, so an operation cannot replace it partway through a call.
    /// </summary>
    private readonly IRepositoryFactory _repositoryFactory;

    /// <summary>
    /// WCF's default instance creation needs this parameterless constructor. Because it runs per
    /// call, any exception from reading configuration or building the factories fails that request
    /// before the operation body is reached.
    /// </summary>
    public HardwareCommunicationService()
    {
      // The fully qualified name selects the SqlConnectionFactory in the Data.Repositories.Assets
      // namespace, built from the configured connection string.
      var connectionFactory = new Data.Repositories.Assets.SqlConnectionFactory(ConfigurationReader.SqlConfiguration.ConnectionString);

      _repositoryFactory = new RepositoryFactory(connectionFactory);
    }

    /// <summary>
    /// Every component-based operation below follows this pattern. It creates a component over the
    /// factory, calls the method of the same name with the same arguments, and lets using dispose
    /// the component even when the call throws. Nothing is checked or transformed here, so a null
    /// list or an unknown device number reaches the component exactly as given.
    /// </summary>
    public void CommunicationSendFunctionKey(int deviceNumber, List<DtoDeviceFunctionKey> allFunctionKeyToSend)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationSendFunctionKey(deviceNumber, allFunctionKeyToSend);
      }
    }

    /// <summary>
    /// With return inside using, the result is evaluated first, then the component is disposed,
    /// then the value goes back to the caller. The returned reference is therefore captured before
    /// Dispose runs.
    /// </summary>
    public DtoDeviceUserInfo CommunicationGetUserByIdByDeviceNumber(int deviceNumber, int employeeNumber, EnrollTypeEnumeration includedEnrollType)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationGetUserByIdByDeviceNumber(deviceNumber, employeeNumber, includedEnrollType);
      }
    }

    /// <summary>
    /// This is the same user lookup, but the device is identified by a DtoDeviceInfo object instead
    /// of a number. Every ByDeviceInfo/ByDeviceNumber pair in this class differs only in that first
    /// argument.
    /// </summary>
    public DtoDeviceUserInfo CommunicationGetUserByIdByDeviceInfo(DtoDeviceInfo deviceInfo, int employeeNumber, EnrollTypeEnumeration includedEnrollType)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationGetUserByIdByDeviceInfo(deviceInfo, employeeNumber, includedEnrollType);
      }
    }

    /// <summary>
    /// Void operations send nothing back. A failure reaches the caller only as an exception, which
    /// leaves the using block after the component has been disposed.
    /// </summary>
    public void CommunicationEnrollUserByDeviceNumber(int deviceNumber, int employeeNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationEnrollUserByDeviceNumber(deviceNumber, employeeNumber);
      }
    }

    /// <summary>
    /// The default of false for overwrite applies only to code compiled against this C# signature.
    /// The value received is forwarded unchanged, and the per-employee results come straight from
    /// the component.
    /// </summary>
    public List<DtoDeviceEmployeeOperationResult> CommunicationAddUsersByDeviceNumber(int deviceNumber, List<int> employeeNumber, bool overwrite = false)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationAddUsersByDeviceNumber(deviceNumber, employeeNumber, overwrite);
      }
    }

    /// <summary>
    /// The employee list, with its passwords, is forwarded as received. The single
    /// OperationResultStatus covers the whole list rather than each entry.
    /// </summary>
    public OperationResultStatus CommunicationSendWithoutFingerByDeviceNumber(int deviceNumber, List<DtoDeviceEmployeeAndPassword> employee)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationSendWithoutFingerByDeviceNumber(deviceNumber, employee);
      }
    }

    public OperationResultStatus CommunicationSendWithoutFingerByDeviceInfo(DtoDeviceInfo device, List<DtoDeviceEmployeeAndPassword> employee)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationSendWithoutFingerByDeviceInfo(device, employee);
      }
    }

    public List<DtoDeviceEmployeeOperationResult> CommunicationSetUserPhotoByDeviceNumber(int deviceNumber, List<int> employeeNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationSetUserPhotoByDeviceNumber(deviceNumber, employeeNumber);
      }
    }

    /// <summary>
    /// The clear request is forwarded with no confirmation step here, so the device argument alone
    /// decides which device is targeted.
    /// </summary>
    public void CommunicationClearDataByDeviceInfo(DtoDeviceInfo deviceInfo)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationClearDataByDeviceInfo(deviceInfo);
      }
    }

    public void CommunicationClearDataByDeviceNumber(int deviceNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationClearDataByDeviceNumber(deviceNumber);
      }
    }

    /// <summary>
    /// The test-link result is whatever the component builds. Each call opens its own component, so
    /// no link state carries over between tests.
    /// </summary>
    public DtoDeviceInfoTestLink CommunicationTestConnectionByDeviceInfo(DtoDeviceInfo deviceInfo)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationTestConnectionByDeviceInfo(deviceInfo);
      }
    }

    public DtoDeviceInfoTestLink CommunicationTestConnectionByDeviceNumber(int deviceNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationTestConnectionByDeviceNumber(deviceNumber);
      }
    }

    /// <summary>
    /// The four Count pairs share one shape: an int taken straight from the component. Nothing is
    /// cached between calls, since each request gets a new service instance and a new component.
    /// </summary>
    public int CommunicationCountOfUsersByDeviceInfo(DtoDeviceInfo deviceInfo)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationCountOfUsersByDeviceInfo(deviceInfo);
      }
    }

    public int CommunicationCountOfUsersByDeviceNumber(int deviceNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationCountOfUsersByDeviceNumber(deviceNumber);
      }
    }

    public int CommunicationCountOfRecordsByDeviceInfo(DtoDeviceInfo deviceInfo)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationCountOfRecordsByDeviceInfo(deviceInfo);
      }
    }

    public int CommunicationCountOfRecordsByDeviceNumber(int deviceNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationCountOfRecordsByDeviceNumber(deviceNumber);
      }
    }

    public int CommunicationCountOfFacesByDeviceInfo(DtoDeviceInfo deviceInfo)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationCountOfFacesByDeviceInfo(deviceInfo);
      }
    }

    public int CommunicationCountOfFacesByDeviceNumber(int deviceNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationCountOfFacesByDeviceNumber(deviceNumber);
      }
    }

    public int CommunicationCountOfFingersByDeviceInfo(DtoDeviceInfo deviceInfo)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationCountOfFingersByDeviceInfo(deviceInfo);
      }
    }

    public int CommunicationCountOfFingersByDeviceNumber(int deviceNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationCountOfFingersByDeviceNumber(deviceNumber);
      }
    }

    /// <summary>
    /// The id list is returned as the component built it. An empty list and null are not told apart
    /// at this level.
    /// </summary>
    public List<int> CommunicationGetAllUserIdsByDeviceNumber(int deviceNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationGetAllUserIdsByDeviceNumber(deviceNumber);
      }
    }
    public List<int> CommunicationGetAllUserIdsByDeviceInfo(DtoDeviceInfo deviceInfo)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationGetAllUserIdsByDeviceInfo(deviceInfo);
      }
    }

    /// <summary>
    /// In the download-and-save pair, the number form targets one device. The WebService form below
    /// takes no device argument, so what it reads is decided entirely inside the component.
    /// </summary>
    public DtoDeviceAttendanceSaveResult CommunicationDownloadAndSaveAttendanceByDeviceNumber(int deviceNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationDownloadAndSaveAttendanceByDeviceNumber(deviceNumber);
      }
    }

    public DtoDeviceAttendanceSaveResult CommunicationDownloadAndSaveAttendanceByWebService()
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationDownloadAndSaveAttendanceByWebService();
      }
    }

    public void CommunicationSetDateAndTimeByDeviceInfo(DtoDeviceInfo deviceInfo)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationSetDateAndTimeByDeviceInfo(deviceInfo);
      }
    }

    public void CommunicationSetDateAndTimeByDeviceNumber(int deviceNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationSetDateAndTimeByDeviceNumber(deviceNumber);
      }
    }

    public void CommunicationDeleteUserByIdByDeviceInfo(DtoDeviceInfo deviceInfo, int employeeNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationDeleteUserByIdByDeviceInfo(deviceInfo, employeeNumber);
      }
    }

    public void CommunicationDeleteUserByIdByDeviceNumber(int deviceNumber, int employeeNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationDeleteUserByIdByDeviceNumber(deviceNumber, employeeNumber);
      }
    }

    public void CommunicationDeleteAllUsersByDeviceInfo(DtoDeviceInfo deviceInfo)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationDeleteAllUsersByDeviceInfo(deviceInfo);
      }
    }

    public void CommunicationDeleteAllUsersByDeviceNumber(int deviceNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationDeleteAllUsersByDeviceNumber(deviceNumber);
      }
    }

    /// <summary>
    /// Month and day arguments are bytes, which limits them to 0–255 at the contract level. No
    /// further range check happens here, and all four are forwarded in the same order they arrive.
    /// </summary>
    public void CommunicationSetToBackwardOrForwardClockByDeviceInfo(DtoDeviceInfo deviceInfo, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationSetToBackwardOrForwardClockByDeviceInfo(deviceInfo, monthToIncrease, dayToIncrease, monthToDecrease, dayToDecrease);
      }
    }

    public void CommunicationSetToBackwardOrForwardClockByDeviceNumber(int deviceNumber, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationSetToBackwardOrForwardClockByDeviceNumber(deviceNumber, monthToIncrease, dayToIncrease, monthToDecrease, dayToDecrease);
      }
    }

    public List<DtoDeviceUserInfo> CommunicationGetUsersInfoByDeviceInfo(DtoDeviceInfo deviceInfo, EnrollTypeEnumeration includedEnrollType)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationGetUsersInfoByDeviceInfo(deviceInfo, includedEnrollType);
      }
    }

    public List<DtoDeviceUserInfo> CommunicationGetUsersInfoByDeviceNumber(int deviceNumber, EnrollTypeEnumeration includedEnrollType)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationGetUsersInfoByDeviceNumber(deviceNumber, includedEnrollType);
      }
    }

    /// <summary>
    /// One method serves both list kinds. isValidList tells the component which kind
    /// employeeNumbers is, and it is forwarded unchanged.
    /// </summary>
    public OperationResultStatus CommunicationSendValidInvalidEmployeeByDeviceInfo(DtoDeviceInfo deviceInfo, List<int> employeeNumbers, bool isValidList)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationSendValidInvalidEmployeeByDeviceInfo(deviceInfo, employeeNumbers, isValidList);
      }
    }

    public OperationResultStatus CommunicationSendValidInvalidEmployeeByDeviceNumber(int deviceNumber, List<int> employeeNumbers, bool isValidList)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationSendValidInvalidEmployeeByDeviceNumber(deviceNumber, employeeNumbers, isValidList);
      }
    }

    /// <summary>
    /// startDate and endDate are forwarded unchanged, with no ordering check here. The WebService
    /// variant below takes the same range but no device.
    /// </summary>
    public DtoDeviceReadoutSaveResult CommunicationReadoutDataByDeviceNumber(int deviceNumber, DateTime startDate, DateTime endDate)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationReadoutDataByDeviceNumber(deviceNumber, startDate, endDate);
      }
    }

    public DtoDeviceReadoutSaveResult CommunicationReadoutDataByWebService(DateTime startDate, DateTime endDate)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationReadoutDataByWebService(startDate, endDate);
      }
    }

    /// <summary>
    /// Both passwords arrive as plain strings in the call and are passed on as received. This
    /// method returns nothing, so failure is reported only by exception.
    /// </summary>
    public void CommunicationChangeCommunicationPasswordByDeviceNumber(int deviceNumber, string currentPassword, string newPassword)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        dalDalnoro.CommunicationChangeCommunicationPasswordByDeviceNumber(deviceNumber, currentPassword, newPassword);
      }
    }

    /// <summary>
    /// This uses NewSelleZoDalnoroUtilityComponent rather than the device component. A null
    /// cacheType is passed through as null, and what it selects is up to that component.
    /// </summary>
    public void ResetCache(CacheTypeEnumeration? cacheType)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroUtilityComponent(_repositoryFactory))
      {
        dalDalnoro.ResetCache(cacheType);
      }
    }

    /// <summary>
    /// Only AutoCollectStatusEnumeration.Enable starts live events, and any other value stops them.
    /// For example, Enable with deviceNumber 5 calls StartLiveEvent(_repositoryFactory, 5), while
    /// any other status calls StopLiveEvent with the same two arguments. No component is created or
    /// disposed, and the bool comes straight from whichever static method ran.
    /// </summary>
    public bool SetDeviceForMonitoring(int deviceNumber, AutoCollectStatusEnumeration status)
    {
      return status == AutoCollectStatusEnumeration.Enable ? NewDeviceActionClass.StartLiveEvent(_repositoryFactory, deviceNumber) : NewDeviceActionClass.StopLiveEvent(_repositoryFactory, deviceNumber);
    }

    /// <summary>
    /// The lite user listing exists only in the number-based form, and the list comes back exactly
    /// as the component returns it.
    /// </summary>
    public List<DtoDeviceUserLiteInfo> CommunicationGetAllUsersLiteInfoByDeviceNumber(int deviceNumber)
    {
      using (var dalDalnoro = new NewSelleZoDalnoroDeviceComponent(_repositoryFactory))
      {
        return dalDalnoro.CommunicationGetAllUsersLiteInfoByDeviceNumber(deviceNumber);
      }
    }
  }
}
