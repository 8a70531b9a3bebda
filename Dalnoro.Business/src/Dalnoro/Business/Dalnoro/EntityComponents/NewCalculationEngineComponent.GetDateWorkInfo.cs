/*
 * Builds a per-day list of attendance records for the employees chosen by a search filter over a
 * date and time range. Employees are looked up first, then a NewDataOrganizer prepares their work
 * days for the range. The day and record loops then drop holidays, out-of-range days, unwanted
 * shifts and filtered records. Only days that keep at least one record become result entries.
 */
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Data.Entity;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using System.Data.Common;
using System.Data.SqlClient;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class NewCalculationEngineComponent : NewBaseComponent
	{
		/// <summary>
		/// Returns null rather than an empty list when the filter matches no employees. Otherwise
		/// it returns one entry per kept employee day, with only the records that passed every
		/// filter.
		/// </summary>
		public List<DtoNewCalculationEmployeeDateWorkInfo> GetDateWorkInfo(
						PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
						PersianDateTime startDatePersian,
						PersianDateTime endDatePersian,
						int startTime,
						int endTime,
						bool manualDataFile,
						bool applyTimeIndependently,
						List<Int16> shiftNumbers,
						List<Int32> deviceIds,
						DataFileTypeEnumeration typeOfDataFile)
		{
			

			var finalResult = new List<DtoNewCalculationEmployeeDateWorkInfo>();

			// Both bounds are cut to their date so the day comparisons below ignore time of day;
			// the hours are added back only in the two combined bounds.
			startDatePersian = startDatePersian.Date;
			endDatePersian = endDatePersian.Date;

			var startPersianDateTime = startDatePersian.SetHour(startTime);
			var endPersianDateTime = endDatePersian.SetHour(endTime);
			var allEmployees = NewEmployeeComponent.GetRequestedEmployee(this.CurrentUser, this.UnitOfWork, searchInfo);

			
			
			// The Manual flag also turns off every card-type filter further down, so all card
			// types pass when it is set.
			var includeManuallyCreated = typeOfDataFile.HasAllFlags(DataFileTypeEnumeration.Manual);
			var allEmployeeIds = allEmployees
			 .Select(employee => employee.Id).ToList();

			// This stops before the organizer is built for an empty employee set; callers must
			// handle the null.
			if (!allEmployeeIds.Any())
			{
				
				return null;
			}

			// The three card-number groups are worked out once here and reused for every record in
			// the loops.
			var minimalCardNumber = CardNumberEnumeration.UnknownRestriction.SelectNumbers().Select(cardNumber => (short)cardNumber).ToList();
			var deamadCardNumbers = CardNumberEnumeration.Permitted.SelectNumbers().Select(cardNumber => (short)cardNumber).ToList();
			var absenceCardNumbers = CardNumberEnumeration.Absence.SelectNumbers().Select(cardNumber => (short)cardNumber).ToList();


			var config = new DataOrganizerConfiguration
			(
				includeHolidays: typeOfDataFile.HasAllFlags(DataFileTypeEnumeration.Official),
				includeDisapprovedWorks: typeOfDataFile.HasAllFlags(DataFileTypeEnumeration.DisapprovedWorks),
				includeTemporary: typeOfDataFile.HasAllFlags(DataFileTypeEnumeration.Temporary),
				includeMovement: typeOfDataFile.HasAllFlags(DataFileTypeEnumeration.Movement),
				includeDayWithoutPath: typeOfDataFile.HasAllFlags(DataFileTypeEnumeration.DayWithoutPath),
				dataOrganizerMethod: (LoadTypeEnumeration)typeOfDataFile,
				includeManuallyCreated: includeManuallyCreated
			);

			var dataOrganizer = new NewDataOrganizer(
							userEmployeesId: allEmployeeIds,
							payPeriodStartPersianDateTime: startDatePersian,
							payPeriodEndPersianDateTime: endDatePersian,
							calculationEmployeeId: CalculationEmployeeId,
							configuration: config,
							uow: UnitOfWork,
							currentUse: CurrentUser);

			// NewWorkDatesInfo is read only after this call, which loads the data into it.
			dataOrganizer.GetDataReadyForProcess();

			 var fullDayInfo = dataOrganizer.NewWorkDatesInfo;
			for (var i = 0; i < fullDayInfo.Length; i++)
			{
				var userInfo = fullDayInfo[i];
				// Employees whose DayInfos is null are skipped.
				if (userInfo.DayInfos == null)
				{
					continue;
				}

				if (userInfo.DayInfos.Any())
				{
					var days = userInfo.DayInfos;
					for (int k = 0; k < days.Length; k++)
					{
						var someDay = days[k];

						var allInfos = new List<NewWorkDataDataFileInfo>();
						
						// Holidays and days the organizer returned outside the requested dates are
						// dropped before any record is checked.
						if (someDay.Holiday || someDay.WorkDate > endDatePersian || someDay.WorkDate < startDatePersian)
							continue;
						// The shift filter applies only when shiftNumbers has entries; a day with
						// no BestShift still passes.
						if (shiftNumbers != null && shiftNumbers.Any() && someDay.BestShift != null && !shiftNumbers.Contains(someDay.BestShift.ShiftPrefix))
						{
							continue;
						}

						var dayDataFiles = someDay.DataFiles;
						// A null DataFiles is treated as empty, so such a day adds no entry.
						if (dayDataFiles == null)
						{
							dayDataFiles = new NewWorkDataDataFileInfo[0];
						}
						for (var l = 0; l < dayDataFiles.Length; l++)
						{
							var dayDataFile = dayDataFiles[l];
							// For a range from day 1 at 8 to day 3 at 17, the independent mode
							// drops a day-2 record at 20, because each day's time must fall
							// between 8 and 17. The else branch keeps it, because there the range
							// is one span between the two combined bounds.
							if (applyTimeIndependently)
							{
								if (dayDataFile.Time >= startDatePersian && dayDataFile.Time <= endDatePersian && dayDataFile.TimeOfDay >= startTime && dayDataFile.TimeOfDay <= endTime)
								{
								}
								else
								{
									continue;
								}
							}
							else
							{
								// The record's date is positioned by its CalculationOrder through
								// SetHour, then compared with both combined bounds.
								if(dayDataFile.Time.SetHour(dayDataFile.CalculationOrder) >= startPersianDateTime)
								{
									if(dayDataFile.Time.SetHour(dayDataFile.CalculationOrder) <= endPersianDateTime)
									{

									}
									else
									{
										continue;
                                    }
								}
								else
								{
									continue;
                                }
							}
							// سند دستی
							if (manualDataFile&& dayDataFile.TerminalCrtlNo.HasValue)
							{
								// With manualDataFile set, records that carry a terminal number
								// are dropped, so only records without one remain.
								continue;
							}

							//دستگاه
							if (deviceIds != null && deviceIds.Any())
							{
								// A record with no terminal number fails this check whenever a
								// device list is given.
								if (dayDataFile.TerminalCrtlNo.HasValue && deviceIds.Contains(dayDataFile.TerminalCrtlNo.Value))
								{

								}
								else
								{
									continue;
								}
							}
							//تردد ناقص
							if (!includeManuallyCreated && !typeOfDataFile.HasFlag(DataFileTypeEnumeration.Minimal) && minimalCardNumber.Contains(dayDataFile.CardTypeValue))
							{
								// This and the following card checks drop a record when its card
								// type falls in a group whose flag is not set in typeOfDataFile.
								continue;
							}
							//تردد دمعد
							if (!includeManuallyCreated && !typeOfDataFile.HasFlag(DataFileTypeEnumeration.Deamad) && deamadCardNumbers.Contains(dayDataFile.CardTypeValue))
							{
								continue;
							}

							//تردد غیبت 
							if (!includeManuallyCreated && !typeOfDataFile.HasFlag(DataFileTypeEnumeration.Absence) && absenceCardNumbers.Contains(dayDataFile.CardTypeValue))
							{
								continue;
							}
							// Mission and Leave are matched by comparing CardTypeValue with each
							// member's GetHashCode.
							if (!includeManuallyCreated && !typeOfDataFile.HasFlag(DataFileTypeEnumeration.MissionAndLeave) && (dayDataFile.CardTypeValue == CardNumberEnumeration.Mission.GetHashCode() || dayDataFile.CardTypeValue == CardNumberEnumeration.Leave.GetHashCode()))
							{
								continue;
							}

							// A card type of 0 is kept only when the DayWithoutPath flag is set.
							if (!includeManuallyCreated && !typeOfDataFile.HasFlag(DataFileTypeEnumeration.DayWithoutPath) && dayDataFile.CardTypeValue == 0)
							{
								continue;
							}
							 
							allInfos.Add(dayDataFile);


						}
						if (allInfos.Any())
						{
							var dayInfo = new DtoNewCalculationEmployeeDateWorkInfo();
							dayInfo.Name = userInfo.LastName;
							dayInfo.WorkDate = someDay.WorkDate.DatePart();
							// When the day has no BestShift, LeavingTime is -1. When it has no
							// MorMam, LeavingTimeMor is -1.
							dayInfo.LeavingTime = someDay.BestShift == null ? (short)-1 : someDay.BestShift.LeavingMinutes.ConvertToShort();
							dayInfo.LeavingTimeMor = someDay.MorMam == null ? (short)-1 : someDay.MorMam.LastTimeInMinute.ConvertToShort();
							dayInfo.CardTypes = someDay.CardTypes;
							dayInfo.ShiftKind = someDay.ShiftKind;
							dayInfo.DataFiles = MapWorkDataFiles(allInfos.ToArray());
							finalResult.Add(dayInfo);
						}

					}

				}

			}
			return finalResult;
		}
	}

}
