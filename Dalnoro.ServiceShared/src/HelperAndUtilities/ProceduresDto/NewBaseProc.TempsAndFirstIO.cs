using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Singletons;


namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    /// <summary>
    /// کلاسی برای فرآیندهای قابل تنظیم جدید
    /// </summary>
    public partial class NewBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// مقدار اضافه کاری خام به وجود اضافه کاری
        /// </summary>
        protected int? C_OverTime
        {
            get
            {
                // All overtime getters share one rule: when the day has no Over object they read
                // 0, not null. Because of this, code cannot tell "no overtime data" apart from
                // "zero overtime".
                if (employeeWorkData.DayResult.Over == null)
                {
                    return 0;
                }
                return employeeWorkData.DayResult.Over.Value;
            }
            set
            {
                // All overtime setters share one rule: when the day has no Over object, the
                // assignment is silently dropped and no Over object is created. A write followed
                // by a read can therefore still give 0.
                if (employeeWorkData.DayResult.Over != null)
                {
                    employeeWorkData.DayResult.Over.Value = value;
                }
            }
        }

        /// <summary>
        /// مقدار اضافه کاری خام قبل از شروع کاری به وجود آمده است
        /// </summary>
        protected int? C_OverPrevTime
        {
            get
            {
                if (employeeWorkData.DayResult.Over == null)
                {
                    return 0;
                }
                // Unlike the null-Over case, this returns Prev as stored, so it can be null even
                // though the property returns 0 when Over is missing.
                return employeeWorkData.DayResult.Over.Prev;
            }
            set
            {
                if (employeeWorkData.DayResult.Over != null)
                {
                    employeeWorkData.DayResult.Over.Prev = value;
                }
            }
        }

        /// <summary>
        /// مقدار اضافه کاری خام بعد از پایان کاری به وجود آمده است
        /// </summary>
        protected int? C_OverAfterTime
        {
            get
            {
                if (employeeWorkData.DayResult.Over == null)
                {
                    return 0;
                }
                return employeeWorkData.DayResult.Over.After;
            }
            set
            {
                if (employeeWorkData.DayResult.Over != null)
                {
                    employeeWorkData.DayResult.Over.After = value;
                }
            }
        }

        /// <summary>
        /// مقدار اضافه کاری خام بین دو زمان کاری به وجود آمده است
        /// </summary>
        protected int? C_OverBainTime
        {
            get
            {
                if (employeeWorkData.DayResult.Over == null)
                {
                    return 0;
                }
                return employeeWorkData.DayResult.Over.Bain;
            }
            set
            {
                if (employeeWorkData.DayResult.Over != null)
                {
                    employeeWorkData.DayResult.Over.Bain = value;
                }
            }
        }

        /// <summary>
        /// مقدار اضافه کاری خام نهایی اضافه کاری
        /// </summary>
        protected int C_OverOutOfWork
        {
            get
            {
                // The Over object is read once into a local here. The result is the same as the
                // other getters, which read DayResult.Over twice.
                NewCalculationOverInfo overObject = employeeWorkData.DayResult.Over;

                if (overObject == null)
                {
                    return 0;
                }
                // Out_Of_Work is read as a plain int here, so this property never returns null,
                // unlike the other overtime values.
                return overObject.Out_Of_Work;
            }
            set
            {
                if (employeeWorkData.DayResult.Over != null)
                {
                    employeeWorkData.DayResult.Over.Out_Of_Work = value;
                }
            }
        }

        /// <summary>
        /// فایل های داده
        /// </summary>
        protected CalculationDataFileInfo[] C_DataFiles
        {
            // This property exposes the dataFiles array itself, not a copy. Changing its elements
            // changes the routine's working data.
            get
            {
                return dataFiles;
            }
            set
            {
                dataFiles = value;
            }
        }

        /// <summary>
        /// فایلهای داده برون دادهای اصلی
        /// </summary>
        protected CalculationDataFileInfo[] C_DataFilesP
        {
            get
            {
                // This property exposes backupDataFiles directly, separately from C_DataFiles.
                // Assigning one of them does not change the other.
                return backupDataFiles;
            }
            set
            {
                backupDataFiles = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 1
        /// </summary>
        public int Temp1
        {
            get
            {
                // Temp1 through Temp20 have no storage in this class. They read and write
                // TemporaryDataCollection on the current employeeWorkData, so their values belong
                // to that data object, not to this routine instance.
                return employeeWorkData.TemporaryDataCollection.Temp1;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp1 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 2
        /// </summary>
        public int Temp2
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp2;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp2 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 3
        /// </summary>
        public int Temp3
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp3;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp3 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 4
        /// </summary>
        public int Temp4
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp4;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp4 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 5
        /// </summary>
        public int Temp5
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp5;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp5 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 6
        /// </summary>
        public int Temp6
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp6;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp6 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 7
        /// </summary>
        public int Temp7
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp7;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp7 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 8
        /// </summary>
        public int Temp8
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp8;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp8 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 9
        /// </summary>
        public int Temp9
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp9;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp9 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 10
        /// </summary>
        public int Temp10
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp10;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp10 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 11
        /// </summary>
        public int Temp11
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp11;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp11 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 12
        /// </summary>
        public int Temp12
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp12;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp12 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 13
        /// </summary>
        public int Temp13
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp13;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp13 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 14
        /// </summary>
        public int Temp14
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp14;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp14 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 15
        /// </summary>
        public int Temp15
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp15;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp15 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 16
        /// </summary>
        public int Temp16
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp16;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp16 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 17
        /// </summary>
        public int Temp17
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp17;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp17 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 18
        /// </summary>
        public int Temp18
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp18;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp18 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 19
        /// </summary>
        public int Temp19
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp19;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp19 = value;
            }
        }

        /// <summary>
        /// مقدار موقت شماره 20
        /// </summary>
        public int Temp20
        {
            get
            {
                return employeeWorkData.TemporaryDataCollection.Temp20;
            }
            set
            {
                employeeWorkData.TemporaryDataCollection.Temp20 = value;
            }
        }

        /// <summary>
        /// بازیابی کنترل تردد مورد نظر
        /// </summary>
        /// <param name="dayIndex">
        /// شماره روز
        /// </param>
        /// <returns>
        /// کنترل تردد مورد نظر
        /// </returns>
        private ScriptDataFile GetDataFileForDay(int dayIndex)
        {
            // Every day-based lookup follows the same rule: an invalid day index, no records, or
            // no match never throws and never returns null. Each one returns a wrapper around
            // NewCalculationDataFileInfoHolder.NewDataFileInfo instead, so callers always get an
            // object back.
            if (Calculation.IsInputLine_ValidIndex(this, dayIndex))
            {
                NewCalculationDayRelatedDataInInterval info = Calculation.GetInputLine_GettingData(employeeWorkData, dayIndex);
                // Data_Count is checked before Data[0] is read, so a day with no records falls
                // through to the shared empty record rather than indexing an empty list.
                if (info.Data_Count > 0)
                {
                    return ScriptDataFile.Make(this, info.Data[0]);
                }
            }
            return ScriptDataFile.Make(this, NewCalculationDataFileInfoHolder.NewDataFileInfo);
        }

        /// <summary>
        /// بازیابی کنترل تردد مورد نظر
        /// </summary>
        /// <returns>
        /// کنترل تردد مورد نظر
        /// </returns>
        public ScriptDataFile First_IO()
        {
            // This method always uses CurrentDayIndex, so its result follows whichever day the
            // calculation is currently on.
            return GetDataFileForDay(CurrentDayIndex);
        }

        /// <summary>
        /// بازیابی کنترل تردد مورد نظر
        /// </summary>
        /// <param name="dayIndex">
        /// شماره روز
        /// </param>
        /// <returns>
        /// کنترل تردد مورد نظر
        /// </returns>
        private ScriptDataFile FindFirstShiftFile(int dayIndex)
        {
            if (Calculation.IsInputLine_ValidIndex(this, dayIndex))
            {
                NewCalculationDayRelatedDataInInterval info = Calculation.GetInputLine_GettingData(employeeWorkData, dayIndex);
                int count = info.Data_Count;
                if (count > 0)
                {
                    // The loop stops at the first record whose IsShift is true, so later shift
                    // records are never returned. If no record is a shift, the empty record is
                    // returned, not the first record.
                    for (int i = 0; i < count; i++)
                    {
                        // Comparing to true lets this line work whether IsShift is bool or bool?.
                        // If it is nullable, a null is treated as "not a shift".
                        if (info.Data[i].IsShift == true)
                        {
                            return ScriptDataFile.Make(this, info.Data[i]);
                        }
                    }
                }
            }
            return ScriptDataFile.Make(this, NewCalculationDataFileInfoHolder.NewDataFileInfo);
        }

        /// <summary>
        /// بازیابی کنترل تردد مورد نظر
        /// </summary>
        /// <returns>
        /// کنترل تردد مورد نظر
        /// </returns>
        public ScriptDataFile First_IO_Shift()
        {
            // The first shift record is looked up for CurrentDayIndex only. The same empty-record
            // fallback as First_IO applies.
            return FindFirstShiftFile(CurrentDayIndex);
        }

        /// <summary>
        /// بازیابی کنترل تردد مورد نظر
        /// </summary>
        /// <param name="dayIndex">
        /// شماره روز
        /// </param>
        /// <returns>
        /// کنترل تردد مورد نظر
        /// </returns>
        private ScriptDataFile GetLastFileForDay(int dayIndex)
        {
            if (Calculation.IsInputLine_ValidIndex(this, dayIndex))
            {

                NewCalculationDayRelatedDataInInterval info = Calculation.GetInputLine_GettingData(employeeWorkData, dayIndex);
                int count = info.Data_Count;
                if (count > 0)
                {
                    // The last record is Data[count - 1]. For example, with 4 records the index is
                    // 3. The count > 0 check keeps this from becoming Data[-1].
                    return ScriptDataFile.Make(this, info.Data[count - 1]);
                }
            }
            return ScriptDataFile.Make(this, NewCalculationDataFileInfoHolder.NewDataFileInfo);
        }

        /// <summary>
        /// بازیابی کنترل تردد مورد نظر
        /// </summary>
        /// <returns>
        /// کنترل تردد مورد نظر
        /// </returns>
        public ScriptDataFile Last_IO()
        {
            // The last record is taken in the order stored in Data, for CurrentDayIndex.
            return GetLastFileForDay(CurrentDayIndex);
        }

        /// <summary>
        /// بازیابی کنترل تردد مورد نظر
        /// </summary>
        /// <param name="dayIndex">
        /// شماره روز
        /// </param>
        /// <param name="time">
        /// شماره تردد در یک روز
        /// </param>
        /// <returns>
        /// کنترل تردد مورد نظر
        /// </returns>
        private ScriptDataFile GetDataFileAtIndex(int dayIndex, int time)
        {
            if (Calculation.IsInputLine_ValidIndex(this, dayIndex))
            {
                // The day index is validated twice, once above and again inside
                // GetEntryCountForDay. The day's data is then fetched again to index it, so the
                // count and the fetch must read the same list.
                int temp_sum = GetEntryCountForDay(dayIndex);
                // Valid record numbers run from 0 to count - 1. For example, with 3 records, 0, 1
                // and 2 return records, while -1 and 3 return the empty record.
                if ((time >= 0) && (time < temp_sum))
                {
                    return ScriptDataFile.Make(this, Calculation.GetInputLine_GettingData(employeeWorkData, dayIndex).Data[time]);
                }
            }
            return ScriptDataFile.Make(this, NewCalculationDataFileInfoHolder.NewDataFileInfo);
        }

        /// <summary>
        /// بازیابی کنترل تردد مورد نظر
        /// </summary>
        /// <param name="dataFileIndex">
        /// شماره تردد در یک روز
        /// </param>
        /// <returns>
        /// کنترل تردد مورد نظر
        /// </returns>
        public ScriptDataFile IO_Time(int dataFileIndex)
        {
            // dataFileIndex is zero-based within the current day's records. A value out of range
            // returns the empty record rather than throwing.
            return GetDataFileAtIndex(CurrentDayIndex, dataFileIndex);
        }

        /// <summary>
        /// تعداد ترددهای یک روز
        /// </summary>
        /// <returns>
        /// تعداد ترددهای یک روز
        /// </returns>
        private int GetEntryCountForDay(int dayIndex)
        {
            if (Calculation.IsInputLine_ValidIndex(this, dayIndex))
            {
                return Calculation.GetInputLine_GettingData(employeeWorkData, dayIndex).Data_Count;
            }
            // An invalid day counts as zero records. That makes every record number fail the range
            // check in GetDataFileAtIndex.
            return 0;
        }
    }
}
