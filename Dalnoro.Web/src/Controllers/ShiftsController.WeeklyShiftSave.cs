/*
 * Saves weekly employee shift changes posted as JSON and answers two JSON lookups about shifts.
 * The save action turns each posted entry into a DTO with a converted date and one assigned shift
 * value, then sends the batch to the empShifts service. Errors come back as model-state error
 * JSON.
 */
using AutoMapper;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts.Dto;

// ReSharper disable once CheckNamespace

namespace Dalnoro.Web.Controllers
{
	public partial class ShiftsController : BaseController
	{
		#region WeeklyShifts
		#region MonthlyEmployeeShiftsMonitoring
		public async Task<ActionResult> WeeklyEmpShiftMonitoringSave(WeeklyTimeShiftViewModel model)
		{
			if (!ModelState.IsValid)
			{
				return Json(GetModelStateErrors(ModelState));
			}

			var result = false;

			try
			{
				var weeklyShifts = JsonConvert.DeserializeObject<List<MonthlyTimeShiftSaveModel>>(model.ShiftsChanging);

				var dtos = new List<DtoEmpShiftStandardFormat>();
				foreach (var monthlyTimeShiftSaveModel in weeklyShifts)
				{
					// Entries with ShiftNumber or WorkProgram above 710 are dropped without error.
					if (monthlyTimeShiftSaveModel.ShiftNumber > 710 || monthlyTimeShiftSaveModel.WorkProgram > 710)
						continue;

					short shiftId;
					// A Persian calendar date string; if it fails to parse, the exception reaches
					// the catch block.
					var date = PersianDateTime.Parse(monthlyTimeShiftSaveModel.Date);

					// A positive WorkProgram wins: WorkProgram 3 with ShiftNumber 5 stores 3,
					// while WorkProgram 0 stores 5.
					if (monthlyTimeShiftSaveModel.WorkProgram > 0)
					{
						shiftId = monthlyTimeShiftSaveModel.WorkProgram;
					}
					else
					{
						shiftId = monthlyTimeShiftSaveModel.ShiftNumber;
					}

					dtos.Add(new DtoEmpShiftStandardFormat
					{
						Emp_No = monthlyTimeShiftSaveModel.EmpNo,
						Date = date.ToDateTime(),
						DayAssignedValue = shiftId
					});
				}

				// An empty or fully filtered list skips the service call but still reports IsSaved
				// as true.
				if (dtos.Count > 0)
				{
					await empShifts.EmpShiftSaveAsync(dtos);
				}

				result = true;

				return Json(new { IsSaved = result == true });
			}
			catch (Exception ex)
			{
				// Exception messages go into ModelState so the reply has the same shape as
				// validation errors.
				WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
				return Json(GetModelStateErrors(ModelState));
			}
		}
		#endregion MonthlyEmployeeShiftsMonitoring
		#endregion WeeklyShifts

		public async Task<JsonResult> GetShiftSummaryInformation(int shiftNumber)
		{
			IMapper shiftMapper = mapper;
			var summaryDto = await shifts.GetShiftSummaryInformationByNumberAsync(shiftNumber);
			var summaryModel = shiftMapper.Map<DtoShiftSummaryInformation, ShiftSummaryInformationModel>(summaryDto);
			return Json(summaryModel);
		}

		public async Task<JsonResult> ShiftNumberCheckIdExistent(short ShiftNum)
		{
			return Json(await shifts.ShiftCheckIdExistentAsync(ShiftNum));
		}
	}
}
