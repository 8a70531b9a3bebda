/*
 * Runs the daily and monthly work calculation for a batch of employees, going one day at a time
 * through each employee's work file. For each day, SetDayContext first moves the day indices
 * forward and resets the daily state. Then the day's MaximumSegmentCount decides the path: with no
 * segments the day is only finalized, with one segment it is processed once, and with more
 * segments the code alternates between work-day and employee-day calculations before finalizing.
 * After every day is done, the monthly totals are processed. The card-number sets are static, so
 * every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities;

namespace Singletons
{
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	internal sealed partial class DailyWorkCalculator : IDisposable
	{
		#region Private fields

		/// <summary>
		/// Engine configuration as passed to the constructor.
		/// </summary>
		private readonly CalculationSharedDto.NewCalculationEngineConfiguration configuration;
		private static CardNumberEnumeration[] HourlyMissionCardNumbers { get; set; }
		private static CardNumberEnumeration[] HourlyVacationCardNumbers { get; set; }
		private static CardNumberEnumeration[] MovajahDelayCardNumbers { get; set; }
		private static CardNumberEnumeration HourlyEstehghaghi { get; set; }
		private static CardNumberEnumeration[] DailyMissionCardNumbers { get; set; }
		private static CardNumberEnumeration[] DailyVacationCardNumbers { get; set; }
		private static CardNumberEnumeration[] DailyVacationAllBhCardNumbers { get; set; }
		private static CardNumberEnumeration DailyEstehghaghi { get; set; }
		#endregion
		/// <summary>
		/// Runs once, before first use of the type, so all calculator instances share these
		/// card-number arrays.
		/// </summary>
		static DailyWorkCalculator() {
			HourlyMissionCardNumbers = new[] { CardNumberEnumeration.N2031,
											   CardNumberEnumeration.N4031,
											   CardNumberEnumeration.N4451};

			HourlyVacationCardNumbers = new[] { CardNumberEnumeration.N2041,
												CardNumberEnumeration.N4041,
												CardNumberEnumeration.N4461};

			MovajahDelayCardNumbers = new[] { CardNumberEnumeration.N4061,
											  CardNumberEnumeration.N4091,
											  CardNumberEnumeration.N4361,
											  CardNumberEnumeration.N4091,
											  CardNumberEnumeration.N4331,
											  CardNumberEnumeration.N4094};

			HourlyEstehghaghi = CardNumberEnumeration.N2021;

			DailyMissionCardNumbers = new[] { CardNumberEnumeration.N2031,
											  CardNumberEnumeration.N4031,
											  CardNumberEnumeration.N4451};

			DailyVacationCardNumbers = new[] { CardNumberEnumeration.N2011,
											   CardNumberEnumeration.N4011};

			DailyVacationAllBhCardNumbers = new[] { CardNumberEnumeration.N2011,
													CardNumberEnumeration.N4011,
													CardNumberEnumeration.N4441,
													CardNumberEnumeration.N4442,
													CardNumberEnumeration.N4443};

			DailyEstehghaghi = CardNumberEnumeration.N2021;
		}

		public DailyWorkCalculator(CalculationSharedDto.NewCalculationEngineConfiguration newCalculationEngineConfiguration)
		{
			configuration = newCalculationEngineConfiguration;
		}


		/// <summary>
		/// Changes the items in place and returns the same array. Items already marked IsCalculated
		/// are skipped. An employee with a null or empty work file gets empty ProcessedHourlyFields
		/// and is not calculated. An exception for one employee is logged and recorded as
		/// CalculationEngineError, and the loop moves on to the remaining employees.
		/// </summary>
		public CalculationSharedDto.NewCalculationEmployeeWorkData[] CalculateEmployees(CalculationSharedDto.NewCalculationEmployeeWorkData[] data)
		{
			foreach (var d in data)
			{
				if (d.IsCalculated) continue;

				#region ipad section

				if (d.IPadWorkFile == null || d.IPadWorkFile.Length == 0)
					d.ProcessedHourlyFields = new List<int>();
				else
				{

					try
					{
						CalculateEmployee(d);
					}
					catch (Exception ex)
					{
						DataLogger.Log(ex, "Error On Calculation", "Employee number is: " + d.EmployeeNumber);
						d.CalculationProcessError = CalculationSharedDto.CalculationProcessErrors.CalculationEngineError;
					}
				}
				#endregion


			}
			return data;
		}
		private void CalculateEmployee(CalculationSharedDto.NewCalculationEmployeeWorkData wData)
		{
			// Clears ProcessedHourlyFields so fields from an earlier pass do not carry over into
			// this one.
			ResetEmployeeStatus(wData);

			var ipdata = wData.IPadWorkFile.ToArray();

			for (var i = 0; i < ipdata.Length; i++)
			{
				var ipw = ipdata[i];
				// Must run before the day's data is read, because it moves the day indices forward
				// and replaces DailyWorkParameter with a fresh default.
				SetDayContext(wData, ipw);
				var drd = wData.NewCalculationDayRelatedDataInInterval;
				// A day flagged this way skips segment processing and is only finalized.
				if (drd.HasProcessFlag(CalculationProcessFlags.NegetiveDayExistsInBreakIntervals))
				{
					FinalizeDay(wData);
					continue;
				}
				switch (drd.MaximumSegmentCount)
				{
					case 0:
						FinalizeDay(wData);
						break;
					case 1:
						ProcessCalculationFile(wData);
						wData.DayContext.IsCalculatedAsHr = true;
						FinalizeDay(wData);
						break;
					default:
						ProcessCalculationFile(wData);
						// Even indices call CalculateEmployeeWorkDay and odd indices call
						// ProcessEmployeeDay. For example, with 3 segments, worked 0 gives
						// (0+1)%2==1 and calculates, worked 1 processes, and worked 2 calculates.
						for (int worked = 0; worked < drd.MaximumSegmentCount; worked++)
						{
							ApplyIntervalValue(wData, drd, worked);
							if ((worked + 1) % 2 == 1) CalculateEmployeeWorkDay(wData);
							else ProcessEmployeeDay(wData);

						}
						wData.DayContext.IsCalculatedAsHr = true;
						CalculateEmployeeDayWork(wData);
						FinalizeDay(wData);
						break;
				}
			}
			// Runs once, after the last day has been finalized.
			ProcessEmployeeMonthlyWork(wData);
		}

		/// <summary>
		/// Moves a three-day window forward, and the order of the assignments matters. For example,
		/// with Previous=3 and Current=4, calling with 5 gives DayBeforePrevious=3, Previous=4,
		/// Current=5. Reversing the order would overwrite values before they are shifted.
		/// </summary>
		private static void SetDayContext(CalculationSharedDto.NewCalculationEmployeeWorkData wData, int dayIndex)
		{
			var context = wData.DayContext;
			context.DayBeforePreviousIndex = context.PreviousDayIndex;
			context.PreviousDayIndex = context.CurrentDayIndex;
			context.CurrentDayIndex = dayIndex;
			var drd = wData.NewCalculationDayRelatedDataInInterval;
			context.DayCode = drd.DayCode;
			// The segment pointer is reset to the first segment only when the day has segments;
			// otherwise the earlier values stay.
			if (drd.MaximumSegmentCount > 0)
			{
				context.HrProcessedSegmentNumber = 0;
				context.HrProcessedSegmentInfo = drd.NewCalculationDayProperties[0];
			}
			// Keeps the last interval's enter and exit times as the previous times before the new
			// day is processed.
			if (drd.LastInterval != null)
			{
				drd.LastInterval.PreviousEnterTime = drd.LastInterval.EnterTime;
				drd.LastInterval.PreviousExitTime = drd.LastInterval.ExitTime;
			}
			drd.DailyWorkParameter = CalculationStateDefault.Create();
		}

		private static void ResetEmployeeStatus(CalculationSharedDto.NewCalculationEmployeeWorkData employeeWork)
		{
			employeeWork.ProcessedHourlyFields = new List<int>();
		}

		private static void InitializeDayData(CalculationSharedDto.NewCalculationDayRelatedDataInInterval dayData)
		{
			dayData.EffectiveParameters = NewCalculationEngineUtilities.CopyParameters(dayData.DailyParameters);
			dayData.DailyWorkParameter = CalculationDailyWorkParameterHolder.Current;
		}

		/// <summary>
		/// Saves the current segment and file info as the previous ones before moving to segment
		/// processedSegment, so later steps can compare the two.
		/// </summary>
		private static void ApplyIntervalValue(CalculationSharedDto.NewCalculationEmployeeWorkData wData, CalculationSharedDto.NewCalculationDayRelatedDataInInterval drd, int processedSegment)
		{
			var context = wData.DayContext;
			context.PreviousSegmentInfo = context.HrProcessedSegmentInfo;
			context.PreviousDataFileInfo = context.DataFileInfo;
			context.HrProcessedSegmentNumber = processedSegment;
			context.HrProcessedSegmentInfo = drd.NewCalculationDayProperties[processedSegment];
		}

		private static void ProcessCalculationFile(CalculationSharedDto.NewCalculationEmployeeWorkData wData)
		{
			var fileInfo = wData.DayContext.DataFileInfo;
			var drd = wData.NewCalculationDayRelatedDataInInterval;
			if (wData.EmployeeInfo.ShiftOffsetMinutes.HasValue)
			{
				// Only a positive offset counts; zero or negative offsets are ignored. For
				// example, an offset of 30 with WorkMinutes 480 leaves 450.
				if (wData.EmployeeInfo.ShiftOffsetMinutes > 0)
				{
					fileInfo.WorkMinutes -= (short)wData.EmployeeInfo.ShiftOffsetMinutes.Value;
				}
			}

			if (wData.ExemplaryEmployeeSettings.IsEnabled)
			{
				if (wData.EmployeeInfo.EmploymentType == CalculationSharedDto.EmploymentTypes.Permanent)
				{
					// A failure here is logged and flagged on the day's data, but it does not stop
					// the day's calculation.
					try
					{
						ExemplaryEmployeeTop50Maker.AddEmployeeByCalculationDataFileInfo(NewCalculationEngineUtilities.CreateDataFileInfo(wData));
					}
					catch (Exception ex1)
					{
						DataLogger.Log(ex1);
						drd.AddProcessFlag(CalculationProcessFlags.ExemplaryEmployeeCalculationHasOccured);
					}
				}
			}
			// Runs after the shift offset has been applied, so it sees the adjusted WorkMinutes.
			CalculateEmployeeDay(wData, NewShiftPartDayInfoHolder.NewShiftPartDayInfo);
		}
	}
}
