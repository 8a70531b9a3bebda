/*
 * Exposes one employee's work data through flat, column-style properties for a procedure step
 * built on BaseProc. Most properties are computed on every read from base.EmployeeWorkData, or
 * from base.CalcParam for the two day indices, so nothing is cached and later changes to those
 * objects show through. Nullable group numbers collapse to 0, and time values come from each time
 * member's GetUniqueTime. The remaining settable properties, including the Temp slots, are plain
 * storage that the caller fills; they default to 0 or false.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using PersianDateTime = MD.PersianDateTime.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public class InOutProcData : BaseProc
    {
        /// <summary>
        /// The work data goes straight to BaseProc, and every derived property below reads it back
        /// through base.EmployeeWorkData.
        /// </summary>
        public InOutProcData(CalculationEmployeeWorkData employeeWorkData) : base(employeeWorkData) { }

        #region Properties
        
        public Int32 C_Emp_No => base.EmployeeWorkData.EmpNo;
        public Int16 C_Grp_No => base.EmployeeWorkData.GrpNo;

        /// <summary>
        /// Built from P_Date, while C_Month and C_Year read a different member,
        /// EmployeeWorkData.C_Date, so the two may describe different dates.
        /// </summary>
        public Int32 C_Date
        {
            get
            {
                var persianCalendar = base.EmployeeWorkData.P_Date;
                // The argument is a bitwise AND of two TimeEnum flags, so ToInt32 receives only
                // the bits that HHmmssff and DEFAULT have in common.
                return persianCalendar.ToInt32(PersianDateTime.TimeEnum.HHmmssff & PersianDateTime.TimeEnum.DEFAULT);
            }
        }

        public int? C_Pos_No => base.EmployeeWorkData.P_PosNo;

        /// <summary>
        /// Grp1_No through Grp5_No each map a null group number to 0, so a reader cannot tell a
        /// missing group from a group numbered 0.
        /// </summary>
        public Int32 Grp1_No
        {
            get
            {
                Int32? g1No = base.EmployeeWorkData.P_Grp1No;
                return g1No.HasValue ? g1No.Value : 0;
            }
        }

        public Int32 Grp2_No
        {
            get
            {
                Int32? g2No = base.EmployeeWorkData.P_Grp2No;
                return g2No.HasValue ? g2No.Value : 0;
            }
        }

        public Int32 Grp3_No
        {
            get
            {
                Int32? g3No = base.EmployeeWorkData.P_Grp3No;
                return g3No.HasValue ? g3No.Value : 0;
            }
        }

        public Int32 Grp4_No
        {
            get
            {
                Int32? g4No = base.EmployeeWorkData.P_Grp4No;
                return g4No.HasValue ? g4No.Value : 0;
            }
        }

        public Int32 Grp5_No
        {
            get
            {
                Int32? g5No = base.EmployeeWorkData.P_Grp5No;
                return g5No.HasValue ? g5No.Value : 0;
            }
        }

        /// <summary>
        /// Unlike the group numbers, the section number keeps its null.
        /// </summary>
        public Int32? C_Sec_No => base.EmployeeWorkData.SecNo;

        /// <summary>
        /// Not derived from the work data: the caller must assign this and the other
        /// auto-properties, or they keep their default of 0 or false.
        /// </summary>
        public Int32 C_DataFileIndex { get; set; }

        public Int32 C_DataFileDate { get; set; }

        public Int16 C_Time { get; set; }

        public Int32 C_Month
        {
            get
            {
                var persianDate = base.EmployeeWorkData.C_Date;
                return persianDate.Month;
            }
        }

        public Int32 C_Year
        {
            get
            {
                var persianDate = base.EmployeeWorkData.C_Date;
                return persianDate.Year;
            }
        }

        public Int16 C_Duration { get; set; }

        public bool C_Modify { get; set; }

        public bool C_PrevDay { get; set; }

        public Int32 BranchCode => base.EmployeeWorkData.BranchCode;

        private Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration _CstatusEnum;
        public Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration C_StatusEnum
        {
            get { return _CstatusEnum; }
            set { _CstatusEnum = value; }
        }

        public Int16 C_Sh_No => base.EmployeeWorkData.P_ShNo.Value;

        public Int32? Servic_No => base.EmployeeWorkData.SrvNo;

        public Int16 C_Shift_Type => base.EmployeeWorkData.P_ShiftType;

        /// <summary>
        /// This is the same Int16 as C_Shift_Type cast to the enum; a C# cast does not validate, so
        /// an unmatched number becomes an undefined enum value without error.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.ShiftTypeEnumeration C_Shift_TypeEnum => (Dalnoro.SharedConcepts.DalnoroDefinitions.ShiftTypeEnumeration)base.EmployeeWorkData.P_ShiftType;

        public Int32 Day_Ser_No => (int)base.EmployeeWorkData.DefinitionDayType.DayType;

        /// <summary>
        /// Each time property from here through Shift_RETime2 returns GetUniqueTime of the matching
        /// work data member, read fresh on each access.
        /// </summary>
        public Int32 C_S_Time => base.EmployeeWorkData.P_StartSedTime.GetUniqueTime;

        public Int32 C_E_Time => base.EmployeeWorkData.P_EndSedTime.GetUniqueTime;

        public Int32 C_S2_Time =>  base.EmployeeWorkData.P_StartSed2Time.GetUniqueTime;

        public Int32 C_E2_Time =>  base.EmployeeWorkData.P_EndSed2Time.GetUniqueTime;

        public Int32 C_ShiftPTime => base.EmployeeWorkData.P_ShiftPureTime.GetUniqueTime;

        public Int32 C_Shift_Time => base.EmployeeWorkData.P_ShiftRefTime.GetUniqueTime;

        public Int32 C_Shift_Length => base.EmployeeWorkData.P_ShiftLength.GetUniqueTime;

        public Int32 Shift_GSTime1 => base.EmployeeWorkData.P_GastStart1Time.GetUniqueTime;
        
        public Int32 Shift_GETime1 => base.EmployeeWorkData.P_GastEnd1Time.GetUniqueTime;
        
        public Int32 Shift_GSTime2 => base.EmployeeWorkData.P_GastStart2Time.GetUniqueTime;

        public Int32 Shift_GETime2 => base.EmployeeWorkData.P_GastEnd2Time.GetUniqueTime;
        
        public Int32 Shift_RSTime1 => base.EmployeeWorkData.P_RestStart1Time.GetUniqueTime;
        
        public Int32 Shift_RETime1 => base.EmployeeWorkData.P_RestEnd1Time.GetUniqueTime;
        
        public Int32 Shift_RSTime2 => base.EmployeeWorkData.P_RestStart2Time.GetUniqueTime;
        
        public Int32 Shift_RETime2 => base.EmployeeWorkData.P_RestEnd2Time.GetUniqueTime;

        public Int32 C_Emp_Type => base.EmployeeWorkData.C_Emp_Type;
        
        /// <summary>
        /// Scales C_MAXBNFITMON by 60, so a stored 3 gives 180.
        /// </summary>
        public Int32 Min_Mor2R => base.EmployeeWorkData.C_MAXBNFITMON * 60;
        
        public Int32 Is_Uniq => base.EmployeeWorkData.P_IsUnique;

        /// <summary>
        /// The same P_IsUnique value as Is_Uniq, cast to the enum without a range check.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.IsUniqueEnumeration Is_UniqEnum =>
            (Dalnoro.SharedConcepts.DalnoroDefinitions.IsUniqueEnumeration)base.EmployeeWorkData.P_IsUnique;

        public bool Is_Janbaz => base.EmployeeWorkData.P_IsJanbaz;

        public Int32 Janbaz_Tim => (int)base.EmployeeWorkData.P_Janbaztimezinhejri.GetUniqueTime;

        /// <summary>
        /// Integer division truncates toward zero, so an offset of 2900 from IGetOffset(-1) gives
        /// 2, and any offset between -1439 and 1439 gives 0.
        /// </summary>
        public Int32 P_DayIndex =>base.CalcParam.IGetOffset(-1) / 1440;
        
        /// <summary>
        /// This is the same division applied to IGetOffset() called without an argument, so the
        /// result depends on that method's default parameter.
        /// </summary>
        public Int32 C_DayIndex => base.CalcParam.IGetOffset()/ 1440 ;

        /// <summary>
        /// Temp1 to Temp20 are free integer slots with no logic here; they start at 0 and hold
        /// whatever the caller stores.
        /// </summary>
        public Int32 Temp1 { get; set; }
        public Int32 Temp2 { get; set; }
        public Int32 Temp3 { get; set; }
        public Int32 Temp4 { get; set; }
        public Int32 Temp5 { get; set; }
        public Int32 Temp6 { get; set; }
        public Int32 Temp7 { get; set; }
        public Int32 Temp8 { get; set; }
        public Int32 Temp9 { get; set; }
        public Int32 Temp10 { get; set; }
        public Int32 Temp11 { get; set; }
        public Int32 Temp12 { get; set; }
        public Int32 Temp13 { get; set; }
        public Int32 Temp14 { get; set; }
        public Int32 Temp15 { get; set; }
        public Int32 Temp16 { get; set; }
        public Int32 Temp17 { get; set; }
        public Int32 Temp18 { get; set; }
        public Int32 Temp19 { get; set; }
        public Int32 Temp20 { get; set; }

        #endregion
    }
}
