/*
 * Exposes fields of the current day's shift, group, MorMamInfo and OverInfo records in
 * employeeWorkData as properties. These read 0 when the record is absent and drop writes in that
 * case. The class also passes two data-file arrays and twenty scratch integers in TempInfo
 * straight through, and resolves the first attendance record at the attendance start time into a
 * ScriptDataFile. Both lookups call Find_Attendance_File first and then take the interval from
 * CalculationRoutines.GetCurrentDataFileInterval. When nothing qualifies, they fall back to
 * running ExecScript on the shared default DataFileInfo.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Reads CurrentShiftDayRelatedInfo once into a local and returns 0 if it is null. The
        /// setter silently discards the value when there is no shift record, so a set followed by a
        /// get returns 0 in that case, not the value just written.
        /// </summary>
        protected int C_ShiftMaxOver
        {
            get
            {
                var shiftInfo = this.employeeWorkData.CurrentDayInfo.CurrentShiftDayRelatedInfo;
                if (shiftInfo == null)
                {
                    return 0;
                }
                return shiftInfo.MaxOver;
            }
            set
            {
                if (this.employeeWorkData.CurrentDayInfo.CurrentShiftDayRelatedInfo != null)
                {
                    this.employeeWorkData.CurrentDayInfo.CurrentShiftDayRelatedInfo.MaxOver = value;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as C_ShiftMaxOver, but over CurrentGroupDayRelatedInfo. With no
        /// group record the getter returns 0 and writes are dropped, so group number 0 cannot be
        /// told apart from a missing group.
        /// </summary>
        protected short C_Grp_No
        {
            get
            {
                var groupInfo = this.employeeWorkData.CurrentDayInfo.CurrentGroupDayRelatedInfo;
                if (groupInfo == null)
                {
                    return 0;
                }
                return groupInfo.GroupNo;
            }
            set
            {
                if (this.employeeWorkData.CurrentDayInfo.CurrentGroupDayRelatedInfo != null)
                {
                    this.employeeWorkData.CurrentDayInfo.CurrentGroupDayRelatedInfo.GroupNo = value;
                }
            }
        }

        /// <summary>
        /// Uses the same null-guarded read and write as the shift and group properties, applied to
        /// MorMamInfo, with 0 as the missing-record value.
        /// </summary>
        protected short C_MorMamType
        {
            get
            {
                var morMamInfo = this.employeeWorkData.CurrentDayInfo.MorMamInfo;
                if (morMamInfo == null)
                {
                    return 0;
                }
                return morMamInfo.MorMamType;
            }
            set
            {
                if (this.employeeWorkData.CurrentDayInfo.MorMamInfo != null)
                {
                    this.employeeWorkData.CurrentDayInfo.MorMamInfo.MorMamType = value;
                }
            }
        }

        /// <summary>
        /// The property is nullable, yet a missing OverInfo returns 0 rather than null. A null
        /// result therefore means OverInfo exists with Time unset, while 0 may mean either a
        /// missing record or a stored zero.
        /// </summary>
        protected int? C_OverTime
        {
            get
            {
                if (this.employeeWorkData.CurrentDayInfo.OverInfo == null)
                {
                    return 0;
                }
                return this.employeeWorkData.CurrentDayInfo.OverInfo.Time;
            }
            set
            {
                if (this.employeeWorkData.CurrentDayInfo.OverInfo != null)
                {
                    this.employeeWorkData.CurrentDayInfo.OverInfo.Time = value;
                }
            }
        }

        /// <summary>
        /// Shares the OverInfo null handling of C_OverTime: 0 when OverInfo is missing, otherwise
        /// PrevTime as stored, including null.
        /// </summary>
        protected int? C_OverPrevTime
        {
            get
            {
                if (this.employeeWorkData.CurrentDayInfo.OverInfo == null)
                {
                    return 0;
                }
                return this.employeeWorkData.CurrentDayInfo.OverInfo.PrevTime;
            }
            set
            {
                if (this.employeeWorkData.CurrentDayInfo.OverInfo != null)
                {
                    this.employeeWorkData.CurrentDayInfo.OverInfo.PrevTime = value;
                }
            }
        }

        /// <summary>
        /// Works the same as C_OverPrevTime but on AfterTime.
        /// </summary>
        protected int? C_OverAfterTime
        {
            get
            {
                if (this.employeeWorkData.CurrentDayInfo.OverInfo == null)
                {
                    return 0;
                }
                return this.employeeWorkData.CurrentDayInfo.OverInfo.AfterTime;
            }
            set
            {
                if (this.employeeWorkData.CurrentDayInfo.OverInfo != null)
                {
                    this.employeeWorkData.CurrentDayInfo.OverInfo.AfterTime = value;
                }
            }
        }

        /// <summary>
        /// Works the same as C_OverPrevTime but on BainTime.
        /// </summary>
        protected int? C_OverBainTime
        {
            get
            {
                if (this.employeeWorkData.CurrentDayInfo.OverInfo == null)
                {
                    return 0;
                }
                return this.employeeWorkData.CurrentDayInfo.OverInfo.BainTime;
            }
            set
            {
                if (this.employeeWorkData.CurrentDayInfo.OverInfo != null)
                {
                    this.employeeWorkData.CurrentDayInfo.OverInfo.BainTime = value;
                }
            }
        }

        /// <summary>
        /// Unlike the other OverInfo properties this is a plain int, so OutOfWork is always a
        /// number, and 0 also stands for a missing OverInfo.
        /// </summary>
        protected int C_OverOutOfWork
        {
            get
            {
                var overInfo = this.employeeWorkData.CurrentDayInfo.OverInfo;
                if (overInfo == null)
                {
                    return 0;
                }
                return overInfo.OutOfWork;
            }
            set
            {
                if (this.employeeWorkData.CurrentDayInfo.OverInfo != null)
                {
                    this.employeeWorkData.CurrentDayInfo.OverInfo.OutOfWork = value;
                }
            }
        }

        /// <summary>
        /// Passes straight through to the dataFiles field with no null check. Assigning replaces
        /// the array reference held by this object.
        /// </summary>
        protected CalculationDataFileInfo[] C_DataFiles
        {
            get { return this.dataFiles; }
            set { this.dataFiles = value; }
        }

        /// <summary>
        /// Passes straight through to secondaryDataFiles in the same way as C_DataFiles.
        /// </summary>
        protected CalculationDataFileInfo[] C_DataFilesP
        {
            get { return this.secondaryDataFiles; }
            set { this.secondaryDataFiles = value; }
        }

        /// <summary>
        /// Temp1 through Temp20 map one to one onto TempInfo.Data1 through Data20. Unlike the
        /// day-record properties they do not guard against a null TempInfo, and they are public, so
        /// code outside the class hierarchy can read and overwrite these shared slots.
        /// </summary>
        public int Temp1
        {
            get { return this.employeeWorkData.TempInfo.Data1; }
            set { this.employeeWorkData.TempInfo.Data1 = value; }
        }

        public int Temp2
        {
            get { return this.employeeWorkData.TempInfo.Data2; }
            set { this.employeeWorkData.TempInfo.Data2 = value; }
        }

        public int Temp3
        {
            get { return this.employeeWorkData.TempInfo.Data3; }
            set { this.employeeWorkData.TempInfo.Data3 = value; }
        }

        public int Temp4
        {
            get { return this.employeeWorkData.TempInfo.Data4; }
            set { this.employeeWorkData.TempInfo.Data4 = value; }
        }

        public int Temp5
        {
            get { return this.employeeWorkData.TempInfo.Data5; }
            set { this.employeeWorkData.TempInfo.Data5 = value; }
        }

        public int Temp6
        {
            get { return this.employeeWorkData.TempInfo.Data6; }
            set { this.employeeWorkData.TempInfo.Data6 = value; }
        }

        public int Temp7
        {
            get { return this.employeeWorkData.TempInfo.Data7; }
            set { this.employeeWorkData.TempInfo.Data7 = value; }
        }

        public int Temp8
        {
            get { return this.employeeWorkData.TempInfo.Data8; }
            set { this.employeeWorkData.TempInfo.Data8 = value; }
        }

        public int Temp9
        {
            get { return this.employeeWorkData.TempInfo.Data9; }
            set { this.employeeWorkData.TempInfo.Data9 = value; }
        }

        public int Temp10
        {
            get { return this.employeeWorkData.TempInfo.Data10; }
            set { this.employeeWorkData.TempInfo.Data10 = value; }
        }

        public int Temp11
        {
            get { return this.employeeWorkData.TempInfo.Data11; }
            set { this.employeeWorkData.TempInfo.Data11 = value; }
        }

        public int Temp12
        {
            get { return this.employeeWorkData.TempInfo.Data12; }
            set { this.employeeWorkData.TempInfo.Data12 = value; }
        }

        public int Temp13
        {
            get { return this.employeeWorkData.TempInfo.Data13; }
            set { this.employeeWorkData.TempInfo.Data13 = value; }
        }

        public int Temp14
        {
            get { return this.employeeWorkData.TempInfo.Data14; }
            set { this.employeeWorkData.TempInfo.Data14 = value; }
        }

        public int Temp15
        {
            get { return this.employeeWorkData.TempInfo.Data15; }
            set { this.employeeWorkData.TempInfo.Data15 = value; }
        }

        public int Temp16
        {
            get { return this.employeeWorkData.TempInfo.Data16; }
            set { this.employeeWorkData.TempInfo.Data16 = value; }
        }

        public int Temp17
        {
            get { return this.employeeWorkData.TempInfo.Data17; }
            set { this.employeeWorkData.TempInfo.Data17 = value; }
        }

        public int Temp18
        {
            get { return this.employeeWorkData.TempInfo.Data18; }
            set { this.employeeWorkData.TempInfo.Data18 = value; }
        }

        public int Temp19
        {
            get { return this.employeeWorkData.TempInfo.Data19; }
            set { this.employeeWorkData.TempInfo.Data19 = value; }
        }

        public int Temp20
        {
            get { return this.employeeWorkData.TempInfo.Data20; }
            set { this.employeeWorkData.TempInfo.Data20 = value; }
        }

        /// <summary>
        /// Resolves a ScriptDataFile for the given time. It takes element 0 of the interval without
        /// checking its IsHrAndMinSet flag, which is what separates it from FindFirstShiftDataFile.
        /// </summary>
        private ScriptDataFile FindDataFile(int date)
        {
            if (this.Find_Attendance_File(date))
            {
                var dataInInterval = CalculationRoutines.GetCurrentDataFileInterval(this.employeeWorkData, date);
                // The count check keeps an empty interval from indexing AttendanceData at 0.
                if (dataInInterval.AttendanceCount > 0)
                {
                    return this.ExecScript(dataInInterval.AttendanceData[0]);
                }
            }
            // This fallback is reached both when Find_Attendance_File returns false and when the
            // interval holds no records.
            return this.ExecScript(Singletons.CalculationDataFileInfoDtoHolder.DataFileInfo);
        }

        /// <summary>
        /// Looks up the first attendance record at CAttendanceStart_Time, or the default data file
        /// if there is none.
        /// </summary>
        public ScriptDataFile First_IO()
        {
            return FindDataFile(this.CAttendanceStart_Time);
        }

        /// <summary>
        /// Scans the interval's records in order and runs ExecScript on the first one whose
        /// IsHrAndMinSet is true. For flags [null, false, true] the loop skips indexes 0 and 1 and
        /// returns index 2.
        /// </summary>
        private ScriptDataFile FindFirstShiftDataFile(int date)
        {
            if (this.Find_Attendance_File(date))
            {
                var dataInInterval = CalculationRoutines.GetCurrentDataFileInterval(this.employeeWorkData, date);
                // Caches AttendanceCount as the loop bound, so the scan never reads past the count
                // the interval reports.
                var count = dataInInterval.AttendanceCount;
                if (count > 0)
                {
                    for (var index = 0; index < count; index++)
                    {
                        // A null flag is treated the same as false: only an explicit true selects
                        // the record.
                        var da = dataInInterval.AttendanceData[index].IsHrAndMinSet;
                        if (da.HasValue)
                        {
                            if (da.Value)
                            {
                                return this.ExecScript(dataInInterval.AttendanceData[index]);
                            }
                        }
                    }
                }
            }
            // Reached when no attendance file is found, the interval is empty, or no record has
            // its flag set to true.
            return this.ExecScript(Singletons.CalculationDataFileInfoDtoHolder.DataFileInfo);
        }

        /// <summary>
        /// Works like First_IO but skips records at the start time whose IsHrAndMinSet flag is not
        /// true.
        /// </summary>
        public ScriptDataFile First_IO_Shift()
        {
            return FindFirstShiftDataFile(this.CAttendanceStart_Time);
        }
    }
}
