/*
 * Exposes values from the base's employee work data and current record detail line as flat named
 * properties, for reading by procedure-style code. Every getter reads at call time, so results
 * follow whichever employee, record line and calendar day the base currently holds. Identity,
 * organisation and calendar values are read-only. The record-line values (file index, file date,
 * time, duration, modify flag, previous-day flag and status) have setters that write straight into
 * the base's current detail line.
 */
using System;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Data.SqlClient;
using Dalnoro.ServiceShared.HelperAndUtilities;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public class NewHourlyInOutProcData : NewHourlyBaseProc
    {
        /// <summary>
        /// Only passes the work data to the base; this class keeps no state of its own.
        /// </summary>
        public NewHourlyInOutProcData(NewCalculationHourlyEmployeeWorkData employeeWorkData) : base(employeeWorkData)
        {
        }
        //Need To All Procedures
        public Int64 C_Emp_No
        {
            get { return base.EmployeeWorkData.EmployeeNumber; }
        }
        //Need To All Procedures
        public int C_Date
        {
            // Converts the base's current Persian date to an integer form on every read, through
            // ToJalaliDateInt.
            get { PersianDateTime currentDate = base.CurrentDate; return currentDate.ToJalaliDateInt(); }
        }
        // Needed & Validation 
        public int? C_Pos_No { get { return base.EmployeeWorkData.EmployeePostNumber; } }
        /// <summary>
        /// A null group number reads as 0 here and in the other four group properties, while
        /// position, section and service numbers stay nullable.
        /// </summary>
        public int Grp1_No { get { return base.EmployeeWorkData.EmployeeGroup1Number ?? 0; } }
        public int Grp2_No { get { return base.EmployeeWorkData.EmployeeGroup2Number ?? 0; } }
        public int Grp3_No { get { return base.EmployeeWorkData.EmployeeGroup3Number ?? 0; } }
        public int Grp4_No { get { return base.EmployeeWorkData.EmployeeGroup4Number ?? 0; } }
        public int Grp5_No { get { return base.EmployeeWorkData.EmployeeGroup5Number ?? 0; } }
        public int? C_Sec_No { get { return base.EmployeeWorkData.EmployeeSectionNumber; } }
        public int? Servic_No { get { return base.EmployeeWorkData.ServiceNumber; } }
        public int BranchCode { get { return base.CurrentRecordDetailLine.CDTLIN_BranchCode; } }
        /// <summary>
        /// The setter changes the base's current detail line, so any other reader of that line sees
        /// the new value.
        /// </summary>
        public int C_DataFileIndex { get { return base.CurrentRecordDetailLine.CDTLIN_FileIndex; } set { base.CurrentRecordDetailLine.CDTLIN_FileIndex = value; } }
        public int C_DataFileDate { get { return base.CurrentRecordDetailLine.CDTLIN_FileDate; } set { base.CurrentRecordDetailLine.CDTLIN_FileDate = value; } }
        public short C_Time { get { return base.CurrentRecordDetailLine.CDTLIN_Time; } set { base.CurrentRecordDetailLine.CDTLIN_Time = value; } }
        public short C_Duration { get { return base.CurrentRecordDetailLine.CDTLIN_Duration; } set { base.CurrentRecordDetailLine.CDTLIN_Duration = value; } }
        public bool C_Modify { get { return base.CurrentRecordDetailLine.CDTLIN_Modify; } set { base.CurrentRecordDetailLine.CDTLIN_Modify = value; } }
        public bool C_PrevDay { get { return base.CurrentRecordDetailLine.CDTLIN_PrevDay; } set { base.CurrentRecordDetailLine.CDTLIN_PrevDay = value; } }
        public CardNumberEnumeration C_StatusEnum { get { return base.CurrentRecordDetailLine.CDTLIN_StatusEnum; } set { base.CurrentRecordDetailLine.CDTLIN_StatusEnum = value; } }
        /// <summary>
        /// Taken from the calendar day data held inside the employee work data, not from the detail
        /// line.
        /// </summary>
        public int Day_Ser_No { get { return base.EmployeeWorkData.CurrentCalendarDayData.CDAYO_DaySerNo; } }
        /// <summary>
        /// P_DayIndex and C_DayIndex come from two separate base day indexes.
        /// </summary>
        public int P_DayIndex { get { return base.CurrentCalendarDayPreDayIndex; } }
        public int C_DayIndex { get { return base.CurrentCalendarDayIndex; } }
    }
}
