/*
 * Flattens one employee's hourly work for a month into a single record. Read-only properties pull
 * identifiers, group and special-code values, month bounds and department day counts from the work
 * data given to the constructor. Settable integer and byte properties stay at zero until a caller
 * assigns them. The read-only properties are expression-bodied, so every read goes back to the
 * work data and shows any change made to it after construction.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public class NewHourlyMonthProcData : NewHourlyBaseProc
    {
        public NewHourlyMonthProcData(NewCalculationHourlyEmployeeWorkData employeeWorkData) : base(employeeWorkData)
        {

        }
        /// <summary>
        /// The expression-bodied members read through employeeWorkData, which this class does not
        /// declare and so inherits from NewHourlyBaseProc; no value is cached here.
        /// </summary>
        public long C_Emp_No => employeeWorkData.C_Emp_No;

        /// <summary>
        /// C_Date comes from the single work day's date passed through ToInt, whereas S_Date and
        /// E_Date further down come from the month's first and last days.
        /// </summary>
        public int C_Date => employeeWorkData.workDay.WorkDate.ToInt();
        /// <summary>
        /// Position, section and service type stay nullable, unlike the group numbers and special
        /// codes, so callers here must handle null themselves.
        /// </summary>
        public int? C_Pos_No => employeeWorkData.WorkerPostNumber;

        /// <summary>
        /// A null group number is reported as 0, so a caller reading these five properties cannot
        /// tell a missing group from a stored 0.
        /// </summary>
        public int Grp1_No => employeeWorkData.employeeDetail.EMPLOYEE_GROUP1_NO ?? 0;
        public int Grp2_No => employeeWorkData.employeeDetail.EMPLOYEE_GROUP2_NO ?? 0;
        public int Grp3_No => employeeWorkData.employeeDetail.EMPLOYEE_GROUP3_NO ?? 0;
        public int Grp4_No => employeeWorkData.employeeDetail.EMPLOYEE_GROUP4_NO ?? 0;
        public int Grp5_No => employeeWorkData.employeeDetail.EMPLOYEE_GROUP5_NO ?? 0;

        public int? C_Sec_No => employeeWorkData.workDay.SectionNumber;

        public int? Servic_No => employeeWorkData.employeeDetail.SERVICE_TYPE_NO;

        /// <summary>
        /// Emp_Sex and the ten special-code values below use the same null-to-0 rule as the group
        /// numbers.
        /// </summary>
        public int Emp_Sex => employeeWorkData.employeeDetail.EMPLOYEE_SEX ?? 0;
        public int SpecCode1Value => employeeWorkData.employeeDetail.SPECIAL_CODE1ValueInt ?? 0;
        public int SpecCode2Value => employeeWorkData.employeeDetail.SPECIAL_CODE2ValueInt ?? 0;
        public int SpecCode3Value => employeeWorkData.employeeDetail.SPECIAL_CODE3ValueInt ?? 0;

        public int SpecCode4Value => employeeWorkData.employeeDetail.SPECIAL_CODE4ValueInt ?? 0;

        public int SpecCode5Value => employeeWorkData.employeeDetail.SPECIAL_CODE5ValueInt ?? 0;

        public int SpecCode6Value => employeeWorkData.employeeDetail.SPECIAL_CODE6ValueInt ?? 0;

        public int SpecCode7Value => employeeWorkData.employeeDetail.SPECIAL_CODE7ValueInt ?? 0;

        public int SpecCode8Value => employeeWorkData.employeeDetail.SPECIAL_CODE8ValueInt ?? 0;

        public int SpecCode9Value => employeeWorkData.employeeDetail.SPECIAL_CODE9ValueInt ?? 0;

        public int SpecCode10Value => employeeWorkData.employeeDetail.SPECIAL_CODE10ValueInt ?? 0;

        public int BranchCode => employeeWorkData.BranchCode;

        /// <summary>
        /// S_Date and E_Date give the month range as integers via ToInt, both taken from
        /// employeeWorkDayData rather than from the work day used by C_Date.
        /// </summary>
        public int S_Date => employeeWorkData.employeeWorkDayData.MonthFirstDay.ToInt();

        public int E_Date => employeeWorkData.employeeWorkDayData.MonthLastDay.ToInt();

        /// <summary>
        /// Nof_5Shanb forwards the inherited ThusdaysCount, while Nof_Friday reads its count
        /// directly from DepartmentsWorkDates.
        /// </summary>
        public int Nof_5Shanb => ThusdaysCount;
        public int Nof_Friday => employeeWorkData.employeeWorkDayData.DepartmentsWorkDates.Friday;

        /// <summary>
        /// Two holiday kinds are added, for example Holiday 2 and CompanyHoliday 1 give Nof_Holiday
        /// 3.
        /// </summary>
        public int Nof_Holiday => employeeWorkData.employeeWorkDayData.DepartmentsWorkDates.Holiday + employeeWorkData.employeeWorkDayData.DepartmentsWorkDates.CompanyHoliday;

        /// <summary>
        /// ToT_Days returns the All count unchanged and is not computed from the Friday or holiday
        /// counts.
        /// </summary>
        public int ToT_Days => employeeWorkData.employeeWorkDayData.DepartmentsWorkDates.All;

        /// <summary>
        /// The settable properties from here on start at the int default of 0 and are never filled
        /// by this class.
        /// </summary>
        public int Kasr { get; set; }

        public int Mazad { get; set; }

        public int TTotal_W { get; set; }

        public int THozour { get; set; }

        public int NakhalesTime { get; set; }

        public int Nakhales { get; set; }


        /// <summary>
        /// No_Emp_Days and Inc_Work further down are passed straight through from the work data.
        /// </summary>
        public int No_Emp_Days => employeeWorkData.No_Emp_Days;


        public int TMo_S_Sha { get; set; }

        public int TMo_S_Bh1 { get; set; }

        public int TMo_S_Bh2 { get; set; }

        public int TMo_S_Bh3 { get; set; }

        public int TMo_S_Tahs { get; set; }

        /// <summary>
        /// The four meal and service counts are bytes, so each holds only 0 to 255.
        /// </summary>
        public byte Nof_BreakFast { get; set; }

        public byte Nof_Lunch { get; set; }

        public byte Nof_Diner { get; set; }

        public byte Nof_Servic { get; set; }


        public int TMa_Saat1 { get; set; }

        public int TMa_Saat2 { get; set; }

        public int TMa_Saat3 { get; set; }

        public int TMa_Saat4 { get; set; }

        public int TMa_Saat5 { get; set; }

        public int TMa_Saat6 { get; set; }

        public int Mo_R_BIM { get; set; }

        public int Mo_R_B_H1 { get; set; }

        public int Mo_R_B_H2 { get; set; }

        public int Mo_R_B_H3 { get; set; }

        public int Mo_R_B_H4 { get; set; }

        public int Mo_R_ESTH { get; set; }

        public int Mo_R_Este { get; set; }

        public int Mo_R_Za { get; set; }

        public int Mo_R_Tahs { get; set; }

        public int Mo_R_Varz { get; set; }

        public int Mo_R_EZD { get; set; }

        public int Mo_R_Fout { get; set; }

        public int Mo_R_Jan { get; set; }

        public int Mo_R_Tash { get; set; }

        public int Mo_R_HardWork { get; set; }

        public int Mo_R_Rasmi { get; set; }

        public int Mo_R_ByContract { get; set; }


        public int Mam_1 { get; set; }

        public int Mam_2 { get; set; }


        public int Mam_3 { get; set; }

        public int Mam_4 { get; set; }

        public int Mam_5 { get; set; }

        public int Mam_6 { get; set; }


        public int Timer1 { get; set; }

        public int Timer2 { get; set; }

        public int Timer3 { get; set; }

        public int Timer4 { get; set; }

        public int Timer5 { get; set; }

        public int Timer6 { get; set; }

        public int Timer7 { get; set; }

        public int Timer8 { get; set; }

        public int Timer9 { get; set; }



        public int Counter1 { get; set; }

        public int Counter2 { get; set; }


        public int Counter3 { get; set; }

        public int Counter4 { get; set; }

        public int Counter5 { get; set; }


        public int Counter6 { get; set; }

        public int Counter7 { get; set; }

        public int Counter8 { get; set; }

        public int Counter9 { get; set; }

        public int TMo_S_Jan { get; set; }

        public int Inc_Work => employeeWorkData.Inc_Work;

        /// <summary>
        /// If the employee has no ServiceType, the null-conditional access makes all six meal start
        /// and end values 0, the same result as null fields on an existing service type.
        /// </summary>
        public int LunchS => employeeWorkData.employeeDetail.ServiceType?.LUNCH_S ?? 0;
        public int LunchE => employeeWorkData.employeeDetail.ServiceType?.LUNCH_E ?? 0;

        public int BreakFastS => employeeWorkData.employeeDetail.ServiceType?.BREAKFAST_S ?? 0;
        public int BreakFastE => employeeWorkData.employeeDetail.ServiceType?.BREAKFAST_E ?? 0;

        public int DinnerS => employeeWorkData.employeeDetail.ServiceType?.DINER_S ?? 0;
        public int DinnerE => employeeWorkData.employeeDetail.ServiceType?.DINER_E ?? 0;


    }
}
