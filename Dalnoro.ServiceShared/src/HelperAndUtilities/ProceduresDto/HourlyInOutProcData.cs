/*
 * Exposes one employee's hourly attendance record to procedure code through short named
 * properties, each reading or writing a field of the wrapped CalculationHourlyEmployeeWorkData.
 * Setters write straight into that object, so anything else holding the same work data sees the
 * change. The organisational ids that may be missing appear both as nullable values and as group
 * numbers that default to 0.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public class HourlyInOutProcData : HourlyBaseProc
    {
        public HourlyInOutProcData(CalculationHourlyEmployeeWorkData employeeWorkData)
            : base(employeeWorkData)
        {
        }

        public int C_Emp_No => EmployeeWorkData.EmployeeId;

        public int C_Date
        {
            get
            {
                PersianDateTime date = EmployeeWorkData.StartDate;
                // The start date is converted to PersianDateTime first, so the integer is built
                // from the Persian calendar date.
                return date.ToInt();
            }
        }

        public int? C_Pos_No => EmployeeWorkData.EstablishmentFormId;
        /// <summary>
        /// Group numbers turn a missing id into 0, while C_Sec_No below keeps the same section id
        /// nullable.
        /// </summary>
        public int Grp1_No => EmployeeWorkData.SectionFormId??0;
        public int Grp2_No => EmployeeWorkData.OrganizationPostId??0;
        public int Grp3_No => EmployeeWorkData.JobCategoryId??0;
        public int Grp4_No => EmployeeWorkData.PostCategoryId??0;
        public int Grp5_No => EmployeeWorkData.RankId??0;
        public int? C_Sec_No => EmployeeWorkData.SectionFormId;
        public int? Servic_No => EmployeeWorkData.WorkTypeFormId;
        public int BranchCode => EmployeeWorkData.UsageTreeId;
        public int C_DataFileIndex
        {
            get => EmployeeWorkData.DataFileIndex;
            set => EmployeeWorkData.DataFileIndex = value;
        }
        public int C_DataFileDate
        {
            get => EmployeeWorkData.DataFileDate;
            set => EmployeeWorkData.DataFileDate = value;
        }

        public short C_Time
        {
            get => EmployeeWorkData.WorkTimeOfCreateSingleAttendance;
            set => EmployeeWorkData.WorkTimeOfCreateSingleAttendance = value;
        }
        public short C_Duration
        {
            get => EmployeeWorkData.WorkTimeDurationOfCreateSingleAttendance;
            set => EmployeeWorkData.WorkTimeDurationOfCreateSingleAttendance = value;
        }

        public bool C_Modify
        {
            get => EmployeeWorkData.IsModified;
            set => EmployeeWorkData.IsModified = value;
        }

        public bool C_PrevDay
        {
            get => EmployeeWorkData.IsPreviousDay;
            set => EmployeeWorkData.IsPreviousDay = value;
        }

        /// <summary>
        /// C_StatusEnum carries the card-number enumeration that is stored in the FingerprintType
        /// field.
        /// </summary>
        public DalnoroDefinitions.CardNumberEnumeration C_StatusEnum
        {
            get => EmployeeWorkData.FingerprintType;
             set => EmployeeWorkData.FingerprintType=value;
         }

         public int Day_Ser_No => EmployeeWorkData.EmployeeDaySerNo;
         /// <summary>
         /// The two day indexes come from different ordinals: P_DayIndex is the start day's place
         /// in its week, and C_DayIndex is its place as counted for the employee's service history
         /// on that work day.
         /// </summary>
         public int P_DayIndex => EmployeeWorkData.StartDateHourlyRelatedData.ForThisWeekOrdinalOfDayInFullWeek;
         public int C_DayIndex => EmployeeWorkData.StartDateHourlyRelatedData.ForThisWorkDayEmployeeServiceHistoryOrdinalOfDayInFullWeek;
    }
}
