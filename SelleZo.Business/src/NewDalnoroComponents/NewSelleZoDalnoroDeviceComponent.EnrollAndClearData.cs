/*
 * Pushes employee data to a time-clock device, and clears or tests a device, by loading device and
 * employee records from repositories, converting them into driver DTOs and passing them to a
 * driver obtained from DriverFactory.GetDevice. Every driver is disposed through a using block,
 * and the photo, enroll and clear operations call Connect before issuing their command. A missing
 * device or employee throws a service exception before any driver is created, and a false result
 * from a driver command becomes a DeviceConnectionStatusFail error. The user number sent to a
 * device is the value GetFirstEmployeeLongValue returns for the employee and device id, not the
 * employee number itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;

namespace SelleZo.Business.NewDalnoroComponents
{
    public partial class NewSelleZoDalnoroDeviceComponent : NewSelleZoDalnoroBaseComponent
    {
        #region Public Methods
        
        /// <summary>
        /// Sends one photo per requested employee and returns the driver's per-employee results.
        /// The device is looked up first, then the employees; each template carries the employee's
        /// device pin as UserNumber and the photo as TemplateData.
        /// </summary>
        public List<DtoDeviceEmployeeOperationResult> CommunicationSetUserPhoto(
            int deviceNumber,
            List<int> employeeNumber)
        {
            using (NewSelleZoDalnoroEmployeeComponent component = new NewSelleZoDalnoroEmployeeComponent(RepositoryFactory))
            {
                NewDevice dbDevice = FindDeviceInternal(new NewDeviceFilter() { DeviceNumber = new List<int>() { deviceNumber } }).FirstOrDefault();
                if (dbDevice == null) throw ExceptionHelper.CreateServiceException(OperationResultStatus.DeviceNotExist);
                // All requested numbers go into a single filter, so employees that are not found
                // are simply absent; only a null or empty result throws.
                List<NewEmployee> dbEmployee = component.FindEmployee(new NewEmployeeFilter() { EmployeeNumber = employeeNumber });
                if (CollectionHelper.IsCollectionNullOrEmpty(dbEmployee)) throw ExceptionHelper.CreateServiceException(OperationResultStatus.EmployeeNotExist);
                DtoDeviceInfo deviceInfo = ConvertNewDevicesToDtoDeviceInfo(dbDevice);
                List<DtoBaseTemplate> templates = new List<DtoBaseTemplate>();
                foreach (NewEmployee employee in dbEmployee)
                {
                    // Takes the photo of the first extended-info record, or null when the employee
                    // has none; a null photo is still added as a template.
                    var photos = component.FindEmployeeExtendedInfo(new NewEmployeeExtendedInfoFilter() { EmployeeNumber = new List<int>() { employee.EmployeeNumber } }).Select(x => x.EmployeePhoto).FirstOrDefault();
                    DtoBaseTemplate template = new DtoBaseTemplate();
                    // The long pin from GetFirstEmployeeLongValue is narrowed to uint for the
                    // device.
                    template.UserNumber = (uint)component.GetFirstEmployeeLongValue(employee.EmployeeNumber, deviceInfo.DeviceId);
                    template.TemplateData = photos;
                    templates.Add(template);
                }
                // The driver is created only after every template has been built, so a lookup
                // failure never opens a device connection.
                using (IDeviceDriver character = DriverFactory.GetDevice(deviceInfo))
                {
                    character.Connect(deviceInfo);
                    return character.CommandSetEmployeePhoto(templates);
                }
            }
        }
        /// <summary>
        /// Builds a full device user record for one employee, including finger and face templates,
        /// and uploads it in a single command.
        /// </summary>
        public void CommunicationEnrollUser(int deviceNumber, int employeeNumber)
        {
            using (NewSelleZoDalnoroEmployeeComponent component = new NewSelleZoDalnoroEmployeeComponent(RepositoryFactory))
            {
                NewDevice dbDevice = FindDeviceInternal(new NewDeviceFilter() { DeviceNumber = new List<int>() { deviceNumber } }).FirstOrDefault();
                if (dbDevice == null) throw ExceptionHelper.CreateServiceException(OperationResultStatus.DeviceNotExist);
                NewEmployee dbEmployee = component.FindEmployee(new NewEmployeeFilter() { EmployeeNumber = new List<int>() { employeeNumber } }).FirstOrDefault();
                if (dbEmployee == null) throw ExceptionHelper.CreateServiceException(OperationResultStatus.EmployeeNotExist);
                // Only templates matching the device's finger and face versions are fetched, and
                // templates with null data are dropped, so an employee whose sole templates are
                // empty fails with EmployeeTemplateNotExist.
                List<NewEmployeeTemplate> dbEmployeeTemplate = component.FindEmployeeTemplate(new NewEmployeeTemplateFilter()
                {
                    EmployeeNumber = new List<int>() { employeeNumber },
                    FingerVersion = new List<short>() { dbDevice.ClockFingerVersion },
                    FaceVersion = new List<short>() { dbDevice.ClockFaceVersion }
                }).FindAll(x => x.TemplateData != null);
                if (CollectionHelper.IsCollectionNullOrEmpty(dbEmployeeTemplate)) throw ExceptionHelper.CreateServiceException(OperationResultStatus.EmployeeTemplateNotExist);
                var photo = component.FindEmployeeExtendedInfo(new NewEmployeeExtendedInfoFilter() { EmployeeNumber = new List<int>() { employeeNumber } }).Select(x => x.EmployeePhoto).FirstOrDefault();
                DtoDeviceInfo deviceInfo = ConvertNewDevicesToDtoDeviceInfo(dbDevice);
                var pin = component.GetFirstEmployeeLongValue(employeeNumber, deviceInfo.DeviceId);
                // UserName is trimmed, so a blank last name gives "Ana" rather than "Ana " for
                // first name "Ana". UserPassword comes from ComputeEmployeeUid using the same pin
                // as UserId.
                DtoDeviceUserInfo deviceUserInfo = new DtoDeviceUserInfo
                {
                    UserId = (uint)pin,
                    UserFirstName = dbEmployee.EmployeeFirstName,
                    UserFamilyName = dbEmployee.EmployeeLastName,
                    UserName = $"{dbEmployee.EmployeeFirstName} {dbEmployee.EmployeeLastName}".Trim(),
                    UserPhotoNumber = dbEmployee.EmployeeTitle,
                    UserPassword = ComputeEmployeeUid(dbEmployee, dbDevice, pin),
                    UserIdentityDocument = dbEmployee.EmployeeBarcode,
                    UserPrivilege = (ClockPrivilegeEnumeration)dbEmployee.EmployeeLevel,
                    UserCardNuber = dbEmployee.EmployeeCard,
                    UserPhoto = photo
                };
                foreach (NewEmployeeTemplate template in dbEmployeeTemplate)
                {
                    // Templates of any other type fall through the switch and are not sent. A
                    // finger or face template is also skipped when the device lacks that
                    // capability, without raising an error.
                    switch (template.TemplateType)
                    {
                        case EnrollTypeEnumeration.Finger:
                            if (dbDevice.ClockSupportFP)
                            {
                                // The list is read from deviceUserInfo, so adding to it fills the
                                // record that is uploaded below.
                                List<DtoDeviceFingerData> FingerDataCollection = deviceUserInfo.FingerDataCollection;
                                DtoDeviceFingerData fingerData = new DtoDeviceFingerData();
                                fingerData.FPTemplateNumber = template.TemplateNumber;
                                fingerData.TemplateData = template.TemplateData;
                                // The template is tagged with the device pin, matching the user
                                // record above.
                                fingerData.UserNumber = (uint)pin;
                                // The privilege comes from the template's own EmployeeLevel, which
                                // can differ from the UserPrivilege set on the user record.
                                fingerData.FPPrivilege = (uint)template.EmployeeLevel;
                                FingerDataCollection.Add(fingerData);
                            }
                            break;
                        case EnrollTypeEnumeration.Face:
                            if (dbDevice.ClockSupportFace)
                            {
                                List<DtoDeviceFaceData> FaceDataCollection = deviceUserInfo.FaceDataCollection;
                                DtoDeviceFaceData faceData = new DtoDeviceFaceData();
                                faceData.FRTemplateNumber = template.TemplateNumber;
                                faceData.TemplateData = template.TemplateData;
                                faceData.UserNumber = (uint)pin;
                                faceData.FRPrivilege = (uint)template.EmployeeLevel;
                                // FRLength is the length of TemplateData, which the earlier
                                // FindAll guarantees is not null.
                                faceData.FRLength = template.TemplateData.Length;
                                FaceDataCollection.Add(faceData);
                            }
                            break;
                    }
                }
                using (IDeviceDriver character = DriverFactory.GetDevice(deviceInfo))
                {
                    character.Connect(deviceInfo);
                    // A device that rejects the user raises a service error here.
                    bool deviceUpload = character.CommandUploadUserInformation(deviceUserInfo);
                    // The driver reports failure as false, which is turned into a service error so
                    // callers never see a silent failed upload.
                    if (!deviceUpload)
                        throw ExceptionHelper.CreateServiceException(OperationResultStatus.DeviceConnectionStatusFail, "Upload user information failed");
                }
            }
        }
        /// <summary>
        /// Wipes the device's data; a failed clear raises a service error.
        /// </summary>
        public void CommunicationClearData(DtoDeviceInfo deviceInfo)
        {
            using (IDeviceDriver deviceDriver = DriverFactory.GetDevice(deviceInfo))
            {
                deviceDriver.Connect(deviceInfo);
                bool deviceClear = deviceDriver.CommandClearData();
                if (!deviceClear)
                    throw ExceptionHelper.CreateServiceException(OperationResultStatus.DeviceConnectionStatusFail, "Clear data failed");
            }
        }
        /// <summary>
        /// Resolves a stored device number to its DtoDeviceInfo and delegates to the overload
        /// above, so an unknown number throws DeviceNotExist before any driver is created.
        /// </summary>
        public void CommunicationClearData(int deviceNumber)
        {
            NewDevice dbDevice = FindDeviceInternal(new NewDeviceFilter() { DeviceNumber = new List<int>() { deviceNumber } }).FirstOrDefault();
            if (dbDevice == null) throw ExceptionHelper.CreateServiceException(OperationResultStatus.DeviceNotExist);
            CommunicationClearData(ConvertNewDevicesToDtoDeviceInfo(dbDevice));
        }
        /// <summary>
        /// Checks that a device answers and returns the driver's link result. Devices whose
        /// capability lacks ping are refused before a driver is created.
        /// </summary>
        public DtoDeviceInfoTestLink CommunicationTestConnection(DtoDeviceInfo deviceInfo)
        {
            // The input is logged only when debug logging is enabled.
            if (LogSettings.DebugLogIsEnabled)
                LoggingSystem.LogData("In CommunicationTestConnection(DtoDeviceInfo)", deviceInfo);
            if (!ConvertDtoDeviceInfoToDeviceCapability(deviceInfo).HasPing)
                throw ExceptionHelper.CreateServiceException(OperationResultStatus.DeviceDoesntHavePingAccessibility, "Doesn't have ping");
            using (IDeviceDriver deviceDriver = DriverFactory.GetDevice(deviceInfo))
            {
                // TestTheConnection is called without a prior Connect, unlike the other commands
                // in this class.
                DtoDeviceInfoTestLink deviceTestLink = deviceDriver.TestTheConnection();
                // A result that is not linking throws, so callers only ever receive a linking
                // result.
                if (!deviceTestLink.IsLinking)
                    throw ExceptionHelper.CreateServiceException(OperationResultStatus.DeviceConnectionStatusFail);
                return deviceTestLink;
            }
        }
        #endregion
    }
}
