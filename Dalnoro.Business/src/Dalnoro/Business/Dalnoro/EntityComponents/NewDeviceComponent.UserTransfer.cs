/*
 * Sends employee records or photos from stored employee data to one clock device through
 * hardwareServiceClient, and enrolls a single employee from a device. Each send method loads
 * employee summaries, validates the device, makes one hardware call for all numbers, then builds
 * one result per requested number in input order, matching replies by PersonnalID. A
 * FaultException carrying OperationResultInformation gives every employee the fault's first status
 * and its exception parameter, and any other exception marks every employee Fail. Employee lookup
 * and device validation run before the try block, so their exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.DeviceConcepts;
using Dalnoro.ExternalResouces.HardwareService;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDeviceComponent : NewBaseComponent
    {
        public List<NewClockEmployeeOperationResult> CommunicationSendUser(int deviceNumber, List<long> employeeNumbers, bool overwrite)
        {
            var result = new List<NewClockEmployeeOperationResult>();
            var employeeComponent = new NewDalnoroEmployeeComponent(Context, Actor, SessionInfo);
            var q = employeeComponent.GetEmployees(employeeNumbers);
            // These summaries fill the Employee field of every result, including the ones built in
            // the catch blocks.
            var users = employeeComponent.GetClockEmployeeSummary(employeeNumbers, null, null, includeFactoryInfo:true);
            var deviceNumbers = new List<int>();
            deviceNumbers.Add(deviceNumber);
            // This call sits outside the try block, so an exception from loading or validating the
            // device propagates instead of becoming Fail entries.
            var devices = LoadDevicesAndValidate(deviceNumbers);
            try
            {
                // The whole list goes to the device in one call; the long numbers are cast to int
                // for the hardware service.
                var sendResult = hardwareServiceClient.SendUser(deviceNumber, employeeNumbers.ConvertAll(c => (int)c) .ToList(), overwrite);
                foreach (var employeeNumber in employeeNumbers)
                {
                    // Null here means the reply had no entry for this number, which the else
                    // branch records as Fail. With a duplicate number in the input, each copy gets
                    // its own result built from the same first matching reply.
                    var sendResultOfEmployee = sendResult.FirstOrDefault(s => s.PersonnalID == employeeNumber);
                    // First throws if GetClockEmployeeSummary returned no row for this number.
                    // Inside the try block that exception reaches the general catch, which reports
                    // every number as Fail, leaving Employee null where no row exists.
                    var user = users.First(user1 => user1.Number == employeeNumber);
                    if (sendResultOfEmployee != null)
                    {
                        result.Add(new NewClockEmployeeOperationResult()
                        {
                            Employee = user,
                            OperationResult = sendResultOfEmployee.OperationResult.ConvertToOperationResultStatus(),
                            DeviceNumber = deviceNumber
                        });
                    }
                    else
                    {
                        result.Add(new NewClockEmployeeOperationResult()
                        {
                            Employee = user,
                            OperationResult = OperationResultStatus.Fail,
                            DeviceNumber = deviceNumber
                        });
                    }

                }
            }
            
            catch (System.ServiceModel.FaultException<OperationResultInformation> error)
            {
                result.Clear();
                foreach (var employeeNumber in employeeNumbers)
                {
                    // Results are rebuilt from the start; entries added in the try block before
                    // the fault are cleared first. That can happen only if the loop itself
                    // threw, since SendUser runs before any Add.
                    var user = users.FirstOrDefault(user1 => user1.Number == employeeNumber);
                    result.Add(new NewClockEmployeeOperationResult()
                    {
                        Employee = user,
                        OperationResult = error.Detail.OperationResults.First(),
                        ExceptionParameter = error.Detail.ExceptionParameter,
                        DeviceNumber = deviceNumber
                    });
                }
            }
            catch (Exception)
            {
                // Besides transport errors, this also catches the exception First throws for a
                // missing summary row.
                result.Clear();
                foreach (var employeeNumber in employeeNumbers)
                {
                    // FirstOrDefault is used here so building the failure list cannot throw again;
                    // a missing row leaves Employee null.
                    var user = users.FirstOrDefault(user1 => user1.Number == employeeNumber);
                    result.Add(new NewClockEmployeeOperationResult()
                    {
                        Employee = user,
                        OperationResult = OperationResultStatus.Fail,
                        DeviceNumber = deviceNumber
                    });
                }
            }
            return result;
        }


        /// <summary>
        /// Follows the same steps and error handling as CommunicationSendUser, but sends photos
        /// through SendPhotoList, which takes no overwrite flag.
        /// </summary>
        public List<NewClockEmployeeOperationResult> CommunicationSetPhoto(int deviceNumber, List<long> employeeNumbers)
        {
            var result = new List<NewClockEmployeeOperationResult>();
            var employeeComponent = new NewDalnoroEmployeeComponent(Context, Actor, SessionInfo);
            var q = employeeComponent.GetEmployees(employeeNumbers);
            var users = employeeComponent.GetClockEmployeeSummary(employeeNumbers, null, null, includeFactoryInfo: true);
            var deviceNumbers = new List<int>();
            deviceNumbers.Add(deviceNumber);
            var devices = LoadDevicesAndValidate(deviceNumbers);
            try
            {
                var sendResult = hardwareServiceClient.SendPhotoList(deviceNumber, employeeNumbers
                    .ConvertAll(
                        c => (int)c).ToList()
                    );
                foreach (var employeeNumber in employeeNumbers)
                {
                    var sendResultOfEmployee = sendResult.FirstOrDefault(s => s.PersonnalID == employeeNumber);
                    // As in CommunicationSendUser, a number with no summary row throws here, and
                    // the general catch then turns the whole result into Fail entries.
                    var user = users.First(user1 => user1.Number == employeeNumber);

                    if (sendResultOfEmployee != null)
                    {
                        result.Add(new NewClockEmployeeOperationResult()
                        {
                            Employee = user,
                            OperationResult = sendResultOfEmployee.OperationResult.ConvertToOperationResultStatus(),
                            DeviceNumber = deviceNumber
                        });
                    }
                    else
                    {
                        result.Add(new NewClockEmployeeOperationResult()
                        {
                            Employee = user,
                            OperationResult = OperationResultStatus.Fail,
                            DeviceNumber = deviceNumber
                        });
                    }
                }
            }
            catch (System.ServiceModel.FaultException<OperationResultInformation> error)
            {
                result.Clear();
                foreach (var employeeNumber in employeeNumbers)
                {
                    var user = users.FirstOrDefault(user1 => user1.Number == employeeNumber);
                    result.Add(new NewClockEmployeeOperationResult()
                    {
                        Employee = user,
                        OperationResult = error.Detail.OperationResults.First(),
                        ExceptionParameter = error.Detail.ExceptionParameter,
                        DeviceNumber = deviceNumber
                    });
                }
            }
            catch (Exception)
            {
                result.Clear();
                foreach (var employeeNumber in employeeNumbers)
                {
                    // FirstOrDefault keeps the fallback from throwing; employees without a summary
                    // row get a null Employee.
                    var user = users.FirstOrDefault(user1 => user1.Number == employeeNumber);
                    result.Add(new NewClockEmployeeOperationResult()
                    {
                        Employee = user,
                        OperationResult = OperationResultStatus.Fail,
                        DeviceNumber = deviceNumber
                    });
                }
            }
            return result;
        }





        /// <summary>
        /// Note that the parameter order is the reverse of the other methods here: employee number
        /// first, device number second.
        /// </summary>
        public NewClockEmployeeOperationResult CommunicationDownloadAndSaveUser(long employeeNumber, int deviceNumber)
        {
            var deviceNumbers = new List<int>();
            deviceNumbers.Add(deviceNumber);
            // The single device number is wrapped in a list so the shared validation helper can be
            // reused, and its first entry is taken. Nothing here catches exceptions, so any
            // failure in validation or enrollment reaches the caller.
            var device = LoadDevicesAndValidate(deviceNumbers).First();
            // Unlike the send methods, this builds no per-employee fallback and returns whatever
            // EnrollEmployeesOnDevice reports for the one employee.
            return EnrollEmployeesOnDevice(employeeNumber, device, true);
        }
    }
}
