/*
 * Builds per-employee, per-day work summaries for a date range by running CalculateForReport once
 * and mapping its two result lists, EmployeeWorkData and HourlyEmployeeWorkData, into DTOs. Each
 * employee record takes one of two paths chosen by isHourly. One path emits a date-only entry for
 * each day from startDate up to endDate. The other walks dayRelatedDataInInterval and copies
 * flags, times, attached files and, in the first list only, ready times and day state. All results
 * collect in ret, which is then filled in with employee and section names from cached lookups.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class CalculationEngineComponent : BaseComponent
	{
		public List<DtoEmployeeWorkDataSummaryInfo> GetDateWorkSummaryInfo(
			List<int> employeeNumbers,
			PersianDateTime startDate, 
			PersianDateTime endDate)
		{
			var ret = new List<DtoEmployeeWorkDataSummaryInfo>();

			// Load type All is passed and every boolean option is false; both result lists below
			// come from this single call.
			var workData = CalculateForReport(
				employeeNumbers,
				startDate,
				endDate,
				false,
				CalculationLoadTypeEumeration.All,
				false,
				false,
				false,
				false,
				false,
				false);

			var ret_a = workData.EmployeeWorkData;

			// A null or empty list adds nothing, and processing moves on to the hourly list.
			if (ret_a != null && ret_a.Any())
			{
				foreach (var empSummary in ret_a)
				{
					var dtoInfo = new DtoEmployeeWorkDataSummaryInfo();
					dtoInfo.Sec_No = empSummary.sectionNumber;
					dtoInfo.Emp_No = empSummary.employeeNumber;
					// The start date is included and endDate is excluded. Start on the 1st and end
					// on the 4th, and you get entries for the 1st, 2nd and 3rd. If startDate is
					// not before endDate, the employee is still added with an empty day array.
					if (empSummary.isHourly == false)
					{
						var dayListInfo = new List<DtoEmployeeWorkDataDaySummaryInfo>();
						var dayInList = startDate;
						while (dayInList < endDate)
						{
							var dtoDaySummaryInfo = new DtoEmployeeWorkDataDaySummaryInfo();
							dtoDaySummaryInfo.DayGr = dayInList.DateValue;
							// Every day entry gets the whole dayRelatedDataInInterval collection,
							// not an item for that day.
							dtoDaySummaryInfo.Day = empSummary.dayRelatedDataInInterval;

							dayListInfo.Add(dtoDaySummaryInfo);
							dayInList = dayInList.AddDay(1);
						}

						dtoInfo.DaySummariesInfo = dayListInfo.ToArray();
						ret.Add(dtoInfo);
					}
					else
					{
						// One entry is made per element, and its date is the element's Date
						// converted through PersianDateTime.
						var totalDays = empSummary.dayRelatedDataInInterval;
						var dayListInfo = new List<DtoEmployeeWorkDataDaySummaryInfo>();
						foreach (var day in totalDays)
						{
							var dtoDaySummaryInfo = new DtoEmployeeWorkDataDaySummaryInfo();
							var dayGrNullable = new PersianDateTime(day.Date);
							dtoDaySummaryInfo.DayGr = dayGrNullable.DateValue;
							dayListInfo.Add(dtoDaySummaryInfo);
							// For these days only ResultTime is set, and every other field keeps
							// its default.
							if (day.NoDayRelateDate)
							{
								dtoDaySummaryInfo.ResultTime = day.DayAppearFlag;
							}
							else
							{
								dtoDaySummaryInfo.DAPF = (int)day.DayAppearFlag;
								dtoDaySummaryInfo.Ack = (DalnoroCalculationProcessFlags)day.ControlByCollegue;
								// Dap is true when the input flag equals Offer or OfferConfirmed,
								// compared as integers.
								dtoDaySummaryInfo.Dap = (int)day.InputAppearFlag == (int)InputAppearEnumeration.Offer || (int)day.InputAppearFlag == (int)InputAppearEnumeration.OfferConfirmed;

								// TimeSpan.Parse throws on text it cannot parse, which aborts the
								// whole method.
								if (day.AppearTime != null)
									dtoDaySummaryInfo.ResultTime = TimeSpan.Parse(day.AppearTime);

								if (day.ReadyTimes != null)
								{
									// A null Ready counts as false, so ReadyTimes keeps one entry
									// per ready-time item.
									dtoDaySummaryInfo.ReadyTimes = day.ReadyTimes.Select(x => x.Ready ?? false).ToList();
									// SignTimes and TimeTimes stay index-aligned with ReadyTimes.
									// For an empty collection SignTimes becomes an empty list and
									// TimeTimes is left unset.
									if (day.ReadyTimes.Any())
									{
										dtoDaySummaryInfo.SignTimes = day.ReadyTimes.Select(x => x.SignTime).ToList();
										dtoDaySummaryInfo.TimeTimes = day.ReadyTimes.Select(x => TimeSpan.Parse(x.Time)).ToList();
									}
									else
									{
										dtoDaySummaryInfo.SignTimes = day.ReadyTimes.Select(x => false).ToList();
									}
								}

								if (day.DataFiles != null)
								{
									if (day.DataFiles.Any())
									{
										// The file array has the same length as DataFiles and is
										// copied index by index. Null or empty DataFiles leave
										// EmpWoDaFiList unset.
										var fileList = new DtoEmployeeWorkDataDataFileSummaryInfo[day.DataFiles.Length];
										for (var i = 0; i < day.DataFiles.Length; i++)
										{
											fileList[i] = new DtoEmployeeWorkDataDataFileSummaryInfo();
											//فایل
											fileList[i].EmpWoDaFi_formFile = day.DataFiles[i].FileContent;
											fileList[i].FileOriginalName = day.DataFiles[i].FileName;
											fileList[i].FileType = (int)day.DataFiles[i].DataFileType;
										}
										dtoDaySummaryInfo.EmpWoDaFiList = fileList;
									}
								}

								if (day.wanted.HasValue)
								{
									var state = day.wanted.Value;
									if (state == DayStatusEmployeeWorkProgramEnumeration.HolidayForMonthlyPersonel ||
										state == DayStatusEmployeeWorkProgramEnumeration.Absence)
									{
										// This is true only for Absence, not for
										// HolidayForMonthlyPersonel.
										dtoDaySummaryInfo.CalculationsJustOnProgramTime = state == DayStatusEmployeeWorkProgramEnumeration.Absence;
										var newDayOfficialTime = day.DayOfficialTime;
										var newWorkTime = day.WorkTime;
										// Whole days are taken off both values while the official
										// time is positive, so it ends in the range from minus one
										// day to zero. For example, official 8h and work 10h give
										// one pass, ending at -960 and -840 minutes. An official
										// time of zero is left unchanged.
										while (newDayOfficialTime > new TimeSpan(0, 0, 0))
										{
											newDayOfficialTime = newDayOfficialTime.Subtract(new TimeSpan(1, 0, 0, 0));
											newWorkTime = newWorkTime.Subtract(new TimeSpan(1, 0, 0, 0));
										}
										dtoDaySummaryInfo.DayOfficialTimeMinutes = (int)newDayOfficialTime.TotalMinutes;
										dtoDaySummaryInfo.WorkTimeMinutes = (int)newWorkTime.TotalMinutes;
										// The _B value is converted without the day shift.
										dtoDaySummaryInfo.DayOfficialTimeMinutes_B = (int)day.DayOfficialTime_B.TotalMinutes;
									}
									else
									{
										// Any other state is stored only as DayState, and the
										// minute fields stay unset.
										dtoDaySummaryInfo.DayState = (int)day.wanted.Value;
									}
								}
							}
						}

						dtoInfo.DaySummariesInfo = dayListInfo.ToArray();
						ret.Add(dtoInfo);
					}
				}
			}

			// This list gets the same two-way split. Its detailed path copies no ready times and
			// no wanted-state fields.
			var hourlyEmployeeWorkDataList = workData.HourlyEmployeeWorkData;

			if (hourlyEmployeeWorkDataList != null)
			{
				if (hourlyEmployeeWorkDataList.Any())
				{
					foreach (var calculationHourlyEmployeeWorkData in hourlyEmployeeWorkDataList)
					{
						var dtoInfo = new DtoEmployeeWorkDataSummaryInfo();
						dtoInfo.Sec_No = calculationHourlyEmployeeWorkData.sectionNumber;
						dtoInfo.Emp_No = calculationHourlyEmployeeWorkData.employeeNumber;
						if (calculationHourlyEmployeeWorkData.isHourly == false)
						{
							var dayListInfo = new List<DtoEmployeeWorkDataDaySummaryInfo>();
							var dayInList = startDate;
							while (dayInList < endDate)
							{
								var dtoDaySummaryInfo = new DtoEmployeeWorkDataDaySummaryInfo();
								dtoDaySummaryInfo.DayGr = dayInList.DateValue;
								dtoDaySummaryInfo.Day = calculationHourlyEmployeeWorkData.dayRelatedDataInInterval;

								dayListInfo.Add(dtoDaySummaryInfo);
								dayInList = dayInList.AddDay(1);
							}

							dtoInfo.DaySummariesInfo = dayListInfo.ToArray();
							ret.Add(dtoInfo);
						}
						else
						{
							var totalDays = calculationHourlyEmployeeWorkData.dayRelatedDataInInterval;
							var dayListInfo = new List<DtoEmployeeWorkDataDaySummaryInfo>();
							foreach (var day in totalDays)
							{
								var dtoDaySummaryInfo = new DtoEmployeeWorkDataDaySummaryInfo();
								var dayGrNullable = new PersianDateTime(day.Date);
								dtoDaySummaryInfo.DayGr = dayGrNullable.DateValue;
								dayListInfo.Add(dtoDaySummaryInfo);
								if (day.NoDayRelateDate)
								{
									dtoDaySummaryInfo.ResultTime = day.DayAppearFlag;
								}
								else
								{
									dtoDaySummaryInfo.DAPF = (int)day.DayAppearFlag;
									dtoDaySummaryInfo.Ack = (DalnoroCalculationProcessFlags)day.ControlByCollegue;
									dtoDaySummaryInfo.Dap = (int)day.InputAppearFlag == (int)InputAppearEnumeration.Offer || (int)day.InputAppearFlag == (int)InputAppearEnumeration.OfferConfirmed;

									if (day.AppearTime != null)
										dtoDaySummaryInfo.ResultTime = TimeSpan.Parse(day.AppearTime);

									if (day.DataFiles != null)
									{
										if (day.DataFiles.Any())
										{
											var fileList = new DtoEmployeeWorkDataDataFileSummaryInfo[day.DataFiles.Length];
											for (var i = 0; i < day.DataFiles.Length; i++)
											{
												fileList[i] = new DtoEmployeeWorkDataDataFileSummaryInfo();
												//فایل
												fileList[i].EmpWoDaFi_formFile = day.DataFiles[i].FileContent;
												fileList[i].FileOriginalName = day.DataFiles[i].FileName;
												fileList[i].FileType = (int)day.DataFiles[i].DataFileType;
											}
											dtoDaySummaryInfo.EmpWoDaFiList = fileList;
										}
									}
								}
							}

							dtoInfo.DaySummariesInfo = dayListInfo.ToArray();
							ret.Add(dtoInfo);
						}
					}
				}
			}

			// Both components are disposed once the enrichment loop ends.
			using (var empComponent = new EmployeeComponent(Database, SharedParameter))
			{
				using (var sectionComponent = new SectionComponent(Database, SharedParameter))
				{
					foreach (var item in ret)
					{
						// Each item takes the first cached match by number. When no match is
						// found, the name, national code or section name stays unset.
						var emp = empComponent.ToCacheList(e => e.Emp_No == item.Emp_No).FirstOrDefault();
						var sec = sectionComponent.FindCachedSectionsWhere(s => s.Sec_No == item.Sec_No).FirstOrDefault();
						if (emp != null)
						{
							item.Emp_Family = emp.Emp_Family;
							item.Emp_Name = emp.Emp_Name;
							item.National_Code = emp.National_Code;
						}

						if (sec != null)
						{
							item.Sec_Name = sec.Sec_Name;
						}
					}
				}

			}

			// Entries from EmployeeWorkData come first, then those from HourlyEmployeeWorkData,
			// each in source order.
			return ret;
		}
	}
}
