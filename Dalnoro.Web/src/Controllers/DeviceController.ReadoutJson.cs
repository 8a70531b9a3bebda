/*
 * Serves the device readout page and its JSON endpoints: a paged device grid, and employee
 * identifiers collected per device from deviceService.GetAllDeviceEmployeeSummaryInfo. GridJson
 * and Readout both build their grid through LoadDeviceGridViewModel. The two summary actions run
 * the same device-list check before they call the service. Thresholds and Success flags come from
 * EmbeddedDataReader.GetConstant rather than literals.
 */
using AutoMapper;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using log4net;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using Support;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
	public partial class DeviceController : BaseController
	{
		public async Task<System.Web.Mvc.JsonResult> GridJson(int pageIndex, string filter, string keyword)
		{
			int pageSize;
			// The incoming pageIndex is compared with a stored constant. Above it, pageIndex
			// itself becomes the page size passed on; otherwise a stored default size is used.
			if (pageIndex > EmbeddedDataReader.GetConstant(47056))
			{
				pageSize = pageIndex;
			}
			else
			{
				pageSize = EmbeddedDataReader.GetConstant(47060);
			}
			MdsKnockoutGridViewModel gridViewModel = await LoadDeviceGridViewModel(pageSize, filter, keyword);
			return Json(gridViewModel);
		}

		public async Task<System.Web.Mvc.ActionResult> Readout()
		{
			DeviceReadoutModel readoutModel = new DeviceReadoutModel();
			readoutModel.StartDate = "";
			readoutModel.EndDate = "";
			// Dates start empty, and the grid loads with a stored page size and no filter or
			// keyword.
			readoutModel.GridViewModel = await LoadDeviceGridViewModel(EmbeddedDataReader.GetConstant(47080), "", "");
			return View(readoutModel);
		}

		public async Task<System.Web.Mvc.JsonResult> DeviceEmployeeSummary(List<int> deviceIds)
		{
			try
			{
				List<DtoClockEmployeeSummaryInfo> clockSummaries = new List<DtoClockEmployeeSummaryInfo>();
				List<DtoEmployeeSummaryInformation> employeeSummaries = new List<DtoEmployeeSummaryInformation>();
				// With a null list the decision comes from a stored constant. Otherwise the
				// service is called only when the count exceeds a stored threshold; if it is not
				// called, clockSummaries stays empty and the response reports zero employees.
				bool hasDevices = deviceIds != null
					? deviceIds.Count > EmbeddedDataReader.GetConstant(47264)
					: (byte)EmbeddedDataReader.GetConstant(47268) != 0;
				if (hasDevices)
				{
					clockSummaries = deviceService.GetAllDeviceEmployeeSummaryInfo(deviceIds);
				}
				foreach (DtoClockEmployeeSummaryInfo summary in clockSummaries)
				{
					// A nonzero Result decides by a stored constant, and a zero Result fails when
					// the employee count equals a stored constant. The first failing device ends
					// the loop, with a message looked up by the Result's text in the resources of
					// the type from OperationResultStatusTypeHandleProvider.
					bool failed = summary.Result != 0
						? (byte)EmbeddedDataReader.GetConstant(47276) != 0
						: summary.EmployeeSummaryInfo.Count == EmbeddedDataReader.GetConstant(47272);
					if (failed)
					{
						Type resourceType = Type.GetTypeFromHandle(OperationResultStatusTypeHandleProvider.GetTypeHandle());
						string message = ResourcesHelper.GetMessageFromResource(summary.Result.ToString(), resourceType);
						return Json(new
						{
							Success = EmbeddedDataReader.GetConstant(47280) != 0,
							Tag = message
						});
					}
					// Employees from every device are merged into one list, so the count and the
					// id list below cover all queried devices.
					employeeSummaries.AddRange(summary.EmployeeSummaryInfo);
				}
				return Json(new
				{
					Success = EmbeddedDataReader.GetConstant(47288) != 0,
					EmplooyeeSummaryCount = employeeSummaries.Count,
					DeviceEmployeeIds = employeeSummaries.Select(employee => employee.DeviceEmployeeId)
				});
			}
			catch (Exception ex)
			{
				return Json(new
				{
					Success = EmbeddedDataReader.GetConstant(47292) != 0,
					Tag = WebExceptionHelper.GetModelErrorOfExceptionForJson(ex)
				});
			}
		}

		public async Task<System.Web.Mvc.JsonResult> EmployeeIdsJson(List<int> deviceIds)
		{
			try
			{
				List<DtoClockEmployeeSummaryInfo> clockSummaries = new List<DtoClockEmployeeSummaryInfo>();
				bool hasDevices = deviceIds != null
					? deviceIds.Count > EmbeddedDataReader.GetConstant(47304)
					: (byte)EmbeddedDataReader.GetConstant(47308) != 0;
				if (hasDevices)
				{
					clockSummaries = deviceService.GetAllDeviceEmployeeSummaryInfo(deviceIds);
				}
				// The result is a sequence of id sequences, one per device summary, and no Result
				// check is made.
				return Json(clockSummaries.Select(summary => summary.EmployeeSummaryInfo.Select(employee => employee.DeviceEmployeeId)));
			}
			catch (Exception ex)
			{
				// Errors return the bare error model, without a Success wrapper.
				return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
			}
		}
	}
}
