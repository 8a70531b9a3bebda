/*
 * Exposes one employee's calculation data to in/out procedures as flat properties. Most are
 * read-only pass-throughs to EmployeeWorkData or CalculationGeneralSharedObjectData, so they
 * reflect the current state of those objects on every read. A set of per-record values and twenty
 * Temp integers are plain settable storage that callers fill and read.
 */
#region

using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

#endregion

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public class NewInOutProcData : NewBaseProc
    {
        #region Constructors

        /// <summary>
        /// The work data is handed straight to NewBaseProc, and the properties below read it back
        /// through EmployeeWorkData.
        /// </summary>
        public NewInOutProcData(NewCalculationEmployeeWorkData employeeWorkData) : base(employeeWorkData)
        {
        }

        #endregion

        #region Properties & Methods

        /// <summary>
        ///     شماره پرسنلی
        /// </summary>
        public long EmployeeNo => EmployeeWorkData.EmployeeNumber;

        /// <summary>
        ///     شماره گروهی
        /// </summary>
        public short GroupNo => EmployeeWorkData.C_Grp_No;

        /// <summary>
        ///     تاریخ عددی
        /// </summary>
        public int C_Date
        {
            get
            {
                // DateToNumber turns the Persian date into a single integer, so callers get the
                // date as an int rather than a PersianDateTime.
                PersianDateTime c_Datetime = EmployeeWorkData.C_Datetime;
                return (c_Datetime.DateToNumber());
            }
        }

        /// <summary>
        ///     شماره پست
        /// </summary>
        public int? C_Pos_No => EmployeeWorkData.C_Pos_No;

        /// <summary>
        ///     شماره گروه 1
        /// </summary>
        public int Group1No
        {
            get
            {
                // NullableIntValue converts the nullable group number into a plain int, and
                // Group2No to Group5No follow the same pattern.
                int? value = EmployeeWorkData.C_GroupNumber1;
                return (value.NullableIntValue());
            }
        }

        /// <summary>
        ///     شماره گروه 2
        /// </summary>
        public int Group2No
        {
            get
            {
                int? value = EmployeeWorkData.C_GroupNumber2;
                return (value.NullableIntValue());
            }
        }

        /// <summary>
        ///     شماره گروه 3
        /// </summary>
        public int Group3No
        {
            get
            {
                int? value = EmployeeWorkData.C_GroupNumber3;
                return (value.NullableIntValue());
            }
        }

        /// <summary>
        ///     شماره گروه 4
        /// </summary>
        public int Group4No
        {
            get
            {
                int? value = EmployeeWorkData.C_GroupNumber4;
                return (value.NullableIntValue());
            }
        }

        /// <summary>
        ///     شماره گروه 5
        /// </summary>
        public int Group5No
        {
            get
            {
                int? value = EmployeeWorkData.C_GroupNumber5;
                return (value.NullableIntValue());
            }
        }

        /// <summary>
        ///     شماره قسمت
        /// </summary>
        public int? C_Sec_No => EmployeeWorkData.C_Sec_No;

        /// <summary>
        /// These auto-properties are not derived from EmployeeWorkData and hold whatever the caller
        /// last assigned.
        /// </summary>
        public int C_DataFileIndex { get; set; }
        public int C_DataFileDate { get; set; }
        public short C_Time { get; set; }
        /// <summary>
        /// Month and year are read from the same C_Datetime as C_Date, anew on each access.
        /// </summary>
        public int C_Month => EmployeeWorkData.C_Datetime.Month;
        public int C_Year => EmployeeWorkData.C_Datetime.Year;
        public short C_Duration { get; set; }
        public bool C_Modify { get; set; }
        public bool C_PrevDay { get; set; }
        public int BranchCode => EmployeeWorkData.C_BranchCode;
        /// <summary>
        /// C_StatusEnum is set by callers and is not read from EmployeeWorkData.
        /// </summary>
        public CardNumberEnumeration C_StatusEnum { get; set; }
        public short ShiftNo => EmployeeWorkData.C_Sh_No;
        public int? Servic_No => EmployeeWorkData.Servic_No;
        public short C_Shift_Type => EmployeeWorkData.Shift_Type;
        public ShiftTypeEnumeration C_Shift_TypeEnum => EmployeeWorkData.Shift_TypeEnum;
        public int Day_Ser_No => EmployeeWorkData.Day_Ser_No;
        public int C_S_Time => EmployeeWorkData.Shift_STime1;
        public int C_E_Time => EmployeeWorkData.Shift_ETime1;
        public int C_S2_Time => EmployeeWorkData.Shift_STime2;
        public int C_E2_Time => EmployeeWorkData.Shift_ETime2;
        /// <summary>
        /// C_ShiftPTime and C_Shift_Length both return Shift_ExecutionHours, while C_Shift_Time
        /// returns Shift_WorkHours.
        /// </summary>
        public int C_ShiftPTime => EmployeeWorkData.Shift_ExecutionHours;
        public int C_Shift_Time => EmployeeWorkData.Shift_WorkHours;
        public int C_Shift_Length => EmployeeWorkData.Shift_ExecutionHours;
        public int Shift_GSTime1 => EmployeeWorkData.Shift_GSTime1;
        public int Shift_GETime1 => EmployeeWorkData.Shift_GETime1;
        public int Shift_GSTime2 => EmployeeWorkData.Shift_GSTime2;
        public int Shift_GETime2 => EmployeeWorkData.Shift_GETime2;
        public int Shift_RSTime1 => EmployeeWorkData.Shift_RSTime1;
        public int Shift_RETime1 => EmployeeWorkData.Shift_RETime1;
        public int Shift_RSTime2 => EmployeeWorkData.Shift_RSTime2;
        public int Shift_RETime2 => EmployeeWorkData.Shift_RETime2;
        public int C_Emp_Type => EmployeeWorkData.Emp_Type;
        public int Min_Mor2R => EmployeeWorkData.Min_Mor2;

        public int Is_Uniq => EmployeeWorkData.Is_Uniq;

        /// <summary>
        /// Casts the underlying Is_UniqEnum value to IsUniqueEnumeration, whereas Is_Uniq above
        /// returns the raw Is_Uniq integer.
        /// </summary>
        public IsUniqueEnumeration Is_UniqEnum
        {
            get { return (IsUniqueEnumeration)EmployeeWorkData.Is_UniqEnum; }
        }

        public bool Is_Janbaz => EmployeeWorkData.Is_Janbaz;
        public int Janbaz_Tim => EmployeeWorkData.Janbaz_Time;

        /// <summary>
        /// P_DayIndex and C_DayIndex both return ScriptDataFileIndex from the shared calculation
        /// object, so they always agree. Neither is tied to the settable C_DataFileIndex.
        /// </summary>
        public int P_DayIndex => CalculationGeneralSharedObjectData.ScriptDataFileIndex;
        public int C_DayIndex => CalculationGeneralSharedObjectData.ScriptDataFileIndex;

        /// <summary>
        /// Temp1 through Temp20 are independent int slots with no logic, and each is 0 until a
        /// caller assigns it.
        /// </summary>
        public int Temp1 { get; set; }

        public int Temp2 { get; set; }

        public int Temp3 { get; set; }

        public int Temp4 { get; set; }

        public int Temp5 { get; set; }

        public int Temp6 { get; set; }

        public int Temp7 { get; set; }

        public int Temp8 { get; set; }

        public int Temp9 { get; set; }

        public int Temp10 { get; set; }

        public int Temp11 { get; set; }

        public int Temp12 { get; set; }

        public int Temp13 { get; set; }

        public int Temp14 { get; set; }

        public int Temp15 { get; set; }

        public int Temp16 { get; set; }

        public int Temp17 { get; set; }

        public int Temp18 { get; set; }

        public int Temp19 { get; set; }
        public int Temp20 { get; set; }

        #endregion
    }
}
