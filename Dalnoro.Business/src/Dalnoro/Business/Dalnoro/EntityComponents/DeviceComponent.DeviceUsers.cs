/*
 * Pulls an employee's enrolled face and finger templates off a device into the employee store,
 * pushes an employee onto a device through the hardware service, clears cached device-user and
 * employee state, and builds a device filter limited to the current user's branch. Both device
 * operations build a ClockEmployeeOperationResult stamped with the device number and start it at
 * OK. Each failure path then overwrites that status, so errors inside the try block reach the
 * caller as statuses rather than exceptions. Service faults pass their own status and information
 * into the result, while any other exception is logged and reported as SystemError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using ServiceShared.DeviceConcepts;
using Dalnoro.Common;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DeviceComponent : BaseComponent
    {
        /// <summary>
        /// Copies the employee's templates from the device into the employee store. When
        /// useFaceEnrolls is set, the employee must already exist locally and their summary is
        /// attached to the result. Otherwise the device is queried directly and no employee
        /// information is set.
        /// </summary>
        private ClockEmployeeOperationResult ClockEmployeeOnDevice(int empNo, Device device, bool useFaceEnrolls)
        {
            ClockEmployeeOperationResult result = new ClockEmployeeOperationResult
            {
                DeviceNumber = device.DeviceNumber
            };

            result.SetOperationResultStatus(DalnoroDefinitions.OperationResultStatus.OK);
            try
            {
                using (EmployeeComponent employeeComponent = new EmployeeComponent(this.Session, this.UserInformation))
                {
                    EmployeeSummaryInformation employeeInformation = null;
                    if (useFaceEnrolls)
                    {
                        // FirstOrDefault yields null when no summary matches empNo, and that case
                        // ends the method with Unknown.
                        employeeInformation = employeeComponent.QueryEmployeeSummaries(row => row.Emp_No == empNo).FirstOrDefault();
                        if (employeeInformation == null)
                        {
                            result.SetOperationResultStatus(DalnoroDefinitions.OperationResultStatus.Unknown);
                            // The result still carries a summary holding only the number, so the
                            // caller can tell which employee was not found.
                            ClockEmployeeOperationResult parm = result;
                            EmployeeSummaryInformation information2 = new EmployeeSummaryInformation
                            {
                                Emp_No = empNo
                            };
                            parm.SetEmployeeInformation(information2);
                            return result;
                        }
                        result.SetEmployeeInformation(employeeInformation);
                    }
                    // One call asks the device for both template and face enrolments. A null
                    // answer means the employee is not registered on that device.
                    DtoDeviceUserInfo info = this.hardwareService.GetTodUser(device.DeviceNumber, empNo, DalnoroDefinitions.EnrollTypeEnumeration.TemplateAndFace);
                    if (info == null)
                    {
                        result.SetOperationResultStatus(DalnoroDefinitions.OperationResultStatus.DontFindEmployeeOnDevice);
                    }
                    else
                    {
                        // When both collections are null or empty, the user exists on the device
                        // but has nothing enrolled, so nothing is saved.
                        if (info.DeviceFingerDataInfos.IsCollectionNullOrEmpty<DtoDeviceFingerData>() && info.DeviceFaceDataInfos.IsCollectionNullOrEmpty<DtoDeviceFaceData>())
                        {
                            result.SetOperationResultStatus(DalnoroDefinitions.OperationResultStatus.EmployeeEnrollsEmpty);
                        }
                        else
                        {
                            // Face entries are added before finger entries. Each face entry gets
                            // the fixed Emp_Ver value, and finger entries take the configured
                            // default verification. TemplateLength comes from the byte array, so a
                            // 512-byte template gives 512. A null TemplateData throws here and
                            // ends in the generic catch as SystemError.
                            List<EmployeeTemplate> source = new List<EmployeeTemplate>();
                            if (info.DeviceFaceDataInfos.IsCollectionNotNullOrEmpty<DtoDeviceFaceData>())
                            {
                                source.AddRange(info.DeviceFaceDataInfos.Select<DtoDeviceFaceData, EmployeeTemplate>(row => new EmployeeTemplate
                                {
                                    Emp_No = empNo,
                                    Emp_Ver = 0x25,
                                    Template = row.TemplateData,
                                    TemplateLength = row.TemplateData.Length
                                }));
                            }
                            if (info.DeviceFingerDataInfos.IsCollectionNotNullOrEmpty<DtoDeviceFingerData>())
                            {
                                source.AddRange(info.DeviceFingerDataInfos.Select<DtoDeviceFingerData, EmployeeTemplate>(row => new EmployeeTemplate
                                {
                                    Emp_No = empNo,
                                    Emp_Ver = GlobalConfig.ViewModeConfiguration.DefaultFingerPrintVerification,
                                    Template = row.TemplateData,
                                    TemplateLength = row.TemplateData.Length
                                }));
                            }
                            // For administrators only, each collected template's number, index,
                            // status, verification and length is written to the console before
                            // saving.
                            if (this.IsAdministrator())
                            {
                                Console.WriteLine(source.Select<EmployeeTemplate, object>(p => new { p.Emp_No, p.TemplateIndex, p.TemplateStatus, p.Emp_Ver, p.TemplateLength }).Saved<object>("Saved"));
                            }
                            // The combined list goes to the employee component with both flags
                            // set. The status stays OK unless this call throws.
                            List<EmployeeTemplate> list2 = employeeComponent.SaveEmployeeTemplatesAndLeftAndRight(source, true, true);
                        }
                    }
                }
            }
            catch (FaultException<DalnoroDefinitions.OperationResultInformation> exception)
            {
                // First takes the leading status from the fault detail, and the detail's
                // information is copied as well, so the caller sees what the service reported.
                result.SetOperationResultStatus(exception.Detail.GetOperationResultStatus().First<DalnoroDefinitions.OperationResultStatus>());
                result.SetOperationResultInformation(exception.Detail.GetOperationResultInformation());
            }
            catch (Exception exception2)
            {
                // Unexpected errors are logged and reduced to SystemError, and their detail is not
                // placed in the result.
                exception2.LogException();
                result.SetOperationResultStatus(DalnoroDefinitions.OperationResultStatus.SystemError);
            }
            return result;
        }

        /// <summary>
        /// Pushes an employee record to a device, passing only the employee number to the hardware
        /// service. The summary is attached before the call, so it is reported on success and on
        /// both failure paths.
        /// </summary>
        private ClockEmployeeOperationResult RegisterEmployeeOnDevice(Device device, EmployeeSummaryInformation employeeInformation)
        {
            ClockEmployeeOperationResult result = new ClockEmployeeOperationResult
            {
                DeviceNumber = device.DeviceNumber
            };
            result.SetOperationResultStatus(DalnoroDefinitions.OperationResultStatus.OK);
            result.SetEmployeeInformation(employeeInformation);
            try
            {
                this.hardwareService.SaveEmployeeToDevice(device.DeviceNumber, employeeInformation.Emp_No);
            }
            catch (FaultException<DalnoroDefinitions.OperationResultInformation> exception)
            {
                result.SetOperationResultStatus(exception.Detail.GetOperationResultStatus().First<DalnoroDefinitions.OperationResultStatus>());
                result.SetOperationResultInformation(exception.Detail.GetOperationResultInformation());
            }
            catch (Exception exception2)
            {
                exception2.LogException();
                result.SetOperationResultStatus(DalnoroDefinitions.OperationResultStatus.SystemError);
            }
            return result;
        }


        /// <summary>
        /// Drops the users cached for this device number from the shared global state instance.
        /// </summary>
        private static void RemoveDeviceUsers(Device entity)
        {
            DtoStateGlobalInformation.Instance.RemoveDeviceUsers(entity.DeviceNumber);
        }

        /// <summary>
        /// Performs the same removal by device number as RemoveDeviceUsers.
        /// </summary>
        private static void ResetDeviceUsers(Device entity)
        {
            DtoStateGlobalInformation.Instance.RemoveDeviceUsers(entity.DeviceNumber);
        }

        /// <summary>
        /// Removes one employee by id from the same shared global state.
        /// </summary>
        private static void RemoveEmployeeById(int employeeId)
        {
            DtoStateGlobalInformation.Instance.RemoveEmployee(employeeId);
        }

        /// <summary>
        /// Builds a device filter for the signed-in user from two conditions joined with And. A
        /// device matches when its gate belongs to the user's branch and its number is in the
        /// gate-code list computed for that user and branch.
        /// </summary>
        private Criteria<Device> BuildDeviceCriteria()
        {
            using (AccountComponent accountComponent = new AccountComponent(this.Session, this.UserInformation))
            {
                using (BranchComponent branchComponent = new BranchComponent(this.Session, this.UserInformation))
                {
                    UserCache user = accountComponent.GetUserCache();
                    // The branch is found in the cached branch list by the user's branch code.
                    // When nothing matches, NotValidBranch is thrown and no criteria is returned.
                    BranchCache branch = branchComponent.SearchCachedBranches(row => row.BranchCode == user.BranchCode).FirstOrDefault();
                    if (branch == null)
                    {
                        throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.NotValidBranch);
                    }
                    // This list serves as the set of allowed device numbers in the second
                    // condition.
                    List<int> branchGatesCode = GetBranchGateCode(user, branch);
                    return new Criteria<Device>()
                        .And(row => row.Gate.BranchCode, OperatorEnum.Contains, branch.BranchCode)
                        .And(row => row.DeviceNumber, OperatorEnum.Contains, branchGatesCode);
                }
            }
        }
    }
}
