/*
 * For each requested clock, reads the employee numbers stored on it and builds staff summaries,
 * pulls attendance records through the hardware service, or enrolls one employee on a clock. Both
 * bulk methods follow the same pattern: devices come from LoadDevicesAndValidate, each device gets
 * its own result object, and a failure inside one device's try block is recorded in that object
 * instead of stopping the loop. A fault exception passes its first status and its message into the
 * result, while any other exception goes to the global handler and is reported as
 * DeviceFailedResponse. Enrollment looks up the employee summary first and reaches the device only
 * when that summary exists.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.DeviceConcepts;
using Dalnoro.ExternalResouces.HardwareService;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class NewDeviceComponent : NewBaseComponent
	{
		/// <summary>
		/// Adds one entry per loaded device, in the order LoadDevicesAndValidate returns them.
		/// </summary>
		public List<NewClockEmployeeSummaryInfo> CommunicationGetAllUserSummaryInfo(List<int> deviceNumbers)
		{
			var result = new List<NewClockEmployeeSummaryInfo>();
			var devices = LoadDevicesAndValidate(deviceNumbers);
			var newDalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(OperationInformation, Requester, AccessChecker);
			foreach (var device in devices)
			{
				var a = new NewClockEmployeeSummaryInfo
				{
					DeviceNumber = device.DeviceNumber
				};
				try
				{
					// The numbers held on the clock are widened to long so they can be compared
					// with employee numbers below.
					var employeeGroup = hardwareServiceClient.GetGroupOfDevice(MapToDeviceInfo(device)).ToList();
					var finalGroup = employeeGroup.ConvertAll(x => (long)x).ToList();
					// Active numbers are cached employees not flagged InActiveknown whose number
					// is on the clock. For example, if the clock holds 5, 7 and 9, and the cache
					// has 5 active and 7 inactive, this gives [5] and the next step gives [7, 9].
					List<long> dalnoroEmployees =
						newDalnoroEmployeeComponent.ListEmployeeCaches(row =>
								row.InActiveknown == false &&
								finalGroup.Contains((long)row.EmployeeNumber))
							.Select(x => x.EmployeeNumber).ToList();
					List<long> inActiveEmployees =
						finalGroup.Where(u => !dalnoroEmployees.Contains(u)).ToList();
					List<NewDalnoroEmployeeSummary> newDalnoroEmployeeNotActiveSummaries = new List<NewDalnoroEmployeeSummary>();
					foreach (var inActiveEmployee in inActiveEmployees)
					{
						List<NewDalnoroEmployeeSummary> newDalnoroEmployeeNotActiveSummary = new List<NewDalnoroEmployeeSummary>();
						NewDalnoroEmployeeSummary section = new NewDalnoroEmployeeSummary();
						// Numbers on the clock with no active staff record still get an entry. The
						// uid comes from the cache lookup and is left at its default if that
						// number is not cached at all.
						var cachedEmployee = this.CacheData.EmployeeByEmployeeNumbersFiler(new List<long> { inActiveEmployee }).FirstOrDefault();
						if (cachedEmployee != null)
							section.EmployeeUID = Convert.ToInt32(cachedEmployee.EmployeeUID);
						section.EmployeeNumber = inActiveEmployee;
						// With no staff record to read a name from, the placeholder uses the
						// number as both first and last name.
						section.LastName = inActiveEmployee.ToString();
						section.FirstName = inActiveEmployee.ToString();
						newDalnoroEmployeeNotActiveSummary.Add(section);
						newDalnoroEmployeeNotActiveSummaries.AddRange(newDalnoroEmployeeNotActiveSummary);
					}
					// Summaries are requested for every number on the clock, not only active ones.
					// Placeholders are then appended only for numbers the summary call did not
					// return.
					var newDalnoroEmployeeSummaries = !finalGroup.Any()
						? new List<NewDalnoroEmployeeSummary>()
						: newDalnoroEmployeeComponent.NormalGetSummaryByIds(finalGroup, null, null, true);
					// The list returned by the summary call is stored and then extended in place,
					// so placeholders end up in the same list. Continuing the example, if
					// summaries come back for 5 and 7, only 9 gets a placeholder.
					a.NewDalnoroEmployeeSummaries = newDalnoroEmployeeSummaries;
					a.NewDalnoroEmployeeSummaries.AddRange(newDalnoroEmployeeNotActiveSummaries.Where(p => !newDalnoroEmployeeSummaries.Any(s => s.EmployeeNumber == p.EmployeeNumber)));
					a.OperationResultStatus = OperationResultStatus.Success;
				}
				catch (FaultException<OperationResultInformation> fe)
				{
					// Only the first status carried by the fault detail is reported for this
					// device.
					a.OperationResultStatus = fe.Detail.OperationResultStatuses.First();
					a.ErrorMessage = fe.Detail.ExceptionMessage;
				}
				catch (Exception ex)
				{
					GlobalExceptionHandler.GlobalExceptionHandlerMethod(ex);
					a.OperationResultStatus = OperationResultStatus.DeviceFailedResponse;
				}
				result.Add(a);
			}
			return result;
		}
		/// <summary>
		/// Each device's entry starts as Success, and the record counts are filled only when the
		/// hardware service also reports success.
		/// </summary>
		public List<NewClockAttentanceRecordsCount> CommunicationDownloadAndSaveAttendance(List<int> deviceNumbers)
		{
			var result = new List<NewClockAttentanceRecordsCount>();
			var devices = LoadDevicesAndValidate(deviceNumbers);
			foreach (var device in devices)
			{
				var a = new NewClockAttentanceRecordsCount
				{
					DeviceNumber = device.DeviceNumber,
					OperationResultStatus = OperationResultStatus.Success
				};
				try
				{
					// The hardware service downloads and stores the records itself, given only the
					// device number, and sends back the counts.
					var dto = hardwareServiceClient.DownloadAndSaveAttendances(device.DeviceNumber);
					if (dto.OperationResult == OperationResultStatus.Success)
					{
						a.RecordsCountInDevice = dto.RecordsCountInDevice;
						a.RecordsCountStored = dto.RecordsCountStored;
						a.RecordsCountTotal = dto.RecordsCountTotal;
						a.LastAttendanceTimeSaved = dto.LastAttendanceTimeSaved;
					}
					else
					{
						// On a non-success reply, its status and message are copied and the count
						// fields keep their defaults.
						a.OperationResultStatus = dto.OperationResult;
						a.ErrorMessage = dto.ExceptionMessage;
					}
				}
				catch (FaultException<OperationResultInformation> fe)
				{
					a.OperationResultStatus = fe.Detail.OperationResultStatuses.First();
					a.ErrorMessage = fe.Detail.ExceptionMessage;
				}
				catch (Exception ex)
				{
					GlobalExceptionHandler.GlobalExceptionHandlerMethod(ex);
					a.OperationResultStatus = OperationResultStatus.DeviceFailedResponse;
				}
				result.Add(a);
			}
			return result;
		}
		/// <summary>
		/// When no summary exists for the number, the method returns DatabaseRecordHasNotFound with
		/// only the device and employee numbers filled in, and the device is never loaded.
		/// </summary>
		public NewClockEmployeeOperationResult CommunicationEnrollUser(int deviceNumber, long employeeNumber)
		{
			var newDalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(OperationInformation, Requester, AccessChecker);
			var employees = new List<long>();
			employees.Add(employeeNumber);
			var employee = newDalnoroEmployeeComponent
				.NormalGetSummaryByIds(employees, summaryForApp: true).FirstOrDefault();
			if (employee == null)
			{
				var sc = new NewClockEmployeeOperationResult
				{
					DeviceNumber = deviceNumber,
					OperationResultStatus = OperationResultStatus.DatabaseRecordHasNotFound
				};
				var employeeOperationResult = new NewDalnoroEmployeeSummary
				{
					EmployeeNumber = employeeNumber
				};
				sc.EmployeeOperationResult = employeeOperationResult;
				return sc;
			}
			var devicesNumbers = new List<int>();
			devicesNumbers.Add(deviceNumber);
			// Only the first device from the one-item list is passed on, and the transfer result
			// is returned unchanged.
			var device = LoadDevicesAndValidate(devicesNumbers).First();
			return TransferEmployeeToDevice(device, employee);
		}
	}
}
