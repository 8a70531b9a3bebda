/*
 * Exposes per-day employee attendance values to calculation scripts. Each public accessor takes a
 * day index and checks it with CustomInternalIsDayAlive. It then reads that day's record from
 * employeeWorkData, and returns an undefined sentinel when the day is not alive or the needed
 * sub-record is null. Each accessor has a parameterless twin that forwards the shared
 * CurrentDateIndex field. The punch-record helpers at the bottom feed ExistTime, which sums how
 * many minutes the current day's punch intervals overlap a time window, either pairing punches in
 * order or following one card number.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;

#region

using System;

using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

using DayStatusEmployeeWorkProgramEnumeration = Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration;
using ScriptFileCardNumberEnum = Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration;
using ShiftTypeEnumeration = Dalnoro.SharedConcepts.DalnoroDefinitions.ShiftTypeEnumeration;

#endregion

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    // ReSharper disable InconsistentNaming
    public partial class BaseProc : CustomRoutineBase
    {

        #region Public Methods

        /// <summary>
        /// Reads the day's punch-record count and list and passes the final entry to DataFils, so
        /// three records give index 2. A dead day or an empty list passes null to DataFils instead.
        /// </summary>
        private ScriptDataFile GetLastDataFileOfDay(int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                CalculationDayRelatedDataInInterval li = employeeWorkData.GetDayAt(dayIndex);
                int lastFileIndex = li.GetNofScriptDataFiles();
                // The count guard keeps lastFileIndex - 1 from becoming -1 on a day with no
                // records.
                if (lastFileIndex > 0)
                {
                    return DataFils(li.GetListOfScriptDataFiles()[lastFileIndex - 1]);
                }
                
            }
            return DataFils(null);
        }

        /// <summary>
        /// Indexes the list only when the day is alive and 0 &lt;= dataFileIndex &lt;
        /// GetDataFileCount(dayIndex). Negative or too-large indexes fall through to DataFils(null)
        /// without reaching the list indexer.
        /// </summary>
        private ScriptDataFile GetDataFileAtIndex(int dayIndex, int dataFileIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                var l = GetDataFileCount(dayIndex);
                if (dataFileIndex >= 0 && dataFileIndex < l)
                {
                    return DataFils(employeeWorkData.GetDayAt(dayIndex).GetListOfScriptDataFiles()[dataFileIndex]);
                }
            }
            return DataFils(null);
        }

        /// <summary>
        /// A dead day reports 0 records, which makes NOF_CARD and ExistTime treat it as a day with
        /// no punches.
        /// </summary>
        private int GetDataFileCount(int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                return employeeWorkData.GetDayAt(dayIndex).GetNofScriptDataFiles();
            }
            return 0;
        }

        /// <summary>
        /// Converts the day's MorMam entrance time into a duration measured against the date part
        /// of employeeWorkData.PersonResultDate. A missing MorMam record or a dead day gives
        /// UndefinedIntegerAmount.
        /// </summary>
        public int A_M_M_Tim(int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                var li = employeeWorkData.GetDayAt(dayIndex);
                if (li.GetMorMamInfo() == null)
                {
                    return PrimitiveConst.UndefinedIntegerAmount;
                }
                return CustomInternalDurationMorMamBaseDate(employeeWorkData.PersonResultDate.GetDateTimePart(),
                                                            li.GetMorMamInfo().GetMorMamTimeEntrence());
            }

            return PrimitiveConst.UndefinedIntegerAmount;
        }

        /// <summary>
        /// Parameterless overloads like this one read CurrentDateIndex, so changing that field
        /// changes what every such call returns.
        /// </summary>
        public int A_M_M_Tim()
        {
            return A_M_M_Tim(CurrentDateIndex);
        }

        /// <summary>
        /// Passes through the summed daily minutes that employeeWorkData keeps for the day; only a
        /// dead day maps to the sentinel.
        /// </summary>
        public int Emp_Kasr_Gh(int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                return employeeWorkData.GetDailyMinutesSum(dayIndex);
            }
            return PrimitiveConst.UndefinedIntegerAmount;
        }

        public int Emp_Kasr_Gh()
        {
            return Emp_Kasr_Gh(CurrentDateIndex);
        }

        /// <summary>
        /// The caller's typeOfMorMam picks which MorMam information is taken from the day. That
        /// value is converted against the same base date that A_M_M_Tim uses.
        /// </summary>
        public int CalculateDailyMorMamTime(MorMamTypeForCalculateTime typeOfMorMam, int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                return CustomInternalDurationMorMamBaseDate(employeeWorkData.PersonResultDate.GetDateTimePart(),
                                                            typeOfMorMam.GetMorMamInfomation(
                                                                employeeWorkData.GetDayAt(dayIndex))); 
            }
            return PrimitiveConst.UndefinedIntegerAmount;
        }

        public int CalculateDailyMorMamTime(MorMamTypeForCalculateTime typeOfMorMam)
        {
            return CalculateDailyMorMamTime(typeOfMorMam, CurrentDateIndex);
        }

        /// <summary>
        /// Casts the stored shift type to ShiftTypeEnumeration. With no shift record or a dead day,
        /// the undefined sentinel is cast instead, so callers receive the sentinel through the enum
        /// type.
        /// </summary>
        public ShiftTypeEnumeration Emp_Sh_TypeEnum(int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                CalculationShiftDayRelatedInfo l = employeeWorkData.GetDayAt(dayIndex).GetShiftInfo();
                if (l == null)
                {
                    return (ShiftTypeEnumeration)PrimitiveConst.UndefinedAmount;
                }
                return (ShiftTypeEnumeration)l.GetShiftType();
            }
            return (ShiftTypeEnumeration)PrimitiveConst.UndefinedAmount;
        }

        public ShiftTypeEnumeration Emp_Sh_TypeEnum()
        {
            return Emp_Sh_TypeEnum(CurrentDateIndex);
        }


        /// <summary>
        /// Shift number from the day's shift record, or the undefined sentinel when that record is
        /// null or the day is dead.
        /// </summary>
        public int Shift_No(int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                CalculationShiftDayRelatedInfo l = employeeWorkData.GetDayAt(dayIndex).GetShiftInfo();
                if (l == null)
                {
                    return PrimitiveConst.UndefinedIntegerAmount;
                }
                return l.GetShiftNumber();
            }
            return PrimitiveConst.UndefinedIntegerAmount;
        }
        public int Shift_No()
        {
            return Shift_No(CurrentDateIndex);
        }

        /// <summary>
        /// MorMam amount of the day as a short; in the fallback paths the undefined sentinel is
        /// narrowed to short. A_Mor_MamEnum and Is_Abs both build on this value.
        /// </summary>
        public short A_Mor_Mam(int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                CalculationMorMamInfo li = employeeWorkData.GetDayAt(dayIndex).GetMorMamInfo();
                if (li == null)
                {
                    return (short)PrimitiveConst.UndefinedAmount;
                }
                return li.GetMorMamAmount();
            }
            return (short)PrimitiveConst.UndefinedAmount;
        }
        public short A_Mor_Mam()
        {
            return A_Mor_Mam(CurrentDateIndex);
        }


        /// <summary>
        /// Reads the short from A_Mor_Mam as a card-number enum value, so the same number serves as
        /// both amount and card number; sentinel values pass through the cast.
        /// </summary>
        public ScriptFileCardNumberEnum A_Mor_MamEnum(int dayIndex)
        {
            return (ScriptFileCardNumberEnum)A_Mor_Mam(dayIndex);
        }
        public ScriptFileCardNumberEnum A_Mor_MamEnum()
        {
            return A_Mor_MamEnum(CurrentDateIndex);
        }


        /// <summary>
        /// Person-group definition number of the day, or the undefined sentinel when there is no
        /// group info or the day is dead.
        /// </summary>
        public int Grp_No(int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                CalculationGroupDayRelatedInfo li = employeeWorkData.GetDayAt(dayIndex).GetPersonGroupInfo();
                if (li == null)
                {
                    return PrimitiveConst.UndefinedIntegerAmount;
                }
                return li.GetPersonGroupDefinitionNumber();
            }
            return PrimitiveConst.UndefinedIntegerAmount;
        }
        public int Grp_No()
        {
            return Grp_No(CurrentDateIndex);
        }




        /// <summary>
        /// Only an alive day consults its stored Ramezan flag.
        /// </summary>
        public bool Is_Ramezan(int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                return employeeWorkData.GetDayAt(dayIndex).GetIsRamezan();
            }
            return PrimitiveConst.FalseAmount != PrimitiveConst.FalseAmount;
        }
        public bool Is_Ramezan()
        {
            return Is_Ramezan(CurrentDateIndex);
        }




        /// <summary>
        /// A day counts as absent when its MorMam amount is positive. For an alive day without a
        /// MorMam record, the comparison runs on the narrowed undefined sentinel returned by
        /// A_Mor_Mam.
        /// </summary>
        public bool Is_Abs(int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                return (((int)A_Mor_Mam(dayIndex)) > 0);
            }
            return PrimitiveConst.FalseAmount != PrimitiveConst.FalseAmount;
        }

        public bool Is_Abs()
        {
            return Is_Abs(CurrentDateIndex);
        }



        /// <summary>
        /// Maps the day's repeated week-day type to CalenEnum through
        /// CustomInternalConvertRepeatedDayTypeToCalendarEnum; a dead day yields the sentinel cast
        /// through short.
        /// </summary>
        public CalenEnum CalenDay(int dayIndex)
        {
            if (CustomInternalIsDayAlive(dayIndex))
            {
                CalculationDayRelatedDataInInterval li = employeeWorkData.GetDayAt(dayIndex);
                return CustomInternalConvertRepeatedDayTypeToCalendarEnum(li.GetDayDataSourceRepeatedWeekDayType());
            }
            return (CalenEnum)((short)PrimitiveConst.UndefinedAmount);
        }
        public CalenEnum CalenDay()
        {
            return CalenDay(CurrentDateIndex);
        }


        /// <summary>
        /// Unlike the other accessors, the converter always runs here. A dead day passes the
        /// undefined status to CustomInternalConvertStatusOfEmployeeWorkProgramDayToWorkDayEnum, so
        /// the fallback result comes from that converter.
        /// </summary>
        public WorkDayEnum WorkDay(int dayIndex)
        {
            DayStatusEmployeeWorkProgramEnumeration li = (DayStatusEmployeeWorkProgramEnumeration)PrimitiveConst.UndefinedAmount;
            if (CustomInternalIsDayAlive(dayIndex))
            {
                var la = employeeWorkData.GetDayAt(dayIndex).GetDayStatus();
                // The value from UnSafeValue replaces the undefined starting status only for alive
                // days.
                li = la.UnSafeValue();
            }
            return CustomInternalConvertStatusOfEmployeeWorkProgramDayToWorkDayEnum(li);
        }
        public WorkDayEnum WorkDay()
        {
            return WorkDay(CurrentDateIndex);
        }


        /// <summary>
        /// Compares the numeric values of two different enum types. The WorkDayEnum result is
        /// narrowed to short and tested against WorkDayTypeEnum.WorkDay, so any value numbered
        /// above that member gives true.
        /// </summary>
        public bool A_is_h(int dayIndex)
        {
            return ((short)WorkDay(dayIndex) > (short)WorkDayTypeEnum.WorkDay);
        }
        public bool A_is_h()
        {
            return A_is_h(CurrentDateIndex);
        }


        /// <summary>
        /// Sums the minutes where punch intervals overlap the window time1..time2, measuring each
        /// interval with CustomInternalCalculateMinuteDiffrenceForTwoTime. It reads punches through
        /// NOF_CARD, DataFils(ndx), Last_IO and IO_Time, which all use CurrentDateIndex. An
        /// inverted window or a day without punches returns 0.
        /// </summary>
        public int ExistTime(int time1, int time2, ScriptFileCardNumberEnum status = default(ScriptFileCardNumberEnum))
        {
            int intExitValue = 0;
            if (time1 <= time2)
            {
                int NofCard = NOF_CARD();
                if (NofCard > 0)
                {
                    // Status 0 pairs punches in order as (0,1), (2,3) and so on, using each pair's
                    // minute times as the interval. For example, five punches give pairs (0,1) and
                    // (2,3), and punch 4 is skipped by the ndx + 1 check.
                    if (status == 0)
                    {
                        for (int ndx = 0; ndx < NofCard; ndx += 2)
                        {
                            if (ndx + 1 < NofCard)
                            {
                                ScriptDataFile irFile1 = DataFils(ndx);
                                ScriptDataFile irFile2 = DataFils(ndx + 1);
                                intExitValue += CustomInternalCalculateMinuteDiffrenceForTwoTime(irFile1.GetScriptMinuteTimeDuration(), irFile2.GetScriptMinuteTimeDuration(), time1, time2);
                            }
                        }
                    }
                    else
                    {
                        // With a card number given, only intervals anchored on a punch of that
                        // card number count. Both bounds start at the sentinel and are added only
                        // when both have been set.
                        int dataTime1 = PrimitiveConst.UndefinedIntegerAmount;
                        int dataTime2 = PrimitiveConst.UndefinedIntegerAmount;
                        // For the last punch, recorded elapsed minutes give an interval that ends
                        // at its time, so time 600 with 30 elapsed gives 570..600. Without them,
                        // the interval runs from Last_IO_Time() when that is earlier.
                        ScriptDataFile ar1File = Last_IO();
                        if (ar1File != null)
                        {
                            if (ar1File.GetCardNumberEnum() == status)
                            {
                                if (ar1File.GetScriptElapsedMinutesFromFromStartOfWorkDay() > 0)
                                {
                                    dataTime1 = ar1File.GetScriptMinuteTimeDuration() - ar1File.GetScriptElapsedMinutesFromFromStartOfWorkDay();
                                    dataTime2 = ar1File.GetScriptMinuteTimeDuration();
                                }
                                else
                                    if (Last_IO_Time() < ar1File.GetScriptMinuteTimeDuration())
                                    {
                                        dataTime1 = Last_IO_Time();
                                        dataTime2 = ar1File.GetScriptMinuteTimeDuration();
                                    }
                                if (dataTime1 > PrimitiveConst.UndefinedIntegerAmount && dataTime2 > PrimitiveConst.UndefinedIntegerAmount)
                                {
                                    intExitValue += CustomInternalCalculateMinuteDiffrenceForTwoTime(dataTime1, dataTime2, time1, time2);
                                }
                            }
                        }
                        // The first punch is examined only when there are at least two, because
                        // with one punch Last_IO and IO_Time(0) are the same record, already
                        // counted above.
                        if (NofCard > 1)
                        {
                            dataTime1 = PrimitiveConst.UndefinedIntegerAmount;
                            dataTime2 = PrimitiveConst.UndefinedIntegerAmount;
                            // For the first punch, elapsed minutes extend forward from its time,
                            // so 480 with 15 elapsed gives 480..495. Without them, the interval
                            // reaches Last_IO_Time() when that lies later.
                            ScriptDataFile ar2File = IO_Time(0);
                            if (ar2File != null)
                            {
                                if (ar2File.GetCardNumberEnum() == status)
                                {
                                    if (ar2File.GetScriptElapsedMinutesFromFromStartOfWorkDay() > 0)
                                    {
                                        dataTime1 = ar2File.GetScriptMinuteTimeDuration();
                                        dataTime2 = ar2File.GetScriptMinuteTimeDuration() + ar2File.GetScriptElapsedMinutesFromFromStartOfWorkDay();
                                    }
                                    else if (Last_IO_Time() > ar2File.GetScriptMinuteTimeDuration())
                                    {
                                        dataTime1 = ar2File.GetScriptMinuteTimeDuration();
                                        dataTime2 = Last_IO_Time();
                                    }
                                    if (dataTime1 > PrimitiveConst.UndefinedIntegerAmount && dataTime2 > PrimitiveConst.UndefinedIntegerAmount)
                                    {
                                        intExitValue += CustomInternalCalculateMinuteDiffrenceForTwoTime(dataTime1, dataTime2, time1, time2);
                                    }
                                }
                            }
                        }
                        // Middle punches are read as pairs (ndx, ndx + 1), starting at index 1.
                        // The first and last punches are handled above, so the loop stops two
                        // short of the count.
                        for (int ndx = 1; ndx < NofCard - 2; ndx += 2)
                        {
                            // With six punches, ndx takes 1 and 3, covering pairs (1,2) and (3,4),
                            // while punches 0 and 5 come from the blocks above.
                            ScriptDataFile arFile1 = DataFils(ndx);
                            ScriptDataFile arFile2 = DataFils(ndx + 1);
                            if (ndx < NofCard && ndx + 2 < NofCard)
                            {
                                if (arFile1.GetCardNumberEnum() == status)
                                {
                                    // A matching middle punch with elapsed minutes ends at the
                                    // smaller of the next punch time and its own time plus
                                    // elapsed. For example, 700 with 20 elapsed and the next punch
                                    // at 710 gives 700..710.
                                    if (arFile1.GetScriptElapsedMinutesFromFromStartOfWorkDay() > 0)
                                    {
                                        dataTime1 = arFile1.GetScriptMinuteTimeDuration();
                                        dataTime2 = Math.Min(arFile2.GetScriptMinuteTimeDuration(), arFile1.GetScriptMinuteTimeDuration() + arFile1.GetScriptElapsedMinutesFromFromStartOfWorkDay());
                                    }
                                    else
                                    {
                                        dataTime1 = arFile1.GetScriptMinuteTimeDuration();
                                        dataTime2 = arFile2.GetScriptMinuteTimeDuration();
                                    }
                                    intExitValue += CustomInternalCalculateMinuteDiffrenceForTwoTime(dataTime1, dataTime2, time1, time2);
                                }
                            }
                        }
                    }
                }
            }
            return intExitValue;
        }
        /// <summary>
        /// Integer form of the status filter. The value is narrowed to short before the enum cast,
        /// and 0 selects the in-order pairing path.
        /// </summary>
        public int ExistTime(int time1, int time2, int status = 0)
        {
            return ExistTime(time1, time2, (ScriptFileCardNumberEnum)((short)status));
        }

        #endregion



        #region Utility Procedure



        /// <summary>
        /// Last punch record of the current day, or DataFils(null) when the day has none.
        /// </summary>
        public ScriptDataFile Last_IO()
        {
            return GetLastDataFileOfDay(CurrentDateIndex);
        }

        /// <summary>
        /// Punch record at dataFileIndex on the current day; an out-of-range index gives
        /// DataFils(null).
        /// </summary>
        public ScriptDataFile IO_Time(int dataFileIndex)
        {
            return GetDataFileAtIndex(CurrentDateIndex, dataFileIndex);
        }

        /// <summary>
        /// Punch count of the current day, 0 when that day is not alive.
        /// </summary>
        public int NOF_CARD()
        {
            return GetDataFileCount(CurrentDateIndex);
        }

        #endregion

        



    }
}
