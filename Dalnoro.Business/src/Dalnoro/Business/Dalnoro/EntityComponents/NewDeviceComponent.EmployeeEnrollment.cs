/*
 * Reads a device user's face and finger templates through the hardware service and saves them
 * through the employee component, removes an employee from a device, writes device addresses to
 * the user log, fills in missing device search parameters, and passes a fixed list of device
 * fields to date and reflection helpers. The two operation methods share one pattern: the result
 * starts as successful with the device IP. Lookup misses, fault details or other exceptions then
 * downgrade it. A FaultException carrying OperationResultInformation supplies the status and
 * display message, while any other exception is logged and marks the result unsuccessful.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using ServiceShared.DeviceConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Singletons;
using Dalnoro.ExternalResouces.HardwareService;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDeviceComponent : NewBaseComponent
    {
        #region Class Methods

        /// <summary>
        /// deviceCode serves both as the employee code for the database lookup and as the user
        /// number sent to the device, narrowed to int for the hardware call. Templates are saved
        /// only if every earlier step passes.
        /// </summary>
        private NewClockEmployeeOperationResult EnrollEmployeesOnDevice(long deviceCode, NewDevice device, bool sendEnrollGroups)
        {
            //Create Result to return and initialize it
            var result = new NewClockEmployeeOperationResult
            {
                Device = device.AddressIp,
                OperationResultStatus = OperationResultStatus.SuccessfulProcess
            };

            try
            {
                // The employee component is built from this component's database context, user
                // account context and cookies, so lookups and saves run in the same context.
                Business.Dalnoro.EntityComponents.NewDalnoroEmployeeComponent dalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(NewDbContext, NewUserAccountContext,
                    UserCookies);


                // Without enroll groups, no database lookup happens and EmployeeImportFromDevice
                // stays null in the returned result.
                if (sendEnrollGroups)
                {

                    var employeeCodes = new List<long> { deviceCode };
                    var dalnoroEmployee = dalnoroEmployeeComponent.SearchEmployeeSummaryDtos(employeeCodes, false).FirstOrDefault();

                    if (dalnoroEmployee == null)
                    {
                        // An unknown employee stops the method before the device is contacted. The
                        // result still carries a summary holding only the code, so the failing
                        // code is visible to the caller.
                        result.OperationResultStatus =
                           OperationResultStatus.UnSuccessfulProcess;
                        var newDalnoroEmployeeSummary = new NewDalnoroEmployeeSummary();
                        newDalnoroEmployeeSummary.Code = deviceCode;
                        result.EmployeeImportFromDevice = newDalnoroEmployeeSummary;
                        return result;

                    }

                    result.EmployeeImportFromDevice = dalnoroEmployee;
                }

                // Both face and finger data are requested in one call, and the two branches below
                // read them from the same response.
                var employeeInfoFromDevice =
                    hardwareServiceClient.GetDeviceUserInfo(device.AddressIp, (int)deviceCode,
                        EnrollTypeEnumeration.FaceAndFinger);



                // A null response means nothing was read, so the method returns unsuccessful
                // without saving anything.
                if (employeeInfoFromDevice == null)
                {
                    result.OperationResultStatus = OperationResultStatus.UnSuccessfulProcess;
                    return result;
                }


                // Face records are added first, then finger records, all into this one list that
                // is saved in a single call.
                var employeeTemplates = new List<NewEmployeeTemplate>();

                // A null collection and an empty one are both skipped, so a user with only fingers
                // or only a face still gets the other kind saved.
                if (employeeInfoFromDevice.FaceData != null)
                {
                    if (employeeInfoFromDevice.FaceData.Any())
                    {
                        foreach (var faceItem in employeeInfoFromDevice.FaceData)
                        {
                            var templateRecord = new NewEmployeeTemplate();

                            //set face template
                            templateRecord.Template = faceItem.FaceTemplate;
                            templateRecord.TemplateType = (int)faceItem.FaceByteTemplateType;
                            templateRecord.DalnoroEmployeeCode = deviceCode;
                            templateRecord.BelongToDeviceCode = device.Code;

                            // If this conversion throws, the general catch below marks the whole
                            // result unsuccessful and no template is saved.
                            templateRecord.EmployeeNumberInDevice = Convert.ToInt32(employeeInfoFromDevice.EmployeeNumber);
                            templateRecord.FingerIndex = faceItem.FingerIndex;
                            templateRecord.Priority = faceItem.Priority;
                            // Each record is stamped as read from the device, which is how the
                            // saved rows record their origin.
                            templateRecord.TemplateStatus = (short)TemplateStatus.TemplateReadFromDevice;


                            employeeTemplates.Add(templateRecord);
                        }

                    }
                }

                if (employeeInfoFromDevice.FingerData != null)
                {

                    if (employeeInfoFromDevice.FingerData.Any())
                    {
                        foreach (var fingerItem in employeeInfoFromDevice.FingerData)
                        {
                            var templateRecord = new NewEmployeeTemplate();

                            //set finger template
                            templateRecord.Template = fingerItem.Template;
                            templateRecord.TemplateType = (int)fingerItem.ByteTemplateType;
                            templateRecord.DalnoroEmployeeCode = deviceCode;
                            templateRecord.BelongToDeviceCode = device.Code;

                            templateRecord.EmployeeNumberInDevice = Convert.ToInt32(employeeInfoFromDevice.EmployeeNumber);
                            templateRecord.FingerIndex = fingerItem.FingerIndex;
                            templateRecord.Priority = fingerItem.Priority;
                            templateRecord.TemplateStatus = (short)TemplateStatus.TemplateReadFromDevice;


                            employeeTemplates.Add(templateRecord);

                        }

                    }
                }

                // When this flag is set, each template is mapped to an enrollment record of
                // employee code, type, priority, finger index and device number. The records go to
                // ImportTemplatesFromDbToDevice with the label "Saved" before the save runs.
                if (CustomInfo._isImportTemplateTestEnable)
                {
                    dalnoroEmployeeComponent.ImportTemplatesFromDbToDevice(employeeTemplates.Select(m => new EnrollmentRecord<long, short, short, short, short>(m.DalnoroEmployeeCode, m.TemplateType, m.Priority, m.FingerIndex, m.EmployeeNumberInDevice)), "Saved");
                }

                //store templates to db
                var savedTemplates = dalnoroEmployeeComponent.SaveTemplates(employeeTemplates, sendEnrollGroups, _isFromSuperAdmin);

            }
            catch (FaultException<OperationResultInformation> ex)
            {
                // Only the first status in the fault detail is kept, together with its display
                // message.
                result.OperationResultStatus = ex.Detail.OperationResultStatus.First();
                result.ResultMessage = ex.Detail.ResultMesssageForShow;
            }
            catch (Exception ex)
            {
                // Unexpected errors are logged and reported as unsuccessful with no message set.
                LogException(ex);
                result.OperationResultStatus = OperationResultStatus.UnSuccessfulProcess;
            }

            return result;
        }
        /// <summary>
        /// The returned result always carries the given employee. The only hardware call removes
        /// that employee's code from the device, and a failure is reported in the status instead of
        /// being thrown.
        /// </summary>
        private NewClockEmployeeOperationResult TransferEmployeeToDevice(NewDevice device, NewDalnoroEmployeeSummary employee)
        {
            //Create Result to return and initialize it
            var result = new NewClockEmployeeOperationResult
            {
                Device = device.AddressIp,
                OperationResultStatus = OperationResultStatus.SuccessfulProcess,
                EmployeeImportFromDevice = employee,
            };

            try
            {
                hardwareServiceClient.DeleteEmployeeInDevice(device.AddressIp, (int)employee.Code);
            }
            catch (FaultException<OperationResultInformation> ex)
            {
                result.OperationResultStatus = ex.Detail.OperationResultStatus.First();
                result.ResultMessage = ex.Detail.ResultMesssageForShow;
            }
            catch (Exception ex)
            {
                LogException(ex);
                result.OperationResultStatus = OperationResultStatus.UnSuccessfulProcess;
            }

            return result;
        }
        /// <summary>
        /// Writes the device IP to the user log for the shared UserContext.
        /// </summary>
        private static void AssignDeviceToCurrentUser(NewDevice removeDevice)
        {
            UserLogHelper.LogData(UserContext, removeDevice.AddressIp);
        }
        /// <summary>
        /// Same log call as AssignDeviceToCurrentUser, with the IP of the device passed in.
        /// </summary>
        private static void AssignDeviceToCurrentSession(NewDevice newDevice)
        {
            UserLogHelper.LogData(UserContext, newDevice.AddressIp);
        }
        /// <summary>
        /// Passes the device code to the user log helper as the new result lookup code for
        /// UserContext.
        /// </summary>
        private static void SetCurrentUserFlag(int deviceCode)
        {
            UserLogHelper.ReassignResultLookupCode(UserContext, deviceCode);
        }

        /// <summary>
        /// Never returns null: a missing parameter object is replaced by a new one, and its paging
        /// data is normalized either way.
        /// </summary>
        private DeviceSearchParams NormalizeSearchParams(DeviceSearchParams searchParams)
        {
            if (searchParams == null)
                searchParams = new DeviceSearchParams();

            searchParams.PagingData = NormalizePagingData(searchParams.PagingData);
            return searchParams;
        }
        /// <summary>
        /// An existing paging object is kept and only its filter is normalized in place. A null one
        /// is replaced by a new object whose filter comes from NormalizeFilter(null).
        /// </summary>
        private PagingData<DeviceFilter, DeviceSortEnumeration> NormalizePagingData(
            PagingData<DeviceFilter, DeviceSortEnumeration> pagingData)
        {
            if (pagingData != null)
            {
                pagingData.Filter = NormalizeFilter(pagingData.Filter);
                return pagingData;
            }

            var newPagingData = new PagingData<DeviceFilter, DeviceSortEnumeration>();
            newPagingData.Filter = NormalizeFilter(null);
            return newPagingData;
        }
        /// <summary>
        /// Both helpers get the same name list and newDevice. The date helper runs first on
        /// newDevice alone, then the reflection helper receives newDevice, oldDevice and the list.
        /// </summary>
        private static void CopyDeviceValuesWithDateFields(NewDevice oldDevice, NewDevice newDevice)
        {

            // Names come from nameof, so renaming a NewDevice property updates this list at
            // compile time.
            var exceptWhiteList = new List<string>();
            exceptWhiteList.Add(nameof(NewDevice.F1));
            exceptWhiteList.Add(nameof(NewDevice.F2));
            exceptWhiteList.Add(nameof(NewDevice.F3));
            exceptWhiteList.Add(nameof(NewDevice.F4));
            exceptWhiteList.Add(nameof(NewDevice.K1));
            exceptWhiteList.Add(nameof(NewDevice.K2));
            exceptWhiteList.Add(nameof(NewDevice.K3));
            exceptWhiteList.Add(nameof(NewDevice.K4));
            exceptWhiteList.Add(nameof(NewDevice.K5));
            exceptWhiteList.Add(nameof(NewDevice.K6));
            exceptWhiteList.Add(nameof(NewDevice.K7));
            exceptWhiteList.Add(nameof(NewDevice.K8));
            exceptWhiteList.Add(nameof(NewDevice.K9));
            exceptWhiteList.Add(nameof(NewDevice.K0));
            exceptWhiteList.Add(nameof(NewDevice.Up));
            exceptWhiteList.Add(nameof(NewDevice.Down));
            exceptWhiteList.Add(nameof(NewDevice.Planning));
            exceptWhiteList.Add(nameof(NewDevice.Mor_Card));
            exceptWhiteList.Add(nameof(NewDevice.Mam_Card));
            exceptWhiteList.Add(nameof(NewDevice.ServiceDelay_Card));
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithIncluded(newDevice, exceptWhiteList);
            DalnoroReflectionHelper.OverWriteValuesWithIncludedList(newDevice, oldDevice, exceptWhiteList);
        }

        #endregion
    }
}
