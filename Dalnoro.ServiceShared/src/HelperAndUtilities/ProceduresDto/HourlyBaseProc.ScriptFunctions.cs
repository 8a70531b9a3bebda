/*
 * Lets procedure scripts read and change the data of the current day and keep scratch values
 * between steps, as part of HourlyBaseProc. The properties address the day at
 * employeeWorkData.NumberOfDays directly. The script methods take a day index, check it with
 * DayInInterval, and fall back to a fixed default when it fails: an empty data file, a zero count,
 * a fixed date value, MorMamNone, false or WorkDay. Each parameterless overload forwards
 * NumberOfDays to its indexed form. The Temp properties only wrap instance fields, so any code in
 * the class that uses those fields sees the values a script stored.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc : CustomRoutineBase
    {
        #region sc_proc functions

        /// <summary>
        /// Reads and writes the day type of the day at employeeWorkData.NumberOfDays. There is no
        /// DayInInterval check here, so it depends on GetDay accepting that index.
        /// </summary>
        protected DayTypeEnumeration C_DayTypeEnum
        {
            get
            {
                return employeeWorkData.GetDay(employeeWorkData.NumberOfDays).DayTypeEnum;
            }
            set
            {
                employeeWorkData.GetDay(employeeWorkData.NumberOfDays).DayTypeEnum = value;
            }
        }

        /// <summary>
        /// Converts in both directions. It maps the stored CalendarDayStatusEnum to CalenEnum with
        /// ToCalendarCalenEnum on get, and back with ToCalendarEnum on set.
        /// </summary>
        protected CalenEnum C_CalendarDayStatusEnum
        {
            get
            {
                return employeeWorkData.GetDay(employeeWorkData.NumberOfDays).GetSummaryData().CalendarDayStatusEnum.ToCalendarCalenEnum();
            }
            set
            {
                employeeWorkData.GetDay(employeeWorkData.NumberOfDays).GetSummaryData().CalendarDayStatusEnum = value.ToCalendarEnum();
            }
        }
        /// <summary>
        /// If the current day has no MorMam record, the getter returns MorMamNone cast to short and
        /// the setter does nothing. In that case a write followed by a read returns MorMamNone, not
        /// the written value.
        /// </summary>
        protected short MorMamType
        {
            get
            {
                var morMam = employeeWorkData.GetDay(employeeWorkData.NumberOfDays).GetMorMam();
                if (morMam == null)
                    return (short)(CardNumberEnumeration.MorMamNone);
                return morMam.MorMamType;
            }
            set
            {
                // GetDay and GetMorMam are called again for the assignment, so the record that
                // gets written is the one this second call returns.
                if (employeeWorkData.GetDay(employeeWorkData.NumberOfDays).GetMorMam() != null)
                    employeeWorkData.GetDay(employeeWorkData.NumberOfDays).GetMorMam().MorMamType = value;
            }
        }
        /// <summary>
        /// DataFiles and DataFilesP return and replace the array references held in dataFiles and
        /// dataFilesP. Changing an element through the getter changes the array that the field
        /// holds.
        /// </summary>
        protected CalculationDataFileInfo[] DataFiles
        {
            get
            {
                return dataFiles;
            }
            set
            {
                dataFiles = value;
            }
        }
        protected CalculationDataFileInfo[] DataFilesP
        {
            get
            {
                return dataFilesP;
            }
            set
            {
                dataFilesP = value;
            }
        }
        /// <summary>
        /// Temp1 to Temp20 are int slots, Temp21 to Temp25 are bool slots and Temp26 to Temp29 are
        /// double slots. Each one reads and writes its own backing field with no checks.
        /// </summary>
        protected int Temp1
        {
            get
            {
                return intSlotOne;
            }
            set
            {
                intSlotOne = value;
            }
        }
        protected int Temp2
        {
            get
            {
                return intSlotTwo;
            }
            set
            {
                intSlotTwo = value;
            }
        }
        protected int Temp3
        {
            get
            {
                return intSlotThree;
            }
            set
            {
                intSlotThree = value;
            }
        }
        protected int Temp4
        {
            get
            {
                return intSlotFour;
            }
            set
            {
                intSlotFour = value;
            }
        }
        protected int Temp5
        {
            get
            {
                return intSlotFive;
            }
            set
            {
                intSlotFive = value;
            }
        }
        protected int Temp6
        {
            get
            {
                return intSlotSix;
            }
            set
            {
                intSlotSix = value;
            }
        }
        protected int Temp7
        {
            get
            {
                return intSlotSeven;
            }
            set
            {
                intSlotSeven = value;
            }
        }
        protected int Temp8
        {
            get
            {
                return intSlotEight;
            }
            set
            {
                intSlotEight = value;
            }
        }
        protected int Temp9
        {
            get
            {
                return intSlotNine;
            }
            set
            {
                intSlotNine = value;
            }
        }
        protected int Temp10
        {
            get
            {
                return intSlotTen;
            }
            set
            {
                intSlotTen = value;
            }
        }
        protected int Temp11
        {
            get
            {
                return intSlotEleven;
            }
            set
            {
                intSlotEleven = value;
            }
        }
        protected int Temp12
        {
            get
            {
                return intSlotTwelve;
            }
            set
            {
                intSlotTwelve = value;
            }
        }
        protected int Temp13
        {
            get
            {
                return intSlotThirteen;
            }
            set
            {
                intSlotThirteen = value;
            }
        }
        protected int Temp14
        {
            get
            {
                return intSlotFourteen;
            }
            set
            {
                intSlotFourteen = value;
            }
        }
        protected int Temp15
        {
            get
            {
                return intSlotFifteen;
            }
            set
            {
                intSlotFifteen = value;
            }
        }
        protected int Temp16
        {
            get
            {
                return intSlotSixteen;
            }
            set
            {
                intSlotSixteen = value;
            }
        }
        protected int Temp17
        {
            get
            {
                return intSlotSeventeen;
            }
            set
            {
                intSlotSeventeen = value;
            }
        }
        protected int Temp18
        {
            get
            {
                return intSlotEighteen;
            }
            set
            {
                intSlotEighteen = value;
            }
        }
        protected int Temp19
        {
            get
            {
                return intSlotNineteen;
            }
            set
            {
                intSlotNineteen = value;
            }
        }
        protected int Temp20
        {
            get
            {
                return intSlotTwenty;
            }
            set
            {
                intSlotTwenty = value;
            }
        }
        protected bool Temp21
        {
            get
            {
                return flagOne;
            }
            set
            {
                flagOne = value;
            }
        }
        protected bool Temp22
        {
            get
            {
                return flagTwo;
            }
            set
            {
                flagTwo = value;
            }
        }
        protected bool Temp23
        {
            get
            {
                return flagThree;
            }
            set
            {
                flagThree = value;
            }
        }
        protected bool Temp24
        {
            get
            {
                return flagFour;
            }
            set
            {
                flagFour = value;
            }
        }
        protected bool Temp25
        {
            get
            {
                return flagFive;
            }
            set
            {
                flagFive = value;
            }
        }
        protected double Temp26
        {
            get
            {
                return amountOne;
            }
            set
            {
                amountOne = value;
            }
        }
        protected double Temp27
        {
            get
            {
                return amountTwo;
            }
            set
            {
                amountTwo = value;
            }
        }
        protected double Temp28
        {
            get
            {
                return amountThree;
            }
            set
            {
                amountThree = value;
            }
        }
        protected double Temp29
        {
            get
            {
                return amountFour;
            }
            set
            {
                amountFour = value;
            }
        }
        #endregion
        #region sc_proc functions in script
        /// <summary>
        /// Returns the first exchange of the day, ExchangeList[0], wrapped as a ScriptDataFile. If
        /// the index is outside the interval or the day has no exchanges, it wraps
        /// EmptyDataFileInfo instead of indexing an empty list.
        /// </summary>
        private ScriptDataFile GetDataFileAt(int dayIndex)
        {
            if (DayInInterval(dayIndex))
            {
                var d = employeeWorkData.GetDay(dayIndex);
                if (d.NumberOfExchanges > 0)
                    return ScriptDataFile.CreateFromCalculationDataFileInfo(d.ExchangeList[0]);
            }
            return ScriptDataFile.CreateFromCalculationDataFileInfo(CalculationDataFileInfo.EmptyDataFileInfo);
        }
        /// <summary>
        /// Returns the first data file of the current day, or the wrapped empty data file.
        /// </summary>
        public ScriptDataFile First_IO()
        {
            return GetDataFileAt(NumberOfDays);
        }

        /// <summary>
        /// Takes the last exchange at NumberOfExchanges - 1. For example, with 4 exchanges it
        /// returns ExchangeList[3]. The i &gt; 0 test prevents indexing at -1 when the day has no
        /// exchanges.
        /// </summary>
        private ScriptDataFile GetDataFileFromEnd(int dayIndex)
        {
            if (DayInInterval(dayIndex))
            {
                var d = employeeWorkData.GetDay(dayIndex);
                var i = d.NumberOfExchanges;
                if (i > 0)
                    return ScriptDataFile.CreateFromCalculationDataFileInfo(d.ExchangeList[i - 1]);
            }
            return ScriptDataFile.CreateFromCalculationDataFileInfo(CalculationDataFileInfo.EmptyDataFileInfo);
        }
        /// <summary>
        /// Returns the last data file of the current day, or the wrapped empty data file.
        /// </summary>
        public ScriptDataFile Last_IO()
        {
            return GetDataFileFromEnd(NumberOfDays);
        }

        /// <summary>
        /// Accepts zero-based indexes from 0 up to the count minus 1. The count comes from
        /// GetDataFileCount, which repeats the interval check. For example, with 3 exchanges, index
        /// 2 returns the third exchange, while index 3 or -1 returns the wrapped empty data file.
        /// </summary>
        private ScriptDataFile GetDataFileAtPosition(int dayIndex, int dataFileIndex)
        {
            if (DayInInterval(dayIndex))
            {
                var x = GetDataFileCount(dayIndex);
                if (dataFileIndex >= 0 && dataFileIndex < x)
                    return ScriptDataFile.CreateFromCalculationDataFileInfo((employeeWorkData.GetDay(dayIndex)).ExchangeList[dataFileIndex]);
            }
            return ScriptDataFile.CreateFromCalculationDataFileInfo(CalculationDataFileInfo.EmptyDataFileInfo);
        }
        /// <summary>
        /// Looks up the current day's data file at a zero-based position.
        /// </summary>
        public ScriptDataFile IO_Time(int dataFileIndex)
        {
            return GetDataFileAtPosition(NumberOfDays, dataFileIndex);
        }


        /// <summary>
        /// Returns 0 both for a day outside the interval and for a day with no exchanges, so a
        /// caller cannot tell these cases apart from the count.
        /// </summary>
        private int GetDataFileCount(int dayIndex)
        {
            if (DayInInterval(dayIndex))
            {
                return (employeeWorkData.GetDay(dayIndex)).NumberOfExchanges;
            }
            return 0;
        }
        /// <summary>
        /// Returns the number of data files on the current day.
        /// </summary>
        public int NOF_CARD()
        {
            return GetDataFileCount(NumberOfDays);
        }

        /// <summary>
        /// Returns the start time of the day's MorMam period. The value is converted from Gregorian
        /// to Persian and then to an int with ToInt.
        /// </summary>
        public int A_M_M_Tim(int dayIndex)
        {
            if (DayInInterval(dayIndex))
            {
                var d = employeeWorkData.GetDay(dayIndex);
                var mm = d.GetMorMam();
                // The same fixed value built from year 3333, month 3, day 3 is returned for a
                // missing record and for an index outside the interval. Callers can compare
                // against it but cannot tell which case caused it.
                if (mm == null)
                    return DalnoroCompoundTimeHelper.ConvertYyyymmddToInteger(3333, 3, 3);
                else
                    return CalendarConvertor.GregorianToPersian(mm.PeriodStartTime).ToInt();
            }
            return DalnoroCompoundTimeHelper.ConvertYyyymmddToInteger(3333, 3, 3);
        }
        /// <summary>
        /// Forwards the current day to the indexed form.
        /// </summary>
        public int A_M_M_Tim()
        {
            return A_M_M_Tim(NumberOfDays);
        }

        /// <summary>
        /// Does the same as the MorMamType getter but first checks the interval. Both the
        /// missing-record case and the out-of-interval case return MorMamNone as a short.
        /// </summary>
        public short A_Mor_Mam(int dayIndex)
        {
            if (DayInInterval(dayIndex))
            {
                var d = employeeWorkData.GetDay(dayIndex);
                var mm = d.GetMorMam();
                if (mm == null)
                    return (short)(CardNumberEnumeration.MorMamNone);
                else
                    return mm.MorMamType;
            }
            return (short)CardNumberEnumeration.MorMamNone;
        }
        /// <summary>
        /// Forwards the current day to the indexed form.
        /// </summary>
        public short A_Mor_Mam()
        {
            return A_Mor_Mam(NumberOfDays);
        }

        /// <summary>
        /// Casts the short directly to the enum without validation. A stored code that matches no
        /// named member still converts and comes back as a bare numeric enum value.
        /// </summary>
        public CardNumberEnumeration A_Mor_MamEnum(int dayIndex)
        {
            return (CardNumberEnumeration)A_Mor_Mam(dayIndex);
        }
        /// <summary>
        /// Forwards the current day to the indexed form.
        /// </summary>
        public CardNumberEnumeration A_Mor_MamEnum()
        {
            return A_Mor_MamEnum(NumberOfDays);
        }

        /// <summary>
        /// Reads IsRamezan from the day's summary data. It returns false for days outside the
        /// interval, the same as for a day that is not flagged.
        /// </summary>
        public bool Is_Ramezan(int dayIndex)
        {
            if (DayInInterval(dayIndex))
            {
                var d = employeeWorkData.GetDay(dayIndex);
                return d.GetSummaryData().IsRamezan;
            }
            return false;
        }
        /// <summary>
        /// Forwards the current day to the indexed form.
        /// </summary>
        public bool Is_Ramezan()
        {
            return Is_Ramezan(NumberOfDays);
        }


        /// <summary>
        /// Reads the calendar status from the day's summary data and converts it to CalenEnum in
        /// the same way as the C_CalendarDayStatusEnum getter.
        /// </summary>
        public CalenEnum CalenDay(int dayIndex)
        {
            if (DayInInterval(dayIndex))
            {
                var d = employeeWorkData.GetDay(dayIndex);
                return d.GetSummaryData().CalendarDayStatusEnum.ToCalendarCalenEnum();
            }
            // A day outside the interval reports as a work day. The default is converted from
            // DayStatusCalenEnumeration.WorkDay through the same conversion, so callers get the
            // same type of value as they do for a real day.
            return DayStatusCalenEnumeration.WorkDay.ToCalendarCalenEnum();
        }
        /// <summary>
        /// Forwards the current day to the indexed form.
        /// </summary>
        public CalenEnum CalenDay()
        {
            return CalenDay(NumberOfDays);
        }


        #endregion
    }
}
